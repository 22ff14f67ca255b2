/*
 * Builds and keeps up the visible equipment on one role's model. Awake finds attachment nodes and
 * default body-part objects among the model's referenced GameObject assets, then, for the local
 * role only, equips everything in the knapsack. Weapons, shields and flags go either on a back
 * node or on a hand/world node, depending on safe-area state: the global flag for the local role,
 * Remote_IsSafeArea for other roles. The weapon, shield, flag and wing setters first call
 * ClearEquipmentNodes for their part. Body parts replace the matching default object and share the
 * main animator's controller, state and bools through RoleAnimatorComponent. A fashion model, once
 * shown, turns off the renderers of equipped and default parts and is registered in
 * GlobalDataManager.RoleFashionGameObject, while Update shows or hides the mount each frame.
 */
using UnityEngine;
using ETModel;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

namespace ETHotfix
{
    //身体部位类型
    public class RoleBodyComponent : Component, IAwake, IUpdate
    {
        /// <summary>
        /// The parent cast to RoleEntity. Awake dereferences it at once, so the parent must really
        /// be a RoleEntity or Awake throws.
        /// </summary>
        private RoleEntity unitEntity;
        /// <summary>
        /// Receives sub-animators of parts and fashions, plus the HaveWeapon, HaveWing, IsGong and
        /// IsNu flags set by the setters.
        /// </summary>
        private RoleAnimatorComponent roleAnimatorComponent;
        /// <summary>
        /// Supplies the attachment nodes and default parts in LoadEquipmentNodes, and is the parent
        /// transform for instantiated body parts.
        /// </summary>
        MonoReference monoReference;
        /// <summary>
        /// The body's main animator. Its controller, current layer-0 state and several bools are
        /// copied onto every part or fashion animator so they play in step.
        /// </summary>
        Animator animator;

        //当前时装模型
        private GameObject curFashionGo;


        /// <summary>
        /// 是否装备武器
        /// </summary>
        public bool IsWeapon { get; private set; }

        /// <summary>
        /// Attachment nodes per part, filled by node name in LoadEquipmentNodes. EquipWeaponNodes
        /// parents the i-th object to the i-th node, and ClearEquipmentNodes recycles only the
        /// first child of each node.
        /// </summary>
        private Dictionary<EquipmentPart, List<GameObject>> WeaponNodes = new Dictionary<EquipmentPart, List<GameObject>>();

        //角色默认部位
        private Dictionary<EquipmentPart, GameObject> RoleParts_Default = new Dictionary<EquipmentPart, GameObject>();

        //角色当前部位的实例化对象
        private Dictionary<EquipmentPart, GameObject> RoleParts_Equip = new Dictionary<EquipmentPart, GameObject>();

        /// <summary>
        /// True after ShowZuoQi and false after HidZuoQi, so Update calls each of them only when
        /// the wanted state changes, not every frame.
        /// </summary>
        public bool isShowZuoQi = false;

        /// <summary>
        /// 是否处于安全区
        /// </summary>
        public bool Remote_IsSafeArea { get; set; }

        /// <summary>
        /// 远程更新武器 编号
        /// </summary>
        public long Remote_WeaponIndex { get; set; }
        /// <summary>
        /// 远程更新武器 等级
        /// </summary>
        public int Remote_WeaponLevel { get; set; }

        /// <summary>
        /// 远程更新盾牌 编号
        /// </summary>
        public long Remote_ShieldIndex { get; set; }

        /// <summary>
        /// 远程更新盾牌 等级
        /// </summary>
        public int Remote_ShieldLevel { get; set; }

        /// <summary>
        /// Shield indexes in this list are always placed on the BackShield node, whatever the
        /// safe-area state.
        /// </summary>
        private List<long> SpecialShield = new List<long>() { 10100180 };


        /// <summary>
        /// 是否隐藏坐骑
        /// </summary>
        public bool NotDisplayed = false;

        private float moveDTime;

        private List<string> paichuList;

        /// <summary>
        /// Scans the animator's parameter array linearly for an entry matching both name and type.
        /// The guard and pet methods below use it so they only set triggers or bools that the
        /// controller actually declares.
        /// </summary>
        private bool HasAnimatorParameter(Animator animator, string paramName, AnimatorControllerParameterType paramType)
        {
            if (animator == null)
            {
                return false; // If there's no animator component
            }

            AnimatorControllerParameter[] parameters = animator.parameters;

            foreach (AnimatorControllerParameter parameter in parameters)
            {
                if (parameter.name == paramName && parameter.type == paramType)
                {
                    return true; // If the parameter exists in the animator's parameters
                }
            }

            return false; // If the parameter doesn't exist
        }

        /// <summary>
        /// Order matters: the three maps are cleared and LoadEquipmentNodes runs before any setter,
        /// because every setter reads WeaponNodes or RoleParts_Default. Other roles get no
        /// equipment here; they are dressed later through the remote setters.
        /// </summary>
        public void Awake()
        {
            WeaponNodes.Clear();
            RoleParts_Default.Clear();
            RoleParts_Equip.Clear();

            // The as-cast yields null for any other UnitEntity type, and the next line would then
            // throw.
            unitEntity = this.GetParent<UnitEntity>() as RoleEntity;
            monoReference = unitEntity.GameObject.GetMonoReference();
            animator = monoReference.GetComponent<Animator>();
            roleAnimatorComponent = unitEntity.GetComponent<RoleAnimatorComponent>();

            LoadEquipmentNodes();
            RefreshSafeArea();
            // -1 is the same "no weapon" marker that ClearEquipmentNodes writes when a weapon is
            // removed.
            Remote_WeaponIndex = -1;
            Remote_WeaponLevel = 0;

            /// 隐藏职业时装方法 
            if (UnitEntityComponent.Instance.LocalRole != null && unitEntity.Id == UnitEntityComponent.Instance.LocalRole.Id)
            {
                // Drops any fashion still held by this component before re-equipping from the
                // knapsack.
                if (!object.Equals(curFashionGo, null))
                {
                    HidFashion(curFashionGo);
                }

                //装备我当前拥有的部位
                foreach (var item in GlobalDataManager.KnapsackEquipmentItems)
                {
                    // Parts without a case here, such as Pet or Necklace, are skipped for the
                    // local role at startup.
                    switch (item.Key)
                    {

                        case EquipmentPart.Weapon:
                            {
                                SetWeapon(item.Value.ConfigId, item.Value.ITEM_VALUE_LEVEL);
                                break;
                            }

                        case EquipmentPart.Shield:
                            {
                                SetShield(item.Value.ConfigId, item.Value.ITEM_VALUE_LEVEL);
                                break;
                            }
                        case EquipmentPart.Wing:
                            {
                                SetWing(item.Value.ConfigId, item.Value.ITEM_VALUE_LEVEL);
                                break;
                            }

                        case EquipmentPart.Helmet:
                        case EquipmentPart.Armor:
                        case EquipmentPart.Leggings:
                        case EquipmentPart.HandGuard:
                        case EquipmentPart.Boots:
                        case EquipmentPart.Guard:
                        case EquipmentPart.LeftRing:
                        case EquipmentPart.RightRing:
                            {
                                // Armor pieces and rings all go through SetEquipPart. The
                                // IsCloseBianShen setting is passed as closechange, so when it is
                                // on, fashion configs are ignored and the ordinary part is built.
                                // Rings return inside SetEquipPart before any model is loaded.
                                SetEquipPart(item.Value.ConfigId, item.Value.ITEM_VALUE_LEVEL, GameSetInfoTools.IsCloseBianShen);
                                break;
                            }

                        case EquipmentPart.Flag:
                            {
                                SetFlag(item.Value.ConfigId, item.Value.ITEM_VALUE_LEVEL);
                                break;
                            }
                    }
                }
                // After everything is equipped, this syncs the animator's weapon-in-hand state
                // with the current global safe-area flag.
                UpdateSafeAraAnim();
            }
        }

        /// <summary>
        /// 刷新安全区状态
        /// </summary>
        private void RefreshSafeArea()
        {
            // Reads this role's cached safe-area state. A role with no cache entry is treated as
            // outside the safe area.
            if (GlobalDataManager.CacheIsSafeAreas.ContainsKey(unitEntity.Id))
            {
                Remote_IsSafeArea = GlobalDataManager.CacheIsSafeAreas[unitEntity.Id];
            }
            else
            {
                Remote_IsSafeArea = false;
            }
        }

        /// <summary>
        /// The IsDisposed guard makes a second Dispose a no-op. Each part is cleared in turn, and
        /// the fashion is hidden so its renderers and registry entry are released too.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();

            ClearEquipmentNodes(EquipmentPart.Weapon);
            ClearEquipmentNodes(EquipmentPart.Shield);

            ClearEquipmentNodes(EquipmentPart.Armor);
            ClearEquipmentNodes(EquipmentPart.Leggings);
            ClearEquipmentNodes(EquipmentPart.Helmet);
            ClearEquipmentNodes(EquipmentPart.HandGuard);
            ClearEquipmentNodes(EquipmentPart.Boots);

            ClearEquipmentNodes(EquipmentPart.Wing);
            ClearEquipmentNodes(EquipmentPart.Guard);

            ClearEquipmentNodes(EquipmentPart.Pet);

            if (!object.Equals(curFashionGo, null))
            {
                HidFashion(curFashionGo);
            }
            ClearEquipmentNodes(EquipmentPart.Flag);

            ClearEquipmentNodes(EquipmentPart.LeftRing);
            ClearEquipmentNodes(EquipmentPart.RightRing);
        }

        /// <summary>
        /// 加载装备挂点相关对象
        /// </summary>
        private void LoadEquipmentNodes()
        {
            // Cleared first so that a reload does not append duplicate nodes. RoleParts_Equip is
            // left untouched.
            WeaponNodes.Clear();
            RoleParts_Default.Clear();

            // Each object's name picks its role. Several nodes with the same name all accumulate
            // in one WeaponNodes list. RoleParts_Default uses Add, so a second default part with
            // the same name would throw ArgumentException.
            foreach (UnityEngine.Object item in monoReference.GetAssets(MonoReferenceType.GameObject))
            {
                GameObject obj = item as GameObject;

                if (obj == null)
                {
                    continue;
                }

                switch (obj.name)
                {
                    case "RightBackpos":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.BackWeapon))
                                WeaponNodes.Add(EquipmentPart.BackWeapon, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.BackWeapon].Add(obj);
                            break;
                        }
                    case "LeftBackPos":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.BackShield))
                                WeaponNodes.Add(EquipmentPart.BackShield, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.BackShield].Add(obj);
                            break;
                        }
                    case "R_Weapon":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.Weapon))
                                WeaponNodes.Add(EquipmentPart.Weapon, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.Weapon].Add(obj);
                            break;
                        }
                    case "L_Weapon":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.Shield))
                                WeaponNodes.Add(EquipmentPart.Shield, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.Shield].Add(obj);
                            break;
                        }
                    case "ChiBangParent":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.Wing))
                                WeaponNodes.Add(EquipmentPart.Wing, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.Wing].Add(obj);
                            break;
                        }

                    //默认角色装备资源
                    case "Boots":
                        {
                            RoleParts_Default.Add(EquipmentPart.Boots, obj);
                            break;
                        }
                    case "Helmet":
                        {
                            RoleParts_Default.Add(EquipmentPart.Helmet, obj);
                            break;
                        }
                    case "Armor":
                        {
                            RoleParts_Default.Add(EquipmentPart.Armor, obj);
                            break;
                        }
                    case "Leggings":
                        {
                            RoleParts_Default.Add(EquipmentPart.Leggings, obj);
                            break;
                        }
                    case "HandGuard":
                        {
                            RoleParts_Default.Add(EquipmentPart.HandGuard, obj);
                            break;
                        }

                    //挂载旗帜
                    case "FlagParent":
                        {
                            if (!WeaponNodes.ContainsKey(EquipmentPart.Flag))
                                WeaponNodes.Add(EquipmentPart.Flag, new List<GameObject>() { obj });
                            else WeaponNodes[EquipmentPart.Flag].Add(obj);
                            break;
                        }
                    // Any asset whose name has no case is ignored.
                    default: continue;
                }
            }

            //加载出来的装备都无法启用动画组件
            SetEquipNodeScale();
        }

        public void SetEquipNodeScale()
        {
            
        }

        /// <summary>
        /// 设置部位（角色部位 Eg：胡萝卜小子）
        /// </summary>
        public void SetEquipPart(long equipConfigIndex, int level, bool closechange = false)
        {
            // Both config tables are looked up with the same index. Example: an index present in
            // both tables with closechange false loads the fashion model, shows it and returns,
            // leaving RoleParts_Equip unchanged. If the fashion asset fails to load, the method
            // falls through and builds the ordinary part.
            Config_Equipment roleSlotConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(equipConfigIndex);
            Config_FashionEquipment fashionConfig = ConfigComponent.Instance.GetItem<Config_FashionEquipment>(equipConfigIndex);
            if (roleSlotConfig == null)
            {
                Log.Error(string.Format("Slot configuration does not exist:{0}", equipConfigIndex));
                return;
            }

            //判断是否时装如果是时装直接创建时装模型并隐藏当前职业对应的部位部件
            if (fashionConfig != null && !closechange)
            {
                // The fashion asset name depends on the role type, so one fashion config can yield
                // a different model per class.
                string fashionAssetName = CommonDateExtend.GetFashionAssetName(unitEntity.RoleType, fashionConfig);
                var fashionGo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(fashionAssetName), fashionAssetName);

                if (!object.Equals(fashionGo, null))
                {
                    ShowFashion(fashionGo);
                    //为时装添加动画代理（防止挂载动画控制器时导致动画无法回调）
                    if (object.Equals(fashionGo.GetComponent<MonoAnimatorProxy>(), null))
                    {
                        fashionGo.AddComponent<MonoAnimatorProxy>();
                    }
                    return;
                }
            }

            EquipmentPart equipPart = (EquipmentPart)roleSlotConfig.Slot;

            //剔除这些部位不实例化
            if (equipPart == EquipmentPart.RightRing||
                equipPart == EquipmentPart.LeftRing||
                equipPart == EquipmentPart.Necklace ||
                equipPart == EquipmentPart.Pet
                )
            {
                return;
            }

            //隐藏角色模型上外观的不同部位的 对象
            if (RoleParts_Default.TryGetValue(equipPart, out GameObject roleDefaultPartObj))
            {
                // The default part is deactivated, not recycled. ClearEquipmentNodes reactivates
                // it when the equipped part is removed.
                roleDefaultPartObj.SetActive(false);
            }
            //实例化当前槽位穿戴的装备模型对象
            var partGo = ResComponentHelper.LoadMyEquipObject(roleSlotConfig, level);
            //更新装备对象
            if (RoleParts_Equip.ContainsKey(equipPart))
            {
                //穿戴其他部位的模型就简单了，替换模型即可
                var oldPart = RoleParts_Equip[equipPart];
                // The old part's animator is detached from roleAnimatorComponent before the old
                // object is recycled.
                var oldAm = oldPart.GetComponent<Animator>();
                roleAnimatorComponent.SetSubAnimator(oldAm, false);
                if (oldPart != null) ResourcesComponent.Instance.RecycleGameObject(oldPart);
            }
            else
            {
                // Reserves the key with a null value; the new part is stored in it further down.
                RoleParts_Equip.Add(equipPart, null);
            }

            // Copies the main controller and the current layer-0 state so the part starts in sync.
            // Example: if the body is 40% through a state, the part plays the same state hash at
            // normalized time 0.4 and then copies three bools.
            var am = partGo.GetComponent<Animator>();
            if (am != null)
            {
                am.runtimeAnimatorController = animator.runtimeAnimatorController;
                var state = animator.GetCurrentAnimatorStateInfo(0);
                am.Play(state.fullPathHash, 0, state.normalizedTime);
                am.SetBool("HaveWeapon", animator.GetBool("HaveWeapon"));
                am.SetBool("IsDoubleHand", animator.GetBool("IsDoubleHand"));
                am.SetBool("HaveWing", animator.GetBool("HaveWing"));
                roleAnimatorComponent.SetSubAnimator(am, true);
            }

            // Same layer rule as everywhere in this component: the local role's objects go on
            // MibleFastShadowCaster, all others on Monster.
            if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
            {
                partGo.SetLayer("MibleFastShadowCaster");
            }
            else
            {
                partGo.SetLayer("Monster");
            }

            // The part is parented to the model root with zero local position and rotation, so it
            // overlays the body.
            partGo.SubWorld();
            partGo.transform.SetParent(monoReference.transform);
            partGo.transform.localPosition = Vector3.zero;
            partGo.transform.localRotation = Quaternion.identity;

            RoleParts_Equip[equipPart] = partGo;
            // Guard parts are reparented here to follow the role instead of staying under the
            // model.
            RolePartSpecialTreatment(equipPart, roleSlotConfig, partGo, true);

            //设置装备部位显隐（在是创建部位模型和角色有时装的情况下需要隐藏当前创建的部位模型）
            if (GlobalDataManager.RoleFashionGameObject.ContainsKey(unitEntity.Id))
            {
                // When a fashion is registered for this role, the new part's renderers are
                // switched off with all the others, so the fashion stays the only visible outfit.
                SetEquipmentActive(false);
            }

            //为装备添加动画代理（防止挂载动画控制器时导致动画无法回调）
            if (object.Equals(partGo.GetComponent<MonoAnimatorProxy>(), null))
            {
                // The proxy is added only if missing, so repeated equips never stack proxies.
                partGo.AddComponent<MonoAnimatorProxy>();
            }
        }
        /// <summary>
        /// 部位特殊化处理
        /// </summary>
        /// <param name="part"></param>
        /// <param name="isCreate"></param>
        private void RolePartSpecialTreatment(EquipmentPart part, Config_Equipment config, GameObject partObj, bool isCreate)
        {
            // Only Guard needs extra work. On creation the guard is taken out of the model
            // hierarchy, placed under the role's parent and set to follow the role with parameter
            // 3; for the local role the GuardPanel is shown with the config name. On removal it
            // stops following and the panel is hidden. ClearEquipmentNodes calls this with a null
            // config, so only the creation branch may read config.
            switch (part)
            {
                case EquipmentPart.Guard:
                    {
                        FollowGameObject fg = partObj.GetComponent<FollowGameObject>();
                        if (fg == null)
                        {
                            fg = partObj.AddComponent<FollowGameObject>();
                        }

                        if (isCreate)
                        {
                            // This overrides the parent set in SetEquipPart just before this call.
                            partObj.transform.SetParent(unitEntity.GameObject.transform.parent);
                            fg.SetFollowGameObject(unitEntity.GameObject, 3);

                            if (UnitEntityComponent.Instance.LocalRole != null && unitEntity == UnitEntityComponent.Instance.LocalRole && part == EquipmentPart.Guard)
                            {
                                GameObject obj = UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetGameObject("GuardPanel");
                                obj.SetActive(true);
                                obj.GetMonoReference().GetText("petname").text = config.Name;
                            }
                        }
                        else
                        {
                            fg.StopFollow();

                            if (UnitEntityComponent.Instance.LocalRole != null && unitEntity == UnitEntityComponent.Instance.LocalRole)
                            {
                                UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetGameObject("GuardPanel").SetActive(false);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置武器挂载点
        /// </summary>
        public void SetWeapon(long weaponIndex, int level)
        {
            // For CLASS_MONK, weapons are built as body parts through SetEquipPart, not on
            // attachment nodes.
            if (unitEntity.RoleType == RoleType.CLASS_MONK)
            {
                SetEquipPart(weaponIndex, level, GameSetInfoTools.IsCloseBianShen);
                return;
            }

            // itemInfo is read at the end to set the weapon-kind flags.
            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(weaponIndex);
            Config_Server_ItemInfo itemInfo = ConfigComponent.Instance.GetItem<Config_Server_ItemInfo>(weaponIndex);
            if (equipConfig == null)
            {
                Log.Error(string.Format("Weapon configuration does not exist:{0}", weaponIndex));
                return;
            }

            // Items whose slot is not Weapon are ignored here without logging.
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Weapon)
            {
                return;
            }

            //是否是双手装备
            if (equipConfig.IsDoubleOwn == 1)
            {
                // For the local role, a two-handed weapon cannot be equipped while a shield is in
                // the knapsack. A hint is shown and nothing changes, including the old weapon.
                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Shield))
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,"Please unequip the shield.");
                    return;
                }
            }

            //先删除 武器/盾牌 挂载的 模型
            ClearEquipmentNodes(EquipmentPart.Weapon);
            // The index is stored after ClearEquipmentNodes, because clearing resets it to -1.
            Remote_WeaponIndex = weaponIndex;
            Remote_WeaponLevel = level;

            //实例化常态武器
            bool safeArea = false;
            // safeArea holds the inverse of its name: true means outside the safe area. Example:
            // IsSafeArea true gives false, so the weapon goes to the BackWeapon node and
            // HaveWeapon gets false. Outside the safe area it goes to the Weapon hand node.
            safeArea = !GlobalDataManager.IsSafeArea;
            roleAnimatorComponent.HaveWeapon(safeArea, equipConfig.IsDoubleOwn == 1);

            //安全区武器背后
            if (!safeArea)
            {
                List<GameObject> list = new List<GameObject>();

                // Both branches load the same model and differ only in SubBack versus SubWorld and
                // in the target node.
                GameObject normalWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                normalWeaponGo.SubBack();
                list.Add(normalWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    normalWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    normalWeaponGo.SetLayer("Monster");
                }
                EquipWeaponNodes(EquipmentPart.BackWeapon, list);
            }
            else
            {
                List<GameObject> list = new List<GameObject>();
                var safeAreaWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);

                //安全区武器 无动画组件负责需要添加动态组件
                safeAreaWeaponGo.SubWorld();
                list.Add(safeAreaWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    safeAreaWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    safeAreaWeaponGo.SetLayer("Monster");
                }
                EquipWeaponNodes(EquipmentPart.Weapon, list);
            }

            // The item type is compared with 5 and 6 to set the IsGong and IsNu animator flags;
            // every other type clears both.
            roleAnimatorComponent.SetIsGong(itemInfo.Type == 5);
            roleAnimatorComponent.SetIsNu(itemInfo.Type == 6);
        }

        /// <summary>
        /// 设置远程武器
        /// </summary>
        public void SetRemoteWeapon(long weaponIndex, int level)
        {
            // Same flow as SetWeapon, but placement follows Remote_IsSafeArea, a wrong slot is
            // logged, and there is no two-handed shield check.
            if (unitEntity.RoleType == RoleType.CLASS_MONK)
            {
                SetEquipPart(weaponIndex, level, GameSetInfoTools.IsCloseBianShen);
                return;
            }
            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(weaponIndex);
            Config_Server_ItemInfo itemInfo = ConfigComponent.Instance.GetItem<Config_Server_ItemInfo>(weaponIndex);
            if (equipConfig == null)
            {
                Log.Error(string.Format("Weapon configuration does not exist:{0}", weaponIndex));
                return;
            }
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Weapon)
            {
                Log.Error(string.Format("Can only equip weapons partId:{0}", equipConfig.Slot));
                return;
            }
            //先删除 武器/盾牌 挂载的 模型
            ClearEquipmentNodes(EquipmentPart.Weapon);
            Remote_WeaponIndex = weaponIndex;
            Remote_WeaponLevel = level;

            //实例化常态武器
            bool safeArea = false;
            // true means this remote role is outside its safe area, so the weapon goes in the
            // hand.
            safeArea = !Remote_IsSafeArea;
            roleAnimatorComponent.HaveWeapon(safeArea, equipConfig.IsDoubleOwn == 1);

            //安全区武器背后
            if (!safeArea)
            {
                List<GameObject> list = new List<GameObject>();

                GameObject normalWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                normalWeaponGo.SubBack();
                list.Add(normalWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    normalWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    normalWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.BackWeapon, list);
            }
            else
            {
                List<GameObject> list = new List<GameObject>();
                var safeAreaWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);

                //安全区武器 无动画组件负责需要添加动态组件
                safeAreaWeaponGo.SubWorld();
                list.Add(safeAreaWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    safeAreaWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    safeAreaWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.Weapon, list);
            }
            roleAnimatorComponent.SetIsGong(itemInfo.Type == 5);
            roleAnimatorComponent.SetIsNu(itemInfo.Type == 6);
        }

        /// <summary>
        /// 设置盾牌
        /// </summary>
        public void SetShield(long weaponIndex, int level)
        {
            // The shield setters accept items in either the Shield or the Weapon slot. A missing
            // config returns silently here, unlike in SetRemoteShield.
            if (unitEntity.RoleType == RoleType.CLASS_MONK)
            {
                SetEquipPart(weaponIndex, level, GameSetInfoTools.IsCloseBianShen);
                return;
            }

            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(weaponIndex);
            if (equipConfig == null)
            {
                return;
            }
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Shield && (EquipmentPart)equipConfig.Slot != EquipmentPart.Weapon)
            {
                Log.Error(string.Format("Can only equip shields partId:{0}", equipConfig.Slot));
                return;
            }

            //先删除 武器/盾牌 挂载的 模型
            ClearEquipmentNodes(EquipmentPart.Shield);
            // Recorded after clearing, because ClearEquipmentNodes resets the shield index to -1.
            Remote_ShieldIndex = weaponIndex;
            Remote_ShieldLevel = level;

            //实例化常态盾牌
            bool safeArea = false;
            safeArea = !GlobalDataManager.IsSafeArea;
            // The shield's own IsDoubleOwn is passed, so equipping a shield also rewrites the
            // animator's weapon and double-hand state.
            roleAnimatorComponent.HaveWeapon(safeArea, equipConfig.IsDoubleOwn == 1);

            //安全区盾牌背后
            if (!safeArea || SpecialShield.Contains(weaponIndex))
            {
                List<GameObject> list = new List<GameObject>();

                GameObject normalWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                normalWeaponGo.SubBack();
                list.Add(normalWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    normalWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    normalWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.BackShield, list);
            }
            else
            {
                List<GameObject> list = new List<GameObject>();
                var safeAreaWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                //安全区盾牌 无动画组件负责需要添加动态组件
                safeAreaWeaponGo.SubWorld();
                list.Add(safeAreaWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    safeAreaWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    safeAreaWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.Shield, list);
            }
        }

        /// <summary>
        /// 设置远程盾牌
        /// </summary>
        public void SetRemoteShield(long weaponIndex, int level)
        {
            // Remote version of SetShield: placement follows Remote_IsSafeArea instead of the
            // global flag.
            if (unitEntity.RoleType == RoleType.CLASS_MONK)
            {
                SetEquipPart(weaponIndex, level, GameSetInfoTools.IsCloseBianShen);
                return;
            }
            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(weaponIndex);
            if (equipConfig == null)
            {
                Log.Error(string.Format("Weapon configuration does not exist:{0}", weaponIndex));
                return;
            }
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Shield && (EquipmentPart)equipConfig.Slot != EquipmentPart.Weapon)
            {
                Log.Error(string.Format("Can only equip shields. partId:{0}", equipConfig.Slot));
                return;
            }

            //先删除 武器/盾牌 挂载的 模型
            ClearEquipmentNodes(EquipmentPart.Shield);
            Remote_ShieldIndex = weaponIndex;
            Remote_ShieldLevel = level;

            //实例化常态盾牌
            bool safeArea = false;
            // true means this remote role is outside its safe area.
            safeArea = !Remote_IsSafeArea;
            roleAnimatorComponent.HaveWeapon(safeArea, equipConfig.IsDoubleOwn == 1);

            //安全区盾牌背后
            if (!safeArea || SpecialShield.Contains(weaponIndex))
            {
                List<GameObject> list = new List<GameObject>();
                GameObject normalWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                normalWeaponGo.SubBack();
                list.Add(normalWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    normalWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    normalWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.BackShield, list);
            }
            else
            {
                List<GameObject> list = new List<GameObject>();
                var safeAreaWeaponGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                //安全区盾牌 无动画组件负责需要添加动态组件
                safeAreaWeaponGo.SubWorld();
                list.Add(safeAreaWeaponGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    safeAreaWeaponGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    safeAreaWeaponGo.SetLayer("Monster");
                }

                EquipWeaponNodes(EquipmentPart.Shield, list);
            }
        }


        /// <summary>
        /// 设置旗帜
        /// </summary>
        public void SetFlag(long weaponIndex, int level)
        {
            // Flags use only the global safe-area flag, even for remote roles, and have no
            // CLASS_MONK branch.
            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(weaponIndex);
            if (equipConfig == null)
            {
                return;
            }
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Flag)
            {
                Log.Error(string.Format("Can only equip banners partID{0}", equipConfig.Slot));
                return;
            }

            //先删除 武器/盾牌 挂载的 模型
            ClearEquipmentNodes(EquipmentPart.Flag);

            //实例化常态旗帜
            //安全区武器背后


            if (GlobalDataManager.IsSafeArea)
            {
                // Both branches target the Flag node list and differ only in SubBack inside the
                // safe area versus SubWorld outside it.
                List<GameObject> list = new List<GameObject>();

                GameObject normalFlagGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
                normalFlagGo.SubBack();
                list.Add(normalFlagGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    normalFlagGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    normalFlagGo.SetLayer("Monster");
                }
                EquipWeaponNodes(EquipmentPart.Flag, list);
            }
            else
            {
                List<GameObject> list = new List<GameObject>();
                var safeAreaFlagGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);

                //安全区武器 无动画组件负责需要添加动态组件
                safeAreaFlagGo.SubWorld();
                list.Add(safeAreaFlagGo);

                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    safeAreaFlagGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    safeAreaFlagGo.SetLayer("Monster");
                }
                EquipWeaponNodes(EquipmentPart.Flag, list);
            }
        }

        /// <summary>
        /// 设置翅膀
        /// </summary>
        public void SetWing(long wingIndex, int level)
        {
            // Wings are always placed on the Wing node with SubWorld, whatever the safe-area
            // state.
            Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(wingIndex);
            if (equipConfig == null)
            {
                Log.Error(string.Format("Wing configuration does not exist.:{0}", wingIndex));
                return;
            }
            if ((EquipmentPart)equipConfig.Slot != EquipmentPart.Wing)
            {
                return;
            }
            ClearEquipmentNodes(EquipmentPart.Wing);

            List<GameObject> list = new List<GameObject>();
            var wingGo = ResComponentHelper.LoadMyEquipObject(equipConfig, level);
            Log.DebugGreen($"{wingGo == null}");
            wingGo.SubWorld();
            list.Add(wingGo);
            if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
            {
                wingGo.SetLayer("MibleFastShadowCaster");
            }
            else
            {
                wingGo.SetLayer("Monster");
            }

            EquipWeaponNodes(EquipmentPart.Wing, list);
            /// 是翅膀启用动画组件
            if (wingGo.transform.Find("World").GetComponent<Animator>() != null)
            {
                wingGo.transform.Find("World").GetComponent<Animator>()?.SetTrigger("Anim");
            }
            // Sets the animator's wing flag. ShowFashion reads the same flag later to decide
            // whether a fashion's own wing object is shown.
            roleAnimatorComponent.HaveWing(true);
            SetFashionWingActive(true);
        }

        /// <summary>
        /// 武器穿戴
        /// </summary>
        /// <param name="gos"></param>
        public void EquipWeaponNodes(EquipmentPart equipmentPart, List<GameObject> gos)
        {
            // A null list is ignored, and a part with no registered nodes leaves the objects
            // unparented.
            if (gos == null) return;
            if (gos.Count < 0) return;

            try
            {
                // Pairs objects with nodes by index. Example: one object and two nodes attaches
                // only to node 0. More objects than nodes throws inside the try, gets logged, and
                // leaves the earlier objects attached.
                if (WeaponNodes.TryGetValue(equipmentPart, out var nodes))
                {
                    for (int i = 0; i < gos.Count; i++)
                    {
                        GameObject go = gos[i];
                        // Local scale, rotation and position are reset after parenting so the
                        // model sits exactly on the node.
                        go.transform.SetParent(nodes[i].transform);
                        go.transform.localScale = Vector3.one;
                        go.transform.localRotation = Quaternion.identity;
                        go.transform.localPosition = Vector3.zero;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error("Weapon equipment error:" + ex);
            }
        }

        /// <summary>
        /// 清空装备节点子节点
        /// </summary>
        public void ClearEquipmentNodes(EquipmentPart equipmentPart)
        {
            // For CLASS_MONK, weapon and shield are body parts. Only RoleParts_Equip is cleaned
            // and the default part restored, while attachment nodes and remote indexes are left as
            // they are.
            if (unitEntity != null && unitEntity.RoleType == RoleType.CLASS_MONK)
            {
                if (RoleParts_Equip.ContainsKey(equipmentPart))
                {
                    var old = RoleParts_Equip[equipmentPart];
                    roleAnimatorComponent.SetSubAnimator(old.GetComponentInChildren<Animator>(), false);
                    ResourcesComponent.Instance.RecycleGameObject(old);
                    RoleParts_Equip.Remove(equipmentPart);
                }
                if (RoleParts_Default.ContainsKey(equipmentPart))
                {
                    RoleParts_Default[equipmentPart].SetActive(true);
                }
                return;
            }
            // Gives the Guard its removal handling (stop following, hide panel) before it is
            // recycled below.
            if (RoleParts_Equip.ContainsKey(equipmentPart))
            {
                GameObject obj = RoleParts_Equip[equipmentPart];
                RolePartSpecialTreatment(equipmentPart, null, obj, false);
            }

            //删除挂点子节点
            if (WeaponNodes.TryGetValue(equipmentPart, out var nodes))
            {
                // Only the first child of each node is recycled, which matches the setters
                // attaching one object per node.
                foreach (var n in nodes)
                {
                    if (n.transform.childCount > 0)
                        ResourcesComponent.Instance.RecycleGameObject(n.transform.GetChild(0).gameObject);
                }
            }

            //如果卸载主武器 所挂载的点位
            if (equipmentPart == EquipmentPart.Weapon)
            {
                // From here on equipmentPart holds BackWeapon, so the later Shield, Wing and
                // RoleParts_Equip checks all test BackWeapon.
                equipmentPart = EquipmentPart.BackWeapon;
                if (WeaponNodes.TryGetValue(equipmentPart, out nodes))
                {
                    foreach (var n in nodes)
                    {
                        if (n.transform.childCount > 0)
                            ResourcesComponent.Instance.RecycleGameObject(n.transform.GetChild(0).gameObject);
                    }
                }
                // Clearing the weapon also resets both weapon-kind flags and marks the slot empty
                // with -1.
                roleAnimatorComponent.SetIsGong(false);
                roleAnimatorComponent.SetIsNu(false);
                Remote_WeaponIndex = -1;
                Remote_WeaponLevel = 0;
            }
            if (equipmentPart == EquipmentPart.Shield)
            {
                // Shield removal also clears the back node and resets the remote shield index to
                // -1.
                equipmentPart = EquipmentPart.BackShield;
                if (WeaponNodes.TryGetValue(equipmentPart, out nodes))
                {
                    foreach (var n in nodes)
                    {
                        if (n.transform.childCount > 0)
                            ResourcesComponent.Instance.RecycleGameObject(n.transform.GetChild(0).gameObject);
                    }
                }
                Remote_ShieldIndex = -1;
                Remote_ShieldLevel = 0;
            }

            if (equipmentPart == EquipmentPart.Wing)
            {
                // Clears the animator's wing flag before recycling the wing and calls
                // SetFashionWingActive with false.
                roleAnimatorComponent.HaveWing(false);
                if (WeaponNodes.TryGetValue(equipmentPart, out nodes))
                {
                    foreach (var n in nodes)
                    {
                        if (n.transform.childCount > 0)
                            ResourcesComponent.Instance.RecycleGameObject(n.transform.GetChild(0).gameObject);
                    }
                }
                SetFashionWingActive(false);
            }

            //覆盖 其他部位需要替换
            if (RoleParts_Equip.ContainsKey(equipmentPart))
            {
                // An equipped body part is detached from the animator and recycled, and its
                // default part is reactivated if one exists.
                var old = RoleParts_Equip[equipmentPart];
                roleAnimatorComponent.SetSubAnimator(old.GetComponentInChildren<Animator>(), false);
                ResourcesComponent.Instance.RecycleGameObject(old);
                RoleParts_Equip.Remove(equipmentPart);

                if (RoleParts_Default.ContainsKey(equipmentPart))
                {
                    RoleParts_Default[equipmentPart].SetActive(true);
                }
            }
        }

        /// <summary>
        /// 更新安全区动画状态
        /// </summary>
        public void UpdateSafeAraAnim()
        {
            //本地玩家使用原先逻辑
            if (unitEntity?.Id == UnitEntityComponent.Instance?.LocalRole?.Id)
            {
                // true means outside the safe area, which HaveWeaponSingle receives for the local
                // role.
                var safeArea = false;
                safeArea = !GlobalDataManager.IsSafeArea;
                roleAnimatorComponent.HaveWeaponSingle(safeArea);
            }
            else
            {
                var safeArea = false;
                // Remote roles use their own flag, set from the cache or by whoever writes
                // Remote_IsSafeArea.
                safeArea = !Remote_IsSafeArea;
                roleAnimatorComponent.HaveWeaponSingle(safeArea);
            }
        }

        /// <summary>
        /// Runs every frame once a local role exists. It hides the mount in the safe area or when
        /// the role has no mount entry, and shows it otherwise. Example: a remote role with a mount
        /// entry, Remote_IsSafeArea false and isShowZuoQi false calls ShowZuoQi once; the flag then
        /// prevents repeat calls.
        /// </summary>
        public void Update()
        {
            if (UnitEntityComponent.Instance.LocalRole == null) return;

            if (GlobalDataManager.MountsInfoDict.ContainsKey(unitEntity.Id) && UnitEntityComponent.Instance.LocalRole != null)
            {
                // The local role reads the global safe-area flag, any other role its own
                // Remote_IsSafeArea.
                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole.Id ? GlobalDataManager.IsSafeArea : Remote_IsSafeArea)
                {
                    if (isShowZuoQi) HidZuoQi();
                }
                else
                {
                    if (!isShowZuoQi) ShowZuoQi();
                }
            }
            else
            {
                if (isShowZuoQi) HidZuoQi();
            }
        }

        public void HidZuoQi()
        {
            // The mount's display is handled by a broadcast handler's static method; this only
            // records the new state.
            Brocast_Other_Entity_To_Leave_The_Mounts_33201Handler.HiddenZuoQi(unitEntity.Id);
            isShowZuoQi = false;
        }

        public void ShowZuoQi()
        {
            // Uses the indexer directly; Update calls this only after ContainsKey succeeds.
            Brocast_Other_Entity_To_Ride_The_Mounts_33200Handler.ShowZuoQi(unitEntity.Id, GlobalDataManager.MountsInfoDict[unitEntity.Id]);
            isShowZuoQi = true;
        }


        /// <summary>
        /// Toggles Renderer.enabled rather than SetActive, so objects and animators keep running
        /// and stay in sync while invisible. Rings, pet, guard and wing are skipped.
        /// </summary>
        public void SetEquipmentActive(bool active)
        {
            foreach (var item in RoleParts_Equip)
            {
                if ((item.Key != EquipmentPart.LeftRing) && (item.Key != EquipmentPart.RightRing) && (item.Key != EquipmentPart.Pet) && item.Key != EquipmentPart.Guard
                    && item.Key != EquipmentPart.Wing)
                {
                    var renders = item.Value.GetComponentsInChildren<Renderer>();
                    foreach (var render in renders)
                    {
                        render.enabled = active;
                    }
                }
            }

            // Every default part is included. Parts deactivated by SetEquipPart stay inactive,
            // because their active state is not changed here.
            foreach (var item in RoleParts_Default)
            {
                var renders = item.Value.GetComponentsInChildren<Renderer>();
                foreach (var render in renders)
                {
                    render.enabled = active;
                }
            }
        }

        /// <summary>
        /// 显示时装 并自行隐藏角色当前穿戴的对应部位
        /// </summary>
        /// <param name="fashionGo">时装模型对象</param>
        public void ShowFashion(GameObject fashionGo)
        {
            // object.Equals tests only for a real null reference; unlike Unity's == it does not
            // treat a destroyed object as null.
            if (!object.Equals(curFashionGo, null))
            {
                HidFashion(curFashionGo);
            }
            // HidFashion above re-enables all renderers, so they are turned off again here before
            // the new fashion is attached.
            SetEquipmentActive(false);
            // worldPositionStays false keeps the fashion's local transform, which is then reset so
            // it lines up with the role root.
            fashionGo.transform.SetParent(unitEntity.GameObject.transform, false);
            fashionGo.transform.localPosition = Vector3.zero;
            fashionGo.transform.localScale = Vector3.one;
            fashionGo.transform.localRotation = Quaternion.identity;
            fashionGo.SetActive(true);

            if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
            {
                fashionGo.SetLayer("MibleFastShadowCaster");
            }
            else
            {
                fashionGo.SetLayer("Monster");
            }

            //为时装挂载动画组件
            var am = fashionGo.GetComponent<Animator>();

            //特色玩法时装无动画（例如：狂乱的雪精灵）
            if (am != null)
            {
                // Fashions copy three more bools than body parts do (IsGong, IsNu, HaveZuoQi),
                // because a fashion replaces the whole visible body.
                am.runtimeAnimatorController = animator.runtimeAnimatorController;
                var state = animator.GetCurrentAnimatorStateInfo(0);
                am.Play(state.fullPathHash, 0, state.normalizedTime);
                am.SetBool("HaveWeapon", animator.GetBool("HaveWeapon"));
                am.SetBool("IsDoubleHand", animator.GetBool("IsDoubleHand"));
                am.SetBool("HaveWing", animator.GetBool("HaveWing"));
                am.SetBool("IsGong", animator.GetBool("IsGong"));
                am.SetBool("IsNu", animator.GetBool("IsNu"));
                am.SetBool("HaveZuoQi", animator.GetBool("HaveZuoQi"));
                roleAnimatorComponent.SetSubAnimator(am, true);
            }

            //处理当前时装状态信息
            if (GlobalDataManager.RoleFashionGameObject.ContainsKey(unitEntity.Id))
            {
                // SetEquipPart and SetFashionWingActive read this registry to learn whether this
                // role is wearing a fashion.
                GlobalDataManager.RoleFashionGameObject[unitEntity.Id] = fashionGo;
            }
            else
            {
                GlobalDataManager.RoleFashionGameObject.Add(unitEntity.Id, fashionGo);
            }

            // The fashion's own ChiBang object follows the main animator's HaveWing bool at the
            // moment the fashion is shown.
            var wingGo = fashionGo.GetMonoReference().GetGameObject("ChiBang");
            if (!object.Equals(wingGo, null))
            {
                if (unitEntity.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                {
                    wingGo.SetLayer("MibleFastShadowCaster");
                }
                else
                {
                    wingGo.SetLayer("Monster");
                }
                wingGo.SetActive(roleAnimatorComponent.animator.GetBool("HaveWing"));
            }
            curFashionGo = fashionGo;
        }

        /// <summary>
        /// 隐藏时装
        /// </summary>
        public void HideFashion()
        {
            // Public wrapper that does nothing when no fashion is shown.
            if (curFashionGo != null)
            {
                HidFashion(curFashionGo);
            }
        }

        public void ShowFashion()
        {
        }

        /// <summary>
        /// 隐藏时装 并显示角色当前穿戴的对应部位
        /// </summary>
        /// <param name="fashionGo"></param>
        public void HidFashion(GameObject fashionGo)
        {
            // Renderers are restored first, then the registry entry is removed and the object
            // recycled. curFashionGo is set to null even when the passed object was another one.
            SetEquipmentActive(true);
            if (GlobalDataManager.RoleFashionGameObject.ContainsKey(unitEntity.Id))
            {
                GlobalDataManager.RoleFashionGameObject.Remove(unitEntity.Id);
            }

            ResourcesComponent.Instance.RecycleGameObject(fashionGo);
            curFashionGo = null;
        }

        /// <summary>
        /// 设置时装的翅膀是否可见
        /// </summary>
        public void SetFashionWingActive(bool b)
        {
            if (GlobalDataManager.RoleFashionGameObject.ContainsKey(unitEntity.Id))
            {
                var wingGo = GlobalDataManager.RoleFashionGameObject[unitEntity.Id].GetMonoReference().GetGameObject("ChiBang");
            }
        }

        /// <summary>
        /// 设置守护播放idle动画
        /// </summary>
        public void SetGuardIdleAnim()
        {
            // The guard gets the fly trigger and the pet has move set to false, each only if its
            // animator declares that parameter.
            if (RoleParts_Equip.ContainsKey(EquipmentPart.Guard))
            {
                // This local variable hides the animator field for the rest of the block.
                Animator animator = RoleParts_Equip[EquipmentPart.Guard].GetComponentInChildren<Animator>();
                if (animator != null && HasAnimatorParameter(animator, "fly", AnimatorControllerParameterType.Trigger))
                {
                    animator.SetTrigger("fly");
                }
            }
            if (RoleParts_Equip.ContainsKey(EquipmentPart.Pet))
            {
                Animator animator = RoleParts_Equip[EquipmentPart.Pet].GetComponentInChildren<Animator>();
                if (animator != null && HasAnimatorParameter(animator, "move", AnimatorControllerParameterType.Bool))
                {
                    animator.SetBool("move", false);
                }
            }
        }

        /// <summary>
        /// 设置守护停止idle动画
        /// </summary>
        public void StopGuardIdleAnim()
        {
            // Sends stopFly to the guard only; the pet is not touched here.
            if (RoleParts_Equip.ContainsKey(EquipmentPart.Guard))
            {
                Animator animator = RoleParts_Equip[EquipmentPart.Guard].GetComponentInChildren<Animator>();
                if (animator != null && HasAnimatorParameter(animator, "stopFly", AnimatorControllerParameterType.Trigger))
                {
                    animator.SetTrigger("stopFly");
                }
            }
        }
    }
}
