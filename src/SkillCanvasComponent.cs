/*
 * Builds a skill panel with two parts: a grid of icons for the local role's class skills, and two
 * four-slot skill bars whose layout is kept in local binary data. Awake clones a template grid
 * item for each qualifying skill config. It greys out skills the role has not learned, then loads
 * the saved bar layout and wires each slot's add and remove buttons. Clicking a slot records the
 * target bar and slot and highlights the grid, and the next grid click checks that skill and
 * writes it into List1 or List2; with no slot pending, a grid click shows the skill's description
 * instead. The save buttons and the close button write the layout back, and closing also
 * broadcasts a skill-update event and destroys the canvas.
 */
using UnityEngine;
using ETModel;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace ETHotfix
{
    public class SkillCanvasComponent : Component, IAwake, IUGUIStatus
    {
        /// <summary>
        /// Maps a skill config Id to the grid icon cloned for it in LoadAllSkills; LoadSkills walks
        /// it to set each icon's material, and Add throws if two qualifying configs share an Id.
        /// </summary>
        private Dictionary<int, GameObject> AllSkillGoDict = new Dictionary<int, GameObject>();
        private LocalBinaryObject_SkillSort skillSort;
        private MonoReference monoReference;
        private GridLayoutGroup gridLayoutGroup;
        /// <summary>
        /// Material read from the template item's Image; LoadSkills gives it to icons of unlearned
        /// skills and sets learned ones back to null.
        /// </summary>
        private Material dustMater;
        /// <summary>
        /// curSortIndex is the bar (1 or 2) waiting for a skill, with 0 meaning no slot is pending;
        /// curSkillIndex is the slot within that bar. OnAddSkillBtn sets both and OnChooseSkillBtn
        /// reads them.
        /// </summary>
        private int curSortIndex, curSkillIndex;
        private bool isAdding = false;

        public void Awake()
        {
            monoReference = GetParent<UI>().Panel.GetMonoReference();

            // Both buttons save the current layout, and saving also removes the grid highlight.
            monoReference.GetButton(UIButtonKeys.Button1).onClick.AddListener(() =>
            {
                SaveSortSkillData();
            });
            monoReference.GetButton(UIButtonKeys.Button2).onClick.AddListener(() =>
            {
                SaveSortSkillData();
            });

            monoReference.GetButton(UIButtonKeys.CloseBtn).onClick.AddListener(OnCloseBtn);

            gridLayoutGroup = monoReference.GetImage("Content").GetComponent<GridLayoutGroup>();
            // Child 0 of the Content grid is the template item; LoadAllSkills reads it again and
            // clones it, so it must be present before the grid is built.
            var itemTrans = gridLayoutGroup.transform.GetChild(0) as RectTransform;
            dustMater = itemTrans.GetComponent<Image>().material;
            // Order matters: LoadAllSkills fills AllSkillGoDict, which LoadSkills then walks, and
            // LoadSkillSort creates skillSort, which every later save and slot click uses.
            LoadAllSkills();
            LoadSkillSort();
            LoadSkills();
            Game.EventManager.AddEventHandler(EventTypeId.LOCALROLE_SET_PROPERTY, OnProPertyChange);
        }

        private void OnProPertyChange()
        {
        }

        private void OnCloseBtn()
        {
            // Saves first, then broadcasts the update, then destroys this canvas, so the stored
            // layout is written before the event goes out.
            SaveSortSkillData();
            Game.EventManager.BroadcastEvent(EventTypeId.UPDATELOCALROLE_SKILL);
            UGUIComponent.Instance.DestroyUI(UIType.SkillCanvas);
        }

        /// <summary>
        /// 保存当前技能排序栏
        /// </summary>
        private void SaveSortSkillData()
        {
            var key = LocalBinaryDataKeys.SkillSort;
            
            Debug.Log($"Saving skills with key: {key}");
            Debug.Log($"LocalRoleUID: {GlobalDataManager.LocalRoleUID}");
            // These logs index entries 0 to 3 and expect each list to hold at least four entries.
            Debug.Log($"SaveSortSkillData called - List1: [{skillSort.List1[0]}, {skillSort.List1[1]}, {skillSort.List1[2]}, {skillSort.List1[3]}]");
            Debug.Log($"SaveSortSkillData called - List2: [{skillSort.List2[0]}, {skillSort.List2[1]}, {skillSort.List2[2]}, {skillSort.List2[3]}]");
            // Stores skillSort under the SkillSort key, passing its LitJson serialisation along
            // with the object.
            LocalDataComponent.Instance.WriteBinaryDataObject(key, skillSort, LitJson.JsonMapper.ToJson(skillSort), true);

            // Removes the grid highlight; curSortIndex is left as it is here.
            ChanegeSkillBtnState(false);
        }

        /// <summary>
        /// 判断改技能是否对应角色技能
        /// </summary> 
        bool isRoleSkill(Config_Skill config, RoleType roleType)
        {
            // Each role type is checked against its own column of Config_Skill, and a value of 1
            // or more marks the skill as usable by that class. Any other role type returns false,
            // so its grid stays empty.
            switch (roleType)
            {
                //大法师
                case RoleType.CLASS_WIZARD:
                    return config.DW >= 1;
                case RoleType.CLASS_KNIGHT:
                    return config.DK >= 1;
                //精灵
                case RoleType.CLASS_ELF:
                    return config.ELF >= 1;
                //魔剑士
                case RoleType.CLASS_MAGUMSA:
                    return config.MG >= 1;
                //召唤
                case RoleType.CLASS_SUMMONER:
                    return config.SUM >= 1;
                //黑暗领主
                case RoleType.CLASS_DARKLORD:
                    return config.DL >= 1;
                case RoleType.CLASS_MONK:
                    return config.MONK >= 1;
                case RoleType.CLASS_DREAM:
                    return config.DREAM >= 1;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 加载所有技能图标
        /// </summary>
        private void LoadAllSkills()
        {
            // Empties the Id map before rebuilding it so that Add starts from an empty dictionary.
            AllSkillGoDict.Clear();
            var configs = ConfigComponent.Instance.GetAll<Config_Skill>();
            // New items are cloned from the template and appended under the same grid, and each
            // clone is activated explicitly.
            var itemTrans = gridLayoutGroup.transform.GetChild(0) as RectTransform;
            
            for (int i = 0; i < configs.Length; i++)
            {
                var curConfig = configs[i] as Config_Skill;
                //这个技能没用
                var iconName = curConfig.Icon;
                // A config is kept only if its name does not contain the excluded text, its class
                // column matches the local role, and both Icon and AnimatorTriggerIndex are
                // non-empty. For example, a config with DW = 0 is skipped for a wizard.
                if (!curConfig.Name.Contains("Female Knight Throwing Dagger")
                    && isRoleSkill(curConfig, UnitEntityComponent.Instance.LocalRole.RoleType)
                    && curConfig.Icon != string.Empty
                    && curConfig.Icon != ""
                    && curConfig.AnimatorTriggerIndex != string.Empty
                    && curConfig.AnimatorTriggerIndex != "")
                {
                    var go = GameObject.Instantiate(itemTrans.gameObject, gridLayoutGroup.transform);
                    go.transform.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(iconName);
                    // curConfig and go are declared inside the loop body, so each button's closure
                    // reports its own skill Id and icon.
                    go.transform.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnChooseSkillBtn((int)curConfig.Id, go);
                    });
                    go.SetActive(true);
                    // Add throws on a duplicate Id.
                    AllSkillGoDict.Add((int)curConfig.Id, go);
                }
            }
     
        }

        /// <summary>
        /// Resets every icon to the dust material, then clears the material on each icon whose Id
        /// is in OwnSkills. Example: with OwnSkills [3, 7], icons 3 and 7 show normally and all
        /// others are dusted.
        /// </summary>
        private void LoadSkills()
        {
            List<int> ownSkills = UnitEntityComponent.Instance.LocalRole.OwnSkills;
            foreach (var kv in AllSkillGoDict)
            {
                if (!kv.Value.GetComponent<Image>().material.Equals(dustMater))
                {
                    kv.Value.GetComponent<Image>().material = dustMater;
                }
                for (int i = 0; i < ownSkills.Count; i++)
                {
                    if (kv.Key == ownSkills[i])
                    {
                        // ownSkills[i] equals kv.Key here, so this changes the icon currently
                        // being visited.
                        AllSkillGoDict[ownSkills[i]].GetComponent<Image>().material = null;
                    }
                }
            }
        }

        private void OnChooseSkillBtn(int skillId, GameObject go)
        {
            // With no slot pending, a grid click only shows the skill's description.
            if (curSortIndex == 0)
            {
                ShowIntro(skillId, go);
                return;
            }

            var itemList = UnitEntityComponent.Instance.LocalRole.OwnSkills;
            // Unlearned skills are rejected with a hint before any slot data is touched.
            if (!itemList.Contains(skillId))
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Kỹ năng này chưa học");
                return;
            }

            // Bar 1 takes only subType 1 and bar 2 only subType 2. A skill already in that bar is
            // refused, and CanUseSkill runs last.
            switch (curSortIndex)
            {
                case 1:
                    var skill = ConfigComponent.Instance.GetItem<Config_Skill>(skillId);
                    if (skill.subType != 1)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "This skill can only be placed in the support skill slot");
                        return;
                    }
                    for (int i = 0; i < skillSort.List1.Length; i++)
                    {
                        if (skillSort.List1[i] == skillId)
                        {
                            UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Kỹ năng này đã có trong danh sách");
                            return;
                        }
                    }

                    if (!CanUseSkill(skillId))
                        return;

                    // Overwrites whatever Id the slot held. Current now refers to the same array
                    // as List1, so later edits to List1 show through it.
                    skillSort.List1[curSkillIndex] = skillId;
                    skillSort.Current = skillSort.List1;
                    break;
                case 2:
                    var skill2 = ConfigComponent.Instance.GetItem<Config_Skill>(skillId);
                    if (skill2.subType != 2)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "This skill can only be placed in the output skill slot");
                        return;
                    }
                    for (int i = 0; i < skillSort.List2.Length; i++)
                    {
                        if (skillSort.List2[i] == skillId)
                        {
                            UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Kỹ năng này đã có trong danh sách");
                            return;
                        }
                    }

                    if (!CanUseSkill(skillId))
                        return;

                    skillSort.List2[curSkillIndex] = skillId;
                    skillSort.Current = skillSort.List2;
                    break;
            }
            // The slot's icon is the first child of S{index} under SkillBar{bar}; for example, bar
            // 2 slot 3 resolves to SkillBar2/S3.
            var iconTrans = monoReference.GetAsset<GameObject>($"SkillBar{curSortIndex}").transform.Find($"S{curSkillIndex}").GetChild(0);

            iconTrans.gameObject.SetActive(true);
            string icon = ConfigComponent.Instance.GetItem<Config_Skill>(skillId).Icon;
            iconTrans.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(icon);
            // Clears the highlight and resets curSortIndex to 0, so the next grid click shows a
            // description again. The change is stored only on save or close.
            ChanegeSkillBtnState(false);
            curSortIndex = 0;
        }

        /// <summary>
        /// Stats are checked in the order Vit, Str, Agi, Ene, Com, and the first shortfall shows
        /// its hint and returns false, so only one message appears. Example: if Vit is enough but
        /// Str is 80 against a requirement of 100, the Str hint is shown.
        /// </summary>
        private bool CanUseSkill(long skillId)
        {
            // Requirements come from Config_Server_SkillInfo, a separate table from Config_Skill,
            // looked up by the same Id.
            var config = ConfigComponent.Instance.GetItem<Config_Server_SkillInfo>(skillId);
            var prop = UnitEntityComponent.Instance.LocalRole.Property;
            if (prop.ENTITY_PROP_VIT < config.Vit)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ Thể lực {config.Vit}, không thể dùng kỹ năng này");
                return false;
            }
            else if (prop.ENTITY_PROP_STR < config.Str)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ Sức mạnh {config.Str}, không thể dùng kỹ năng này");
                return false;
            }
            else if (prop.ENTITY_PROP_AGI < config.Agi)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ Nhanh nhẹn {config.Agi}, không thể dùng kỹ năng này");
                return false;
            }
            else if (prop.ENTITY_PROP_ENE < config.Ene)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ Năng lượng {config.Ene}, không thể dùng kỹ năng này");
                return false;
            }
            else if (prop.ENTITY_PROP_COM < config.Com)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ Chỉ huy {config.Com}, không thể dùng kỹ năng này");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取消当前选中的技能
        /// </summary>
        /// <param name="sortIndex">技能排序组索引</param>
        /// <param name="skillIndex">技能选中索引</param>
        private void OnDeselectSkill(int sortIndex, int skillIndex)
        {
            // Writes 0 into the slot, which LoadSkillSort treats as empty, then hides that slot's
            // icon.
            switch (sortIndex)
            {
                case 1:
                    skillSort.List1[skillIndex] = 0;
                    skillSort.Current = skillSort.List1;
                    break;
                case 2:
                    skillSort.List2[skillIndex] = 0;
                    skillSort.Current = skillSort.List2;
                    break;
            }
            var iconTrans = monoReference.GetAsset<GameObject>($"SkillBar{sortIndex}").transform.Find($"S{skillIndex}").GetChild(0);
            iconTrans.gameObject.SetActive(false);

            // Like a placement, removing a skill clears the highlight and drops any pending slot.
            ChanegeSkillBtnState(false);
            curSortIndex = 0;
        }

        /// <summary>
        /// 显示技能介绍
        /// </summary>
        /// <param name="skillId"> 技能Id </param>
        /// <param name="go">技能Go</param>
        private void ShowIntro(int skillId, GameObject go)
        {
            Config_Skill config = ConfigComponent.Instance.GetItem<Config_Skill>(skillId);
            // If the skill Id has no config, nothing is shown.
            if (config != null)
            {
                // The icon's world position is passed on so the description can be placed next to
                // it.
                Vector3 skillPos = go.transform.position;
                UI knapsackIntroduceCanvas = UGUIComponent.Instance.VisibleUI(UIType.KnapsackIntroduceCanvas);
                knapsackIntroduceCanvas.GetComponent<KnapsackIntroduceCanvasComponent>().ShowSkillIntro(config, skillPos);
            }
        }

        public void LoadSkillSort()
        {
            var key = LocalBinaryDataKeys.SkillSort;
            
            Debug.Log($"About to call ReadBinaryDataObject with key: {key}");
            // A null result means no stored layout; the code below then builds two empty four-slot
            // bars.
            skillSort = LocalDataComponent.Instance.ReadBinaryDataObject<LocalBinaryObject_SkillSort>(key);
            
            Debug.Log($"LoadSkillSort - skillSort is null: {skillSort == null}");
            if (skillSort != null)
            {
                Debug.Log($"Loaded skills - List1: [{skillSort.List1[0]}, {skillSort.List1[1]}, {skillSort.List1[2]}, {skillSort.List1[3]}]");
                Debug.Log($"Loaded skills - List2: [{skillSort.List2[0]}, {skillSort.List2[1]}, {skillSort.List2[2]}, {skillSort.List2[3]}]");
            }
            
            // Every new slot holds 0, which means empty.
            if (skillSort == null)
            {
                Debug.Log("Creating new empty skillSort");
                skillSort = new LocalBinaryObject_SkillSort();
                skillSort.List1 = new int[4];
                skillSort.List2 = new int[4];
                skillSort.Current = new int[4];
            }

            var skillBar1 = monoReference.GetAsset<GameObject>("SkillBar1").transform;
            for (int i = 0; i < skillSort.List1.Length; i++)
            {
                var skillId = skillSort.List1[i];
                // indexTemp is a new variable on each pass, so each closure keeps its own slot
                // index instead of the final value of i.
                int indexTemp = i;
                skillBar1.Find($"S{i}").GetComponent<Button>().onClick.AddSingleListener(() => OnAddSkillBtn(1, indexTemp));
                // The nested S{i}/Image/Button removes the slot's skill, while clicking S{i}
                // itself selects the slot for filling.
                skillBar1.Find($"S{i}/Image/Button").GetComponent<Button>().onClick.AddSingleListener(() => OnDeselectSkill(1, indexTemp));
                // An Id of 0 hides the slot icon; any other Id shows the icon named in its
                // Config_Skill.
                if (skillId == 0)
                {
                    skillBar1.Find($"S{i}").GetChild(0).gameObject.SetActive(false);
                    continue;
                }
                else
                {
                    var trans = skillBar1.Find($"S{i}").GetChild(0);
                    trans.gameObject.SetActive(true);
                    string icon = ConfigComponent.Instance.GetItem<Config_Skill>(skillId).Icon;
                    trans.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(icon);
                }
            }
            // Bar 2 is wired the same way, with sortIndex 2.
            var skillBar2 = monoReference.GetAsset<GameObject>("SkillBar2").transform;
            for (int i = 0; i < skillSort.List2.Length; i++)
            {
                var skillId = skillSort.List2[i];
                int indexTemp = i;
                skillBar2.Find($"S{i}").GetComponent<Button>().onClick.AddSingleListener(() => OnAddSkillBtn(2, indexTemp));
                skillBar2.Find($"S{i}/Image/Button").GetComponent<Button>().onClick.AddSingleListener(() => OnDeselectSkill(2, indexTemp));
                if (skillId == 0)
                {
                    skillBar2.Find($"S{i}").GetChild(0).gameObject.SetActive(false);
                    continue;
                }
                else
                {
                    var trans = skillBar2.Find($"S{i}").GetChild(0);
                    trans.gameObject.SetActive(true);
                    string icon = ConfigComponent.Instance.GetItem<Config_Skill>(skillId).Icon;
                    trans.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(icon);
                }
            }
        }

        /// <summary>
        /// 添加技能按钮
        /// </summary>
        /// <param name="sortIndex">Sort index</param>
        /// <param name="index">技能排序索引</param>
        void OnAddSkillBtn(int sortIndex, int index)
        {
            // Records the target slot, then highlights every grid item; the highlight stays until
            // a skill is placed, a slot is cleared or the layout is saved.
            curSkillIndex = index;
            curSortIndex = sortIndex;
            ChanegeSkillBtnState(true);
        }

        public void OnVisible()
        {
            // Refreshes which skills are learned, then re-reads skillSort from storage, so slot
            // changes that were not saved are replaced by the stored layout.
            LoadSkills();
            LoadSkillSort();
            isAdding = false;
        }

        /// <summary>
        /// 改变全部技能按钮的状态
        /// </summary>
        /// <param name="isHeightLight">是否高亮</param>
        private void ChanegeSkillBtnState(bool isHeightLight)
        {
            // Walks every grid child, including the template, and each one must have a ChooseImage
            // child.
            for (int i = 0; i < gridLayoutGroup.transform.childCount; i++)
            {
                var trans = gridLayoutGroup.transform.GetChild(i).transform.Find("ChooseImage");
                if (isHeightLight)
                {
                    trans.gameObject.SetActive(true);
                }
                else
                {
                    trans.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Interface members with no work; the parameterless OnVisible above does the refresh.
        /// </summary>
        public void OnVisible(params object[] data) { }
        public void OnInVisibility() { }
    }
}
