/*
 * Registers a handler for the archive-deletion response, and its Run body ignores the message.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Archive_DeleteArchive_Response_20105Handler : AMHandler<Archive_DeleteArchive_Response_20105>
    {
        protected override void Run(ETModel.Session session, Archive_DeleteArchive_Response_20105 message)
        {
        }
    }
}
