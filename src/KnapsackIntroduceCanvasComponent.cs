/*
 * Shows a floating tooltip for a knapsack item or a skill, placed next to a world position. On
 * Awake, each panel child from index 2 on is scanned once into a queue of its active rows,
 * recording each row's gap below the row before it. The show methods fill text into a panel,
 * choose a pivot and position with SetPos, and then call UpdateOffset. UpdateOffset restacks rows
 * whose predecessors changed height and resizes each panel to fit its last row. The contenCount
 * field is added to while filling item text, read by SetPos, and reset only when the UI becomes
 * invisible.
 */
using ETModel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Holds the row layout of every tooltip panel plus a running row count shared by the fill,
    /// placement and restack steps.
    /// </summary>
    public class KnapsackIntroduceCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private Transform transform;
        private RectTransform ContenTransform;
        public GameObject SkillInfo;

        public void Awake()
        {
            transform = GetParent<UI>().Panel.transform;
            ContenTransform = transform.Find("ScrollContent") as RectTransform;
            SkillInfo = transform.Find("SkillIntro").gameObject;

            // Children at index 0 and 1 are not scanned; every later child becomes a key in Nodes.
            for (int i = 2; i < transform.childCount; i++)
            {
                var queue = InitItem(transform.GetChild(i));
                Nodes.Add(transform.GetChild(i) as RectTransform, queue);
            }

            transform.Find("CloseBtn").GetComponent<Button>().onClick.AddSingleListener(OnCloseBtn);
            transform.GetComponent<Canvas>().planeDistance = 2;
        }

        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
        }


        /// <summary>
        /// Maps each panel to its active rows in sibling order; the order matters because each row
        /// is placed relative to the one just before it.
        /// </summary>
        private System.Collections.Generic.Dictionary<RectTransform, System.Collections.Generic.Queue<KnapsackIntroduceItem>> Nodes = new System.Collections.Generic.Dictionary<RectTransform, System.Collections.Generic.Queue<KnapsackIntroduceItem>>();

        //转换成queue队列
        private System.Collections.Generic.Queue<KnapsackIntroduceItem> InitItem(Transform trans)
        {
            // Built once in Awake; rows that are inactive at that moment are never tracked or
            // restacked later.
            System.Collections.Generic.Queue<KnapsackIntroduceItem> queue = new System.Collections.Generic.Queue<KnapsackIntroduceItem>();
            RectTransform prevRectTransForm = null;
            for (int i = 0; i < trans.childCount; i++)
            {
                var child = trans.GetChild(i) as RectTransform;
                if (child.gameObject.activeSelf)
                {
                    var item = new KnapsackIntroduceItem();
                    item.RectTransform = child;
                    if (prevRectTransForm == null)
                    {
                        // The first active row has no predecessor, so UpdateOffset never moves it
                        // and the -1 values are never read.
                        item.Offset_real = -1;
                        item.Offset_interval = -1;
                        item.PrevRectTransform = null;
                    }
                    else
                    {
                        // Bottom edge of the previous row: its top y minus its height, e.g. y -10
                        // and height 40 give -50.
                        float prevChildPosY = prevRectTransForm.anchoredPosition.y - prevRectTransForm.sizeDelta.y;
                        // Gap from that bottom edge to this row's top, e.g. a row at y -60 below a
                        // bottom edge of -50 stores -10; UpdateOffset keeps this gap fixed.
                        item.Offset_interval = child.anchoredPosition.y - prevChildPosY;
                        item.Offset_real = child.anchoredPosition.y;
                        item.PrevRectTransform = prevRectTransForm;
                    }
                    queue.Enqueue(item);
                    prevRectTransForm = child;
                }
            }
            return queue;
        }

        //物品信息显示
        public void ShowKnapsackIntro(KnapsackDataItem kanpasckItem, Vector3 pos,
        KnapsackIntroduceShowPriceEnum priceStatus = KnapsackIntroduceShowPriceEnum.None, bool haveMask = true)
        {
            // An unknown ConfigId leaves the tooltip untouched, including the close button.
            var config = ConfigComponent.Instance.GetItem<Config_Equipment>(kanpasckItem.ConfigId);
            if (config == null)
            {
                return;
            }

            SkillInfo.SetActive(false);

            RectTransform rectTransform = null;
            foreach (var pair in Nodes)
            {
                // The name is matched as a literal string that is the same as
                // KnapsackIntroduceCanvasKeys.KnapsckIntro.
                if (pair.Key.name == "KnapsckIntro")
                {
                    rectTransform = pair.Key;
                    // Filling the text must happen before SetPos, because it adds to contenCount,
                    // which SetPos uses to choose the vertical pivot.
                    SetKnapsackItemInfo(kanpasckItem, config, rectTransform, priceStatus);
                    break;
                }
            }
            if (rectTransform != null)
            {
                // The ScrollContent image stops catching raycasts in the consignment state and
                // catches them in every other state.
                if (GlobalDataManager.knapsackState == KnapsackState.KS_Consignment)
                {
                    HideContenTransform(false);
                }
                else
                {
                    HideContenTransform(true);
                }
                SetPos(rectTransform, pos);
            }
            // Called after the text is set so that rows pushed down by longer sections are
            // restacked and the panel height follows.
            UpdateOffset();
            // The close button is shown only when haveMask is true.
            transform.Find("CloseBtn").gameObject.SetActive(haveMask);
        }

        /// <summary>
        /// Toggles whether the ScrollContent image receives pointer raycasts; it does not change
        /// its visibility.
        /// </summary>
        public void HideContenTransform(bool isOn)
        {
            ContenTransform.gameObject.GetComponent<Image>().raycastTarget = isOn;
        }

        //技能信息显示
        public void ShowSkillIntro(Config_Skill config, Vector3 pos)
        {
            RectTransform skillRectTransForm = null;
            // SkillInfo is the same SkillIntro child that the loop below looks up by name inside
            // Nodes.
            SkillInfo.SetActive(true);
            foreach (var pair in Nodes)
            {
                if (pair.Key.name == "KnapsckIntro")
                {
                    pair.Key.gameObject.SetActive(false);
                }
                if (pair.Key.name == "SkillIntro")
                {
                    SetSkillItemInfo(config, pair.Key);
                    skillRectTransForm = pair.Key;
                    skillRectTransForm.gameObject.SetActive(true);
                    break;
                }
            }

            if (skillRectTransForm != null)
            {
                // Skill tooltips always turn off raycasts on the ScrollContent image.
                HideContenTransform(false);
                SetPos(skillRectTransForm, pos);
            }
            UpdateOffset();
        }

        //包裹物品信息
        private void SetKnapsackItemInfo(KnapsackDataItem kanpasckItem, Config_Equipment config, RectTransform rectTransform, KnapsackIntroduceShowPriceEnum showPrice)
        {
            // Stays empty for KnapsackIntroduceShowPriceEnum.None, so the name line then has no
            // price prefix.
            string wcionstr = "";
            if (showPrice == KnapsackIntroduceShowPriceEnum.BuyPrice)
            {
                wcionstr = string.Format("Giá mua: {0} Vàng\n", kanpasckItem.ITEM_VALUE_PRICE);
            }
            else if (showPrice == KnapsackIntroduceShowPriceEnum.SellPrice)
            {
                // A zero or negative sell flag shows a cannot-sell line in place of any price.
                if (kanpasckItem.ITEM_VALUE_CAN_SELL <= 0)
                {
                    wcionstr = "Giá bán: Không thể bán\n";
                }
                else
                {
                    Config_MallSellPrice sycee = null;
                    // Only items with ITEM_VALUE_GENTYPE 2 are looked up in the
                    // Config_MallSellPrice table; the first entry whose ItemId matches wins.
                    if (kanpasckItem.ITEM_VALUE_GENTYPE == 2)
                    {
                        System.Collections.Generic.List<Config_MallSellPrice> item = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Config_MallSellPrice>(ConfigComponent.Instance.GetAll<Config_MallSellPrice>()));
                        foreach (var item2 in item)
                        {
                            if (item2.ItemId == kanpasckItem.ConfigId)
                            {
                                sycee = item2;
                                wcionstr = string.Format("Giá bán: {0} Wcoins\n", item2.SellSycee);
                                break;
                            }

                        }
                    }
                    // Covers both a generation type other than 2 and a failed table lookup,
                    // falling back to the item's own sell money value.
                    if (sycee == null)
                    {
                        wcionstr = string.Format("Giá bán: {0} WCoins\n", kanpasckItem.ITEM_VALUE_SELL_MONEY);
                    }
                }
            }
            else if (showPrice == KnapsackIntroduceShowPriceEnum.BuyIntegral)
            {
                wcionstr = string.Format("Giá mua: {0} điểm\n", kanpasckItem.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP);
            }
            else if (showPrice == KnapsackIntroduceShowPriceEnum.SellIntegral)
            {
                // The sell-integral line reads the same buy-integral property as the buy-integral
                // line.
                wcionstr = string.Format("Giá bán: {0} điểm\n", kanpasckItem.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP);
            }

            // Rich-text color tag around the item name, with the hex color supplied by
            // KnapsackItemHelper.
            var name = "<color=#" + KnapsackItemHelper.GetItemNameColor(kanpasckItem) + ">" + KnapsackItemHelper.GetItemName(kanpasckItem) + "</color>";
            if (kanpasckItem.IsBind())
            {
                name = "<color=#65318e>[Bind] </color>" + name;
            }
            rectTransform.Find("NameText").GetComponent<Text>().text = wcionstr + name;

            //类型区域
            var useType = rectTransform.Find("UseType");
            //普通说明
            var attrType = rectTransform.Find("Content");
            //其他属性区域
            var otherAttr = rectTransform.Find("OtherAttr");
            //物理与吸血带着说明
            var specialType = rectTransform.Find("SpecialType");
            //宝石镶嵌说明
            var inlayType = rectTransform.Find("InlayType");
            //魔力神石说明
            var gemType = rectTransform.Find("GemType");

            //属性加成
            var attrText = kanpasckItem.GetNumericalString();
            // Each section adds its row count to contenCount; since the count is reset only in
            // OnInVisibility, showing several items while the UI stays visible keeps adding to it.
            contenCount = contenCount + attrText.Count;
            // The first row of Content is the template cloned for every section that runs short of
            // rows, so Content needs at least one child.
            var orginalAttrChild = attrType.GetChild(0).gameObject;
            // All rows of a section are hidden first, then the first N are reused and shown;
            // surplus rows stay hidden and are never destroyed, so each section's pool grows to
            // the largest count shown so far.
            for (int i = 0; i < attrType.childCount; i++)
            {
                attrType.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < attrText.Count; i++)
            {
                Transform attrChild = null;
                // Once the section's existing rows run out, a clone of the template is appended to
                // it.
                if (attrType.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, attrType).transform;
                }
                else
                {
                    attrChild = attrType.GetChild(i);
                }

                attrChild.Find("Text").GetComponent<Text>().text = attrText[i];
                attrChild.gameObject.SetActive(true);
            }

            //使用条件
            var useText = kanpasckItem.GetUseTypeString();
            contenCount = contenCount + useText.Count;
            for (int i = 0; i < useType.childCount; i++)
            {
                useType.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < useText.Count; i++)
            {
                Transform attrChild = null;
                if (useType.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, useType).transform;
                }
                else
                {
                    attrChild = useType.GetChild(i);
                }
                attrChild.Find("Text").GetComponent<Text>().text = useText[i];
                attrChild.gameObject.SetActive(true);
            }

            //物理与吸血属性
            var phyText = kanpasckItem.GetPhyandSuckAttr();
            contenCount = contenCount + phyText.Count;

            for (int i = 0; i < specialType.childCount; i++)
            {
                specialType.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < phyText.Count; i++)
            {
                Transform attrChild = null;
                if (specialType.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, specialType).transform;
                }
                else
                {
                    attrChild = specialType.GetChild(i);
                }
                attrChild.Find("Text").GetComponent<Text>().text = phyText[i];
                attrChild.gameObject.SetActive(true);
            }

            //魔力神石
            var gemText = kanpasckItem.GetGemOptions();
            contenCount = contenCount + gemText.Count;
            for (int i = 0; i < gemType.childCount; i++)
            {
                gemType.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < gemText.Count; i++)
            {
                Transform attrChild = null;
                if (gemType.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, gemType).transform;
                }
                else
                {
                    attrChild = gemType.GetChild(i);
                }
                // Gem option lines are wrapped in a white color tag.
                attrChild.Find("Text").GetComponent<Text>().text = "<color=#FFFFFF>" + gemText[i] + "</color>";
                attrChild.gameObject.SetActive(true);
            }

            // Unlike the other sections, these rows are hidden before their text list is fetched;
            // the reuse and clone logic is the same.
            for (int i = 0; i < otherAttr.childCount; i++)
            {
                otherAttr.GetChild(i).gameObject.SetActive(false);
            }

            //其他属性
            var otherNumerText = kanpasckItem.GetOtherNumericalString();
            contenCount = contenCount + otherNumerText.Count;
            for (int i = 0; i < otherNumerText.Count; i++)
            {
                Transform attrChild = null;
                if (otherAttr.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, otherAttr).transform;
                }
                else
                {
                    attrChild = otherAttr.GetChild(i);
                }
                attrChild.Find("Text").GetComponent<Text>().text = otherNumerText[i]; attrChild.gameObject.SetActive(true);
            }

            //镶嵌属性
            var kanpasckInlayText = kanpasckItem.GetInlayOptions();
            contenCount = contenCount + kanpasckInlayText.Count;
            for (int i = 0; i < inlayType.childCount; i++)
            {
                inlayType.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < kanpasckInlayText.Count; i++)
            {
                Transform attrChild = null;
                if (inlayType.childCount <= i)
                {
                    attrChild = GameObject.Instantiate(orginalAttrChild, inlayType).transform;
                }
                else
                {
                    attrChild = inlayType.GetChild(i);
                }
                // Inlay option lines are wrapped in a #FFE200 color tag.
                attrChild.Find("Text").GetComponent<Text>().text = "<color=#FFE200>" + kanpasckInlayText[i] + "</color>";
                attrChild.gameObject.SetActive(true);
            }

            // Only the Content section's layout group is refreshed here; UpdateOffset later
            // restacks all sections from their sizeDelta values.
            attrType.GetComponent<VerticalLayoutGroup>().RefreshSizeDelta();
        }

        //技能物品信息
        private void SetSkillItemInfo(Config_Skill config, RectTransform rectTransform)
        {
            rectTransform.Find("NameText").GetComponent<Text>().text = config.Name;
            rectTransform.Find("UserType").GetComponent<Text>().text = config.GetUseTypeString();
            rectTransform.Find("Intro").GetComponent<Text>().text = config.Description;
        }

        /// <summary>
        /// Running total of the text rows filled since the UI was last made invisible.
        /// </summary>
        private int contenCount = 0;

        public void SetPos(RectTransform rectTransform, Vector3 pos)
        {

            // Screen position of the anchor, used to decide which side and how high the tooltip
            // opens.
            Vector3 mouPos = CameraComponent.Instance.UICamera.WorldToScreenPoint(pos);
            Vector2 power = Vector2.one * 0.5f;
            // On the right half of the screen the tooltip shifts 0.7 world units left and uses
            // pivot x 1, so it extends leftward; otherwise it shifts right with pivot x 0 and
            // extends rightward.
            if (mouPos.x > Screen.width / 2)
            {
                pos.x -= 0.7f;
                power.x = 1;
            }
            else
            {
                pos.x += 0.7f;
                power.x = 0;
            }
            // Above 30 rows the pivot y starts from 0.5 plus the screen-height fraction, which can
            // exceed 1, and the layout gets 50 units of top padding; e.g. a point at y 540 on a
            // 1080 high screen gives 0.5 normally and 1.0 here.
            if (contenCount > 30)
            {
                power.y += mouPos.y / Screen.height;
                rectTransform.GetComponent<VerticalLayoutGroup>().padding.top = 50;
            }
            else
            {
                // Pivot y equals the screen-height fraction, so an anchor near the top hangs the
                // tooltip downward and one near the bottom grows it upward.
                power.y = mouPos.y / Screen.height;
            }
            if (rectTransform != null)
            {
                rectTransform.pivot = power;
                rectTransform.transform.position = pos;
                // Setting the world position can give a nonzero local z; this flattens it back
                // onto the canvas plane.
                rectTransform.transform.localPosition = new Vector3(rectTransform.transform.localPosition.x, rectTransform.transform.localPosition.y, 0);
                // ScrollContent follows the tooltip's local x and sits at a fixed local y of -16.
                ContenTransform.localPosition = new Vector3(rectTransform.transform.localPosition.x, -16.0f, 0);
                rectTransform.gameObject.SetActive(true);

            }
        }

        public void Hide()
        {
            foreach (var key in Nodes.Keys)
            {
                key.gameObject.SetActive(false);
            }
        }

        public void Show()
        {
            foreach (var key in Nodes.Keys)
            {
                key.gameObject.SetActive(true);
            }
        }

        //更新子节点偏移
        public void UpdateOffset()
        {
            foreach (var key in Nodes.Keys)
            {
                // Ends as the last row that has a predecessor, whose bottom edge sets the panel
                // height.
                UnityEngine.RectTransform endRectTransform = null;
                foreach (var value in Nodes[key])
                {
                    if (value.PrevRectTransform != null)
                    {
                        // Target top of this row: the previous row's bottom plus the stored gap,
                        // e.g. a previous row at y -10 that grew to height 100 with a gap of -10
                        // gives -120.
                        float prevChildPosY = value.PrevRectTransform.anchoredPosition.y - value.PrevRectTransform.sizeDelta.y + value.Offset_interval;
                        // Rows already at their target are left alone; a moved row also has its x
                        // reset to 0.
                        if (prevChildPosY != value.Offset_real)
                        {
                            value.RectTransform.anchoredPosition = new UnityEngine.Vector2(0, prevChildPosY);
                            // Offset_real is updated so the next call compares against the row's
                            // new position.
                            value.Offset_real = prevChildPosY;
                        }
                        endRectTransform = value.RectTransform;
                    }
                }

                //伸长窗口大小
                key.sizeDelta = new UnityEngine.Vector2(key.sizeDelta.x, UnityEngine.Mathf.Abs(endRectTransform.anchoredPosition.y - endRectTransform.sizeDelta.y));
            }
        }

        public void OnInVisibility()
        {
            // Resets the row total so the next tooltip's pivot choice starts from zero.
            contenCount = 0;
        }

        public void OnVisible()
        {

        }

        public void OnVisible(object[] data)
        {

        }
    }

    /// <summary>
    /// Loads the KnapsackIntroduceCanvas prefab from its asset bundle, wraps it in a UI entity and
    /// attaches the tooltip component.
    /// </summary>
    [UIFactory("KnapsackIntroduceCanvas")]
    public class KnapsackIntroduceCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bag = ResourcesComponent.Instance.LoadGameObject("knapsackintroducecanvas.unity3d",
                    "KnapsackIntroduceCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(bag);
            ui.AddComponent<KnapsackIntroduceCanvasComponent>();
            return ui;
        }
    }

    public class KnapsackIntroduceCanvasKeys
    {
        /// <summary>
        /// Same text as the node name that ShowKnapsackIntro and ShowSkillIntro compare against.
        /// </summary>
        public const string KnapsckIntro = "KnapsckIntro";
        public const string ShopIntro = "ShopIntro";
    }

    /// <summary>
    /// Layout record for one active tooltip row, created in InitItem and updated by UpdateOffset.
    /// </summary>
    public class KnapsackIntroduceItem
    {
        public RectTransform RectTransform { get; set; }

        public RectTransform PrevRectTransform { get; set; }

        /// <summary>
        /// Last top y applied to the row, compared by UpdateOffset to skip rows that need no move.
        /// </summary>
        public float Offset_real { get; set; }

        /// <summary>
        /// Fixed vertical gap from the previous row's bottom edge to this row's top, measured once
        /// in InitItem.
        /// </summary>
        public float Offset_interval { get; set; }
    }
}
