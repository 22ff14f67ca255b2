/*
 * Reacts to a dungeon-entrance broadcast. It logs the time left and saves the dungeon ID in
 * PlayerPrefs under a key made from the local role's ID. When the dungeon config exists, it shows
 * a boss-text notice: the entrance has closed, or it is open with the minutes and seconds left.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100Handler : AMHandler<Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100>
    {
        protected override void Run(ETModel.Session session, Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100 message)
        {
            Log.DebugYellow(string.Format("Dungeon opening time received DungeonId:{0}  Remaining points:{1}  Remaining Seconds:{2}", message.DungeonId, (int)(message.LeftSeconds / 60), message.LeftSeconds % 60));

            Config_DungeonInfo ConfigDungeon = ConfigComponent.Instance.GetItem<Config_DungeonInfo>(message.DungeonId);
            // This is written before the config check, so even an ID with no config is recorded;
            // the role ID in the key keeps one value per role.
            PlayerPrefs.SetInt("fuben" + UnitEntityComponent.Instance.LocalRole.Id, message.DungeonId);//切换场景记录
            if (!object.Equals(ConfigDungeon, null))
            {
                // Zero or a negative LeftSeconds is shown as closed.
                if (message.LeftSeconds <= 0)
                {
                    MainCanvasLBComponent.instance?.ShowBossText(ConfigDungeon.Name + " đã đóng cổng.");
                }
                else
                {
                    // LeftSeconds 125 is shown as 2 minutes and 5 seconds, from the quotient and
                    // remainder of division by 60.
                    MainCanvasLBComponent.instance?.ShowBossText(string.Format("{0} đã mở cổng, còn {1} phút {2} giây là đóng.", ConfigDungeon.Name, (int)(message.LeftSeconds / 60), message.LeftSeconds % 60));
                }
            }
        }
    }
}
