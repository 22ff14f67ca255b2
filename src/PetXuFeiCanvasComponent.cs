/*
 * Runs a renewal panel where the player drags an item from the shared knapsack grid onto a slot,
 * picks a 7-, 15- or 30-day term and confirms a paid renewal. Drag handlers are attached to the
 * knapsack's cells but act only while OnVisible has set the knapsack state to KS_XUfei. A drag
 * start caches the dragged cell, and entering the slot during that drag turns the cache into a
 * placed item via SetPet. BtnOnclick fills day and needMoney from the renewal config, and
 * RequestRenewal checks the balance before sending the item's UUID and day count. RemovePet clears
 * the slot on click or through RenewalSucceed.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace ETHotfix
{
    public class PetXuFeiCanvasComponent:Component,IAwake,IUGUIStatus
    {
        /// <summary>
        /// The renewal slot: pointer enter places the dragged item here, and a click takes it back
        /// out.
        /// </summary>
        Image xufeiKuang;
        private MonoReference monoReference;
        private UGUITriggerProxy TriggerProxy;

        /// <summary>
        /// UUID and config id of the item in the slot; RemovePet resets both to 0, and the config
        /// id selects the price row in BtnOnclick.
        /// </summary>
        private long petUUId;
        private long petconfigID;

        /// <summary>
        /// Term and price from the last duration button, read by RequestRenewal when the confirm
        /// panel's Yes is pressed.
        /// </summary>
        private int day;
        private int needMoney;

        private UnitEnityProperty localEntityProperty;
        private GameObject confirmPanel;
        private MonoReference confirmmono;
        private Text confirmTxt;
        //背包层
        private GameObject KnapsackLayout;

        //X长度
        public const int KNAPSACK_LENGTH_X = 8;
        //Y长度
        public const int KNAPSACK_LENGTH_Y = 8;
        //拖拽格子的原始数据
        KnapsackGridData originArea = new KnapsackGridData();
        //背包气泡UI层
        GameObject currenObj;

        //创建一个二维数组，存储8*8个格子
        KnapsackGrid[][] knapsackGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];

        //格子的道具信息
        KnapsackDataItem currentdataItem;
        //格子对象
        KnapsackGrid currentkg;

        List<long> pets = new List<long>() { 40000, 40002, 40003, 40004, 40005, 40006, 40007, 40008, 40009, 40010, 40011, 40012, 40013, 40014, 40015, 40016, 40017, 40018, 40019, 40020, 40021, 40022, 40023, 40024,
            40032, 40033, 40034, 40035, 40036, 40037, 40038, 40039, 40040,40041,40042,40043,40044,40045,40046,40047,23152,23153,23154,23161,23063,23064};
        private Transform btns;
        public void Awake()
        {
            monoReference = GetParent<UI>().Panel.GetMonoReference();
            confirmPanel = monoReference.GetImage("confirmPanel").gameObject;
             confirmmono = confirmPanel.transform.GetMonoReference();
             confirmTxt = confirmmono.GetText("confiemTxt");
            // Close and No only hide the confirm panel; Yes goes through RequestRenewal, which
            // hides it after sending.
            confirmmono.GetButton("btnClose").onClick.AddSingleListener(CloseConfirmPanel);
            confirmmono.GetButton("btnClose").onClick.AddSingleListener(CloseConfirmPanel);
            confirmmono.GetButton("btnNo").onClick.AddSingleListener(CloseConfirmPanel);
            confirmmono.GetButton("btnYes").onClick.AddSingleListener(RequestRenewal);

            // The confirm panel starts hidden and is shown by BtnOnclick once a price is known.
            confirmPanel.SetActive(false);
            // Cached once here; its ENTITY_PROP_SYCEE balance is read at confirm time.
            localEntityProperty = UnitEntityComponent.Instance.LocalRole.Property;
            xufeiKuang = monoReference.GetImage("xufeiKuang");
            #region 背包
            //1.一维背包数组，大小一定义好
            for (int i = 0; i < knapsackGrids.Length; i++) {
                // Each row gets its 8 cells before LoadGrids fills them by coordinate.
                knapsackGrids[i] = new KnapsackGrid[KNAPSACK_LENGTH_Y];
            }
            //2.遍历背包的所有格子对象
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;
            LoadGrids();
            btns = monoReference.GetGameObject("btns").transform;
            for (int i = 0; i < btns.childCount; i++)
            {
                // Copying i gives each lambda its own index; a for loop shares one variable, so
                // capturing i directly would pass btns.childCount to every click.
                int index = i;
                // Child order under btns maps to terms: child 0 is 7 days, 1 is 15 and 2 is 30;
                // other children match no case in BtnOnclick.
                btns.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    BtnOnclick(index);
                });
            }
            #endregion
            #region 点击装备格子
            TriggerProxy = xufeiKuang.GetComponent<UGUITriggerProxy>();
            // These handlers are assigned rather than added, so they replace any earlier ones on
            // the slot's proxy.
            TriggerProxy.OnPointerEnterEvent = () => { OnPointerEnterEvents(xufeiKuang.gameObject); };
            TriggerProxy.OnPointerClickEvent = () => { OnPointerClickEvents(xufeiKuang.gameObject); };
            #endregion
        }
        #region 点击装备格子时间
        /// <summary>
        /// 鼠标移过格子
        /// </summary>
        void OnPointerEnterEvents(GameObject go)
        {
            //上马背包中有道具对象
            if (currenObj == null) return;
            //只有不上马背包中的格子时候才能进行相互交换
            //原始数据
            if (currentkg != null) return;
            //给原始数据赋值
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            //获取道具数据
            var mConfig = ConfigComponent.Instance.GetItem<Config_NpcEquipmentRenewal>(currentdataItem.ConfigId);
            //无效道具数据不处理
            if (mConfig == null) return;
            //道具数据大于0才可以进行交换
            if (currentdataItem.ITEM_VALUE_TILL_TIME != 0)
            {
                // Entering the slot acts only mid-drag (currenObj set by OnBenginDrag) with the
                // slot empty; the item is looked up by the cached cell's UID, must have a renewal
                // config and a non-zero ITEM_VALUE_TILL_TIME, and is then shown in the slot.
                SetPet(currentdataItem, go.transform);
                // Recording the config id lets the duration buttons price this item.
                petconfigID = currentdataItem.ConfigId;
            }

        }

        /// <summary>
        /// 点击格子
        /// </summary>
        void OnPointerClickEvents(GameObject go)
        {
            // A click empties the slot only when an item is placed; otherwise it does nothing.
            if (currentkg != null)
            {
                RemovePet();
            }
        }
        /// <summary>
        /// Returns the displayed object to the resource pool and resets the slot and item ids, so
        /// the slot accepts a new item.
        /// </summary>
        void RemovePet()
        {
            //上马背包中清除对应的对象
            currenObj = null;
            //销毁
            ResourcesComponent.Instance.RecycleGameObject(currentkg.GridObj);
            currentkg.GridObj = null;
            currentkg.IsOccupy = false;
            petUUId = 0;
            petconfigID = 0;
            currentkg = null;
        }
        /// <summary>
        /// Loads the prefab named by Config_Equipment.ResName from its asset bundle, places it at
        /// the slot's x/y with z set to 0, and records it as a new occupied KnapsackGrid separate
        /// from the knapsack's own cells.
        /// </summary>
        void SetPet(KnapsackDataItem dataItem, Transform target)
        {
            #region 生成一个拖拽对象
            var mConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(dataItem.ConfigId);
            string abName = AssetBundleHelper.ToABExtension(mConfig.ResName);
            GameObject dragObj = ResourcesComponent.Instance.LoadGameObject(abName, mConfig.ResName);
            dragObj.SubUI();
            dragObj.transform.position = new Vector3(target.position.x, target.position.y, 0);
            currentkg = new KnapsackGrid()
            {
                GridObj = dragObj,
                Image = target.GetComponent<Image>(),
                IsOccupy = true,
            };
            petUUId = dataItem.UUID;
            #endregion
        }
        #endregion
        /// <summary>
        /// Sets term and price for the chosen button and shows the confirmation; e.g. index 1 sets
        /// day to 15 and needMoney to the config's Day15. An index outside 0-2 keeps the previous
        /// day and needMoney.
        /// </summary>
        void BtnOnclick(int index_)
        {
            var equipment = ConfigComponent.Instance.GetItem<Config_NpcEquipmentRenewal>(petconfigID);
            // With no renewal config for the slotted item's config id there is no price to show,
            // so the click is ignored.
            if(equipment==null)
                return;
            switch (index_)
            {
                case 0:
                    day = 7;
                    needMoney = equipment.Day7;
                    break;
                case 1:
                    day = 15;
                    needMoney = equipment.Day15;
                    break;
                case 2:
                    day = 30;
                    needMoney = equipment.Day30;
                    break;
            }
            confirmTxt.text = $"Spend {needMoney} WCoins to renew {equipment.Name} for {day} days";
            confirmPanel.SetActive(true);
        }
        private void CloseConfirmPanel()
        {
            confirmPanel.SetActive(false);
        }

        void RequestRenewal()
        {
            // Compares the balance with the last chosen price; e.g. with needMoney 300 and a
            // balance of 250 the hint appears, nothing is sent and the confirm panel stays open.
            if (localEntityProperty.ENTITY_PROP_SYCEE < needMoney)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Not enough WCoins, please recharge");
                return;
            }
            // The slot keeps the item after sending; clearing it is left to RenewalSucceed.
            SessionComponent.Instance.SendMessage(new Request_Equipment_Renewal_27450() {EquipmentUUID = petUUId,Day = day });



            CloseConfirmPanel();
        }

        public void RenewalSucceed()
        {
            RemovePet();
        }
        /// <summary>
        /// Returns true when the slot holds no item.
        /// </summary>
        public bool IsHavaItem()
        {
            return currentkg == null;
        }
        /// <summary>
        /// Cell objects must be named "x_y" with both parts in 0-7, e.g. "3_5" fills
        /// knapsackGrids[3][5]; other names make int.Parse or the array index throw.
        /// </summary>
        void LoadGrids()
        {
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject gridObj = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] tempstring = gridObj.name.Split('_');
                int x = int.Parse(tempstring[0]);
                int y = int.Parse(tempstring[1]);
                knapsackGrids[x][y] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterbackEvent(x, y, gridObj);
            }
        }
        /// <summary>
        /// Handlers are added with +=, leaving any other handlers on the cell in place; the
        /// KS_XUfei checks keep them inert unless this panel set that state.
        /// </summary>
        private void RegisterbackEvent(int x,int y,GameObject obj)
        {
            UGUITriggerProxy proxy = obj.GetComponent<UGUITriggerProxy>();
            proxy.OnBeginDragEvent += () => { OnBenginDrag(x, y); };
            proxy.OnEndDragEvent += () => { OnEndDrag(x, y); };
        }
        /// <summary>
        /// Ending a drag drops the cached cell, so pointer enter on the slot must happen while the
        /// drag is still in progress.
        /// </summary>
        private void OnEndDrag(int x,int y)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_XUfei) return;
            //销毁临时对象
            currenObj = null;
            //清空原始数据中的内容
            originArea = null;
        }

        /// <summary>
        /// Empty cells are ignored; an occupied cell's data and object are cached so
        /// OnPointerEnterEvents can resolve the item by UID.
        /// </summary>
        private void OnBenginDrag(int x, int y)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_XUfei) return;
            KnapsackGrid kg = knapsackGrids[x][y];
            if (kg.isOccupy == false) { return; }
            //缓存当前背包的一个格子的数据
            this.originArea = kg.Data;
            currenObj = knapsackGrids[x][y].GridObj;

        }
        public void OnVisible()
        {
            // Turns on the drag handlers registered in LoadGrids.
            GlobalDataManager.knapsackState = KnapsackState.KS_XUfei;
        }

        public void OnVisible(object[] data)
        {
            
        }

        public void OnInVisibility()
        {
            // Returning to KS_Null makes those handlers ignore later drags.
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
        }
    }
}
