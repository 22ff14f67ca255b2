/*
 * Registers a handler for the pick-up reply whose Run does nothing, so the message causes no
 * client-side effect.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Pick_Up_Items_24001Handler : AMHandler<Response_Pick_Up_Items_24001>
    {
        protected override void Run(ETModel.Session session, Response_Pick_Up_Items_24001 message)
        {
        }
    }
}
