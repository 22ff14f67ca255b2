/*
 * Registers a handler for the prize-pool change notice whose Run is empty, so the message is
 * accepted and ignored.
 */
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 奖池的奖励改变时的通知
    /// </summary>
    [MessageHandler]
    public class Notify_Prizes_Changed_In_The_Prize_Pool_35100HAndler : AMHandler<Notify_Prizes_Changed_In_The_Prize_Pool_35100>
    {
        protected override void Run(ETModel.Session session, Notify_Prizes_Changed_In_The_Prize_Pool_35100 message)
        {  

        }
    }
}
