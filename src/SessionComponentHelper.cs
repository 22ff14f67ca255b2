/*
 * Adds a Call extension: it registers an RpcTask with a deadline, writes the task's RpcId into the
 * request's private rpcId_ field by reflection, sends it on the game session and returns the task
 * for chaining.
 */
using ETModel;
using Google.Protobuf;
using System.Reflection;
using System;

namespace ETHotfix
{
    public static class SessionComponentHelper
    {
        public static RpcMessageComponent.RpcTask<T> Call<T>(this SessionComponent self, IMessage request,long timeout = 10000) where T : class
        {
            RpcMessageComponent.RpcTask<T> task = RpcMessageComponent.Instance.CreateRpcTask<T>(timeout);

            //在message中找到名为RpcId的字段
            FieldInfo fieldInfo = request.GetType().GetField("rpcId_", BindingFlags.Instance | BindingFlags.NonPublic);
            // A request without rpcId_ throws here after its task is registered, so that task
            // stays pending until it times out.
            if (fieldInfo == null)
            {
                throw new Exception("Message " + request.GetType().Name + " does not have 'RpcId' field");
            }
            //设置其中的值，布局rpcid
            fieldInfo.SetValue(request, Convert.ChangeType(task.RpcId, fieldInfo.FieldType));
            self.SendMessage(request);

            return task;
        }




    }
}
