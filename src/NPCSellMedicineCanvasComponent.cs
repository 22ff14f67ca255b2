/*
 * Runs an NPC potion shop panel. Awake wires two toggles that show the small and large potion
 * groups, a mask button that hides the panel, and twelve buy buttons named Blood_1 to Blood_12.
 * Each buy button maps through BloodType to a goods ID and a count. OnBuyBtn records that count
 * and its price from GetPrices, then ScendBuyMessage sends one purchase request per unit. While
 * the panel is visible it listens for the success event, and ShowTips then shows a hint built from
 * the last recorded count and price and hides the panel.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ETHotfix
{
    public class NPCSellMedicineCanvasComponent: Component, IAwake, IUGUIStatus
    {
        private GameObject SmallGrounp;
        private GameObject BigGrounp;
        private MonoReference monoReference;
        /// <summary>
        /// The loop in LoadButtons starts at 1 and stops below this value, so it wires buttons
        /// Blood_1 through Blood_12.
        /// </summary>
        private readonly int ButtonsCount = 13;
        private RoleEntity entity;
        /// <summary>
        /// Count and total price of the most recent click, kept so ShowTips can report them when
        /// the success event arrives later.
        /// </summary>
        private int group;
        private int prices;
        /// <summary>
        /// Unit prices that GetPrices multiplies by the count, e.g. 10 units of goods 1 cost 1350 ×
        /// 10 = 13500.
        /// </summary>
        private int smallBloodPrice = 1350;
        private int bigBloodPrice = 2475;
        private string tipText = "";
        public void Awake()
        {
            entity = UnitEntityComponent.Instance.LocalRole;
            GameObject Panel = this.GetParent<UI>().Panel;
            monoReference = Panel.GetMonoReference();
            SmallGrounp = monoReference.GetGameObject("SmallGrounp");
            BigGrounp = monoReference.GetGameObject("BigGrounp");
            monoReference.GetToggle("SmallTog").onValueChanged.AddSingleListener(SmallTogClick);
            monoReference.GetToggle("BigTog").onValueChanged.AddSingleListener(BigTogClick);
            monoReference.GetButton("MaskClose").onClick.AddSingleListener(() => { UGUIComponent.Instance.InVisibilityUI("NPCSellMedicineCanvas"); });
            LoadButtons();
        }
        public void LoadButtons()
        {
            for (int i = 1; i < ButtonsCount; i++)
            {
                // Declared inside the loop, so each listener captures its own array rather than
                // one variable shared by all buttons.
                int[,] btntype =new int[1,2];
                var btn= monoReference.GetButton(string.Format("Blood_{0}", i));
                btntype = BloodType(i);
                btn.onClick.AddSingleListener(() =>
                {
                    OnBuyBtn(btntype);
                });
            }
        }
        /// <summary>
        /// 存储类型和组数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int[,] BloodType(int index)
        {
            // Slot [0,0] holds the goods ID and [0,1] the count. For each ID the buttons give 1,
            // 10 and 20 units, e.g. index 4 yields ID 3 with count 10. An index outside 1 to 12
            // leaves both slots zero.
            int[,] blood = new int[1,2];
            switch (index)
            {
                case 1:
                    blood[0, 0] = 1;
                    blood[0, 1] = 1;
                    break;
                case 3:
                    blood[0, 0] = 1;
                    blood[0, 1] = 10;
                    break;
                case 5:
                    blood[0, 0] = 1;
                    blood[0, 1] = 20;
                    break;
                    
                case 2:
                    blood[0, 0] = 3;
                    blood[0, 1] = 1;
                    break;
                case 4:
                    blood[0, 0] = 3;
                    blood[0, 1] = 10;
                    break;
                case 6:
                    blood[0, 0] = 3;
                    blood[0, 1] = 20;
                    break;
                    
                case 7:
                    blood[0, 0] = 2;
                    blood[0, 1] = 1;
                    break;
                case 9:
                    blood[0, 0] = 2;
                    blood[0, 1] = 10;
                    break;
                case 11:
                    blood[0, 0] = 2;
                    blood[0, 1] = 20;
                    break;
                    
                case 8:
                    blood[0, 0] = 4;
                    blood[0, 1] = 1;
                    break;
                case 10:
                    blood[0, 0] = 4;
                    blood[0, 1] = 10;
                    break;
                case 12:
                    blood[0, 0] = 4;
                    blood[0, 1] = 20;
                    break;
            }

            return blood;
        }
        /// <summary>
        /// 计算价格
        /// </summary>
        /// <returns></returns>
        public int GetPrices(int[,] type)
        {
            int money=0;
            // IDs 1 and 3 use the small price and IDs 2 and 4 the large one. Any other ID,
            // including 0 from an unmatched index, gives 0. Button 12 yields ID 4 with count 20,
            // so 2475 × 20 = 49500.
            switch (type[0,0])
            {
                case 1:
                case 3:
                    money = smallBloodPrice * type[0, 1];
                    break;
                case 2:
                case 4:
                    money = bigBloodPrice * type[0, 1];
                    break;
            }

            return money;
        }
        /// <summary>
        /// 发送购买消息
        /// </summary>
        /// <param name="type"></param>
        void OnBuyBtn(int[,] type)
        {
            // Both fields are set before any request goes out, because the success handler reads
            // them.
            group = type[0, 1];
            prices = GetPrices(type);
            ScendBuyMessage(type);
        }

        public void ScendBuyMessage(int[,] type)
        {
            // The request carries no quantity, so one message is sent per unit, and a count of 20
            // issues 20 separate requests.
            for (int i = 0; i < type[0,1]; i++)
            {
                var msg = new Request_Npc_Buy_Goods_27200()
                {
                    GoodsID = type[0,0],
                };
                SessionComponent.Instance.SendMessage(msg);
            }
        }
        private void BigTogClick(bool isOn)
        {
            BigGrounp.SetActive(isOn);
        }
        private void SmallTogClick(bool isOn)
        {
            SmallGrounp.SetActive(isOn);
        }

        public void OnInVisibility()
        {
            Game.EventManager.RemoveEventHandler<int>("SUCCEEDBUYMEDICINE", ShowTips);
        }

        public void OnVisible()
        {
            // The handler is added only while the panel is shown and removed in OnInVisibility, so
            // this component does not react to the event while hidden.
            Game.EventManager.AddEventHandler<int>("SUCCEEDBUYMEDICINE", ShowTips);
        }

        public void OnVisible(object[] data)
        {
        }

        private void ShowTips(int id)
        {
            // An ID outside 1 to 4 leaves tipText at its previous value.
            switch (id)
            {
                case 1:
                    tipText = "Small Healing Potion";
                    break;
                case 3:
                    tipText = "Small Mana Potion";
                    break;
                case 2:
                    tipText = "Large Healing Potion";
                    break;
                case 4:
                    tipText = "Large Mana Potion";
                    break;
            }

            // The count and cost come from the last click's fields, not from the event's ID.
            UGUIComponent.Instance.VisibleUI("HintCanvas",$"Purchase Successful{tipText}{group}Group\nCost{prices}","general");
            UGUIComponent.Instance.InVisibilityUI("NPCSellMedicineCanvas");
        }
    }

    [UIFactory("NPCSellMedicineCanvas")]
    public class NPCSellMedicineCanvasComponentFactory : IUGUIFactory
    {
        public UI Create()
        {
            // Loads the prefab named like the panel from its asset bundle, wraps it in a UI entity
            // and attaches the shop component, whose Awake reads that UI's panel.
            var bundle = "NPCSellMedicineCanvas".ToABExtension();
            var prefab = ResourcesComponent.Instance.LoadGameObject(bundle, "NPCSellMedicineCanvas");
            var go = ObjectFactory.Create<UI, GameObject>(prefab, true);
            go.AddComponent<NPCSellMedicineCanvasComponent>();
            return go;
        }
    }
}
