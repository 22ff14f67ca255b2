/*
 * Drives the main screen's small map and its full-screen big map. Awake loads three asset prefabs
 * (icon sprites, per-scene NPC spawn JSON, area JSON), wires the buttons, subscribes to role
 * movement, scene entry and siege status events, and builds the small map. Each ENTER_SCENE for a
 * new scene rebuilds the small map with the scene sprite, NPC icons, transfer points and a tracked
 * role icon. ShowBigMap builds a second MiniMap from the same data plus server and siege icons,
 * and HideBigMap clears it. Update ticks the small map every frame; while the big map is open it
 * also runs a deferred click action, redraws the navigation path every 0.2 seconds and ticks the
 * big map.
 */
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Random = System.Random;
using LitJson;
using DG.Tweening;
namespace ETHotfix
{
    /// <summary>
    /// 主界面地图组件
    /// </summary>
    public class MainCanvasMiniMapComponent : Component, IAwake, IUpdate
    {
        #region 小地图大地图
        /// <summary>
        /// 是否打开大地图
        /// </summary>
        private bool isOpenBigMap;

        /// <summary>
        /// 大地图
        /// </summary>
        public MiniMap bigMap;

        /// <summary>
        /// 大地图角色图片
        /// </summary>
        private MiniMap.IconRole bigMap_RoleIcon;

        /// <summary>
        /// 导航列表
        /// </summary>
        private LinkedList<MiniMap.IconNavPoint> bigMap_NavIconList = new LinkedList<MiniMap.IconNavPoint>();

        /// <summary>
        /// 行走缓存的上一个节点
        /// </summary>
        private AstarNode navLastNode = null;

        /// <summary>
        /// 目标点图片
        /// </summary>
        private MiniMap.IconTargetPoint bigMap_TargetPointIcon = null;

        /// <summary>
        /// 刷新时间
        /// </summary>
        private float updateTime = 0;

        /// <summary>
        /// 本地人角色移动组件
        /// </summary>
        private RoleMoveComponent localRoleMoveComponent;

        /// <summary>
        /// 下一帧要处理的事情
        /// </summary>
        private Action nextFrameAction;

        public MonoReference monoReference;
        private RectTransform mapImage;
        private RectTransform localRolePoint;
        private Camera mainCamera;
        private GameObject BigMapPos;
        private GameObject BigMapParent;
        private GameObject OffsetGo;
        private Vector3 OffsetGoRo;

        private Dictionary<long, GameObject> npcPoint = new Dictionary<long, GameObject>();

        /// <summary>
        /// 打开大地图
        /// </summary>
        public void ShowBigMap()
        {
            // The parent is activated and the open flag set first, because the siege update called
            // below returns while the big map is closed.
            BigMapParent.SetActive(true);
            isOpenBigMap = true;
            if (bigMap == null)
            {
                bigMap = new MiniMap();
            }
            bigMap.Init(BigMapParent.transform);
            // Shares the icon prefab loaded in Awake through the small map, so both maps build
            // icons from the same templates.
            bigMap.MiniMap_Icon = this.miniMap.MiniMap_Icon;
            // Sibling index 0 makes the other children of BigMapParent draw over the map content.
            bigMap.OffsetTranform.SetSiblingIndex(0);
            //加载地图和NPC
            SwitchMiniMap(bigMap, curSceneId);
            //加载服务端图标
            LoadServerIcon(bigMap, curSceneId);
            //加载攻城战图标
            LoadSiegeCityIcon();
            bigMap.MapScale = new Vector3(3f, 3f, 3f);
            // The role icon starts from the small map's role icon, so a scene must already have
            // been entered. OnLocalRoleMoveInDetail keeps the two in step afterwards.
            bigMap_RoleIcon = bigMap.Create<MiniMap.IconRole>("role", 5);
            bigMap_RoleIcon.Position = miniMap_RoleIcon.Position;
            bigMap_RoleIcon.Rotation = miniMap_RoleIcon.Rotation;
            bigMap.Update();
            bigMap.TrackIcon = bigMap_RoleIcon;
            bigMap.SetCenterPosition(bigMap_RoleIcon.Position);
            //清理刷新缓存
            navLastNode = null;
            // Together with navLastNode cleared above, this makes the first RefreshNavNode after
            // opening rebuild the path from the current NavQueue, 0.2 seconds after opening.
            localRoleMoveComponent = null;
            bigMap_TargetPointIcon = null;
            nextFrameAction = null;
            updateTime = 0f;
            //点击大地图
            bigMap.OnClickEvent = pos =>
            {
                // The click is not handled inside the callback; it is stored and run by
                // UpdateBigMap on the next frame, which rechecks that the map is open. A pending
                // action outlives HideBigMap, because UpdateBigMap skips it while closed and
                // ShowBigMap discards it.
                nextFrameAction = () =>
                {
                    if (!isOpenBigMap)
                    {
                        return;
                    }
                    // The big map position is passed as x and z to the AstarComponent grid lookup;
                    // an unwalkable node shows a hint instead of starting navigation.
                    if (!AstarComponent.Instance.GetNodeVector(pos.x,pos.y).isWalkable)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Cannot move to target location"));
                        return;
                    }
                    localRoleMoveComponent = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>();
                    if (localRoleMoveComponent == null)
                    {
                        return;
                    }
                    // Height is 0 because map positions carry only ground x and z; RefreshNavNode
                    // then draws whatever path NavQueue holds.
                    localRoleMoveComponent.NavTarget(new Vector3(pos.x, 0, pos.y));
                };
            };
        }

        /// <summary>
        /// 关闭大地图
        /// </summary>
        public void HideBigMap()
        {
            // Only references are dropped here and the icons are left to bigMap.Clear;
            // localRoleMoveComponent and any pending click are reset by the next ShowBigMap.
            BigMapParent.SetActive(false);
            isOpenBigMap = false;
            //角色图片
            bigMap_RoleIcon = null;
            bigMap.Clear();
            //导航点
            bigMap_NavIconList.Clear();
            //目标点
            bigMap_TargetPointIcon = null;
            navLastNode = null;
        }


        /// <summary>
        /// 更新大地图
        /// </summary>
        private void UpdateBigMap()
        {
            // Called every frame from Update. The order is the deferred click first, then at most
            // one path refresh per 0.2 seconds, then the map tick. Copying and nulling
            // nextFrameAction before the call keeps any action stored during it for the next
            // frame.
            if (!isOpenBigMap)
            {
                return;
            }
            if (nextFrameAction != null)
            {
                var action = nextFrameAction;
                nextFrameAction = null;
                action();
            }
            updateTime += Time.deltaTime;
            // At 60 frames per second deltaTime is about 0.0167, so the sum passes 0.2 on roughly
            // every 13th frame; time beyond 0.2 is discarded by the reset.
            if (updateTime > 0.2f)
            {
                updateTime = 0;
                RefreshNavNode();
            }
            bigMap.Update();
        }

        /// <summary>
        /// 刷新导航点
        /// </summary>
        void RefreshNavNode()
        {
            // The move component may not exist yet; the lookup is repeated on each refresh until
            // it does.
            if (localRoleMoveComponent == null)
            {
                localRoleMoveComponent = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>();
                if (localRoleMoveComponent == null)
                {
                    return;
                }
            }
            // Cases: no path drawn and an empty queue does nothing; no path drawn and a non-empty
            // queue rebuilds; a drawn path with an empty queue disposes all icons; otherwise the
            // queue's last node decides between a rebuild and a trim.
            bool isNeedRefresh = false;
            if (navLastNode == null)
            {
                if (localRoleMoveComponent.NavQueue.Count == 0)
                {
                    return;
                }
                isNeedRefresh = true;
            }
            else
            {
                if (localRoleMoveComponent.NavQueue.Count == 0)
                {
                    // The queue has emptied, so the target and all path icons are disposed and
                    // navLastNode returns to null.
                    if (bigMap_TargetPointIcon != null)
                    {
                        bigMap_TargetPointIcon.Dispose();
                        bigMap_TargetPointIcon = null;
                    }
                    foreach (var icon in bigMap_NavIconList)
                    {
                        icon.Dispose();
                    }
                    bigMap_NavIconList.Clear();
                    navLastNode = null;
                    return;
                }
            }
            if (!isNeedRefresh)
            {
                // An unchanged last node keeps the drawn path and only trims it below.
                if (!localRoleMoveComponent.NavQueue.Last.Value.Compare(navLastNode))
                {
                    isNeedRefresh = true;
                }
            }
            //需要刷新
            if (isNeedRefresh)
            {
                // Rebuild: everything drawn for the old path is disposed, then each queued node
                // becomes an icon at its grid x and z doubled plus one, as in
                // Grid2MiniMapPosition, so x 10 and z 20 land at (21, 41).
                navLastNode = localRoleMoveComponent.NavQueue.Last.Value;
                //重置目标点
                if (bigMap_TargetPointIcon != null)
                {
                    bigMap_TargetPointIcon.Dispose();
                    bigMap_TargetPointIcon = null;
                }
                //重置导航点
                foreach (var icon in bigMap_NavIconList)
                {
                    icon.Dispose();
                }
                bigMap_NavIconList.Clear();
                foreach (var node in localRoleMoveComponent.NavQueue)
                {
                    //最后一个节点，为目标点
                    if (navLastNode.Compare(node))
                    {
                        bigMap_TargetPointIcon = bigMap.Create<MiniMap.IconTargetPoint>("target_point", 1);
                        bigMap_TargetPointIcon.Position = new Vector2(node.x * 2 + 1, node.z * 2 + 1);
                    }
                    else
                    {
                        var navIcon = bigMap.Create<MiniMap.IconNavPoint>("nav_point", 1);
                        navIcon.Position = new Vector2(node.x * 2 + 1, node.z * 2 + 1);
                        bigMap_NavIconList.AddLast(navIcon);
                    }
                }
            }
            //直接减掉后面的点
            else
            {
                // Trim: the difference between drawn icons and queued nodes is removed from the
                // front of the list. With 6 icons and 4 queued nodes, the first 2 icons are
                // disposed; a difference of zero or less leaves all of them.
                int removeCount = 0;
                removeCount = bigMap_NavIconList.Count - localRoleMoveComponent.NavQueue.Count;
                if (removeCount <= 0)
                {
                    return;
                }
                for (int i = 0; i < removeCount; i++)
                {
                    if (bigMap_NavIconList.Count!=0)
                    {
                        bigMap_NavIconList.First.Value.Dispose();
                        bigMap_NavIconList.RemoveFirst();
                    }
                }
            }
        }
        #endregion



        /// <summary>
        /// Each string is both the asset bundle name, after ToABExtension, and the asset name
        /// loaded from that bundle in Awake.
        /// </summary>
        private string minimap_icon = "MiniMap_Icon";
        private string minimap_npcspawnpoint = "MiniMap_NpcSpawnPoint";
        private string minimap_area = "MiniMap_Area";

        /// <summary>
        /// -1 means no scene has been shown, so the first ENTER_SCENE always rebuilds. ShowBigMap
        /// and the siege check also read this id.
        /// </summary>
        private int curSceneId = -1;
        private int lastSceneId = -1;
        public void Awake()
        {
            curSceneId = -1;
            // The MiniMap image's own MonoReference supplies the buttons and BigMapParent used
            // below.
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetImage("MiniMap").gameObject.GetMonoReference();
          
            BigMapParent = monoReference.GetGameObject("BigMapParent");


            //加载地图图标
            miniMap_Icon = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(minimap_icon), minimap_icon);
            // The loaded prefabs are kept inactive and serve only as lookup sources: icon sprites,
            // per-scene NPC spawn text assets, and the shared area text asset.
            miniMap_Icon.SetActive(false);
            iconRefrence=miniMap_Icon.GetMonoReference();
            //加载npc数据
            miniMap_NpcSpawnPoint = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(minimap_npcspawnpoint), minimap_npcspawnpoint);
            miniMap_NpcSpawnPoint.SetActive(false);
            npcSpawnPointRefrence = miniMap_NpcSpawnPoint.GetMonoReference();

            //传送点数据
            GameObject loadObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(minimap_area), minimap_area);
            loadObject.SetActive(false);
            areaRefrence = loadObject.GetMonoReference();

            //监听
            monoReference.GetButton("deX").onClick.AddSingleListener(()=> {
                // The six offset buttons change pointOffset by 5 or offset by 0.01, re-run
                // OnLocalRoleMoveInDetail at the local role's current position and log both
                // values.
                pointOffset.x -= 5;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:"+pointOffset.x.ToString()+","+pointOffset.y.ToString()+"Scale:"+offset.x.ToString()+","+offset.y.ToString());
            });
            monoReference.GetButton("addX").onClick.AddSingleListener(() => {
                pointOffset.x+= 5;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:" + pointOffset.x.ToString() + "," + pointOffset.y.ToString() + "Scale:" + offset.x.ToString() + "," + offset.y.ToString());
            });
            monoReference.GetButton("deY").onClick.AddSingleListener(() => {
                pointOffset.y -= 5;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:" + pointOffset.x.ToString() + "," + pointOffset.y.ToString() + "Scale:" + offset.x.ToString() + "," + offset.y.ToString());
            });
            monoReference.GetButton("addY").onClick.AddSingleListener(() => {
                pointOffset.y += 5;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:" + pointOffset.x.ToString() + "," + pointOffset.y.ToString() + "Scale:" + offset.x.ToString() + "," + offset.y.ToString());
            });

            monoReference.GetButton("addS").onClick.AddSingleListener(() => {

                offset.x += 0.01f;
                offset.y += 0.01f;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:" + pointOffset.x.ToString() + "," + pointOffset.y.ToString() + "Scale:" + offset.x.ToString() + "," + offset.y.ToString());
            });
            monoReference.GetButton("deS").onClick.AddSingleListener(() => {
                offset.x -= 0.01f;
                offset.y -= 0.01f;
                this.OnLocalRoleMoveInDetail(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position);
                Log.DebugBrown("pointOffset:" + pointOffset.x.ToString() + "," + pointOffset.y.ToString() + "Scale:" + offset.x.ToString() + "," + offset.y.ToString());
            });

            monoReference.GetButton("shexiangtou").onClick.AddSingleListener(() =>
            {
                MainCanvasLTComponent.instance.OnPauseBtn();
                UGUIComponent.Instance.VisibleUI("CameraMoveCanvas");
            });
            monoReference.GetButton("BigMapClose").onClick.AddSingleListener(HideBigMap);

            monoReference.GetButton("ShowBigMap").onClick.AddSingleListener(ShowBigMap);

            // All three subscriptions are removed in Dispose; the int overload of UpdateMiniMap is
            // the ENTER_SCENE handler.
            Game.EventManager.AddEventHandler<Vector3>("LOCALROLE_MOVE_IN_DETAIL", OnLocalRoleMoveInDetail);
            Game.EventManager.AddEventHandler<int>("ENTER_SCENE", UpdateMiniMap);
            
            Game.EventManager.AddEventHandler("SiegeCityStatusChange", UpdateSiegeCityStatus);
            // This only creates the small map; it gets no scene sprite or role icon until the
            // first ENTER_SCENE.
            InitMiniMap();
        }

        public void InitMiniMap()
        {

            miniMap = new MiniMap();
            miniMap.Init(this.GetParent<UI>().Panel.transform.Find("MiniMap"));

            // Drag and zoom are turned off for the small map only; bigMap never changes these
            // settings here.
            miniMap.CanDrag = false;
            miniMap.CanZoom = false;
            miniMap.MiniMap_Icon = miniMap_Icon;
            miniMap.MapScale = new Vector3(3f, 3f, 3f);
        }
        /// <summary>
        /// Area entries grouped by scene id, filled once from the Area text asset by
        /// LoadTransterPoint and reused for later scenes.
        /// </summary>
        private MultiMap<int, AreaInfo> sceneId2AreaInfoList = new MultiMap<int, AreaInfo>();
        public void UpdateMiniMap(int sceneId)
        {
            // Entering the same scene again keeps the existing small map; lastSceneId records the
            // previous id, -1 before the first scene.
            if (curSceneId == sceneId)
            {
                return;
            }
            lastSceneId = curSceneId;
            curSceneId = sceneId;

            UpdateMiniMap(miniMap, sceneId);
        }
        public void UpdateMiniMap(MiniMap map,int sceneId)
        {
            // Clearing, Init, the role icon and the sibling order act on the miniMap field; only
            // SwitchMiniMap receives the map argument. After Clear the old role icon reference is
            // nulled and a new one is created for TrackIcon to follow.
            miniMap.Clear();
            miniMap_RoleIcon = null;

            SwitchMiniMap(map, sceneId);

            miniMap.Init(this.GetParent<UI>().Panel.transform.Find("MiniMap"));
            miniMap.MapScale = new Vector3(3f, 3f, 3f);
            miniMap_RoleIcon = miniMap.Create<MiniMap.IconRole>("role", 5);
            miniMap.TrackIcon = miniMap_RoleIcon;
            // Sibling index 1 draws the map content above the first child of the MiniMap
            // transform.
            miniMap.OffsetTranform.SetSiblingIndex(1);

            miniMap.Update();
        }
        /// <summary>
        /// 切换迷你地图
        /// </summary>
        /// <param name="SceneId"></param>
        private void SwitchMiniMap(MiniMap map,int sceneId)
        {
            //切换地图

            Sprite mapSp;
            // A missing scene config or an empty MiniMapIcon falls back to the fixed default
            // sprite name below.
            string iconName = "";
            Config_SceneInfo config_SceneInfo = ConfigComponent.Instance.GetItem<Config_SceneInfo>(sceneId);
            if(config_SceneInfo!=null)
            {
                iconName = config_SceneInfo.MiniMapIcon;
            }
            if (iconName == "")
            {
                iconName = "yongzhedalu";
            }
            //加载地图
            mapSp =CommonAssets.GetMonoReference(CommonAssetsKeys.MiniMapIcons).GetSprite(iconName);
            
            // The background sprite comes from the shared MiniMapIcons asset; the map is updated
            // before the NPC and transfer point icons are added.
            map.UpdateMiniMap(mapSp, new Vector2Int(0, 0));
            //加载npc点
            LoadNpc(map,sceneId);
            //加载路口点
            LoadTransterPoint(map,sceneId);
        }
        public MiniMap miniMap;
        private MiniMap.IconRole miniMap_RoleIcon;
        private GameObject miniMap_Icon;
        private MonoReference iconRefrence;
        private Vector3 lastRolePosition = new Vector3();

        private GameObject miniMap_NpcSpawnPoint;
        private MonoReference npcSpawnPointRefrence;
        private MonoReference areaRefrence;



        #region 加载数据
        /// <summary>
        /// 加载NPC
        /// </summary>
        /// <param name="sceneId"></param>
        private void LoadNpc(MiniMap map,int sceneId)
        {
            // Reads the text asset named after the scene, so scene 5 reads NpcSpawnPoint5, as a
            // JSON array of entries with Index, PositionX, PositionY and Direction. A missing
            // asset means no NPC icons.
            List<SpawnPointInfo> list = null;
            try
            {
                TextAsset jsonAsset = npcSpawnPointRefrence.GetTextAsset($"NpcSpawnPoint{sceneId}");
                if (jsonAsset == null)
                {
                    return;
                }
                list = new List<SpawnPointInfo>();
                JsonData jsonData = JsonMapper.ToObject(jsonAsset.text);
                for (int i = 0; i < jsonData.Count; i++)
                {
                    SpawnPointInfo info = new SpawnPointInfo();
                    info.Index = (int)jsonData[i]["Index"];
                    info.PositionX = (int)jsonData[i]["PositionX"];
                    info.PositionY = (int)jsonData[i]["PositionY"];
                    info.Direction = (int)jsonData[i]["Direction"];
                    list.Add(info);
                }
            }
            catch (Exception e)
            {
                // A parse error is logged, but entries read before it are still drawn, because
                // list already exists; list stays null only when the failure comes before it is
                // created.
                Log.Error(e);
            }
            if (list==null)
            {
                return;
            }

            list.ForEach(p => {
                SpawnNpcIcon(map,p);
            });
        }

        /// <summary>
        /// 创建NPC
        /// </summary>
        /// <param name="point"></param>
        private void SpawnNpcIcon(MiniMap map,SpawnPointInfo point)
        {
            // point.Index is used as the Config_NPC id. An NPC without a config or an icon name
            // gets no map icon; otherwise its grid position goes through Grid2MiniMapPosition and
            // its name becomes the label.
            Config_NPC config_Npc = ConfigComponent.Instance.GetItem<Config_NPC>(point.Index);
            if (config_Npc == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(config_Npc.Icon))
            {
                return;
            }
            MiniMap.IconNpc iconNpc = map.Create<MiniMap.IconNpc>($"NPC_{config_Npc.Id}", 6);
            iconNpc.image.sprite = iconRefrence.GetSprite(config_Npc.Icon);
            iconNpc.Position = Grid2MiniMapPosition(point.PositionX, point.PositionY);
            iconNpc.text.text = config_Npc.NPCName;
        }


        /// <summary>
        /// 加载传送点
        /// </summary>
        /// <param name="sceneId"></param>
        private void LoadTransterPoint(MiniMap map, int sceneId)
        {
            // The Area asset is parsed only while the cache is empty. Entries without an IconName
            // are never cached, so if none has one the asset is read again on every call.
            if (sceneId2AreaInfoList.Count == 0)
            {
                List<AreaInfo> list = null;
                try
                {
                    TextAsset jsonAsset = areaRefrence.GetTextAsset($"Area");
                    if (jsonAsset == null)
                    {
                        return;
                    }
                    list = new List<AreaInfo>();
                    JsonData jsonData = JsonMapper.ToObject(jsonAsset.text);
                    for (int i = 0; i < jsonData.Count; i++)
                    {
                        AreaInfo info = new AreaInfo();
                        info.Index = (int)jsonData[i]["Index"];
                        info.Scene = (int)jsonData[i]["Scene"];
                        info.BeginX = (int)jsonData[i]["BeginX"];
                        info.BeginY = (int)jsonData[i]["BeginY"];
                        info.EndX = (int)jsonData[i]["EndX"];
                        info.EndY = (int)jsonData[i]["EndY"];
                        info.IconName = (string)jsonData[i]["IconName"];
                        list.Add(info);
                    }
                }
                catch (Exception e)
                {
                    // As in LoadNpc, entries parsed before an error still reach the cache.
                    Log.Error(e);
                }
                if (list == null)
                {
                    return;
                }

                foreach(AreaInfo areaInfo in list)
                {
                    if (string.IsNullOrEmpty(areaInfo.IconName))
                    {
                        continue;
                    }
                    sceneId2AreaInfoList.Add(areaInfo.Scene, areaInfo);
                }
            }
            // A scene with no cached areas gets no transfer point icons.
            if (!sceneId2AreaInfoList.ContainsKey(sceneId))
            {
                return;
            }
            foreach(var v in sceneId2AreaInfoList[sceneId])
            {
                ShowTransterPoint(map, v);
            }


        }
        /// <summary>
        /// 显示传送点
        /// </summary>
        /// <param name="point"></param>
        private void ShowTransterPoint(MiniMap map,AreaInfo info)
        {
            // The icon sits at the middle of the begin and end cells, truncated to whole cells:
            // begin (10, 20) and end (15, 30) give (12.5, 25), then (12, 25), then map position
            // (25, 51).
            MiniMap.IconTransterPoint iconTransterPoint = map.Create<MiniMap.IconTransterPoint>($"TransterPoint_{info.Index}", 6);
            Vector2 beginVector2 = new Vector2(info.BeginX, info.BeginY);
            Vector2 endVector2 = new Vector2(info.EndX, info.EndY);
            Vector2 centerPos = (beginVector2 + endVector2) / 2;
            iconTransterPoint.Position = Grid2MiniMapPosition((int)centerPos.x, (int)centerPos.y);
            iconTransterPoint.text.text = info.IconName;
        }
        #endregion


        /// <summary>
        /// Created on bigMap, not the small map. The reference outlives HideBigMap, so its
        /// InstanceId is checked before reuse.
        /// </summary>
        private MiniMap.IconSiegeCity miniMap_SiegeCityIcon;
        /// <summary>
        /// Alliance whose name and avatar the siege icon currently shows; LoadSiegeCityIcon resets
        /// it to 0 so a reopened map applies them again.
        /// </summary>
        private long allianceId;
        private void UpdateSiegeCityStatus()
        {
            // Handler for SiegeCityStatusChange; reads the shared status held by
            // GlobalDataManager.
            UpdateSiegeCityStatus(ref GlobalDataManager.SiegeCityStates);
        }
        private void UpdateSiegeCityStatus(ref SiegeCityStruct status)
        {
            // Nothing is drawn unless the big map is open and the current scene id is 10. A
            // statusid of 3 shows or updates the icon; any other value disposes it.
            if (!isOpenBigMap)
            {
                return;
            }
            if (curSceneId != 10)
            {
                return;
            }
            if(status.statusid==3)
            {
                // A missing icon, or one whose InstanceId is 0, is replaced by a new one at grid
                // (24, 353), which is map position (49, 707).
                if(miniMap_SiegeCityIcon==null||miniMap_SiegeCityIcon.InstanceId==0)
                {
                    miniMap_SiegeCityIcon = bigMap.Create<MiniMap.IconSiegeCity>("siege_city", 7);
                    miniMap_SiegeCityIcon.Position = Grid2MiniMapPosition(24, 353);
                }
                // The name and avatar are refreshed only when the alliance id differs from the one
                // shown.
                if(status.AllianceId!=allianceId)
                {
                    allianceId = status.AllianceId;
                    miniMap_SiegeCityIcon.name.text = "<" + status.AllianceName + ">";
                    ShowSiegeCityIcon(allianceId);
                }
                // When MsgId is 3, Time is multiplied by 60 before display, so Time 2 shows 120;
                // otherwise Time is shown as it is.
                if(status.MsgId==3)
                {
                    miniMap_SiegeCityIcon.time.text = string.Format("{0}seconds until occupation", status.Time * 60);
                }
                else
                {
                    miniMap_SiegeCityIcon.time.text = string.Format("{0}seconds until occupation", status.Time);
                }
            }
            else
            {
                if(miniMap_SiegeCityIcon!=null)
                {
                    miniMap_SiegeCityIcon.Dispose();
                    miniMap_SiegeCityIcon = null;
                }
            }
        }
        /// <summary>
        /// 显示攻城战图标
        /// </summary>
        private void ShowSiegeCityIcon(long aId)
        {
            // The cache lookup uses the allianceId field, which equals aId when called from
            // UpdateSiegeCityStatus. On a miss the avatar is requested from the server with a
            // 10000 timeout argument, and the reply is handled asynchronously.
            if (WarAllianceManagerComponent.Instance.TryGetWarAllianceAvatar(allianceId,out WarAllianceAvatar avatar))
            {
                miniMap_SiegeCityIcon.image.sprite = avatar.sprite;
            }
            else
            {
                SessionComponentHelper.Call<WarAllianceMsg.G2C_GetWarAllianceAvatar>(SessionComponent.Instance, new WarAllianceMsg.C2G_GetWarAllianceAvatar() { AllianceId = aId }, 10000L).Then(res =>
                {
                    if (res.Error != (int)ETModel.ErrorCode.ERR_Success)
                    {
                        return;
                    }
                    WarAllianceAvatar warAllianceAvatar = new WarAllianceAvatar();
                    // Avatar data that fails to parse is cleared and applied, but it is neither
                    // cached nor shown.
                    if (!warAllianceAvatar.Parse(res.AvatarData.ToByteArray()))
                    {
                        warAllianceAvatar.Clear();
                        warAllianceAvatar.Apply();
                        return;
                    }
                    warAllianceAvatar.Apply();
                    WarAllianceManagerComponent.Instance.AddWarAllianceAvatar(aId, warAllianceAvatar);
                    // The reply can arrive after the alliance changed or the icon was disposed.
                    // The avatar is cached either way, but the sprite is set only if aId is still
                    // current and the icon is alive.
                    if (aId != allianceId)
                    {
                        return;
                    }
                    if (miniMap_SiegeCityIcon == null || miniMap_SiegeCityIcon.InstanceId == 0)
                    {
                        return;
                    }
                    miniMap_SiegeCityIcon.image.sprite = warAllianceAvatar.sprite;
                });
            }
        }
        /// <summary>
        /// 加载攻城战图标
        /// </summary>
        private void LoadSiegeCityIcon()
        {
            allianceId = 0;
            // Called from ShowBigMap after the open flag is set, so the status check can draw on
            // the new big map.
            UpdateSiegeCityStatus(ref GlobalDataManager.SiegeCityStates);
        }

        /// <summary>
        /// 加载服务端图标
        /// </summary>
        private void LoadServerIcon(MiniMap map, int sceneId)
        {
            // Draws icons for server-reported entries whose MapConfigId matches the scene. Ids
            // 213, 23158 and 23169 get fixed sprites and labels, and any other id is skipped; all
            // three cases create the icon under the name treasure_map.
            foreach(MiniMapIconStatus miniMapIconStatus in GlobalDataManager.MiniMapIconStatusDict.Values)
            {
                if(miniMapIconStatus.MapConfigId==sceneId)
                {
                    switch (miniMapIconStatus.Id)
                    {
                        case 213:
                            {
                                MiniMap.IconNpc iconNpc = map.Create<MiniMap.IconNpc>("treasure_map", 6);
                                iconNpc.Position = Grid2MiniMapPosition(miniMapIconStatus.PosX, miniMapIconStatus.PosY);
                                iconNpc.image.sprite = iconRefrence.GetSprite("dragon_2");
                                iconNpc.text.text = "Fire Dragon King";
                            }
                            break;
                        //藏宝图
                        case 23158:
                        case 23169:
                            {
                                MiniMap.IconNpc iconNpc = map.Create<MiniMap.IconNpc>("treasure_map", 6);
                                iconNpc.Position = Grid2MiniMapPosition(miniMapIconStatus.PosX, miniMapIconStatus.PosY);
                                iconNpc.image.sprite = iconRefrence.GetSprite("treasure_map");
                                iconNpc.text.text = "Treasure Map";
                            }
                            break;
                    }
                }
            }
        }
        #region 监听
        /// <summary>
        /// 本地角色移动详细位置
        /// </summary>
        /// <param name="pos"></param>
        private void OnLocalRoleMoveInDetail(Vector3 pos)
        {
            // World x and z are used directly as map coordinates, unlike grid-based icons, which
            // go through Grid2MiniMapPosition. miniMap_RoleIcon exists only after UpdateMiniMap,
            // so this relies on a scene having been entered.
            miniMap_RoleIcon.Position = new Vector2(pos.x, pos.z);
            // The map rotation about z is the negated role yaw plus 135 degrees: yaw 0 gives -135,
            // and yaw 45 gives -180.
            miniMap_RoleIcon.SetRotation(Quaternion.Euler(0, 0, -(UnitEntityComponent.Instance.LocalRole.Transfrom.eulerAngles.y + 135)));

            if (isOpenBigMap)
            {
                // The big map icon copies the small map values instead of computing them again.
                bigMap_RoleIcon.Position = miniMap_RoleIcon.Position;
                bigMap_RoleIcon.Rotation = miniMap_RoleIcon.Rotation;
            }
        }
        #endregion

        #region 结束
        public override void Dispose()
        {
            // The IsDisposed guard turns repeated calls into no-ops; the three handlers added in
            // Awake are removed after the base dispose.
            if (IsDisposed) return;
            base.Dispose();

            Game.EventManager.RemoveEventHandler<Vector3>("LOCALROLE_MOVE_IN_DETAIL", OnLocalRoleMoveInDetail);
            Game.EventManager.RemoveEventHandler<int>("ENTER_SCENE", UpdateMiniMap);

            Game.EventManager.RemoveEventHandler("SiegeCityStatusChange", UpdateSiegeCityStatus);
        }
        #endregion

        public void Update()
        {
            // miniMap is created in Awake, so this relies on Awake having run; the big map part
            // returns at once while the map is closed.
            miniMap.Update();
            UpdateBigMap();
        }


        #region 辅助函数

        /// <summary>
        /// One Area entry: a rectangle of grid cells from Begin to End in scene Scene. IconName is
        /// the label and also decides whether the entry is cached.
        /// </summary>
        [Serializable]
        private struct AreaInfo
        {
            public int Index;
            public int Scene;
            public int BeginX;
            public int BeginY;
            public int EndX;
            public int EndY;
            public string IconName;
        }
     
        /// <summary>
        /// One NPC spawn entry; Index is looked up as a Config_NPC id, and the position is in grid
        /// cells.
        /// </summary>
        [Serializable]
        private struct SpawnPointInfo
        {
            public int Index;
            public int PositionX;
            public int PositionY;
            public int Direction;
        }
        /// <summary>
        /// Converts a grid cell to a map position by doubling each coordinate and adding one, so
        /// cell (24, 353) becomes (49, 707); RefreshNavNode applies the same formula inline.
        /// </summary>
        public Vector2 Grid2MiniMapPosition(int x, int y)
        {
            return new Vector2(x * 2 + 1, y * 2 + 1);
        }
        /// <summary>
        /// Static, so shared by every instance; in this class offset and pointOffset are only
        /// changed by the offset buttons and printed in the log.
        /// </summary>
        private static Vector2 offset = new Vector2(1.429379f, 1.468031f);

        private static Vector2 pointOffset = Vector2.zero;

        #endregion

    }
}
