/*
 * This handler is registered for the all-master-talent status response but does nothing when it
 * arrives.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_All_Master_Talent_Status_28502Handler : AMHandler<Response_All_Master_Talent_Status_28502>
    {
        protected override void Run(ETModel.Session session, Response_All_Master_Talent_Status_28502 message)
        {
        }
    }
}
