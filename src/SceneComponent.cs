/*
 * Drives scene changes and places the local role in each new scene. LoadScene records the target
 * name and raises StartLoadScene. In async mode it swaps scene asset bundles and recycles the
 * Lorencia models held in GlobalDataManager.huolongList, then starts Unity's async load and a
 * polling loop that reports progress and raises SceneLoadCompleted. The scene handlers call
 * CreateSceneLocalRole, which reads the spawn data set through MessagePosition.
 */
using ETModel;
using UnityEngine.SceneManagement;
using System;
using static ETHotfix.Utility;
namespace ETHotfix
{
    public class SceneComponent : Component,IAwake
    {
        /// <summary>
        /// Holds the pending load started by LoadScene. The progress loop polls it and sets it back
        /// to null once the load is done or fails, which ends the loop.
        /// </summary>
        private UnityEngine.AsyncOperation asyncOperation;
        private MessagePosition RolePosition; //角色出生坐标位置
        public static SceneComponent Instance { get; private set; }
        public string CurSceneName { get; private set; }

        public bool IsLoading { get; private set; }

        public MessagePosition MessagePosition { get => RolePosition; set => RolePosition = value; }
        public void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// With checkSameScene true, asking for the scene already recorded in CurSceneName only
        /// logs and returns. Pass false to force a reload.
        /// </summary>
        public void LoadScene(string sceneName, Action callback = null, bool checkSameScene = true)
        {
            if (checkSameScene)
            {
                if (CurSceneName == sceneName)
                {
                    UnityEngine.Debug.Log("Duplicate loading scene:" + sceneName);
                    return;
                }
            }
            // Set before loading starts, so CurSceneName already names the new scene during the
            // load and when handlers compare a task's map against it.
            CurSceneName = sceneName;
			Game.System.RunEvent("StartLoadScene", sceneName);
            try
            {
                // In async mode the old scene's bundle is unloaded and the new one loaded. Both
                // steps are skipped when the active scene already has the requested name.
                if (Define.IsAsync)
                {
                    string oldsceneName = SceneManager.GetActiveScene().name;
                    if (oldsceneName != sceneName)
                    {
                        if (oldsceneName.ToLower() != "init")
                        {//卸载老ab包
                            AssetBundleComponent.Instance.UnloadBundle(
                         UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.ToABExtension(), true);
                            if (oldsceneName.ToLower() == MapNames.Lorencia_MainMap.ToString())                            
                            {
                                for (int i=0;i<2;i++)
                                {
                                    ResourcesComponent.Instance.RecycleGameObject(GlobalDataManager.huolongList[i]);
                                }
                                GlobalDataManager.huolongList.Clear();
                            }

                        }
                        //加载AB包
                        AssetBundleComponent.Instance.LoadBundle(sceneName.ToABExtension());
                    }
                }
                //释放场景资源
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.ToLower() == MapNames.Lorencia_MainMap.ToString().ToLower())
                {
                    // Recycles the two models spawned by the Lorencia handler. A failure here is
                    // logged, and the load still goes ahead.
                    try
                    {
                        for (int i=0;i<2;i++)
                        {
                            ResourcesComponent.Instance.RecycleGameObject(GlobalDataManager.huolongList[i]);
                        }
                        GlobalDataManager.huolongList.Clear();
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                UnityEngine.Debug.Log("Resource error" + ex.ToString());
            }
            asyncOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
            BarodCastLoadProcess().Coroutine();
        }
        /// <summary>
        /// 场景加载进度播报
        /// </summary>
        /// <returns></returns>
        private async ETVoid BarodCastLoadProcess()
        {
            try
            {
                while (asyncOperation != null)
                {
                    // Checks every 100 ms. The null test after the wait stops the loop if the
                    // field was cleared in the meantime.
                    await TimerComponent.Instance.WaitAsync(100);
                    if (asyncOperation == null) break;
                    Game.EventManager.BroadCastEvent("LOAD_SCENE_PROGRESS", asyncOperation.progress);
                    // SceneLoadCompleted is raised once with CurSceneName, and then the field is
                    // cleared so the loop ends.
                    if (asyncOperation.isDone)
                    {
						Game.System.RunEvent("SceneLoadCompleted", CurSceneName);                        
                        asyncOperation = null;
                        return;
                    };
                }

            }
            catch (Exception ex)
            {
                // On an exception, the platform name plus the error text is sent to the server and
                // logged. SceneLoadCompleted is still raised, so listeners are not left waiting.
                SessionComponent.Instance.SendMessage(new Debug_Log_22039()
                {
                    Content = UnityEngine.Application.platform.ToString() + ex.ToString()
                });
                Log.Error(ex);
                asyncOperation = null;
                Game.System.RunEvent("SceneLoadCompleted", CurSceneName);
            }
        }

        /// <summary>
        /// 创建场景主角
        /// </summary>
        public void CreateSceneLocalRole()
        {
            try
            {
                // Movement is blocked while the role is placed. The finally block turns it back on
                // and clears IsDie even when placement returns early or throws.
                GlobalDataManager.RoleCanMove=false;
                RoleArchiveInfo roleArchive = GlobalDataManager.GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);
                if (roleArchive==null)
                {
                    Log.Error("Get character UID archive is null:"+roleArchive?.ToString());
                    return;
                }
                var local_Entity = UnitEntityComponent.Instance.LocalRole;
                // The existing local role is reused across scenes. A new one is created from the
                // archive's UID and type only when none exists yet.
                if (local_Entity == null)
                {
                    local_Entity = UnitEntityFactory.CreateLocalRole(roleArchive.RoleUID,roleArchive.Type);
                }

                // RolePosition's coordinates are converted to a world vector and snapped to ground
                // height at that x and z. Direction becomes the Y rotation in degrees.
                UnityEngine.Vector3 vector = AstarComponent.Instance.GetVectory3(RolePosition.PositionX, RolePosition.PositionY);
                local_Entity.Transfrom.localPosition = Coordinate.GetGroundPoint(vector.x, vector.z, 0);
                local_Entity.Transfrom.eulerAngles = new UnityEngine.Vector3(0, MessagePosition.Direction, 0);
                local_Entity.GetComponent<RoleBodyComponent>()?.HidZuoQi();
                GlobalDataManager.RoleCanMove = true;
                local_Entity.IsDie = false;
            }
            finally
            {
                GlobalDataManager.RoleCanMove = true;
                UnitEntityComponent.Instance.LocalRole.IsDie=false;
            }
        }

        /// <summary>
        /// 当前地图是否为场景报名地图之一
        /// </summary>
        /// <returns></returns>
        public bool IsCurSceneOneOfEnrollMap()
        {
            // A scene name that maps to MapNames.Error gives false.
            MapNames name= CommonDateExtend.GetMapNames(CurSceneName);
            if (name==MapNames.Error)
            {
                return false;
            }
            Config_SceneInfo config= ConfigComponent.Instance.GetItem<Config_SceneInfo>((int)name);

            // Returns true when the config found for the current map has a nonzero Id that equals
            // some MapNames value.
            foreach (MapNames item in Enum.GetValues(typeof(MapNames)))
            {
                if (config.Id==(int)item&&config.Id!=0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
