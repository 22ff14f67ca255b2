/*
 * Tracks outstanding RPC requests and their deadlines. CreateRpcTask gives each task an id and a
 * deadline and stores it both in rpcTasks and in a deadline-to-ids multimap. Invoke runs the
 * success path when a response arrives, and Update fails each task whose deadline has passed with
 * RpcError.Timeout. A task is removed from rpcTasks when it completes either way, so a later
 * response or timeout for it is ignored.
 */
using ETModel;
using Google.Protobuf;
using System.Collections.Generic;
using System;

namespace ETHotfix
{
    public enum RpcError
    {
        Succcess = 0,               // 没有错误
        Timeout = 1,                // 超时了
    }

    /// <summary>
    /// 封装rpc消息，隔离 Awake和update方法
    /// </summary>
    public class RpcMessageComponent : Component, IAwake, IUpdate
    {
        public static RpcMessageComponent Instance { get; private set; }

        public void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Earliest future deadline found when the last scan stopped; Update skips scanning until
        /// the clock reaches it. It starts at 0, so the first pending task is scanned on the next
        /// Update.
        /// </summary>
        long minTime;
        public void Update()
        {
            if (timeout2RpcId.Count == 0)
            {
                return;
            }

            long timeNow = TimeHelper.Now();

            // 超时，则处理
            if (timeNow < minTime)
            {
                return;
            }

            // Walks deadlines in the map's order until the first one still in the future, which
            // becomes minTime; expired deadlines are only queued here and removed after the loop,
            // so the map is not changed during enumeration.
            foreach (KeyValuePair<long, List<int>> kv in timeout2RpcId.GetDictionary())
            {
                long time = kv.Key;
                if (time > timeNow)
                {
                    minTime = time;
                    break;
                }

                this.timeoutTime.Enqueue(time);
            }

            while (this.timeoutTime.Count > 0)
            {
                long time = timeoutTime.Dequeue();
                foreach (int rpcId in timeout2RpcId[time])
                {
                    this.timeoutTimeRpcIds.Enqueue(rpcId);
                }
                this.timeout2RpcId.Remove(time);
            }


            while (timeoutTimeRpcIds.Count>0)
            {
                int rpcId = timeoutTimeRpcIds.Dequeue();
                IRpcTask action;
                // Tasks already completed by Invoke are no longer in rpcTasks and are skipped, so
                // a task never gets both a response and a timeout.
                if (!this.rpcTasks.TryGetValue(rpcId,out action))
                {
                    continue;
                }
                this.rpcTasks.Remove(rpcId);
                action.InvokeCatch(RpcError.Timeout);
            }
        }

        private readonly Dictionary<int, IRpcTask> rpcTasks = new Dictionary<int, IRpcTask>();

        //管理每个请求的响应超时时间，用于超时处理         <超时时间，请求id>
        private readonly SortMultiMap<long, int> timeout2RpcId = new SortMultiMap<long, int>();
        private readonly Queue<long> timeoutTime = new Queue<long>();
        private readonly Queue<int> timeoutTimeRpcIds = new Queue<int>();

        /// <summary>
        /// 创建RpcTask
        /// </summary>
        public RpcTask<T> CreateRpcTask<T>(long timeout) where T : class
        {
            // The constructor assigns the next global RpcId; for example, Now() = 1000 and timeout
            // = 10000 give TimeoutTime 11000, filed under that key.
            RpcTask<T> rpcTask = new RpcTask<T>();

            rpcTask.TimeoutTime = TimeHelper.Now() + timeout;

            rpcTasks.Add(rpcTask.RpcId,rpcTask);
            timeout2RpcId.Add(rpcTask.TimeoutTime, rpcTask.RpcId);
            // minTime only moves earlier here, so a task due sooner than the current minTime is
            // not missed by the early return in Update.
            if (rpcTask.TimeoutTime < minTime)
            {
                minTime = rpcTask.TimeoutTime;
            }

            return rpcTask;
        }


        /// <summary>
        /// 收到rpc回应，找到相应的task执行
        /// </summary>
        public void Invoke(int rpcId, IMessage response)
        {
            // An id that is unknown, already answered or already timed out logs a warning and is
            // dropped.
            IRpcTask action;
            if (!this.rpcTasks.TryGetValue(rpcId,out action))
            {
                Log.Warning($"Message not found {response.GetType().Name}:rpcId={rpcId}");
                return;
            }

            // Callbacks run before the task is removed; its deadline entry stays in the multimap
            // and is skipped when it expires.
            action.InvokeThen(response);
            this.rpcTasks.Remove(rpcId);
        }




        /// <summary>
        /// Untyped base stored in rpcTasks; both virtual completions do nothing unless
        /// RpcTask&lt;T&gt; overrides them.
        /// </summary>
        public class IRpcTask
        {
            public static int GlobalRpcIdCount = 0;

            public int RpcId;

            public long TimeoutTime;

            public IRpcTask()
            {
                RpcId = ++IRpcTask.GlobalRpcIdCount;                       //IRpcTask.GlobalRpcIdCount相当于一个全局计数函数，对一个静态变量自增1
            }

            public virtual void InvokeThen(IMessage message)
            {

            }

            public virtual void InvokeCatch(RpcError err)
            {

            }

        }
        /// <summary>
        /// Holds one callback per stage; calling Then, Catch or Finally again replaces the earlier
        /// callback, and each returns the task for chaining.
        /// </summary>
        public class RpcTask<T> : IRpcTask where T : class
        {
            public Action<T> ThenAction;
            public Action<RpcError> CatchAction;
            public Action<FinallyParam> FinallyAction;

            //执行成功回调
            public RpcTask<T> Then(Action<T> action)
            {
                this.ThenAction = action;
                return this;
            }

            public RpcTask<T> Catch(Action<RpcError> action)
            {
                CatchAction = action;
                return this;
            }

            public RpcTask<T> Finally(Action<FinallyParam> action)
            {
                FinallyAction = action;
                return this;
            }

            public override void InvokeThen(IMessage response)
            {
                // A response of another type is logged, but ThenAction still runs with null and
                // FinallyParam.res is null too.
                T t = response as T;

                if (t == null)
                {
                    Log.Error("Message type conversion error: " + response.GetType().Name + " to " + typeof(T).Name);                        //typeof $运算符，得到类的类型
                }
                if (ThenAction != null)
                {
                    // Callback exceptions are logged and swallowed, so Finally still runs and the
                    // caller still removes the task.
                    try
                    {
                        ThenAction(t);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

                //无论如何都执行Finally
                if (FinallyAction != null)
                {
                    try
                    {
                        FinallyAction(new FinallyParam
                        {
                            err = RpcError.Succcess,
                            res = t
                        });
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

            }

            /// <summary>
            /// Timeout path: CatchAction gets the error, then FinallyAction gets the same error
            /// with res null.
            /// </summary>
            public override void InvokeCatch(RpcError err)
            {
                if (this.CatchAction != null)
                {
                    try
                    {
                        this.CatchAction(err);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

                //无论如何都执行Finally
                if (FinallyAction != null)
                {
                    try
                    {
                        FinallyAction(new FinallyParam
                        {
                            err = err,
                            res = null,
                        }) ;
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }



            public class FinallyParam
            {
                public RpcError err;
                public T res;
            }
        }

    }
}
