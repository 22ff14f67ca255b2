/*
 * Finishes a scene load by parsing the scene name into MapNames and raising the matching per-map
 * "LoadScene_" event. For role selection it then clears the local role; for any other map it
 * settles units onto the ground, updates the camera and broadcasts ENTER_SCENE. A finally block
 * re-enables role movement and destroys SceneLoadingCanvas on every path.
 */
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Event("SceneLoadCompleted")]
    public class Event_SceneLoadCompleted : AEvent<string>
    {
        public override void Run(string sceneName)
        {
            try
            {
                // Enum.Parse throws for a name not in MapNames; the exception leaves Run after the
                // finally block, so no per-map event fires.
                MapNames mapName = (MapNames)System.Enum.Parse(typeof(MapNames), sceneName);
                // The per-map handler runs first, so CreateSceneLocalRole has already been called
                // before UpdateRoleY and the camera step below.
                LoadCompletedEvent(mapName);
                if (mapName == MapNames.ChooseRole)
                {
                    // Returning to role selection clears the local role reference, and no ground
                    // or camera work is done.
                    UnitEntityComponent.Instance.SetLocalRole(null);
                    UGUIComponent.Instance.DestroyUI("SceneLoadingCanvas");
                }
                else
                {
                    //建议是删除 ，但由于是废旧场景 不确定是否还有残留数据 重新加载一次，防止出现异常情况
                    UpdateRoleY();
                    // The follow update is called once directly so the camera catches up with the
                    // role's position after UpdateRoleY has moved it.
                    var localRole = UnitEntityComponent.Instance.LocalRole;
                    if (localRole != null)
                    {
                        localRole.GetComponent<CameraFollowComponent>()?.LateUpdate();
                    }
                    Game.EventManager.BroadCastEvent<int>("ENTER_SCENE", (int)mapName);
                    GlobalDataManager.NeedGetGroundPoint = false;                           //关闭获取地图高度的可能性
                    // The flag is cleared now and cleared again 3000 ms later by the timer
                    // callback.
                    TimerComponent.Instance.RegisterTimeCallback(3000, () => { GlobalDataManager.NeedGetGroundPoint = false; });
                }
            }
            finally
            {
                // Runs even when parsing or a handler throws, so a failed load does not leave
                // RoleCanMove false.
                GlobalDataManager.RoleCanMove = true;
                UGUIComponent.Instance.DestroyUI("SceneLoadingCanvas");
            }
        }

        /// <summary>
        /// Maps each MapNames value to an event named "LoadScene_" plus the value's name, except
        /// EMGC_map, which maps to "LoadScene_EMGCmap"; values without a case raise nothing. A new
        /// map needs both a case here and an [Event] handler with the same string.
        /// </summary>
        private void LoadCompletedEvent(MapNames mapName)
        {
            switch (mapName)
            {
                case MapNames.ChooseRole:
                    Game.System.RunEvent("LoadScene_ChooseRole");
                    break;
                case MapNames.Lorencia_MainMap:
                    Game.System.RunEvent("LoadScene_Lorencia_MainMap");
                    break;
                case MapNames.AnNingChi:
                    Game.System.RunEvent("LoadScene_AnNingChi");
                    break;
                case MapNames.Atlantis:
                    Game.System.RunEvent("LoadScene_Atlantis");
                    break;
                case MapNames.CanteruSite:
                    Game.System.RunEvent("LoadScene_CanteruSite");
                    break;
                case MapNames.Canton:
                    Game.System.RunEvent("LoadScene_Canton");
                    break;
                case MapNames.CityOfFrost:
                    Game.System.RunEvent("LoadScene_CityOfFrost");
                    break;
                case MapNames.CityOfSky:
                    Game.System.RunEvent("LoadScene_CityOfSky");
                    break;
                case MapNames.DarkForest:
                    Game.System.RunEvent("LoadScene_DarkForest");
                    break;
                case MapNames.DeathDesert:
                    Game.System.RunEvent("LoadScene_DeathDesert");
                    break;
                case MapNames.IceWindValley:
                    Game.System.RunEvent("LoadScene_IceWindValley");
                    break;
                case MapNames.LostTower:
                    Game.System.RunEvent("LoadScene_LostTower");
                    break;
                case MapNames.MagicGarden:
                    Game.System.RunEvent("LoadScene_MagicGarden");
                    break;
                case MapNames.Noria:
                    Game.System.RunEvent("LoadScene_Noria");
                    break;
                case MapNames.Dungeons:
                    Game.System.RunEvent("LoadScene_Dungeons");
                    break;
                case MapNames.LangHunYaoSai:
                    Game.System.RunEvent("LoadScene_LangHunYaoSai");
                    break;
                case MapNames.XueSeChengBao:
                    Game.System.RunEvent("LoadScene_XueSeChengBao");
                    break;
                case MapNames.EMGC_map:
                    Game.System.RunEvent("LoadScene_EMGCmap");
                    break;
                case MapNames.Feiliya:
                    Game.System.RunEvent("LoadScene_Feiliya");
                    break;
                case MapNames.Water:
                    Game.System.RunEvent("LoadScene_Water");
                    break;
                case MapNames.NiKeSiHu:
                    Game.System.RunEvent("LoadScene_NiKeSiHu");
                    break;
                case MapNames.JiaZuDiTu:
                    Game.System.RunEvent("LoadScene_JiaZuDiTu");
                    break;
                case MapNames.LuoLanXiaGu:
                    Game.System.RunEvent("LoadScene_LuoLanXiaGu");
                    break;
                case MapNames.RowlandCity:
                    Game.System.RunEvent("LoadScene_RowlandCity");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Iterates a ToList copy so the units dictionary can change during the loop, and rechecks
        /// ContainsKey to skip units removed meanwhile; monsters and bosses start their ground
        /// lookup and roles also get HidZuoQi.
        /// </summary>
        private void UpdateRoleY()
        {
            foreach (var unit in UnitEntityComponent.Instance.units.Values.ToList())
            {
                if (UnitEntityComponent.Instance.units.ContainsKey(unit.Id))              //剧情地图也包含这个操作，比如索亚城地图，安宁地图
                {
                    if (unit is MonsterEntity || unit is BossEntity)
                    {
                        unit.GetComponent<MonsterContMoveComponent>().StartGetGround();     
                    }
                    if (unit.GameObject != null)
                    {
                        var pos = unit.GameObject.transform.position;
                        // Only x and z are kept from the current position; the height comes from
                        // GetGroundPoint.
                        pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z, 0);
                        unit.GameObject.transform.position = pos;
                        if (unit is RoleEntity roleEntity)
                        {
                            roleEntity.GetComponent<RoleBodyComponent>()?.HidZuoQi();
                        }
                    }
                }
            }
        }
    }
}
