/*
 * Drives the main canvas's attack button and seven skill buttons: it turns clicks and keys into
 * "UI_ATTACKBTN" and "UI_SKILLBTN" events and keeps each button's cooldown. Awake finds the
 * buttons, wires the attack button and calls LoadSkillBtns. That method reads the saved skill
 * layout from LocalDataComponent, cleans it with CheakSkillSort and binds each slot to a cached
 * UISkillBtnEntity. The same method runs again whenever the role's skills change. Update advances
 * two shared cooldown flags, isAtkCD and isSkillAllCD, which the button handlers set and then
 * test. A skill is cast only if the button is not masked, no skill animation is playing and the
 * shared cooldown is over.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LitJson;
using ETModel;

namespace ETHotfix
{
    public class MainCanvasAttackBtnComponent : Component, IAwake, IUGUIStatus, IUpdate
    {
        //静态实例化对象
        public static MainCanvasAttackBtnComponent instance;
        //面板引用监视器
        private MonoReference monoReference;
        //技能按钮字典
        public readonly Dictionary<int, UISkillBtnEntity> skillBtns = new Dictionary<int, UISkillBtnEntity>();
        //攻击按钮是否在CD
        public bool isAtkCD = false;
        //技能按钮是否在CD
        public bool isSkillAllCD = false;
        //攻击CD
        [NoToJson]
        public float AttackCD = 1;
        //攻击计时器
        [NoToJson]
        private float AttackTimer;
        //技能CD
        [NoToJson]
        public float SkillAllCD = 1;
        //技能计时器
        [NoToJson]
        private float SkillAllCDTimer;
        private float GCUpdateTimer;//垃圾清理计时器
        /// <summary>
        /// Compared against accumulated Time.deltaTime, so this is 3600 seconds of frame time.
        /// </summary>
        private const float GCUpdateTime = 3600;//垃圾清理时间
        //技能按键字典【测试】
        private Dictionary<string, KeyCode> skillKeycodeDic = new Dictionary<string, KeyCode>()
        {
            {"skill_0",KeyCode.Alpha1 },
            {"skill_1",KeyCode.Alpha2 },
            {"skill_2",KeyCode.Alpha3 },
            {"skill_3",KeyCode.Alpha4 },
            {"skill_4",KeyCode.Keypad1 },
            {"skill_5",KeyCode.Keypad2 },
            {"skill_6",KeyCode.Keypad3 },
        };


        /// <summary>
        /// Also used as the number of slots read from the two layout arrays. The icon-reset loop in
        /// LoadSkillBtns uses a literal 7 instead.
        /// </summary>
        private int BtnCount = 7;//按钮个数
        public List<UISkillBtnEntity> allSkillList = new List<UISkillBtnEntity>();
        public List<UISkillBtnEntity> atkSkillList = new List<UISkillBtnEntity>();
        public List<UISkillBtnEntity> subSkillList = new List<UISkillBtnEntity>();
        /// <summary>
        /// Keeps one UISkillBtnEntity per button index across reloads, so entities are created only
        /// once. Only Awake clears it.
        /// </summary>
        private Dictionary<int, UISkillBtnEntity> skillDic = new Dictionary<int, UISkillBtnEntity>();//攻击技能字典

        private Config_Server_SkillInfo configSkill;//服务器技能配置表

        /// <summary>
        /// Next Time.time at which the skill with Id 218 may be cast again. See IsCanUserSkill.
        /// </summary>
        private float nextTime = Time.time;

        /// <summary>
        /// Uodate方法
        /// </summary>
        public void Update()
        {
            // The timer counts only while the flag is set and resets to 0 when the cooldown ends,
            // so each cooldown starts from zero.
            if (this.isAtkCD == true)
            {
                this.AttackTimer += Time.deltaTime;
                if (this.AttackCD <= this.AttackTimer)
                {
                    this.AttackTimer = 0;
                    this.isAtkCD = false;
                }
            }

            if (this.isSkillAllCD == true)
            {
                this.SkillAllCDTimer += Time.deltaTime;
                if (this.SkillAllCD <= this.SkillAllCDTimer)
                {
                    this.SkillAllCDTimer = 0;
                    this.isSkillAllCD = false;
                }
            }

            this.GCUpdateTimer += Time.deltaTime;
            if (this.GCUpdateTimer >= GCUpdateTime)
            {
                this.GCUpdateTimer = 0;
                GlobalDataManager.CleanUpGC();
            }

            // The Q key goes through the same path as clicking the attack button, so it obeys the
            // same cooldown and on-hook checks.
            if (Input.GetKeyDown(KeyCode.Q))
            {
                OnAttackBtn();
            }
        }


        /// <summary>
        /// 构建面板
        /// </summary>
        public void Awake()
        {
            instance = this;
            //引用监视器
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("DRBtns").GetMonoReference();
            //添加攻击按钮监听
            UGUIExtend.AddSingleListener(monoReference.GetButton("AttackBtn").onClick, OnAttackBtn);
            // The label "Q" matches the key tested in Update.
            monoReference.GetButton("AttackBtn").transform.Find("skillId").GetComponent<Text>().text = "Q";

            skillDic.Clear();
            LoadSkillBtns();

            //添加技能图片更新监听
            Game.EventManager.AddEventHandler("LOCAL_ROLE_SKILL_CHANGE", LoadSkillBtns);

            Game.EventManager.AddEventHandler("UPDATELOCALROLE_SKILL", LoadSkillBtns);

            Game.EventManager.AddEventHandler("LOCALROLE_SET_PROPERTY", OnProPertyChange);
        }

        private void OnProPertyChange()
        {
            // Both cooldowns use the same formula. For example, an attack speed of 800 gives 0.8
            // seconds.
            AttackCD = GlobalDataManager.GetAtkSpeed(UnitEntityComponent.Instance.LocalRole) * 0.001f;
            SkillAllCD = GlobalDataManager.GetAtkSpeed(UnitEntityComponent.Instance.LocalRole) * 0.001f;
        }

        /// <summary>
        /// Clears any saved slot whose skill the local role cannot meet the stat needs for. The
        /// layout is saved and the buttons reloaded only when some slot changed.
        /// </summary>
        public void CheakSkillCanUse()
        {
            bool isChange = false;
            var skillSort = LocalDataComponent.Instance.ReadBinaryDataObject<LocalBinaryObject_SkillSort>(LocalBinaryDataKeys.SkillSort);
            if (skillSort == null)
            {
                return;
            }
            for (int i = 0; i < skillSort.List1.Length; i++)
            {
                if (!CanUseSkill(skillSort.List1[i]))
                {
                    skillSort.List1[i] = 0;
                    isChange = true;
                }
            }
            for (int i = 0; i < skillSort.List2.Length; i++)
            {
                if (!CanUseSkill(skillSort.List2[i]))
                {
                    skillSort.List2[i] = 0;
                    isChange = true;
                }
            }
            if (isChange)
            {
                //技能位置改变，更新本地数据和缓存
                LocalDataComponent.Instance.WriteBinaryDataObject(LocalBinaryDataKeys.SkillSort, skillSort, JsonMapper.ToJson(skillSort), true);
                LoadSkillBtns();
            }
        }

        /// <summary>
        /// Returns false when no server skill config exists for the id. Otherwise it returns true
        /// only if each of VIT, STR, AGI, ENE and COM is at least the config's requirement.
        /// </summary>
        private bool CanUseSkill(long skillId)
        {
            var cSkill = ConfigComponent.Instance.GetItem<Config_Server_SkillInfo>(skillId);
            UnitEnityProperty ps = UnitEntityComponent.Instance.LocalRole.Property;
            if (cSkill == null)
            {
                return false;
            }
            if (ps.ENTITY_PROP_VIT < cSkill.Vit)
            {
                return false;
            }
            if (ps.ENTITY_PROP_STR < cSkill.Str)
            {
                return false;
            }
            if (ps.ENTITY_PROP_AGI < cSkill.Agi)
            {
                return false;
            }
            if (ps.ENTITY_PROP_ENE < cSkill.Ene)
            {
                return false;
            }
            if (ps.ENTITY_PROP_COM < cSkill.Com)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cleans the layout in place. Within each list, a repeated id is zeroed and the first copy
        /// kept. List1 keeps only subType 1 skills and List2 only subType 2. For example, List1
        /// {5,5,9} where 9 has subType 2 becomes {5,0,0}.
        /// </summary>
        private void CheakSkillSort(LocalBinaryObject_SkillSort skillSort)
        {
            bool b = false;
            var skill1IdList = new List<int>();
            var skill2IdList = new List<int>();
            for (int i = 0; i < skillSort.List1.Length; i++)
            {
                if (skillSort.List1[i] > 0)
                {
                    if (skill1IdList.Contains(skillSort.List1[i]))
                    {
                        skillSort.List1[i] = 0;
                        b = true;
                    }
                    else
                    {
                        if (ConfigComponent.Instance.GetItem<Config_Skill>(skillSort.List1[i]).subType != 1)
                        {
                            skillSort.List1[i] = 0;
                            b = true;
                        }
                    }
                    // Zeroed ids are not recorded, so only kept ids count as duplicates later.
                    if (skillSort.List1[i] > 0) //添加所有的技能到该列
                    {
                        skill1IdList.Add(skillSort.List1[i]);
                    }
                }
            }
            for (int i = 0; i < skillSort.List2.Length; i++)
            {
                if (skillSort.List2[i] > 0)
                {
                    if (skill2IdList.Contains(skillSort.List2[i]))
                    {
                        skillSort.List2[i] = 0;
                        b = true;
                    }
                    else
                    {
                        if (ConfigComponent.Instance.GetItem<Config_Skill>(skillSort.List2[i]).subType != 2)
                        {
                            skillSort.List2[i] = 0;
                            b = true;
                        }
                    }
                    if (skillSort.List2[i] > 0)
                    {
                        skill2IdList.Add(skillSort.List2[i]);
                    }
                }
            }
            // The caller goes on with the same mutated object whether or not anything was written.
            if (b)
            {
                //技能位置改变，更新本地数据和缓存
                LocalDataComponent.Instance.WriteBinaryDataObject(LocalBinaryDataKeys.SkillSort, skillSort, JsonMapper.ToJson(skillSort), true);
            }
        }
        /// <summary>
        /// 加载技能按钮
        /// </summary>
        private void LoadSkillBtns()
        {
            // Every button first shows the "+" sprite, so it stays that way if no layout is saved.
            for (int i = 0; i < 7; i++)
            {
                monoReference.GetButton("Skill" + i + "Btn").GetComponent<Image>().sprite =
                    CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite("+");
            }
            var skillSort = LocalDataComponent.Instance.ReadBinaryDataObject<LocalBinaryObject_SkillSort>(LocalBinaryDataKeys.SkillSort);
            if (skillSort == null)
            {
                return;
            }
            CheakSkillSort(skillSort);
            skillBtns.Clear();
            atkSkillList.Clear();
            subSkillList.Clear();
            allSkillList.Clear();
            // Slots come first from List1 and then from List2. With a List1 of length 4, slot 5
            // reads List2[1]. The two arrays together must hold at least BtnCount entries.
            for (int i = 0; i < BtnCount; i++)
            {
                int skillIndex = 0;
                if (i < skillSort.List1.Length)
                {
                    skillIndex = skillSort.List1[i];
                }
                else
                {
                    skillIndex = skillSort.List2[i - skillSort.List1.Length];
                }
                // Copied per iteration so each listener lambda captures its own slot index and
                // skill id.
                int skillBtnIndex = i;

                Button btn = monoReference.GetButton(string.Format("Skill{0}Btn", i));

                UISkillBtnEntity uISkillBtn = null;//实例

                //实例化
                if (skillDic.ContainsKey(skillBtnIndex))
                {
                    uISkillBtn = skillDic[skillBtnIndex];
                }
                else
                {
                    uISkillBtn = ObjectFactory.Create<UISkillBtnEntity, Button>(btn, true);
                    skillDic[skillBtnIndex] = uISkillBtn;
                }
                // The label strips "Alpha", so Alpha1 shows "1" while Keypad1 stays "Keypad1".
                btn.transform.Find("skillId").GetComponent<Text>().text = skillKeycodeDic[string.Format("skill_{0}", skillBtnIndex)].ToString().Replace("Alpha", "");


                //快捷键加载
                uISkillBtn.skillKeyCode = skillKeycodeDic[string.Format("skill_{0}", skillBtnIndex)];

                //设置技能释放校验
                uISkillBtn.CheackIsCanUserSkill = (a) => { return IsCanUserSkill(a); };

                #region 初始化
                // The normal listener does nothing while the role is on hook. The hook listener
                // always fires, so on-hook casting can still use the same OnSkillBtn checks.
                uISkillBtn.AddSingleListener(() => { if (!RoleOnHookComponent.instance.isOnhooking) OnSkillBtn(skillBtnIndex, skillIndex); });
                uISkillBtn.AddHookSingleListener(() => { OnSkillBtn(skillBtnIndex, skillIndex); });
                uISkillBtn.MaskImage.gameObject.SetActive(false);//测试

                uISkillBtn.ReSetIcon();
                // Only non-empty slots get an icon and join skillBtns. List1 slots go to
                // atkSkillList and List2 slots to subSkillList.
                if (skillIndex != 0)//如果技能值不为0
                {
                    uISkillBtn.SetSkillIcon(skillIndex);
                    skillBtns.Add(skillBtnIndex, uISkillBtn);
                    if (i < skillSort.List1.Length)
                    {
                        atkSkillList.Add(uISkillBtn);
                    }
                    else
                    {
                        subSkillList.Add(uISkillBtn);
                    }
                    allSkillList.Add(uISkillBtn);
                }
                #endregion
            }
            // Sent after every reload that got past the null check, so listeners see the new
            // lists.
            Game.EventManager.BroadcastEvent("UPDATELOCALROLE_OnHooK_SKILL");
        }


        /// <summary>
        /// 攻击按钮设置
        /// </summary>
        private void OnAttackBtn()
        {
            // Clicks during the cooldown or while on hook are dropped, and the cooldown starts
            // only when the event is actually sent.
            if (isAtkCD)
            {
                return;
            }
            if (RoleOnHookComponent.instance.isOnhooking)
            {
                return;
            }
            isAtkCD = true;
            Game.EventManager.BroadcastEvent("UI_ATTACKBTN");
        }





        /// <summary>
        /// 技能按钮设置
        /// </summary>
        private void OnSkillBtn(int skillBtnIndex, int skillIndex)
        {
            // Empty slots, a playing skill animation, the shared cooldown and a masked button each
            // stop the cast before any state changes.
            if (skillIndex == 0)
            {
                return;
            }
            if (UnitEntityComponent.Instance.LocalRole.GetComponent<RoleAnimatorComponent>().IsSkiling)
            {
                return;
            }
            if (isSkillAllCD)
            {
                return;
            }
            UISkillBtnEntity btn;
            if (skillBtns.TryGetValue(skillBtnIndex, out btn))
            {
                if (btn.IsMasking)
                {
                    return;
                }
            }
            // The shared cooldown starts before the event is sent, and a per-button mask follows
            // only when the skill config has a non-zero CoolTime.
            isSkillAllCD = true;
            Game.EventManager.BroadCastEvent("UI_SKILLBTN", skillIndex);
            var skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(skillIndex);
            if (skillConfig.CoolTime != 0)
            {
                SetSkillBtnMask(skillBtnIndex, skillConfig.CoolTime);
            }
        }

        public void SetSkillBtnMask(int skillBtnIndex, float maskTime)
        {
            UISkillBtnEntity btn;
            if (skillBtns.TryGetValue(skillBtnIndex, out btn))
            {
                // CoolTime is in milliseconds. For example, 3000 masks the button for 3 seconds.
                btn.Mask(maskTime / 1000);
            }
        }

        //是否可以释放技能
        private UnitEnityProperty property { get { return UnitEntityComponent.Instance.LocalRole.Property; } }
        /// <summary>
        /// Set as each button entity's check delegate in LoadSkillBtns. It shows a hint for the
        /// safe zone and for missing MP, AG, HP or SD. A missing config, or a "Summon" skill while
        /// a summon exists, returns false silently.
        /// </summary>
        private bool IsCanUserSkill(int skillIndex)
        {
            //安全区飘字提示安全区无法释放技能
            if (GlobalDataManager.IsSafeArea)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Skills cannot be used in the safe zone" });
                return false;
            }
            configSkill = ConfigComponent.Instance.GetItem<Config_Server_SkillInfo>(skillIndex);
            if (configSkill == null)
            {
                return false;
            }
            if (configSkill.Name.Contains("Summon"))
            {
                if (GlobalDataManager.MySummon != null)
                {
                    return false;
                }
            }

            if (configSkill.MP > property.ENTITY_PROP_MP)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Not enough mana to use this skill" });
                // Also calls AddMp on the centre-down panel when mana is short.
                MainCanvasCenterDownPartComponent.instance.AddMp();
                return false;
            }
            if (configSkill.AG > property.ENTITY_PROP_AG)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Not enough AG to use this skill" });
                return false;
            }
            if (configSkill.HP > property.ENTITY_PROP_HP)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Not enough HP to use this skill" });
                return false;
            }
            if (configSkill.SD > property.ENTITY_PROP_SD)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Not enough SD to use this skill" });
                return false;
            }
            // This skill passes at most once every 50 seconds of Time.time, and nextTime moves
            // forward only when it passes.
            if (configSkill.Id == 218)
            {
                if (Time.time >= nextTime)
                {
                    nextTime = Time.time + 50;
                    return true;
                }

                return false;
            }
            configSkill = null;
            return true;
        }

        /// <summary>
        /// 技能全体遮罩
        /// </summary>
        public void SetSkillAllMask()
        {
            // SkillAllCD is already in seconds, so it is passed unscaled, unlike SetSkillBtnMask.
            foreach (var item in skillBtns)
            {
                item.Value.Mask(SkillAllCD);
            }
        }
        #region 面板状态监听
        public void OnVisible()
        {

        }

        public void OnVisible(object[] data)
        {

        }

        public void OnInVisibility()
        {

        }
        #endregion
        /// <summary>
        /// Removes the three handlers added in Awake.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Game.EventManager.RemoveEventHandler("LOCAL_ROLE_SKILL_CHANGE", LoadSkillBtns);
            Game.EventManager.RemoveEventHandler("UPDATELOCALROLE_SKILL", LoadSkillBtns);
            Game.EventManager.RemoveEventHandler("LOCALROLE_SET_PROPERTY", OnProPertyChange);
        }
    }
}
