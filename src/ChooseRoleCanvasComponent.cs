/*
 * Runs the character selection scene. Awake wires the create, start and delete buttons, and
 * InitRoles spawns one equipped model per stored archive, registering each in UnitEntityComponent
 * and in a local list. Update turns a left click on a model into the current selection, kept in
 * curSelectPlayerUUID and isChooseRole and marked by a circle loaded on first use. StartBtn sends
 * the enter-scene request for that role, while OnDelBtn asks for confirmation, then sends the
 * delete request and removes the model and archive through DeleteRole. Dispose releases the
 * spawned models and the circle.
 */
using System.Collections.Generic;

using UnityEngine;



using ETModel;



namespace ETHotfix

{

    public class ChooseRoleCanvasComponent : Component, IAwake, IUpdate

    {

        /// <summary>
        /// Models spawned by ShowRoleMode; ClearRoleList disposes them before a refill and on
        /// Dispose.
        /// </summary>
        private readonly List<RoleEntity> roleEntityList = new List<RoleEntity>();

        /// <summary>
        /// Serves both as the asset name and, through ToABExtension, as the bundle name when the
        /// circle is loaded and destroyed.
        /// </summary>
        private readonly string selectCircle = "selectCircle";



        /// <summary>
        /// Id of the clicked role entity, which is the RoleUID the entity was created with; set to
        /// 0 once that role is deleted.
        /// </summary>
        private long curSelectPlayerUUID;

        /// <summary>
        /// Box id of the role being deleted, set when the confirm dialog opens; -1 means none.
        /// </summary>
        private int curBoxId = -1;

        private bool isChooseRole = false;

        /// <summary>
        /// Loaded on the first selection, then only moved and shown again.
        /// </summary>
        private GameObject selectCircleObj;



        public void Awake()

        {

            MonoReference monoReference = ETModel.UnityEngineExtend.GetMonoReference(this.GetParent<UI>().Panel);



            monoReference.GetButton("CreateBtn").onClick.AddSingleListener(CreateRoleBtn);



            monoReference.GetButton("StartBtn").onClick.AddSingleListener(StartBtn);



            monoReference.GetButton("DelBtn").onClick.AddSingleListener(OnDelBtn);



            InitRoles();

        }



        private void OnDelBtn()

        {

            // Deletion needs a role selected by a click in Update first.
            if (!isChooseRole)

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Please select the character you want to delete");

                return;

            }



            UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);



            ConfirmCanvasComponent confirmCanvasComponent = UGUIComponent.Instance.GetUI(UIType.ConfirmCanvas).GetComponent<ConfirmCanvasComponent>();





            // The archive lookup and deleteUUID capture the role selected when the dialog opens.
            // The confirm action restores that id because DeleteRole reads the field, which a
            // click in between could have changed.
            RoleArchiveInfo roleArchiveInfo = GlobalDataManager.GetRoleArchiveInfo(curSelectPlayerUUID);

            long deleteUUID = curSelectPlayerUUID;

            curBoxId = roleArchiveInfo.BoxID;

            confirmCanvasComponent.SetTipText(string.Format("Are you sure you want to delete this character? <color=red>{0}({1}-{2}Level)</color>?", roleArchiveInfo.Name, CommonDateExtend.GetRoleTypeNameByClassLevel(roleArchiveInfo.Type, roleArchiveInfo.ClassLevel), roleArchiveInfo.Level));

            confirmCanvasComponent.AddActionEvent(() =>

            {

                // The request is sent and the local model and archive are removed at once, without
                // waiting for a reply.
                SessionComponent.Instance.SendMessage(new Archive_DeleteArchive_Request_20104()

                {

                    BoxId = curBoxId

                });

                curSelectPlayerUUID = deleteUUID;

                DeleteRole();

            });

        }



        /// <summary>

        /// 删除角色

        /// </summary>

        public void DeleteRole()

        {

            // Disposes the entity registered by ShowRoleMode and removes the archive under
            // curBoxId. It then resets the selection state, so Start and Delete ask for a new
            // choice.
            UnitEntityComponent.Instance.Get(curSelectPlayerUUID).Dispose();



            GlobalDataManager.RoleArchiveInfo.Remove(curBoxId);



            curSelectPlayerUUID = 0;

            curBoxId = -1;



            isChooseRole = false;



            if (selectCircleObj != null)

            {

                selectCircleObj.SetActive(false);

            }

        }



        private void StartBtn()

        {

            if (!isChooseRole)

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Please select your character");

                return;

            }



            // Sends the chosen role with fixed entry position values and direction 0.
            Scene_EnterEnroll_Request_22000 message = new Scene_EnterEnroll_Request_22000()

            {

                EntryEntityUUID = curSelectPlayerUUID,

                SelfPosition = new Struct_Position_In_Scene()

                {

                    Direction = 0,

                    PositionX = 177,

                    PositionY = 199,

                }

            };



            // The global local-role id is set before the request is sent; the logging below reads
            // it right after as the role uid.
            GlobalDataManager.LocalRoleUID = curSelectPlayerUUID;

            SessionComponent.Instance.SendMessage(message);



            // Broadcast as soon as the request is sent, not after a server reply.
            Game.EventManager.BroadcastEvent("LOCAL_ROLE_SKILL_CHANGE");



            LogComponent.Instance.Log("Character selected – entering scene", "1213");



            #region 记录日志数据

            LogComponent.Instance.RoleUid = GlobalDataManager.LocalRoleUID.ToString();

            LogComponent.Instance.Log("Entering scene with selected character", UserBehaviorHelper.UserInfoToLogParamsSimple());

            #endregion

        }



        private void CreateRoleBtn()

        {

            UGUIComponent.Instance.VisibleUI(UIType.CreateRoleCanvas);

            UGUIComponent.Instance.InVisibilityUI(UIType.ChooseRoleCanvas);

        }



        /// <summary>

        /// 初始化角色数据

        /// </summary>

        public void InitRoles()

        {

            // Disposes models from any earlier call, so running InitRoles again does not stack
            // duplicates.
            ClearRoleList();



            foreach (var item in GlobalDataManager.RoleArchiveInfo.Values)

            {

                ShowRoleMode(item.BoxID, item);

            }

        }



        /// <summary>
        /// Loads the model for the role type and places it by box index. It wraps the model in a
        /// RoleEntity with the role uid as id, adds name plate, animator and body components,
        /// dresses it from the archive slots and registers it.
        /// </summary>
        private void ShowRoleMode(int roleIndex, RoleArchiveInfo roleInfos)

        {

            RoleType roleType = roleInfos.Type;

            string resName = roleType.GetResName();



            GameObject roleModel = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadGameObject(resName.ToABExtension(), resName);



            // Models alternate sides: after the increment, odd indexes go left and even ones
            // right, stepping by integer division. Box 0 gives index 1, x -5, yaw 0; box 1 gives
            // 2, x 0, yaw -15; box 2 gives 3, x -10, yaw 15; box 3 gives 4, x 5, yaw -30.
            roleIndex++;

            int direction = roleIndex % 2 == 0 ? 1 : -1;

            roleModel.transform.position = new Vector3(5 * ((roleIndex / 2) * direction - 1), 1.2f, 4);

            int direction2 = roleIndex % 2 == 0 ? -1 : 1;

            roleModel.transform.rotation = Quaternion.Euler(new Vector3(0, 15 * (roleIndex / 2) * direction2, 0));



            RoleEntity roleEntity = ObjectFactory.CreateWithId<RoleEntity, RoleType>(roleInfos.RoleUID, roleInfos.Type, true);

            roleEntity.SetGameObject(roleModel);



            roleEntity.AddComponent<UnitEnityTopCanvasComponent>().SetRoleInfo(roleInfos.Name, CommonDateExtend.GetRoleTypeNameByClassLevel(roleType, roleInfos.ClassLevel), (int)roleInfos.Level);

            roleEntity.AddComponent<RoleAnimatorComponent>();



            RoleBodyComponent roleBodyComponent = roleEntity.AddComponent<RoleBodyComponent>();



            // Weapon, shield, wing and flag each have their own setter; every other slot goes to
            // SetEquipPart together with the IsCloseBianShen setting.
            foreach (var item in roleInfos.Slot)

            {

                if (item.Key == EquipmentPart.Weapon)

                {

                    roleBodyComponent.SetWeapon(item.Value.ItemID, item.Value.Level);

                    continue;

                }



                if (item.Key == EquipmentPart.Shield)

                {

                    roleBodyComponent.SetShield(item.Value.ItemID, item.Value.Level);

                    continue;

                }



                if (item.Key == EquipmentPart.Wing)

                {

                    roleBodyComponent.SetWing(item.Value.ItemID, item.Value.Level);

                    continue;

                }


                if (item.Key == EquipmentPart.Flag)
                {
                    roleBodyComponent.SetFlag(item.Value.ItemID, item.Value.Level);
                    continue;
                }


                roleBodyComponent.SetEquipPart(item.Value.ItemID, item.Value.Level, GameSetInfoTools.IsCloseBianShen);

            }



            roleModel.SetLayer("MibleFastShadowCaster");

            roleEntityList.Add(roleEntity);

            // Registering globally lets Update map a clicked object back to its entity and lets
            // DeleteRole find the entity by id.
            UnitEntityComponent.Instance.Add(roleEntity);

        }



        private void ClearRoleList()

        {

            if (roleEntityList.Count != 0)

            {

                // Disposes from the end; the null-conditional skips empty entries.
                for (int i = roleEntityList.Count - 1; i >= 0; i--)

                {

                    roleEntityList[i]?.Dispose();

                }

                roleEntityList.Clear();

            }

        }



        public override void Dispose()

        {

            // A second Dispose returns early, so the models and the circle are released only once.
            if (IsDisposed)

            {

                return;

            }



            base.Dispose();



            // Models are disposed after base.Dispose. The circle is then destroyed immediately
            // through the resources component, using its bundle name.
            ClearRoleList();





            if (selectCircleObj != null)

            {

                ETModel.ResourcesComponent.Instance.DestoryGameObjectImmediate(selectCircleObj, selectCircle.ToABExtension());

            }

        }



        public void Update()

        {

            // Clicks over UI are ignored, so pressing panel buttons doesn't change the selection.
            if (Input.GetMouseButtonDown(0))

            {

                //如果碰到了ui就直接跳过

                if (GameUtility.IsPointerOverGameObject()) return;

                GameObject selectRole;



                if (RaycastHelper.CastRoleObj(out selectRole))

                {

                    // Maps the hit object to its registered RoleEntity and stores that entity's
                    // id.
                    curSelectPlayerUUID = UnitEntityComponent.Instance.Get<RoleEntity>(selectRole).Id;



                    if (selectCircleObj == null)

                    {

                        selectCircleObj = ETModel.ResourcesComponent.Instance.LoadGameObject(selectCircle.ToABExtension(), selectCircle);

                    }





                    // The circle takes the clicked role's local position.
                    selectCircleObj.transform.localPosition = selectRole.transform.localPosition;

                    selectCircleObj.SetActive(true);

                    isChooseRole = true;

                }

            }

        }

    }

}
