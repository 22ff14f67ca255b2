/*
 * Records the task id from a novice-task change notification in
 * GlobalDataManager.AlreadyGetTaskId, overwriting any earlier value.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Notify_Novice_Task_Change_25500Hander : AMHandler<Notify_Novice_Task_Change_25500>
    {
        protected override void Run(ETModel.Session session, Notify_Novice_Task_Change_25500 message)
        {
            GlobalDataManager.AlreadyGetTaskId = message.TaskID;
        }
    }
}
