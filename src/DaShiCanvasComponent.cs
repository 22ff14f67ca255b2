/*
 * Runs the grand-master talent panel for the local role. Awake caches the prefab's texts and the
 * eight class containers, hides them all, and lets GetContent pick the one matching the role's
 * RoleType into Curcontent. RegisterClickEvent turns that container's button children into
 * masterDic entries and wires each to ClickEvent, which fills and places the TipInfos popup. The
 * add button runs IsCanAddPoint and a confirm dialog before sending an upgrade request.
 * SetTatenInfo applies a node's level, lowers the remaining-points text and redraws the per-skill
 * headers through SetSkillTitle.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class DaShiCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private MonoReference mono;

        #region 预制体中UI属性设置

        private Text Name;   //角色名
        private Text levtxt; //角色等级
        private Text counttxt; //剩余技能点
        private Text exptxt; //角色当前经验值
        private Text title;  //节点标题
        private Text info;   //节点信息
        private Text tip;    //点数要求

        #endregion

        /// <summary>
        /// Keyed by the config id parsed from each node button's name. lev is summed per skillType
        /// for the headers and per prerequisite list in IsCanAddPoint. Within this class lev is
        /// only assigned in RegisterClickEvent, where it starts at 0.
        /// </summary>
        public Dictionary<int, MasterPoint> masterDic = new Dictionary<int, MasterPoint>();
        // 获取当前角色
        private RoleEntity RoleEntity_ { get { return UnitEntityComponent.Instance.LocalRole; } }
        /// <summary>
        /// While true, the next SetSkillTitle rewrites all three headers. SetSkillTitle clears it,
        /// so later calls update only the header for the given node; Awake and OnVisible set it
        /// back to true.
        /// </summary>
        private bool isInit = true;
        /// <summary>
        /// Cap of the node clicked last, copied from its config Total in ClickEvent and compared in
        /// IsCanAddPoint against that node's count text.
        /// </summary>
        private int totalPoint;
        /// <summary>
        /// Config id of the node clicked last, 0 before any click; the add button always acts on
        /// whatever ClickEvent stored here.
        /// </summary>
        private int addPointId;
        /// <summary>
        /// Button of the node clicked last; IsCanAddPoint reads its "count" child, so ClickEvent
        /// must have run before the add button is used.
        /// </summary>
        private GameObject curPointObj;
        private Transform TipInfos;
        private RectTransform panel;
        private Transform ZhaoHuan;
        private Transform ShenDaoshi;
        private Transform sheshou;
        private Transform gedoujia;
        private Transform menghuanqishi;
        private Transform fashi;
        private Transform zhanshi;
        private Transform mojian;

        /// <summary>
        /// The one class container chosen by GetContent; RegisterClickEvent and SetSkillTitle
        /// return early while it is null.
        /// </summary>
        private Transform Curcontent;

        public void Awake()
        {
            // Every widget is found by name in the panel's MonoReference, so these names must
            // match the prefab's children.
            mono = GetParent<UI>().Panel.GetMonoReference();
            Name = mono.GetText("Name");
            levtxt = mono.GetText("levtxt");
            counttxt = mono.GetText("counttxt");
            exptxt = mono.GetText("exptxt");
            title = mono.GetText("title");
            info = mono.GetText("info");
            tip = mono.GetText("tip");

            panel = mono.GetImage("Panel").GetComponent<RectTransform>();
            TipInfos = mono.GetImage("TipInfos").transform;
            TipInfos.gameObject.SetActive(false);
            ZhaoHuan = mono.GetGameObject("ZhaoHuan").transform;
            ShenDaoshi = mono.GetGameObject("ShenDaoShi").transform;
            sheshou = mono.GetGameObject("SheShou").transform;
            gedoujia = mono.GetGameObject("GeDouJia").transform;
            menghuanqishi = mono.GetGameObject("MengHuanQiShi").transform;
            fashi = mono.GetGameObject("Fashi").transform;
            zhanshi = mono.GetGameObject("zhanshi").transform;
            mojian = mono.GetGameObject("MoJian").transform;

            // All eight class containers are hidden first so that only the one picked by
            // GetContent is shown at the end of Awake.
            ZhaoHuan.gameObject.SetActive(false);
            ShenDaoshi.gameObject.SetActive(false);
            sheshou.gameObject.SetActive(false);
            gedoujia.gameObject.SetActive(false);
            menghuanqishi.gameObject.SetActive(false);
            fashi.gameObject.SetActive(false);
            zhanshi.gameObject.SetActive(false);
            mojian.gameObject.SetActive(false);

            Name.text = RoleEntity_.RoleName;
            // Remaining points start at 0 here; OnVisible replaces the value from the role's
            // level.
            counttxt.text = $"{0}";
            // GetContent must run before RegisterClickEvent, which needs Curcontent to build
            // masterDic and the node listeners.
            GetContent(ref Curcontent);
            RegisterClickEvent();
            mono.GetButton("CloseBtn").onClick.AddSingleListener(() =>
            {
                // Closing destroys the canvas rather than hiding it.
                UGUIComponent.Instance.DestroyUI("DaShiCanvas");
            });
            mono.GetButton("adBtn").onClick.AddSingleListener(() =>
            {
                AddMaterPoint();
            });
            // A click on the background only dismisses the popup if it is open.
            mono.GetButton("Bg").onClick.AddSingleListener(() =>
            {
                if (TipInfos.gameObject.activeSelf)
                {
                    TipInfos.gameObject.SetActive(false);
                }
            });

            // RegisterClickEvent already ran SetSkillTitle, which cleared isInit, so it is set
            // again and the next SetSkillTitle call redraws all three headers.
            isInit = true;
            // Shows the chosen container; GetContent itself activates only the wizard one.
            Curcontent.gameObject.SetActive(true);
        }
        //设置技能名称
        public void SetSkillTitle(int pointId = 0)
        {
            MasterPoint ponintData = null;
            // pointId defaults to 0. With no matching entry ponintData stays null, which the full
            // redraw ignores but which makes the partial branch return without changes.
            if (masterDic.ContainsKey(pointId))
            {
                ponintData = masterDic[pointId];
            }

            if (Curcontent == null)
            {
                return;
            }

            // This local shadows the panel-level mono, so txt_1 to txt_3 are looked up inside the
            // current class container.
            MonoReference mono = Curcontent.GetMonoReference();

            string skill1 = null, skill2 = null, skill3 = null;
            // Each class maps to three skillType names, which must equal the Skill strings in
            // Config_GrandMaster for GetPointsByType to count anything.
            switch (RoleEntity_.RoleType)
            {
                case RoleType.CLASS_WIZARD:
                    skill1 = "Stability";
                    skill2 = "Wisdom";
                    skill3 = "Transcendence";
                    break;
                case RoleType.CLASS_KNIGHT:
                    skill1 = "Protection";
                    skill2 = "Bravery";
                    skill3 = "Fury";
                    break;
                case RoleType.CLASS_ELF:
                    skill1 = "Blessing";
                    skill2 = "Salvation";
                    skill3 = "Swift Wind";
                    break;
                case RoleType.CLASS_MAGUMSA:
                    skill1 = "Solid";
                    skill2 = "Fighting Spirit";
                    skill3 = "Unity";
                    break;
                case RoleType.CLASS_DARKLORD:
                    skill1 = "Determination";
                    skill2 = "Justice";
                    skill3 = "Conquest";
                    break;
                case RoleType.CLASS_SUMMONER:
                    skill1 = "Protection";
                    skill2 = "Chaos";
                    skill3 = "Glory";
                    break;
                case RoleType.CLASS_MONK:
                    skill1 = "Foundation";
                    skill2 = "Will";
                    skill3 = "Destruction";
                    break;
                case RoleType.CLASS_DREAM:
                    skill1 = "Divine";
                    skill2 = "Punishment";
                    skill3 = "Faith";
                    break;
            }
            if (isInit)
            {
                mono.GetText("txt_1").text = $"{ColTitle(skill1)}: {GetPointsByType(skill1)}";
                mono.GetText("txt_2").text = $"{ColTitle(skill2)}: {GetPointsByType(skill2)}";
                mono.GetText("txt_3").text = $"{ColTitle(skill3)}: {GetPointsByType(skill3)}";
            }
            else
            {
                if (ponintData == null)
                {
                    return;
                }
                // Any skillType that is neither skill1 nor skill2 goes to the third header.
                // Example: a wizard node of type Wisdom, with Wisdom entries at lev 3 and 2, sets
                // txt_2 to the localized Wisdom name followed by ": 5".
                if (ponintData.skillType == skill1)
                {
                    mono.GetText("txt_1").text = $"{ColTitle(skill1)}: {GetPointsByType(skill1)}";
                }
                else if (ponintData.skillType == skill2)
                {
                    mono.GetText("txt_2").text = $"{ColTitle(skill2)}: {GetPointsByType(skill2)}";
                }
                else
                {
                    mono.GetText("txt_3").text = $"{ColTitle(skill3)}: {GetPointsByType(skill3)}";
                }
            }

            // Reached only when Curcontent exists and the partial branch did not return early.
            isInit = false;
        }

        /// <summary>
        /// 改变标题颜色
        /// </summary>
        private static string ColTitle(string skillEn)
        {
            // Only localizes the English skill name through the server text table; no colour
            // markup is added.
            var skillCn = skillEn.LocalizeServerTextSafe();

            return skillCn;
        }

        /// <summary>
        /// 获取当前加点
        /// </summary>
        private int GetPointsByType(string typename)
        {
            // Scans every masterDic entry on each call and sums lev where skillType equals
            // typename; it returns 0 for a name that no entry has.
            var count = 0;
            foreach (var data in masterDic)
            {
                if (data.Value.skillType == typename)
                    count += data.Value.lev;
            }
            return count;
        }
        /// <summary>
        /// 注册技能点击事件
        /// </summary>
        public void RegisterClickEvent()
        {
            if (Curcontent == null)
            {
                return;
            }

            int contentCount = Curcontent.childCount;

            for (int i = 0; i < contentCount; i++)
            {
                // Only children with a Button count as nodes. Their GameObject name must parse as
                // an int config id, since int.Parse throws otherwise.
                if (Curcontent.GetChild(i).GetComponent<Button>() != null)
                {
                    Button button = Curcontent.GetChild(i).GetComponent<Button>();
                    int configId = int.Parse(button.name);
                    Config_GrandMaster config_GrandMaster = ConfigComponent.Instance.GetItem<Config_GrandMaster>(configId);
                    // The indexer overwrites existing entries, so a second run resets every node
                    // to lev 0. mastervalue gets a "%" suffix when the config's IsPercentage is 1.
                    this.masterDic[configId] = new MasterPoint()
                    {
                        skillType = config_GrandMaster.Skill,
                        pointId = configId,
                        lev = 0,
                        percenttage = (int)config_GrandMaster.IsPercentage,
                        mastervalue = (int)config_GrandMaster.IsPercentage == 1 ? $"{0}%" : $"{0}",
                    };

                    button.transform.Find("count").GetComponent<Text>().text = masterDic[configId].lev.ToString();
                    // button and configId are declared inside the loop, so each closure keeps its
                    // own node's values.
                    button.onClick.AddSingleListener(() => {
                        ClickEvent(button.gameObject, configId);
                    });
                }
            }

            // Draws the headers; on the first call isInit is still true from its initializer, so
            // all three are written.
            SetSkillTitle();
        }
        /// <summary>
        /// 获取content
        /// </summary>
        ///<param name="content"></param>
        public void GetContent(ref Transform content)
        {
            // For a RoleType not listed, content is left as it was, which is null on the first
            // call.
            switch (RoleEntity_.RoleType)
            {
                case RoleType.CLASS_WIZARD:
                    content = fashi;
                    fashi.gameObject.SetActive(true);
                    break;
                case RoleType.CLASS_KNIGHT:
                    content = zhanshi;
                    break;
                case RoleType.CLASS_ELF:
                    content = sheshou;
                    break;
                case RoleType.CLASS_MAGUMSA:
                    content = mojian;
                    break;
                case RoleType.CLASS_DARKLORD:
                    content = ShenDaoshi;
                    break;
                case RoleType.CLASS_SUMMONER:
                    content = ZhaoHuan;
                    break;
                case RoleType.CLASS_MONK:
                    content = gedoujia;
                    break;
                case RoleType.CLASS_DREAM:
                    content = menghuanqishi;
                    break;
            }
        }

        /// <summary>
        /// 柔滑节点点击事件
        /// </summary>
        /// <param name="item"></param>
        /// <param name="id"></param>
        public void ClickEvent(GameObject item, int id)
        {
            // Stores the node for AddMaterPoint and IsCanAddPoint, which act on the last click.
            addPointId = id;
            curPointObj = item;
            Config_GrandMaster master = ConfigComponent.Instance.GetItem<Config_GrandMaster>(id);
            title.text = master.Title;

            // Joins the config description, the node's mastervalue (for example "0%" for a
            // percentage node), a line break and the config explanation.
            info.text = master.MiaoShu + masterDic[id].mastervalue + "\n" + master.ShuoMing;
            // The interpolated value is the constant 1, so the requirement always reads 1.
            tip.text = $"Điểm yêu cầu: {1}";
            totalPoint = (int)master.Total;
            // Screen position of the node as seen by the UI camera, used for both the pivot choice
            // and the placement.
            Vector3 clickPoitn = CameraComponent.Instance.UICamera.WorldToScreenPoint(item.transform.position);
            //特效的中心点确定位置
            Vector2 pivot = Vector2.one * 0.5f;
            //根据鼠标位置X左右两套设置
            pivot.x = clickPoitn.x >= Screen.width / 2 ? 1 : 0;

            //根据鼠标位置设置Y上下两套
            pivot.y = clickPoitn.y > Screen.height / 2 ? 1 : 0;
            // The pivot picks which corner of the popup sits at the node, so the popup opens
            // toward the screen centre. Example: on a 1920x1080 screen a node at (1500, 300) gets
            // pivot (1, 0), so the popup extends left and up.
            TipInfos.GetComponent<RectTransform>().pivot = pivot;
            // Converts the node's screen point into the panel's local space and places the popup
            // there.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(panel, clickPoitn, CameraComponent.Instance.UICamera, out var localPos);
            TipInfos.localPosition = localPos;
            TipInfos.gameObject.SetActive(true);
        }

        /// <summary>
        /// 对技能点进行强化
        /// </summary>
        public void AddMaterPoint()
        {
            // Validation runs before the dialog opens. The request is sent only from the confirm
            // callback, and the display is changed later by SetTatenInfo, not here.
            if (!IsCanAddPoint(addPointId)) return;
            UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
            ConfirmCanvasComponent.Instance.SetTipText($"Bạn có muốn cường hóa điểm tài năng?\nĐiểm master cần: {1}");
            ConfirmCanvasComponent.Instance.AddActionEvent(() =>
            {
                // addPointId is read when the confirm fires, not when the dialog opened.
                SessionComponent.Instance.SendMessage(new Request_Grand_Master_Upgrade_23162()
                { EntityUUID = RoleEntity_.Id, GrandMasterID = addPointId });
                TipInfos.gameObject.SetActive(false);
            });
        }

        /// <summary>
        /// 是否可以加点
        /// </summary>
        /// <param name="pointConfigId">技能点</param>
        /// <returns></returns>
        public bool IsCanAddPoint(long pointConfigId)
        {
            // Checks run in this order: remaining points at least 1, node count below its cap,
            // prerequisite total at least 10, and OrderSkillId node at least 10. Each failure
            // shows a message and returns false.
            if (string.IsNullOrEmpty(counttxt.text) || int.Parse(counttxt.text) < 1)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Không đủ điểm để phân bổ");
                return false;
            }
            // Compares the clicked node's displayed count, not its masterDic lev, with totalPoint
            // from the same click.
            if (int.Parse(curPointObj.transform.Find("count").GetComponent<Text>().text) >= totalPoint)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Điểm tài năng này đã đầy, không thể thêm");
                return false;
            }
            //判断是否满足上级加点要求
            Config_GrandMaster config_GrandMaster = ConfigComponent.Instance.GetItem<Config_GrandMaster>(pointConfigId);
            long[] grandMasterSkillIds = config_GrandMaster.OrderSkills;
            // Nodes with no prerequisites pass here without the OrderSkillId check.
            if (grandMasterSkillIds.Length == 0)
            {
                return true;
            }

            int count = 0;
            // Each long id is cast to int for the masterDic lookup, and ids with no entry add
            // nothing. Example: prerequisites at lev 6 and 3 give 9 and fail; lev 6 and 4 give 10
            // and pass.
            foreach (int grandMasterSkillId in grandMasterSkillIds)
            {
                if (masterDic.ContainsKey(grandMasterSkillId))
                    count += masterDic[grandMasterSkillId].lev;
            }
            // These two failures show their text in ConfirmCanvas rather than HintCanvas.
            if (count < 10)
            {
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                ConfirmCanvasComponent.Instance.SetTipText("Tầng trước phải phân bổ hơn 10 điểm");
                return false;
            }
            // A nonzero OrderSkillId must have a masterDic entry, since the indexer throws
            // otherwise, and that node needs lev 10 or more.
            if (config_GrandMaster.OrderSkillId != 0 && masterDic[config_GrandMaster.OrderSkillId].lev < 10)
            {
                Config_GrandMaster config1 = ConfigComponent.Instance.GetItem<Config_GrandMaster>(config_GrandMaster.OrderSkillId);
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                ConfirmCanvasComponent.Instance.SetTipText($"{config1.Title.LocalizeServerTextSafe()} phải trên 10 điểm");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置成功加点后的信息
        /// </summary>
        /// <param name="index">技能点</param>
        /// <param name="lev">点数</param>
        public void SetTatenInfo(int index, int lev)
        {
            // Finds the node by its child name, which is the config id as text; an unknown index
            // returns before any text changes.
            Transform display = Curcontent.Find($"{index}");
            if (display == null)
            {
                return;
            }

            display.Find("count").GetComponent<Text>().text = lev.ToString();

            // Each call lowers the remaining-points text by one, whatever lev is.
            RefreshMasterCountPoints();
            // Redraws the header for this node's skill type, or all three while isInit is set.
            SetSkillTitle(index);
        }

        /// <summary>
        /// 刷新角色信息（等级，技能点，总经验）
        /// </summary>
        public void RefreshMasterCountPoints()
        {
            // The displayed text is the only store of remaining points here; for example "5"
            // becomes "4".
            int count = int.Parse(counttxt.text);
            counttxt.text = $"{--count}";
            exptxt.text = $"{RoleEntity_.Property.ENTITY_PROP_EXP}";
        }

        public void RefreShOpintCount(int count)
        {
            // Remaining points are the level minus 400 minus count, shown as 0 at level 400 or
            // below. Example: level 430 with count 12 shows 18.
            counttxt.text = RoleEntity_.Property.ENTITY_PROP_LEVEL <= 400 ? $"{0}" : counttxt.text = $"{RoleEntity_.Property.ENTITY_PROP_LEVEL - 400 - count}";
        }

        public void OnInVisibility()
        {
        }

        public void OnVisible()
        {
            // Master level is the role level above 400; level 430 shows 30. Points start at the
            // same value, and RefreShOpintCount subtracts the spent ones.
            levtxt.text = RoleEntity_.Property.ENTITY_PROP_LEVEL <= 400 ? $"{0}" : levtxt.text = $"{RoleEntity_.Property.ENTITY_PROP_LEVEL - 400}";
            counttxt.text = RoleEntity_.Property.ENTITY_PROP_LEVEL <= 400 ? $"{0}" : counttxt.text = $"{RoleEntity_.Property.ENTITY_PROP_LEVEL - 400}";
            exptxt.text = $"{RoleEntity_.Property.ENTITY_PROP_EXP}";
            // Requests the equipped grand-master data and re-arms the full header redraw.
            SessionComponent.Instance.SendMessage(new Request_Grand_Master_Equip_23164() { EntityUUID = RoleEntity_.Id });
            isInit = true;
            #region 打开前做的检查，这里做两点检查：等级以上才开放，转职任务名字

            // Failing either check only shows a hint; the panel is not hidden here.
            if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL < 400)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Chưa đạt cấp 400, không thể dùng master");
                return;
            }
            if (GlobalDataManager.currRoleClassLevel != 3)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Hãy hoàn thành chuyển nghề lần 3 trước");
                return;
            }

            #endregion
        }

        public void OnVisible(object[] data)
        {
        }

        public override void Dispose()
        {
            // The guard keeps a second Dispose call from reaching base.Dispose again.
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
