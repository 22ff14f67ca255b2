/*
 * Keeps GlobalDataManager.MiniMapIconStatusDict in step with server notices, keyed by the notice's
 * Uid. Status 0 inserts or updates an entry with the Id, map config and position. Any other status
 * removes the entry.
 */
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// NPC状态广播
    /// </summary>
    [MessageHandler]
    public class G2C_MiniMapIconShowNoticeHandler : AMHandler<G2C_MiniMapIconShowNotice>
    {
        protected override void Run(ETModel.Session session, G2C_MiniMapIconShowNotice message)
        {
            if(message.Status == 0)
            {
                MiniMapIconStatus miniMapIconStatus = null;
                // An existing entry is updated in place, so any holder of the same
                // MiniMapIconStatus object sees the new values.
                if(GlobalDataManager.MiniMapIconStatusDict.TryGetValue(message.Uid,out miniMapIconStatus))
                {
                    miniMapIconStatus.Id = message.Id;
                    miniMapIconStatus.MapConfigId = message.MapConfigId;
                    miniMapIconStatus.PosX = message.PosX;
                    miniMapIconStatus.PosY = message.PosY;
                }
                else
                {
                    miniMapIconStatus = new MiniMapIconStatus();
                    miniMapIconStatus.Id = message.Id;
                    miniMapIconStatus.MapConfigId = message.MapConfigId;
                    miniMapIconStatus.PosX = message.PosX;
                    miniMapIconStatus.PosY = message.PosY;
                    GlobalDataManager.MiniMapIconStatusDict.Add(message.Uid, miniMapIconStatus);
                }
            }
            else
            {
                // Removing a Uid that is not in the dictionary does nothing and does not throw.
                GlobalDataManager.MiniMapIconStatusDict.Remove(message.Uid);
            }
        }
    }
}
