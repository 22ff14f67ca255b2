/*
 * Runs a shop screen. On wake it wires the panel's buttons, toggles and inputs, builds two product
 * lists from the mall config for the current zone, and shows the first list. Two ShowProduct
 * overloads fill the grid cells: one pages nine products at a time, the other shows every product
 * that matches a type and clones the first cell when the grid runs short. Clicking a cell opens a
 * purchase popup that sends a buy request. The exchange dialog keeps its state in currentIndex,
 * inputYuanBao and inputNum: RequstExchange sets the mode, InputTxtChange writes the amounts,
 * OnclickRequstExchange reads them and CloseChange resets them.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;
using System;
using System.Linq;
using System.Collections.Generic;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Awake reads the shop panel through GetParent&lt;UI&gt;().Panel and dereferences it at once,
    /// so the component has to sit under a UI whose Panel is already set.
    /// </summary>
    public class TopupShopCanvasComponent : Component, IAwake, IUpdate, IUGUIStatus
    {
        /// <summary>
        /// Both lists are filled once, in Awake, by InitProductInfo and are never cleared, so
        /// running InitProductInfo a second time would append every product again.
        /// </summary>
        private List<ProductInfo> allSyceeProduct = new List<ProductInfo>();
        private List<ProductInfo> allIntegralProduct = new List<ProductInfo>();

        /// <summary>
        /// These are price percentages used by InitProductInfo: shown price = config price ×
        /// percentage / 100, truncated, with a floor of 1. syceePriceBFB applies to sycee items in
        /// zones 1 and 3, and syceePriceBFB_DinaKaqu applies to both currencies in every other
        /// zone.
        /// </summary>
        private int syceePriceBFB = 100;
        private int syceePriceBFB_DinaKaqu = 100;

        /// <summary>
        /// Applies only to points items in zones 1 and 3. At 100 a cost of 50 points shows as 50;
        /// at 80 it shows as 40.
        /// </summary>
        private int integralPriceBFB = 100;
        /// <summary>
        /// -1 means no exchange mode is chosen, 0 is gold to sycee and 1 is sycee to gold.
        /// RequstExchange sets it and CloseChange resets it.
        /// </summary>
        private int currentIndex = -1;
        #region 组件相关
        private Text textPlayerName;
        private Text textSycee;
        private Text textIntegral;
        private Text textU;
        private Transform gridContent;
        private Transform Topup;

        private GameObject panle;
        private MonoReference monoReference;

        /// <summary>
        /// pageCur is 1-based. pageMax is recomputed from the list that pageType selects each time
        /// UpdatePageNumber runs.
        /// </summary>
        private int pageCur;
        private int pageMax;
        private PageType pageType;

        private GameObject YuanBao2JinBi;

        private MonoReference mono_;
        private Sprite sp_Yuanbao;
        private Sprite sp_JinBi;
        private Text TipTxt;
        private Text JinBi_Txt;
        private Button SyceeBtn;
        private Image yuanbao_Image;
        private Image jinbi_Image; 
        private InputField InputYunBao;
        /// <summary>
        /// In mode 1 this holds the whole number of millions of gold bought by the typed sycee. It
        /// is the value sent to the server.
        /// </summary>
        private int inputNum;
        /// <summary>
        /// The last number typed into the exchange field. It is kept when the field is cleared,
        /// because empty text is never parsed into it.
        /// </summary>
        private int inputYuanBao;
        private GameObject miller;
        private GameObject toggs;
        #endregion

        public void Awake()
        {


            // Every lookup below goes through this panel and its MonoReference, so these two
            // assignments must come first.
            panle = this.GetParent<UI>().Panel;
            monoReference = panle.GetComponent<MonoReference>();
            monoReference.GetButton("CloseShop").onClick.AddListener(OnCloseBtn);
            YuanBao2JinBi = monoReference.GetImage("YuanBao2JinBi").gameObject;
            inputNum = 0;
            mono_ = YuanBao2JinBi.transform.GetMonoReference();
            sp_Yuanbao = mono_.GetSprite("1");
            sp_JinBi = mono_.GetSprite("1J");
            yuanbao_Image = mono_.GetImage("1_icon");
            jinbi_Image = mono_.GetImage("2_icon");
            TipTxt = mono_.GetText("TipTxt");
            JinBi_Txt = mono_.GetText("JinBi_Txt");
            InputYunBao = mono_.GetInputField("InputYunBao");
            SyceeBtn = mono_.GetButton("RedeemBtn");
            mono_.GetButton("CloseBtn").onClick.AddSingleListener(CloseChange);
            // InputTxtChange runs on every edit and recomputes the preview from the whole text.
            InputYunBao.onValueChanged.AddListener(InputTxtChange);
            SyceeBtn.onClick.AddSingleListener(OnclickRequstExchange);
            miller = mono_.GetText("miller").gameObject;
            // The exchange dialog starts hidden; RequstExchange shows it after it sets the mode.
            YuanBao2JinBi.SetActive(false);
            // Init_INtegral reads monoReference, so it has to run after the assignment above.
            Init_INtegral();
            toggs = monoReference.GetGameObject("ShopType");
            // Previews points at ten per sycee: typing 25 shows 250. Text that does not parse
            // leaves num at 0, so the preview shows 0.
            panle.transform.Find("RedeemIntegralWin/Image/InputSycee").GetComponent<InputField>().onValueChanged.AddListener(a =>
            {
                int num = 0;
                int.TryParse(panle.transform.Find("RedeemIntegralWin/Image/InputSycee").GetComponent<InputField>().text, out num);
                panle.transform.Find("RedeemIntegralWin/Image/InputIntegral/Text").GetComponent<Text>().text = (num * 10).ToString();
            });

            #region 充值
            monoReference.GetButton("Btn_yuanbao").onClick.AddListener(() =>
            {
                // Opens the exchange dialog in mode 0, where gold is paid and sycee received.
                RequstExchange(0);
            });


            monoReference.GetButton("Btn_yuanbao1").onClick.AddSingleListener(() =>
            {
                // Each top-up button passes a fixed total from 1 to 6 to TopUpComponent.TopUp,
                // which decides what that total buys.
                Pay(1);
            });
            monoReference.GetButton("Btn_yuanbao2").onClick.AddSingleListener(() =>
            {
                Pay(2);
            });
            monoReference.GetButton("Btn_yuanbao3").onClick.AddSingleListener(() =>
            {
                Pay(3);
            });
            monoReference.GetButton("Btn_yuanbao4").onClick.AddSingleListener(() =>
            {
                Pay(4);
            });
            monoReference.GetButton("Btn_yuanbao5").onClick.AddSingleListener(() =>
            {
                Pay(5);
            });
            monoReference.GetButton("Btn_yuanbao6").onClick.AddSingleListener(() =>
            {
                Pay(6);
            });
            #endregion
            #region U
            // Cached for OpenTopUp_U, which shows this panel.
            Topup = panle.transform.Find("TopUpUCion");

            // Each button passes its option key to OpenPayUrl, which adds the local role id and
            // the server zone code to the request.
            monoReference.GetButton("Btn_ucion1").onClick.AddSingleListener(() => { OpenPayUrl("ucoin_10"); });
            monoReference.GetButton("Btn_ucion2").onClick.AddSingleListener(() => { OpenPayUrl("ucoin_50"); });
            monoReference.GetButton("Btn_ucion3").onClick.AddSingleListener(() => { OpenPayUrl("ucoin_200"); });
            monoReference.GetButton("Btn_ucion4").onClick.AddSingleListener(() => { OpenPayUrl("ucoin_500"); });
            monoReference.GetButton("Btn_ucion5").onClick.AddSingleListener(() => { OpenPayUrl("ucoin_1000"); });
            #endregion
            #region 换页
            panle.transform.Find("Background/Component/BottomCenter/Btn_left").GetComponent<Button>().onClick.AddListener(OnUpPage);
            panle.transform.Find("Background/Component/BottomCenter/Btn_right").GetComponent<Button>().onClick.AddListener(OnNextPage);

            // Switching the currency tab sets pageType and shows the whole chosen list with the
            // type filter reset to All.
            panle.transform.Find("Background/Component/Img_yunbao").GetComponent<Button>().onClick.AddListener(() =>
            {
                pageType = PageType.SYCEE;
                ShowProduct(allSyceeProduct, E_ShopType.All);
            });
            panle.transform.Find("Background/Component/Img_jifen").GetComponent<Button>().onClick.AddListener(() =>
            {
                pageType = PageType.INTEGRAL;
                ShowProduct(allIntegralProduct, E_ShopType.All);
            });
            #endregion
            textPlayerName = panle.transform.Find("Background/Right/Top/Txt_playername").GetComponent<Text>();
            textSycee = panle.transform.Find("Background/Right/Top/Label_sycee/Text").GetComponent<Text>();
            textIntegral = panle.transform.Find("Background/Right/Top/Label_integral/Text").GetComponent<Text>();
            textU = panle.transform.Find("Background/Right/Top/Label_U/Text").GetComponent<Text>();
            gridContent = panle.transform.Find("Background/Component/ScrollRect/GridContent");
            // A property change refreshes the balance labels, and a successful purchase closes the
            // buy popup.
            Game.EventManager.AddEventHandler("LOCALROLE_SET_PROPERTY", OnPropertyChange);
            Game.EventManager.AddEventHandler("SUCCESSFUL_PURCHASE_GOODS", OnCloseBuyHintMessage);
            OnPropertyChange();
            // The lists must exist before UpdatePageNumber counts them and before the first
            // ShowProduct draws them.
            InitProductInfo();
            this.pageType = PageType.SYCEE;
            this.pageCur = 1;
            this.pageMax = 0;
            // With 20 products the label reads 1/3.
            UpdatePageNumber();
            ShowProduct(allSyceeProduct, E_ShopType.All);

            //初始化选择商店页签
            InitChooseShopbyType();


            // Only the close button of this window is wired here, and the window starts hidden.
            YuanBaoHuiShou = monoReference.GetImage("YuanBaoHuiShou").gameObject;
            YuanBaoHuiShou.transform.Find("CloseBtn").GetComponent<Button>().onClick.AddSingleListener(()=> {
                YuanBaoHuiShou.SetActive(false);
            });
            YuanBaoHuiShou.SetActive(false);
        }
        #region Update
        private float refreshTimer = 0f;

        private const float REFRESH_INTERVAL = 0.1f;
        /// <summary>
        /// Adds frame time until 0.1 s has passed, then refreshes the labels. At 60 fps that is
        /// about every sixth frame. Resetting the timer to 0 drops any overshoot instead of
        /// carrying it over.
        /// </summary>
        public void Update()
        {
            refreshTimer += Time.deltaTime;
            if (refreshTimer >= REFRESH_INTERVAL)
            {
                refreshTimer = 0f;
                OnPropertyChange();
            }
        }
        #endregion
        /// <summary>
        /// The time left until the end moment, measured against the local clock.
        /// </summary>
        TimeSpan closeSpane;
        /// <summary>
        /// While the end moment lies in the future, sets all three percentages to 80 and registers
        /// a timer that restores 100 once the remaining milliseconds have passed. Prices already
        /// stored in ProductInfo keep their values; only a later InitProductInfo would use the new
        /// percentages.
        /// </summary>
        public void CloseActivity()
        {
            DateTime dTime = Convert.ToDateTime("2023-10-01 15:00:00");//开始时间
            DateTime dTime1 = Convert.ToDateTime("2023-10-02 15:00:00");//结束时间

            closeSpane = dTime1.Subtract(DateTime.Now);

            if ((long)closeSpane.TotalMilliseconds > 0)
            {
                syceePriceBFB = 80;
                syceePriceBFB_DinaKaqu = 80;
                integralPriceBFB = 80;
                TimerComponent.Instance.RegisterTimeCallback((long)closeSpane.TotalMilliseconds, () => {
                    syceePriceBFB = 100;
                    syceePriceBFB_DinaKaqu = 100;
                    integralPriceBFB = 100;
                });
            }
            else
            {
                syceePriceBFB = 100;
                syceePriceBFB_DinaKaqu = 100;
                integralPriceBFB = 100;
            }
           

        }
        /// <summary>
        /// 初始化选择商店页签
        /// </summary>
        private void InitChooseShopbyType()
        {
            // Toggle i maps to E_ShopType value i, so the order of the children must match the
            // order of the enum.
            for (int i = 0; i < toggs.transform.childCount; i++)
            {
                Toggle toggle = toggs.transform.GetChild(i).GetComponent<Toggle>();
                // Copying i gives each listener its own value; the for loop's i is a single
                // variable shared by every lambda and ends at childCount.
                int typeIndex = i;
                toggle.onValueChanged.AddSingleListener((value) =>
                {
                    UpdataTypeInfo(value, (E_ShopType)typeIndex);
                });
            }
        }
        /// <summary>
        /// 切换页签
        /// </summary>
        /// <param name="ison">按钮是否开启 </param>
        /// <param name="e_ShopType"></param>
        private void UpdataTypeInfo(bool ison, E_ShopType e_ShopType)
        {
            // Turning one toggle on switches another off, and both fire; only the one turning on
            // redraws the grid.
            if (!ison)
            {
                return;
            }
            // Filters allSyceeProduct whatever pageType is; that list also holds the points-priced
            // products.
            ShowProduct(allSyceeProduct, e_ShopType);
        }
        private void OpenTopUp_U()
        {
            Topup.gameObject.SetActive(true);
            // The close listener is registered each time the panel opens.
            panle.transform.Find("TopUpUCion/CloseBtn").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                panle.transform.Find("TopUpUCion").gameObject.SetActive(false);
            });//关闭
        }
        private void OnCloseBtn()
        {
            // Hides the canvas by its registered name. The component and its lists stay in place.
            UGUIComponent.Instance.InVisibilityUI("TopupShopCanvas");
        }

        /// <summary>
        /// 打开积分兑换窗口
        /// </summary>
        private void OnJiFenBtn()
        {
            // Opens the points window and wires its buttons. The request is sent only for an
            // amount of at least 1 that the sycee balance covers.
            panle.transform.Find("RedeemIntegralWin").gameObject.SetActive(true);
            panle.transform.Find("RedeemIntegralWin/CloseBtn").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                panle.transform.Find("RedeemIntegralWin").gameObject.SetActive(false);
            });

            panle.transform.Find("RedeemIntegralWin/Image/RedeemBtn").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                int num = 0;
                // Empty or non-numeric input leaves num at 0, which fails the check below.
                int.TryParse(panle.transform.Find("RedeemIntegralWin/Image/InputSycee").GetComponent<InputField>().text, out num);
                if (num < 1)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "The exchange amount cannot be less than 1", "mall");
                    return;
                }
                if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SYCEE < num)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient WCoins", "mall");
                    return;
                }
                SessionComponent.Instance.SendMessage(new Mall_Request_Redeem_Integral_36010() { SyceeNum = num });
                panle.transform.Find("RedeemIntegralWin").gameObject.SetActive(false);
            });
        }
        private void RequstExchange(int index)
        {
            currentIndex = index;
            // The icons are swapped so that yuanbao_Image always shows the currency being paid:
            // gold in mode 0, sycee in mode 1.
            if (index == 0)
            {
                yuanbao_Image.sprite = sp_JinBi;
                yuanbao_Image.SetNativeSize();
                jinbi_Image.sprite = sp_Yuanbao;
                jinbi_Image.SetNativeSize();
                // The rate text reads GlobalDataManager.Glod2Sycee live, so it reflects whatever
                // value that field holds when the dialog opens.
                TipTxt.text = $" Rate: 1,000,000 (Gold) : {GlobalDataManager.Glod2Sycee} (WCoins) — The rate may change or be canceled at any time";
                // The miller label is shown only in mode 0, where the typed number is counted in
                // millions of gold.
                miller.SetActive(true);
            }
            else if (index == 1)
            {
                yuanbao_Image.sprite = sp_Yuanbao;
                yuanbao_Image.SetNativeSize();
                jinbi_Image.sprite = sp_JinBi;
                jinbi_Image.SetNativeSize();
                TipTxt.text = $" Rate: {GlobalDataManager.Sysee2Glod} (Yuanbao) : 1,000,000 (Gold) — The rate may change or be canceled at any time";
                miller.SetActive(false);
            }

            YuanBao2JinBi.SetActive(true);
        }
        /// <summary>
        /// 提交兑换数据
        /// </summary>
        private void OnclickRequstExchange()
        {
            // With currentIndex at -1 neither branch runs, and the button sends nothing.
            if (currentIndex == 0)
            {
                // In mode 0 the typed number counts millions of gold: typing 3 needs a gold
                // balance of at least 3,000,000.
                if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD < inputYuanBao * 1000000)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient gold", "mall");
                    return;
                }
                SessionComponent.Instance.SendMessage(new Mall_Request_Redeem_Sycee_By_Gold_36012()
                {
                    MillionGoldNum = inputYuanBao
                });
            }
            else if (currentIndex == 1)
            {
                // In mode 1 the typed sycee must be covered by the balance and must be at least
                // Sysee2Glod, so that at least one million of gold is bought.
                if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SYCEE < inputYuanBao)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient ingots", "mall");
                    return;
                }
                if (inputYuanBao < GlobalDataManager.Sysee2Glod)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Exchange failed, please retry input", "mall");
                    return;
                }
                // Sends inputNum, the whole millions, rather than the typed sycee. Any remainder
                // of the division stays unspent.
                SessionComponent.Instance.SendMessage(new Mall_Request_Redeem_Gold_By_Sycee_36014()
                {
                    MillionGoldNum = inputNum
                });
            }
        }
        private void InputTxtChange(string value)
        {


            // With currentIndex at -1 an edit changes nothing.
            if (currentIndex == 0)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Empty text skips this parse, so inputYuanBao keeps the value typed before.
                    inputYuanBao = int.Parse(value);
                }
                try
                {
                    // When the field is cleared, int.Parse throws here; the exception is logged
                    // and the preview keeps its last text.
                    JinBi_Txt.text = (int.Parse(value) * GlobalDataManager.Glod2Sycee).ToString();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            else if (currentIndex == 1)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    inputYuanBao = int.Parse(value);
                }
                int syceeInput = 0;
                int.TryParse(value, out syceeInput);
                // Integer division: if Sysee2Glod is 50, typing 120 gives 2 and 99 gives 1. Text
                // that does not parse gives 0.
                inputNum = syceeInput / GlobalDataManager.Sysee2Glod;
                JinBi_Txt.text = $"{inputNum}millions";
            }
        }
        private void CloseChange()
        {
            // Resets every piece of exchange state so the next RequstExchange starts clean.
            // Clearing the field also fires InputTxtChange, which does nothing because
            // currentIndex is already -1.
            currentIndex = -1;
            InputYunBao.text = string.Empty;
            JinBi_Txt.text = string.Empty;
            inputYuanBao = 0;
            inputNum = 0;
            YuanBao2JinBi.SetActive(false);
        }

        /// <summary>
        /// Reads the local role each time it is called; textU shows the gold balance.
        /// </summary>
        private void OnPropertyChange()
        {
            RoleEntity role = UnitEntityComponent.Instance.LocalRole;
            textPlayerName.text = role.RoleName;
            textSycee.text = role.Property.ENTITY_PROP_SYCEE.ToString();
            textIntegral.text = role.Property.ENTITY_PROP_INTEGRAL.ToString();
            textU.text = role.Property.ENTITY_PROP_GOLD.ToString();
        }
        private void OnCloseBuyHintMessage()
        {
            // Runs on the SUCCESSFUL_PURCHASE_GOODS event as well as on Cancel, so a purchase
            // closes the popup only after the server reports success.
            panle.transform.Find("BuyHintMessage").gameObject.SetActive(false);
        }
        private void OpenPayUrl(string order_option)
        {
            RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
            // The values are joined straight into the query string with no encoding, so each one
            // has to be URL-safe as it is.
            Application.OpenURL("http://pay.shop.example/api/alipay/wappay/pay.php?order_option=" + order_option + "&role_uuid=" + localRole.Id + "&zone=" + GlobalDataManager.ServerZoneCode);
        }

        private void WeChatPay()
        {
            Application.OpenURL("http://paygate.example:6677/buy/?wid=YOUR_MERCHANT_ID");
        }

        private static void Pay(int total)
        {
            // Looks up TopUpComponent on the scene at click time; it does not use any state of
            // this shop.
            Game.Scene.GetComponent<TopUpComponent>().TopUp(total);
        }

        private GameObject YuanBaoHuiShou;
        /// <summary>
        /// Fills the shared popup for one product and re-registers its buttons, so each listener
        /// acts on the product clicked last.
        /// </summary>
        private void OnProductBtn(ProductInfo product_info)
        {
            //点击购买弹窗按钮
            Transform buyHintMessage = panle.transform.Find("BuyHintMessage");
            buyHintMessage.Find("Image/Text_product_name").GetComponent<Text>().text = product_info.Name;
            buyHintMessage.Find("Image/Text_prompt").GetComponent<Text>().text = product_info.Prompt;
            // TimeLime of 0 shows Permanent; any other value shows that number of days.
            buyHintMessage.Find("Image/Text_limit").GetComponent<Text>().text = product_info.TimeLime != 0 ? $"{product_info.TimeLime}Day" : "Permanent";
            // A PriceType other than these two leaves the price text from the previous product.
            switch (product_info.PriceType)
            {
                case PriceType.SYCEE:
                    buyHintMessage.Find("Image/Text_price").GetComponent<Text>().text = product_info.Price + "WCoins";
                    break;
                case PriceType.INTEGRAL:
                    buyHintMessage.Find("Image/Text_price").GetComponent<Text>().text = product_info.Price + "Points";
                    break;
            }
            //关闭弹窗
            buyHintMessage.Find("Image/Button_Cancel").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                OnCloseBuyHintMessage();
            });
            //购买商品按钮
            buyHintMessage.Find("Image/Button_Buy").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                Log.DebugBrown("Product ID" + product_info.Id);
                // Only sends the request; the popup stays open until the success event closes it.
                SessionComponent.Instance.SendMessage(new Mall_Request_Buy_Goods_36000() { GoodsId = product_info.Id });
            });
            // 弹出内容的简介
            buyHintMessage.Find("Image/Button_jianjie").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                // The intro window is filled and wired when the button is pressed, using the
                // product captured for this popup.
                panle.transform.Find("BuyHinIntrode").Find("Image/Text_content").GetComponent<Text>().text = product_info.content.ToString();
                panle.transform.Find("BuyHinIntrode").Find("Image/Button_Exit").GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    panle.transform.Find("BuyHinIntrode").gameObject.SetActive(false);
                });
                panle.transform.Find("BuyHinIntrode").gameObject.SetActive(true);
            });
            buyHintMessage.gameObject.SetActive(true);
        }
    

        /// <summary>
        /// 获取商城总数据
        /// </summary>
        private void InitProductInfo()
        {
            // Entries that are not Config_Mall, or whose Zone differs from EnterZoneID, are
            // skipped. A product with both prices counts as a sycee product, and one with neither
            // is dropped.
            IConfig[] configs = ConfigComponent.Instance.GetAll<Config_Mall>();
            Log.DebugBrown("Item Data" + configs.Length);
            foreach (var _config in configs)
            {
                Config_Mall config = _config as Config_Mall;
                if (config ==null)
                {
                    continue;
                }
                if (GlobalDataManager.EnterZoneID != config.Zone)
                {
                    continue;
                }
                ProductInfo productInfo = new ProductInfo();
                productInfo.Id = (int)config.Id;
                productInfo.Name = config.Name;
                productInfo.Prompt = config.Prompt;
                productInfo.content = config.Content;
                productInfo.LimitedTime = config.LimitedTime > 0;
                productInfo.Icon = config.Icon;
                productInfo.TimeLime = config.TimeLimit;
                productInfo.type = config.shopType;
                if (config.NeedSycee > 0)
                {
                    if (GlobalDataManager.EnterZoneID == 1 || GlobalDataManager.EnterZoneID == 3)
                    {
                        // 需要锡兑换的商品（商城前端是显示需要的锡的数量）
                        var curPriceSycee = (int)(config.NeedSycee * syceePriceBFB / 100f);
                        if (curPriceSycee == 0)
                        {
                            curPriceSycee = 1;
                        }
                        productInfo.Price = curPriceSycee;
                    }
                    else
                    {
                        var curPriceSycee = (int)(config.NeedSycee * syceePriceBFB_DinaKaqu / 100f);
                        if (curPriceSycee == 0)
                        {
                            curPriceSycee = 1;
                        }
                        productInfo.Price = curPriceSycee;
                    }
                    productInfo.PriceType = PriceType.SYCEE;
                    allSyceeProduct.Add(productInfo);
                }
                else if (config.NeedIntegral > 0)
                {
                    if (GlobalDataManager.EnterZoneID == 1 || GlobalDataManager.EnterZoneID == 3)
                    {
                        // 需要积分兑换的商品（商城前端是显示需要的积分的数量）
                        productInfo.Price = (int)(config.NeedIntegral * integralPriceBFB / 100f) == 0 ? 1 : (int)(config.NeedIntegral * integralPriceBFB / 100f);
                    }
                    else
                    {

                        productInfo.Price = (int)(config.NeedIntegral * syceePriceBFB_DinaKaqu / 100f) == 0 ? 1 : (int)(config.NeedIntegral * syceePriceBFB_DinaKaqu / 100f);
                    }
                    productInfo.PriceType = PriceType.INTEGRAL;
                    // Points items are added to the same list as WCoins items, so the default view
                    // and the type tabs show both kinds together. They also fill the points list.
                    allSyceeProduct.Add(productInfo);
                    allIntegralProduct.Add(productInfo);
                }
            }

        }

        /// <summary>
        /// Draws page page_id: page 2 shows products 9 to 17 in cells 0 to 8. Every cell is hidden
        /// first, so a short last page leaves its spare cells hidden. Nine cells must exist,
        /// because GetChild is called without a bound check.
        /// </summary>
        private void ShowProduct(List<ProductInfo> all_product, int page_id)
        {
            //GridContent下的子物体全部非显示
            for (int i = 0; i < gridContent.childCount; i++)
            {
                gridContent.GetChild(i).gameObject.SetActive(false);
            }
            //显示规定内容
            int start = (page_id - 1) * 9;
            int end = start + 9;

            for (int i = start; i < end; i++)
            {
                if (all_product.Count <= i)
                {
                    break;
                }
                Transform obj = gridContent.GetChild(i - start).GetChild(0);
                //初始化
                obj.Find("Txt_title").GetComponent<Text>().text = all_product[i].Name;
                switch (all_product[i].PriceType)
                {
                    case PriceType.SYCEE:
                        obj.Find("Txt_price").GetComponent<Text>().text = all_product[i].Price + "WCoins";
                        break;
                    case PriceType.INTEGRAL:
                        obj.Find("Txt_price").GetComponent<Text>().text = all_product[i].Price + "Points";
                        break;
                }
                // The icon name is looked up among the panel's MonoReference sprites, so each Icon
                // in the config must be registered there.
                obj.Find("Image").GetComponent<Image>().sprite = monoReference.GetSprite(all_product[i].Icon);
                obj.Find("Image").GetComponent<Image>().SetNativeSize();
                //设置是否可以启用
                gridContent.GetChild(i - start).gameObject.SetActive(true);
                ProductInfo curProduct = all_product[i];
                // Re-registers the click on each redraw, so the cell opens the product it now
                // shows.
                obj.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    OnProductBtn(curProduct);
                });
            }
        }
        /// <summary>
        /// Uses the product index as the cell index, so products that are filtered out leave their
        /// cells hidden and the matches keep their list positions. When the index is not below
        /// childCount, a copy of the first cell is appended to the grid, and the copies stay for
        /// later draws.
        /// </summary>
        private void ShowProduct(List<ProductInfo> all_product, E_ShopType e_Shop = E_ShopType.All)
        {
            //GridContent下的子物体全部非显示
            for (int i = 0; i < gridContent.childCount; i++)
            {
                gridContent.GetChild(i).gameObject.SetActive(false);
            }
            //过滤显示的商品
            for (int i = 0; i < all_product.Count; i++)
            {
                ProductInfo curProduct = all_product[i];
                if (e_Shop == E_ShopType.All || curProduct.type == (int)e_Shop)
                {
                    Transform obj = null;
                    if (gridContent.childCount > i)
                    {
                        obj = gridContent.GetChild(i);
                    }
                    else
                    {
                        //复制第一个
                        obj = GameObject.Instantiate(gridContent.GetChild(0).gameObject, gridContent).transform;
                    }
                    obj = obj.GetChild(0);
                    //初始化
                    obj.Find("Txt_title").GetComponent<Text>().text = all_product[i].Name;
                    switch (all_product[i].PriceType)
                    {
                        case PriceType.SYCEE:
                            obj.Find("Txt_price").GetComponent<Text>().text = all_product[i].Price + "WCoins";
                            break;
                        case PriceType.INTEGRAL:
                            obj.Find("Txt_price").GetComponent<Text>().text = all_product[i].Price + "Points";
                            break;
                    }
                    // Sets the limited-time badge that the paged overload leaves untouched, so
                    // that overload shows whatever this one last set.
                    obj.Find("Image_LimitedTime").GetComponent<Image>().gameObject.SetActive(all_product[i].LimitedTime);
                    obj.Find("Image").GetComponent<Image>().sprite = monoReference.GetSprite(all_product[i].Icon);
                    obj.Find("Image").GetComponent<Image>().SetNativeSize();
                    //设置是否可以启用
                    obj.parent.gameObject.SetActive(true);
                    obj.GetComponent<Button>().onClick.AddSingleListener(() =>
                    {
                        OnProductBtn(curProduct);
                    });
                }
            }
        }
        /// <summary>
        /// 更新当前的页码
        /// </summary>
        private void UpdatePageNumber()
        {
            int productCount = 0;
            switch (pageType)
            {
                case PageType.SYCEE:
                    productCount = allSyceeProduct.Count;
                    break;
                case PageType.INTEGRAL:
                    productCount = allIntegralProduct.Count;
                    break;
            }
            //最大页码
            pageMax = productCount / 9;
            if (productCount % 9 > 0)
            {
                pageMax += 1;
            }
            panle.transform.Find("Background/Component/BottomCenter/Text").GetComponent<Text>().text = $"{pageCur}/{pageMax}";
        }
        public void OnVisible()
        {
            // Refreshes the balances at once instead of waiting for the next Update tick.
            OnPropertyChange();
        }
        public void OnInVisibility()
        {

        }
        public void OnVisible(object[] data)
        {

        }
        /// <summary>
        /// 向上翻页
        /// </summary>
        private void OnUpPage()
        {
            // Stops at page 1. Otherwise it steps back, updates the label and redraws the page
            // from the list that pageType selects.
            if (pageCur <= 1)
            {
                return;
            }
            pageCur -= 1;
            UpdatePageNumber();
            switch (pageType)
            {
                case PageType.SYCEE:
                    ShowProduct(allSyceeProduct, pageCur);
                    break;
                case PageType.INTEGRAL:
                    ShowProduct(allIntegralProduct, pageCur);
                    break;
            }
        }
        /// <summary>
        /// 向下翻页
        /// </summary>
        private void OnNextPage()
        {
            // Stops at the last page. With pageMax at 0, page 1 already counts as the last page,
            // so nothing happens.
            if (pageCur >= pageMax)
            {
                return;
            }
            pageCur += 1;
            UpdatePageNumber();
            switch (pageType)
            {
                case PageType.SYCEE:
                    ShowProduct(allSyceeProduct, pageCur);
                    break;
                case PageType.INTEGRAL:
                    ShowProduct(allIntegralProduct, pageCur);
                    break;
            }
        }

        //－－－－－－－－－元宝兑换积分－－－－－－－－－
        private GameObject Yuanbao2integral;
        private Text IntegralTxt;
        int syseeNum;
        /// <summary>
        /// Wires the points window found through monoReference. syseeNum is the only state shared
        /// between the input listener and the redeem button.
        /// </summary>
        public void Init_INtegral()
        {
            Yuanbao2integral = monoReference.GetImage("RedeemIntegralWin").gameObject;
            monoReference.GetButton("Btn_yuanbaoduiyuan").onClick.AddSingleListener(() =>
            {
                Yuanbao2integral.SetActive(true);
            });
            MonoReference mono = Yuanbao2integral.GetComponent<MonoReference>();
            IntegralTxt = mono.GetText("Text");
            mono.GetInputField("InputSycee").onValueChanged.AddListener(value =>
            {
                // Empty text returns without touching syseeNum, so a cleared field still holds the
                // last valid amount.
                if (string.IsNullOrEmpty(value))
                    return;
                syseeNum = int.Parse(value);
                // An amount above the sycee balance clears the field. That fires this listener
                // again with empty text, and the call returns early.
                if (syseeNum> UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SYCEE)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient WCoins. Please re-enter");
                    mono.GetInputField("InputSycee").text = string.Empty;
                    syseeNum = 0;
                    return;
                }
                //积分
                IntegralTxt.text = $"{syseeNum * 10}";

            });
            //关闭
            mono.GetButton("CloseBtn").onClick.AddSingleListener(() =>
            {
                Yuanbao2integral.SetActive(false);
            });
            //兑换按钮
            mono.GetButton("RedeemBtn").onClick.AddSingleListener(() =>
            {
                // The button only checks for zero here; the balance check runs when the amount is
                // typed.
                if (syseeNum == 0)
                {

                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Please enter the amount of Yuanbao you want to exchange first");
                    return;
                }
                SessionComponent.Instance.SendMessage(new Mall_Request_Redeem_Integral_36010() { SyceeNum = syseeNum });
                // Clearing the field fires onValueChanged with empty text, which returns early.
                // syseeNum is therefore reset here after a redeem.
                syseeNum = 0;
                mono.GetInputField("InputSycee").text = string.Empty;
                IntegralTxt.text = string.Empty;
            });
        }
    }
}
