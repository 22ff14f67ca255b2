/*
 * Replaces the client's cached world-boss spawn states with a copy of the server's list. It then
 * walks every entry, looking up the monster and scene configs for that entry. From them it formats
 * a yellow rich-text notice with coordinates, boss name, seconds until spawn and scene name.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Boss_Notify_New_Opened_Boss_38200Handler : AMHandler<Boss_Notify_New_Opened_Boss_38200>
    {
        protected override void Run(ETModel.Session session, Boss_Notify_New_Opened_Boss_38200 message)
        {
            // A new list is built from the message's entries, so earlier cached states are
            // dropped, not merged.
            GlobalDataManager.BossState = new List<Boss_Struct_Spawn_Boss_Status>(message.AllBossStatus);
            
            using (var enumerator = message.AllBossStatus.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Boss_Struct_Spawn_Boss_Status tmp = enumerator.Current;
                    Config_Monster config = ConfigComponent.Instance.GetItem<Config_Monster>(tmp.Index);
                    Config_SceneInfo sceneInfoConfig = ConfigComponent.Instance.GetItem<Config_SceneInfo>(tmp.SceneID);
                    string sceneName = sceneInfoConfig.SceneName;
                
                    // SpawnTimeLeft is scaled by 0.001 as milliseconds to seconds, and the int
                    // cast truncates: 45500 becomes 45.
                    string tips = string.Format("<color=yellow>Coordinates:({0},{1}) {2}World Boss{3}Will spawn in{4}</color>", tmp.PosX, tmp.PosY, config.Name, (int)(tmp.SpawnTimeLeft * 0.001f), sceneName);
                }
            }
        }
    }
}
