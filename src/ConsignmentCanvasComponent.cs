/*
 * Runs a consignment market window with two sides: a Buy side that lists other sellers' items a
 * page at a time, filtered by item type or searched by name, and a Consign side that lists the
 * player's own items on sale and lets the player drag backpack items in to sell them. Awake binds
 * widgets and subscribes to Game.EventManager events. Those event handlers build or remove list
 * entries, and the button handlers send requests through SessionComponent. Shared paging state
 * decides whether a page turn resends a type filter or a name search. A drag begun on a backpack
 * grid and then pointed into the Scroll area opens the pricing panel, and Dispose unsubscribes the
 * handlers that Awake added.
 */
using ETModel;
using UnityEngine;
using System;
using System.Collections.Generic;
using ETHotfix.ConsignmentMsg;
using UnityEngine.UI;
using UnityEngine.Events;

namespace ETHotfix
{
    /// <summary>
    /// The IUGUIStatus members (OnVisible, OnInVisibility, PanelHave) switch the global knapsack
    /// state that gates the drag and intro handlers below.
    /// </summary>
    public class ConsignmentCanvasComponent:Component,IAwake,IUGUIStatus
    {
        /// <summary>
        /// Widget lookups for the main panel, the pricing panel, the pricing confirmation panel and
        /// the purchase confirmation panel. All four are resolved in Awake.
        /// </summary>
        MonoReference monoReference;
        MonoReference putPanelmonoRefernce;
        MonoReference PutTipPanelmonoRefernce;
        MonoReference BuyTipPanelmonoRefernce;
        /// <summary>
        /// 背包开放格子宽度
        /// </summary>
        public const int KNAPSACK_LENGTH_X = 8;
        /// <summary>
        /// 背包开放格子高度
        /// </summary>
        public const int KNAPSACK_LENGTH_Y = 8;
   
        GameObject Buy_Panel;
        GameObject Consign_Panel;
        GameObject Content_ConsignEquip;
        GameObject Content_Equip;
        GameObject KnapsackLayout;
        GameObject PutPanel;
        GameObject PutTipPane;
        GameObject Consign_Item;
        GameObject Item;
        /// <summary>
        /// Total page count for the current Buy query, taken from the last RefreshItem call. It
        /// stays 0 until a result arrives, and OnnextPage compares currentPage against allPage - 1.
        /// </summary>
        int allPage=0;
        Text Page;
        InputField InputType;
        /// <summary>
        /// currentType is the filter that page turns and OnVisible resend. ThirdtType is set only
        /// by ChooseConsumType, and FisttType only by ChooseEquipsType. FisttType holds the enum's
        /// default value until an equipment choice is made.
        /// </summary>
        E_ItemType currentType = E_ItemType.ALLITEM;
        E_ItemType ThirdtType = E_ItemType.MEDIXINE;
        E_ItemType FisttType;
         /// <summary>
         /// Zero-based page index. The Page label shows it plus one.
         /// </summary>
         int currentPage=0;
         /// <summary>
         /// displayNumber and sortMethod are sent unchanged with every filter and name-search
         /// request.
         /// </summary>
         int displayNumber = 9;
         int sortMethod = 3;
       /// <summary>
       /// Text of the last finished edit in the search box. OnRefreshBtn clears it after sending,
       /// while temName keeps the term for paging.
       /// </summary>
       string seachName;
       /// <summary>
       /// xuanzhong is swapped onto a list entry's Image on pointer enter, and moren on pointer
       /// exit.
       /// </summary>
       Sprite xuanzhong;
        Sprite moren;
        Image Dropdown_Equips;
        Image Dropdown_Consum;
        GameObject BuyTipPanel;
        /// <summary>
        /// Grid data of the backpack cell where the current drag started. Its UID is the key used
        /// to fetch the dragged item from GlobalDataManager.KnapsackItems.
        /// </summary>
        KnapsackGridData originArea = new KnapsackGridData();
        /// <summary>
        /// 8×8 table matching KNAPSACK_LENGTH_X/Y. LoadGrids fills a cell only when a backpack
        /// child object has that "x_y" name; any other cell stays null.
        /// </summary>
        KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[8][];
        /// <summary>
        /// Maps an item UUID to its entry under Content_ConsignEquip, so RemoveConsigItem can find
        /// the entry when the leave event arrives.
        /// </summary>
        Dictionary<long,Transform> consigsDic = new Dictionary<long, Transform>();
        /// <summary>
        /// Allocates the eight rows up front so LoadGrids can assign KnapsackGrids[x][y] directly.
        /// </summary>
        public ConsignmentCanvasComponent()
        {
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[8];
            }
        }
        bool isDroping;///拖拽标识
        GameObject curDropObj;///当前拖动的物体
        /// <summary>
        /// The backpack item chosen for shelving. OnPointerEnterConsign sets it, and OnPutItem
        /// later reads its UUID.
        /// </summary>
        KnapsackDataItem dataItem;
        /// <summary>
        /// The Icon transform on the pricing panel. It parents the preview model, and ClearView
        /// empties it.
        /// </summary>
        Transform curImaTrans;
        Text ItemName;
        /// <summary>
        /// Price parsed from the price field. A value of 0 means no price has been entered, and
        /// both close handlers reset it to 0.
        /// </summary>
        decimal strPrice;
        public void Awake()
        {
            // Order matters here. Each sub-panel is looked up before its own widget lookup is
            // read, and KnapsackLayout is taken from the KnapsackCanvas UI before LoadGrids walks
            // its children, so that UI must already exist.
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;
            monoReference.GetToggle("Buy_Toggle").onValueChanged.AddSingleListener(OnBuyToggleClick);
            monoReference.GetToggle("Consign_Toggle").onValueChanged.AddSingleListener(OnConsignToggleClick);
            Consign_Panel = monoReference.GetGameObject("Consign_Panel");
            PutPanel = monoReference.GetGameObject("PutPanel");
            // The three sub-panels start hidden. PanelHave reports whether any of them is open.
            PutPanel.SetActive(false);
            PutTipPane = monoReference.GetGameObject("PutTipPane");
            PutTipPane.SetActive(false);
            Content_ConsignEquip = monoReference.GetGameObject("Content_ConsignEquip");
            Consign_Item = monoReference.GetImage("Consign_Item").gameObject;
            Content_Equip = monoReference.GetGameObject("Content_Equip");
            Item = monoReference.GetImage("Item").gameObject;
            Buy_Panel = monoReference.GetGameObject("Buy_Panel");
            BuyTipPanel = monoReference.GetGameObject("BuyTipPanel");
            BuyTipPanel.SetActive(false);
            BuyTipPanelmonoRefernce = BuyTipPanel.GetMonoReference();
            Page = monoReference.GetText("Page");
            monoReference.GetButton("Btn_Search").onClick.AddSingleListener(OnRefreshBtn);
            InputType = monoReference.GetInputField("InputField_Search");
            InputType.onEndEdit.AddListener(GetInpuType);
            monoReference.GetButton("nextPage_btn").onClick.AddSingleListener(OnnextPage);
            monoReference.GetButton("previousPage_btn").onClick.AddSingleListener(OnpreviousPage);
            xuanzhong = monoReference.GetSprite("xuanzhong");
            moren = monoReference.GetSprite("moren");
            monoReference.GetButton("Wings_btn").onClick.AddSingleListener(OnWingClick);
            monoReference.GetButton("Guard_btn").onClick.AddSingleListener(OnGuardClick);
            monoReference.GetButton("Gems_btn").onClick.AddSingleListener(OnGemsClick);
            Dropdown_Equips = monoReference.GetImage("Dropdown_Equips");
            Dropdown_Equips.GetComponent<Dropdown>().onValueChanged.AddListener(ChooseEquipsType);
            putPanelmonoRefernce = PutPanel.GetMonoReference();
            putPanelmonoRefernce.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            curImaTrans = putPanelmonoRefernce.GetImage("Icon").transform;
            ItemName = putPanelmonoRefernce.GetText("ItemName");
            putPanelmonoRefernce.GetInputField("InputField_Price").onEndEdit.AddListener(GetPrice);
            putPanelmonoRefernce.GetButton("Btn_shelf").onClick.AddSingleListener(OnShelfBtn);
            PutTipPanelmonoRefernce = PutTipPane.GetMonoReference();
            PutTipPanelmonoRefernce.GetButton("Btn_N").onClick.AddSingleListener(OnClosePutTip);
            PutTipPanelmonoRefernce.GetButton("Btn_Y").onClick.AddSingleListener(OnPutItem);
            // LoadGrids runs after KnapsackLayout is assigned. The Scroll area is then registered
            // as the drop zone for dragged backpack items.
            LoadGrids();
            RegisterConsignItemEvent(monoReference.GetImage("Scroll").gameObject);
            // Server results arrive as events. Filter results and refresh results both go to
            // RefreshItem. Dispose removes these same five handlers.
            Game.EventManager.AddEventHandler<ConsignmentMsg.Struct_Item_Status>("Consignment_Items_Enter", CreatItem);
            Game.EventManager.AddEventHandler<long>("Consignment_Items_Leave", RemoveConsigItem);
            Game.EventManager.AddEventHandler<Pair<ConsignmentMsg.Struct_Item_Status, int>>("Filter_The_Types_Of_Items_On_Consignment", RefreshItem);
            Game.EventManager.AddEventHandler<Pair<ConsignmentMsg.Struct_Item_Status, int>>("RefreshConsignment", RefreshItem);
            Game.EventManager.AddEventHandler<long>("HAVE_TO_BUY",ShowIsBuy);
            var trigger = Dropdown_Equips.GetComponent<UGUITriggerProxy>();
            // Clicking the equipment dropdown resends a filter for FisttType, the last equipment
            // type chosen, at the current page.
            trigger.OnPointerClickEvent += () =>
            {
                RequestFilterItems(FisttType,displayNumber,currentPage,sortMethod);
            };
            // Fills the player's own listing from the cached ConsignItems collection as soon as
            // the window is built.
            RefreshAddItems();
            // One name-search request is created here and reused. Its fields are overwritten
            // before every search or page turn.
            Consignment_By_Name = new Request_Search_Items_On_Consignment_By_Name_34002();
        }
        /// <summary>
        /// 购买TOGGLE
        /// </summary>
        /// <param name="isOn"></param>
        private void OnBuyToggleClick(bool isOn) 
        {
            Buy_Panel.SetActive(isOn);
        }
        /// <summary>
        /// Clearing temName keeps later page turns in type-filter mode, and the page goes back to 0
        /// before the new filter is sent. OnWingClick and OnGemsClick below follow the same steps.
        /// </summary>
        private void OnGuardClick()
        {
            temName = "";
            currentType = E_ItemType.GUARD;
            currentPage = 0;
         RequestFilterItems(currentType,displayNumber,currentPage,sortMethod);
        }
        private void OnWingClick()
        {
            temName = "";
            currentType = E_ItemType.WINGS;
            currentPage = 0;
            RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
        }
        private void OnGemsClick()
        {
            temName = "";
            currentType = E_ItemType.GEM;
            currentPage = 0;
            RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
        }
        /// <summary>
        /// Value 0 selects MEDIXINE and 1 selects GEM. Any other value leaves currentType as it
        /// was, and the current page is kept rather than reset.
        /// </summary>
        private void ChooseConsumType(int value)
        {
            temName = "";
            switch (value)
            {
                case 0:
                    currentType = E_ItemType.MEDIXINE;
                    break;
                case 1:
                    currentType = E_ItemType.GEM;
                    break;
            }
            ThirdtType = currentType;
            RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
        }
        /// <summary>
        /// Maps dropdown index to item type; for example, 3 gives HELMET and 9 gives OTHER. Indexes
        /// outside 0–9 leave currentType unchanged. Unlike the category buttons, this does not
        /// reset currentPage.
        /// </summary>
        private void ChooseEquipsType(int value)
        {
            temName = "";
            switch (value)
            {
                case 9:
                    currentType = E_ItemType.OTHER;
                    break;
                case 8:
                    currentType = E_ItemType.SHOUSHI;
                    break;
                case 0:
                    currentType = E_ItemType.ALLITEM;
                    break;
                case 1:
                    currentType = E_ItemType.LEFTWEAPON;
                    break;
                case 2:
                    currentType = E_ItemType.RIGHTWEAPON;
                    break;
                case 3:
                    currentType = E_ItemType.HELMET;
                    break;
                case 4:
                    currentType = E_ItemType.ARMOUR;
                    break;
                case 5:
                    currentType = E_ItemType.LEGGUARD;
                    break;
                case 6:
                    currentType = E_ItemType.HANDGUARD;
                    break;
                case 7:
                    currentType = E_ItemType.BOOTS;
                    break;
            }
            FisttType = currentType;
            RequestFilterItems(currentType,displayNumber,currentPage,sortMethod);
        }
        /// <summary>
        /// Does nothing on the last page; for example, with allPage 3 and currentPage 2 it returns.
        /// With a search term it clears the list and resends the name search for the next page.
        /// Otherwise it advances only when allPage is at least 1, so with no results yet nothing
        /// happens.
        /// </summary>
        private void OnnextPage()
        {
            if (currentPage == allPage - 1)
            {
                return;
            }
            
            if (!string.IsNullOrEmpty(temName))
            {
                ClearViewItem();
                currentPage++;
                // The label is written right away in 1-based form, so page index 1 of 3 shows
                // "2/3". RefreshItem rewrites it when results arrive.
                Page.text = (currentPage+1).ToString() + "/" + allPage.ToString();
                Consignment_By_Name.ItemName = temName;
                Consignment_By_Name.DisplayNumber = displayNumber;
                Consignment_By_Name.PageNumber = currentPage;
                Consignment_By_Name.SortMethod = sortMethod;
                SessionComponent.Instance.SendMessage(Consignment_By_Name);

                return;
            }
            else if (allPage >= 1)
            {
                currentPage++;
                Page.text = (currentPage + 1).ToString() + "/" + allPage.ToString();
                RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
            }
            
        }
        /// <summary>
        /// Returns on page 0. Otherwise it steps back one page in name-search or type-filter mode.
        /// Unlike OnnextPage, it does not check allPage.
        /// </summary>
        private void OnpreviousPage()
        {
            if (currentPage ==0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(temName))
            {
                ClearViewItem();
                currentPage--;
                Page.text = (currentPage+1).ToString() + "/" + allPage.ToString();
                Consignment_By_Name.ItemName = temName;
                Consignment_By_Name.DisplayNumber = displayNumber;
                Consignment_By_Name.PageNumber = currentPage;
                Consignment_By_Name.SortMethod = sortMethod;
                SessionComponent.Instance.SendMessage(Consignment_By_Name);
            }
            else { 
            currentPage--;
            Page.text = (currentPage + 1).ToString() + "/" + allPage.ToString();
            RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
            }
        }
        /// <summary>
        /// Resets the label to "0/0" and destroys every Buy entry. Child index 5 of an entry is
        /// treated as the 3D model that CreatBuyItem appends last, so the Item template's own
        /// children fill indexes 0–4. The model is detached and handed to a timer callback for
        /// recycling, while the entry itself is destroyed.
        /// </summary>
        void ClearViewItem()
        {
            Page.text = 0.ToString() + "/" + 0.ToString();
            // 将子物体全部删除
            for (int i = 0; i < Content_Equip.transform.childCount; i++)
            {
                GameObject child = Content_Equip.transform.GetChild(i).gameObject;
                GameObject idObj = child.transform.GetChild(5).gameObject;
                if (idObj != null)
                {
                    idObj.transform.SetParent(null);
                    TimerComponent.Instance.RegisterTimeCallback(100, () => {

                        ResourcesComponent.Instance.RecycleGameObject(idObj);

                    });
                }
                child.SetActive(false);
                UnityEngine.GameObject.Destroy(child);
            }
        }
        /// <summary>
        /// 界面刚显示时自动添加物品
        /// </summary>
        private void RefreshAddItems() 
        {
            // Only the UUID map is cleared here. Each cached consignment item then gets a new
            // entry through CreatItem, which re-adds its key.
            consigsDic.Clear();
            foreach (var item in GlobalDataManager.ConsigItems.Values)
            {
                    CreatItem(item);

            }
        }
        /// <summary>
        /// 输入框的值
        /// </summary>
        /// <param name="value"></param>
        string temName = "";
        /// <summary>
        /// Runs when editing ends, even without pressing Search. temName is therefore set at once,
        /// and the next page turn uses name-search mode with this text.
        /// </summary>
        private void GetInpuType(string value)
        {
            seachName = value;
            temName = seachName;
        }
        
        /// <summary>
        /// 刷新物品
        /// </summary>
        /// <param name="items"></param>
        Request_Search_Items_On_Consignment_By_Name_34002 Consignment_By_Name;
        /// <summary>
        /// Called once per item in a result, along with the total page count; for example, with
        /// value 4 on page 0 the label reads "1/4". An entry is created only when the item's UUID
        /// is present in GlobalDataManager.BuyItems.
        /// </summary>
        private void RefreshItem(Pair<ConsignmentMsg.Struct_Item_Status, int> data)
        {
            allPage = data.value;
            Page.text = (currentPage+1).ToString() + "/" + data.value.ToString();
            ConsignmentMsg.Struct_Item_Status value;
            if (GlobalDataManager.BuyItems.TryGetValue(data.key.ItemUUID, out value)) {
                CreatBuyItem(data.key);
              
            }

        }
        /// <summary>
        /// With an empty search box it resets the filter to ALLITEM, shows a hint and sends
        /// nothing, leaving the current list in place. Otherwise it clears the list and requests
        /// page 0 by name, then empties the box and seachName. temName keeps the term so paging
        /// stays in search mode.
        /// </summary>
        private void OnRefreshBtn()
        {
            currentPage = 0;
            Page.text = 0.ToString() + "/" + 0.ToString();
            if (string.IsNullOrEmpty(seachName))
            {
                currentType = E_ItemType.ALLITEM;
                UGUIComponent.Instance.VisibleUI("HintCanvas",RuntimeTextLocalize.LocalizeServerTextSafe("Search content is empty"));
                return;
            }
            else {
                ClearViewItem();
            }
            Consignment_By_Name.ItemName = seachName;
            Consignment_By_Name.DisplayNumber = displayNumber;
            Consignment_By_Name.PageNumber = currentPage;
            Consignment_By_Name.SortMethod = sortMethod;
            SessionComponent.Instance.SendMessage(Consignment_By_Name);
            InputType.text = "";
            seachName = "";
        }
        /// <summary>
        /// 创建物品
        /// </summary>
        /// <param name="item"></param>
        /// 
        private void CreatBuyItem(ConsignmentMsg.Struct_Item_Status item) {
            long itemConfigId = item.ItemIndex;
            int price = item.Price;
            long itemuuid = item.ItemUUID;
            ConsignmentMsg.Struct_Item_Status curItemStatus = item;
            //创建游戏物体
            Transform objTrans = GameObject.Instantiate(Item, Content_Equip.transform, false).transform;
            objTrans.name = item.ItemUUID.ToString();
            objTrans.SetParent(Content_Equip.transform);
            objTrans.transform.localScale = Item.transform.localScale;
            //根据配置ID获取对应配置数据
            Config_Equipment itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(itemConfigId);
            Transform icon = objTrans.Find("Icons");
            //注册物品点击时弹出物品介绍的事件
            RegesterIntroducedEvent(icon.gameObject, curItemStatus);
            // 创建3dmodel
            GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemConfig.ResName), itemConfig.ResName);
            go.transform.rotation = Quaternion.identity;
            go.transform.localPosition = new Vector3(icon.position.x, icon.position.y, icon.position.z);
            UnityEngineExtend.SubUI(go);
            go.transform.SetParent(objTrans);
            //添加物品名
            objTrans.Find("Name").GetComponent<Text>().text = itemConfig.Name.ToString();
            objTrans.Find("Price").GetComponent<Text>().text = price.ToString()+"Wcoins";
            RegisterItemEvent(objTrans.gameObject, curItemStatus);
            objTrans.gameObject.SetActive(true);
        }
        /// <summary>
        /// The click does nothing unless the window is in KS_Consignment state. Item details are
        /// looked up by UUID in ConsignmenItem, and the intro appears at the icon's world x/y with
        /// z set to 0.
        /// </summary>
        private void RegesterIntroducedEvent(GameObject item, ConsignmentMsg.Struct_Item_Status itemStatus)
        {
            var trigger = item.GetComponent<UGUITriggerProxy>();
            trigger.OnPointerClickEvent += () => {

              if(GlobalDataManager.knapsackState != KnapsackState.KS_Consignment){return;}
                //通过UUID取物品数据
                KnapsackDataItem data;
               GlobalDataManager.ConsignmenItem.TryGetValue(itemStatus.ItemUUID, out data);
                Vector3 pos = Vector3.zero;
                // 计算出界面显示坐标
                pos = new Vector3(item.GetComponent<Image>().transform.position.x, item.GetComponent<Image>().transform.position.y, 0);
                //创建物品介绍界面
                UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(data, pos,KnapsackIntroduceShowPriceEnum.None,true);
            };
        }
        /// <summary>
        /// Clears the current Buy list before sending. Entries come back only through RefreshItem,
        /// one call per item in the result.
        /// </summary>
        private void RequestFilterItems(E_ItemType itemType, int number, int pageNumber, int sortMethod)
        {
            ClearViewItem();
            //请求过滤物品
            Request_Filter_The_Types_Of_Items_On_Consignment_34000 request_Filter_The_Types_Of_Items_On_Consignment_34000 = new Request_Filter_The_Types_Of_Items_On_Consignment_34000();
            request_Filter_The_Types_Of_Items_On_Consignment_34000.ItemType = (int)itemType;
            request_Filter_The_Types_Of_Items_On_Consignment_34000.DisplayNumber = number;
            request_Filter_The_Types_Of_Items_On_Consignment_34000.PageNumber = pageNumber;
            request_Filter_The_Types_Of_Items_On_Consignment_34000.SortMethod = sortMethod;
            SessionComponent.Instance.SendMessage(request_Filter_The_Types_Of_Items_On_Consignment_34000);
        }
        /// <summary>
        /// Hover swaps the entry sprite between xuanzhong and moren, and a click opens the purchase
        /// confirmation for this item.
        /// </summary>
        private void RegisterItemEvent(GameObject item,ConsignmentMsg.Struct_Item_Status itemStatus)
        {
            var trigger = item.GetComponent<UGUITriggerProxy>();
            trigger.OnPointerEnterEvent += () => { item.GetComponent<Image>().sprite=xuanzhong; };
            trigger.OnPointerExitEvent += () => { item.GetComponent<Image>().sprite = moren; };
            trigger.OnPointerClickEvent += () => { OnPointerClick(item, itemStatus); };
        }

        /// <summary>
        /// The shared confirmation panel's Y/N buttons are rebound on each click with this item's
        /// config and UUID. The prompt text is built from the config's name and the listed price.
        /// </summary>
        private void OnPointerClick(GameObject item, ConsignmentMsg.Struct_Item_Status itemStatus)
        {
            // 商品价格
            int price = itemStatus.Price;
            //配置ID
            long itemConfigId = itemStatus.ItemIndex;
            //uuid
            long uuid = itemStatus.ItemUUID;
            //通过ID获取配置数据
            Config_Equipment itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(itemConfigId);
            BuyTipPanelmonoRefernce.GetText("Tips_Text").text = $"Bạn có muốn mua <color=red>{itemConfig.Name}</color> với giá <color=red>{price} Wcoins</color> không?";
            BuyTipPanelmonoRefernce.GetButton("Btn_N").onClick.AddSingleListener(() => { BuyTipPanel.SetActive(false); });
            BuyTipPanelmonoRefernce.GetButton("Btn_Y").onClick.AddSingleListener(() => { OnBuyItem(itemConfig,uuid); });
            BuyTipPanel.SetActive(true);
        }
        /// <summary>
        /// Looks for a free backpack area as large as the item. The corners are inclusive, so a 2×3
        /// item asks for (0,0) to (1,2). With no space it shows a hint and sends nothing; otherwise
        /// it sends the purchase with the free slot's position and closes the prompt.
        /// </summary>
        private void OnBuyItem(Config_Equipment config,long uUID)
        {
            Vector2Int? item = KnapsackTools.GetKnapsackItemUnoccupied(KnapsackTools.CreateGridData(0, 0, config.GridX - 1, config.GridY - 1));
            if (item == null)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas",  RuntimeTextLocalize.LocalizeServerTextSafe("Insufficient backpack space, cannot remove item"));
                return;
            }
            Request_Purchase_Items_On_Consignment_34008 request = new Request_Purchase_Items_On_Consignment_34008();
            request.ItemUUID = uUID;
            request.PosInBackpackX = item.Value.x;
            request.PosInBackpackY = item.Value.y;
            SessionComponent.Instance.SendMessage(request);
            BuyTipPanel.SetActive(false);
        }
        /// <summary>
        /// Finds the Buy entry named after the UUID, shows its IsBuy marker and disables its
        /// trigger proxy so hover and click stop. If that entry is not in the current list, Find
        /// returns null, and the exception is logged and rethrown.
        /// </summary>
        private void ShowIsBuy(long id) {
            try
            {
                Transform itemgo = Content_Equip.transform.Find(id.ToString());
                itemgo.Find("IsBuy").gameObject.SetActive(true);
                itemgo.gameObject.GetComponent<UGUITriggerProxy>().enabled = false;
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }

        }
        /// <summary>
        /// 上架TOGGLE
        /// </summary>
        /// <param name="isOn"></param>
        private void OnConsignToggleClick(bool isOn)
        {
            Consign_Panel.SetActive(isOn);
        }
        

        /// <summary>
        /// Builds an entry for one of the player's own listings under Content_ConsignEquip, placed
        /// at local z -80. Its Btn_Sold button withdraws the item. The UUID key in consigsDic is
        /// set again on each call, so a repeated UUID points to the newest entry.
        /// </summary>
        public void CreatItem(ConsignmentMsg.Struct_Item_Status item)
        {
            long itemConfigId = item.ItemIndex;
            int price = item.Price;
            long itemUUID = item.ItemUUID;
            ConsignmentMsg.Struct_Item_Status curItemStatus = item;
            //创建游戏物体
            Transform objTrans = GameObject.Instantiate(Consign_Item, Content_ConsignEquip.transform, false).transform;            
            objTrans.transform.localScale = Consign_Item.transform.localScale;
            objTrans.SetParent(Content_ConsignEquip.transform);
            objTrans.transform.localPosition = Vector3.forward* -80;
            //根据配置ID获取对应配置数据
            Config_Equipment itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(itemConfigId);
            Transform icon = objTrans.Find("Icons");
            UGUITriggerProxy uGUITriggerProxy = icon.GetComponent<UGUITriggerProxy>();
            // 创建3dmodel
            GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemConfig.ResName), itemConfig.ResName);
            go.transform.rotation= Quaternion.identity;
            go.transform.position = new Vector3(icon.position.x,icon.position.y,icon.position.z);
            UnityEngineExtend.SubUI(go);
            go.transform.SetParent(objTrans);
            //添加物品名
            objTrans.Find("Name").GetComponent<Text>().text = itemConfig.Name.ToString();
            objTrans.Find("Price").GetComponent<Text>().text = price.ToString() + "Wcoins";
            objTrans.Find("Btn_Sold").GetComponent<Button>().onClick.AddSingleListener(() =>SoldItem(itemConfig, itemUUID));
            consigsDic[item.ItemUUID] = objTrans;
            objTrans.gameObject.SetActive(true);
           
            // Own listings get only the hover sprite swap. They have no click handler.
            RegisterConsigItemEvent(objTrans.gameObject,curItemStatus);
        }
        private void RegisterConsigItemEvent(GameObject item, ConsignmentMsg.Struct_Item_Status itemStatus)
        {
            var trigger = item.GetComponent<UGUITriggerProxy>();
            trigger.OnPointerEnterEvent += () => { item.GetComponent<Image>().sprite = xuanzhong; };
            trigger.OnPointerExitEvent += () => { item.GetComponent<Image>().sprite = moren; };
        }
        /// <summary>
        /// Withdrawing uses the same free-space check as buying, because the returned item needs a
        /// backpack slot. The entry stays until the leave event reaches RemoveConsigItem.
        /// </summary>
        private void SoldItem(Config_Equipment config,long uUID )
        {
            Vector2Int? item = KnapsackTools.GetKnapsackItemUnoccupied(KnapsackTools.CreateGridData(0, 0, config.GridX - 1, config.GridY - 1));
            if (item == null)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Insufficient backpack space, cannot remove item"));
                return;
            }
            Request_Remove_Items_On_Consignment_34006 request = new Request_Remove_Items_On_Consignment_34006();
            request.ItemUUID = uUID;
            request.PosInBackpackX = item.Value.x;
            request.PosInBackpackY = item.Value.y;
            SessionComponent.Instance.SendMessage(request);
        }
       /// <summary>
       /// 删除已收回的物品
       /// </summary>
       /// <param name="consigUID"></param>
        private void RemoveConsigItem(long consigUID)
        {
           Transform item;
           if (consigsDic.TryGetValue(consigUID, out item))
           {
                consigsDic.Remove(consigUID);
                GameObject child = item.transform.gameObject;
                GameObject idObj = child.transform.GetChild(5).gameObject;
                if (idObj != null)
                {
                    idObj.transform.SetParent(null);
                    ResourcesComponent.Instance.RecycleGameObject(idObj);
                }
                child.SetActive(false);
                UnityEngine.GameObject.Destroy(child);
              if(GlobalDataManager.ConsigItems.ContainsKey(consigUID)){
                    GlobalDataManager.ConsigItems.Remove(consigUID);
                }
            }
            UGUIComponent.Instance.VisibleUI("HintCanvas", "Removed successfully");
        }
        /// <summary>
        /// Lists a single unit. Casting the decimal price to int drops the fraction, so 12.9
        /// becomes 12, and a price outside the int range throws OverflowException.
        /// </summary>
        private void OnPutItem()
        {
            Request_Add_Items_To_Consignment_34004 request = new Request_Add_Items_To_Consignment_34004();
            request.ItemUUID = dataItem.UUID;
            request.Quantity = 1;
            //设置上架物品价格
            request.Price = (int)strPrice;
            SessionComponent.Instance.SendMessage(request);
            OnClosePutTip();
        }
        /// <summary>
        /// Used both after confirming and on cancel. It resets the stored price and the input field
        /// so the next item starts empty.
        /// </summary>
        private void OnClosePutTip()
        {
            strPrice = 0;
            putPanelmonoRefernce.GetInputField("InputField_Price").text = "";
            PutTipPane.SetActive(false);
        }
        /// <summary>
        /// Only an exact zero is rejected here. Any other parsed price moves on to the confirmation
        /// panel.
        /// </summary>
        private void OnShelfBtn()
        {
            if (strPrice==0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Unit price cannot be empty"));
                return;
            }
            PutPanel.SetActive(false);
            SetPutTipPanel(strPrice);
        }
        private void SetPutTipPanel(decimal price) 
        {
            PutTipPanelmonoRefernce.GetText("Tips_Text").text = $"Đặt vật phẩm <color=red>{ItemName.text}</color> lên chợ với giá tổng <color=red>{price} Wcoins</color>. Xác nhận?";
            PutTipPane.SetActive(true);
        }
        /// <summary>
        /// Input that does not parse as a decimal (for example "abc") leaves the previous strPrice
        /// in place rather than clearing it.
        /// </summary>
        private void GetPrice(string value)
        {
            if (Equals(value, null))
            {
                return;
            }
            decimal price;
            if (decimal.TryParse(value, out price))
            {
                strPrice = price;
            }
        }
        /// <summary>
        /// Closing the pricing panel also recycles the preview model and forgets the entered price.
        /// </summary>
        private void OnCloseBtn() 
        {
            ClearView();
            strPrice = 0 ;
            putPanelmonoRefernce.GetInputField("InputField_Price").text = "";
            PutPanel.SetActive(false);
        }
        /// <summary>
        /// Deactivates each preview model under Icon and hands it to ResourcesComponent for
        /// recycling.
        /// </summary>
        private void ClearView() 
        {
          
            for (int i = 0; i < curImaTrans.childCount; i++)
            {
                curImaTrans.transform.GetChild(i).gameObject.SetActive(false);
                ResourcesComponent.Instance.RecycleGameObject(curImaTrans.transform.GetChild(i).gameObject);
            }

        }
        
        #region 方法

        /// <summary>
        /// Backpack cell objects are named "x_y", so "3_5" maps to KnapsackGrids[3][5]. A name
        /// without an underscore, a non-numeric part or an index of 8 or more throws. The grid
        /// objects themselves come from the KnapsackCanvas component.
        /// </summary>
        private void LoadGrids()
        {
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject go = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] strs = go.name.Split('_');
                int x = int.Parse(strs[0]);
                int y = int.Parse(strs[1]);

                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(x,y);
                RegisterEvent(x, y, go);
            }
        }
        private void RegisterConsignItemEvent(GameObject go)
        {
            var trigger = go.GetComponent<UGUITriggerProxy>();
            trigger.OnPointerEnterEvent += () => { OnPointerEnterConsign(); };
        }
        /// <summary>
        /// Acts only while a drag from a backpack cell is in progress. Items that cannot be
        /// consigned get a specific hint: bound items first, then items in use, then a generic
        /// message. Any other item opens the pricing panel.
        /// </summary>
        private void OnPointerEnterConsign()
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Consignment)
                return;
            if (curDropObj!=null)
            {
                 // The indexer throws if the dragged cell's UID is no longer in KnapsackItems.
                 dataItem = GlobalDataManager.KnapsackItems[originArea.UID];
                if (!dataItem.CanConsignment())
                {
                    if (dataItem.IsBind())
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Cannot put bound items on shelf"));
                        return;
                    }
                    else if (dataItem.IsUsing())
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Cannot put items currently in use on shelf"));
                        return;
                    }
                    UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Cannot put this item on shelf"));
                    return;
                }
                SetPutPanel(dataItem);
            }
        }
        /// <summary>
        /// Replaces any earlier preview with this item's model and name before showing the pricing
        /// panel. The price field keeps whatever the close handlers last left in it.
        /// </summary>
        private void SetPutPanel(KnapsackDataItem dataItem)
        {
            ClearView();
            long configId = dataItem.ConfigId;
            Config_Equipment item = ConfigComponent.Instance.GetItem<Config_Equipment>(configId);
            GameObject go= ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(item.ResName), item.ResName);
            go.transform.rotation = Quaternion.identity;
            go.transform.position = new Vector3(curImaTrans.position.x, curImaTrans.position.y, 0);
            UnityEngineExtend.SubUI(go);
            go.transform.SetParent(curImaTrans);
            ItemName.text = item.Name;
            PutPanel.SetActive(true);

        }
        /// <summary>
        /// Each lambda captures its own cell's x and y, so every backpack cell reports its
        /// coordinates to the shared drag handlers.
        /// </summary>
        private void RegisterEvent(int x, int y, GameObject go)
        {
            var trigger = go.GetComponent<UGUITriggerProxy>();
            trigger.OnBeginDragEvent += () => OnBenginDrag(x, y);
            trigger.OnEndDragEvent += () => { OnEndDrag(x, y); };
            trigger.OnPointerEnterEvent += () => { OnPointerEnter(x, y); };
            trigger.OnPointerExitEvent += () => { OnPointerExit(x,y); };
            trigger.OnPointerClickEvent += () => { OnPointerClickEvent(x,y); };
        }

        private void OnPointerClickEvent(int x, int y)
        {
        }

        private void OnPointerExit(int x, int y)
        {
        }

        private void OnPointerEnter(int x, int y)
        {
        }

        /// <summary>
        /// Clearing curDropObj here means the pricing panel opens only if the pointer enters the
        /// Scroll area before the drag ends.
        /// </summary>
        private void OnEndDrag(int x, int y)
        {
            //拖拽物品结束

            if (GlobalDataManager.knapsackState!= KnapsackState.KS_Consignment)
                return;
            //拖动进入时结束拖动
            if (!isDroping)
                return;
            isDroping = false;
            curDropObj = null;
        }

        /// <summary>
        /// Drags that start on empty cells are ignored. For an occupied cell it records the cell's
        /// data and object as the drag source.
        /// </summary>
        private void OnBenginDrag(int x, int y)
        {
            //拖拽物品开始
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Consignment)
                return;
            KnapsackGrid grid = null;
            grid = KnapsackGrids[x][y];
            if (!grid.IsOccupy)
                return;
            originArea = grid.Data;
            curDropObj = KnapsackGrids[x][y].GridObj;
            isDroping = true;
        }
        #endregion
        #region 接口
        /// <summary>
        /// Entering KS_Consignment enables the drag and intro handlers, and role movement is
        /// disabled while the window is shown. It then re-requests the current filter and page and
        /// sets the canvas plane distance.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Consignment;
            GlobalDataManager.RoleCanMove = false;
            RequestFilterItems(currentType, displayNumber, currentPage, sortMethod);
            this.GetParent<UI>().Panel.GetComponent<Canvas>().planeDistance = 90;
        }

        public void OnVisible(object[] data)
        {
        }

        /// <summary>
        /// Restores the global state and movement. Only the search box text is cleared; seachName
        /// and temName keep their values.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            GlobalDataManager.RoleCanMove = true;
            InputType.text = "";
        }

        /// <summary>
        /// True while any of the purchase, price-confirm or pricing sub-panels is open.
        /// </summary>
        public bool PanelHave()
        {
            if (BuyTipPanel.activeSelf || PutTipPane.activeSelf || PutPanel.activeSelf )
                return true;
            else
                return false;
        }
        #endregion
        /// <summary>
        /// Unsubscribes the same method groups that Awake registered, so no handler runs on this
        /// component after disposal.
        /// </summary>
        public override void Dispose()
        {
            Game.EventManager.RemoveEventHandler<ConsignmentMsg.Struct_Item_Status>("Consignment_Items_Enter", CreatItem);
            Game.EventManager.RemoveEventHandler<long>("Consignment_Items_Leave", RemoveConsigItem);
            Game.EventManager.RemoveEventHandler<Pair<ConsignmentMsg.Struct_Item_Status, int>>("Filter_The_Types_Of_Items_On_Consignment", RefreshItem);
            Game.EventManager.RemoveEventHandler<Pair<ConsignmentMsg.Struct_Item_Status, int>>("RefreshConsignment", RefreshItem);
            Game.EventManager.RemoveEventHandler<long>("HAVE_TO_BUY", ShowIsBuy);
        }
    }
}
