/*
 * Drives a panel where the player first picks one of three classes and then buys a package for
 * that class. Awake binds the buttons and looks up the selection window, the reward window and
 * three reward images by name. Each class button hides the selection window, shows the reward
 * window with that class's image and records a package name. The buy button sends that name to the
 * server. Showing the panel stops role movement and resets the view to the selection window, and
 * hiding it lets the role move again.
 */
using UnityEngine;
using ETModel;
using UnityEngine.UI;
using DG.Tweening;

namespace ETHotfix
{
    //首冲界面
    public class FristChargeCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private MonoReference monoReference;
        
        private GameObject SelectWin; //选择界面
        private GameObject JianShiWin;//剑士界面

        private Image MofaPrize; //魔法师奖励
        private Image JianPrize; //剑士奖励
        private Image GongPrize;//弓箭手奖励

        /// <summary>
        /// Package name sent by the buy button; only the three class buttons set it, and InitView
        /// leaves it unchanged.
        /// </summary>
        private string selectPrize;

        public void Awake()
        {
            UI ui = GetParent<UI>();
            GameObject go = ui.Panel;

            monoReference = go.GetMonoReference();
            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("JianShiBtn").onClick.AddSingleListener(OnJianShiBtn);
            monoReference.GetButton("MoFaShiBtn").onClick.AddSingleListener(OnMoFaShiBtn);
            monoReference.GetButton("GongJianShouBtn").onClick.AddSingleListener(OnGongJianShouBtn);
            monoReference.GetButton("BuyBtn").onClick.AddSingleListener(OnBuyBtn);

            SelectWin = monoReference.GetGameObject("SelectWin");
            JianShiWin = monoReference.GetGameObject("JianShiWin");
            MofaPrize = monoReference.GetImage("MofaPrize");
            JianPrize = monoReference.GetImage("JianPrize");
            GongPrize = monoReference.GetImage("GongPrize");
        }

        //购买
        private void OnBuyBtn()
        {
            Mall_Request_Buy_First_Charge_Package_36200 message = new Mall_Request_Buy_First_Charge_Package_36200();
            message.PackageName = selectPrize;

            SessionComponent.Instance.SendMessage(message);
        }

        //弓箭手
        private void OnGongJianShouBtn()
        {
            // Every class button follows the same steps: hide the chooser, open the shared reward
            // window, show only its own reward image and set its package name.
            SelectWin.SetActive(false);
            JianShiWin.SetActive(true);
            GongPrize.gameObject.SetActive(true);
            selectPrize = "shou_chong_gong_jian_shou";
        }

        //魔法师
        private void OnMoFaShiBtn()
        {
            SelectWin.SetActive(false);
            JianShiWin.SetActive(true);
            MofaPrize.gameObject.SetActive(true);
            selectPrize = "shou_chong_mo_fa_shi";
        }

        //剑士
        private void OnJianShiBtn()
        {
            SelectWin.SetActive(false);
            JianShiWin.SetActive(true);
            JianPrize.gameObject.SetActive(true);
            selectPrize = "shou_chong_jian_shi";
        }

        //界面初始化
        private void InitView()
        {
            // Returns the panel to the chooser with all three reward images hidden, so a class
            // picked during an earlier opening does not leave its image showing.
            SelectWin.SetActive(true);
            JianShiWin.SetActive(false);
            MofaPrize.gameObject.SetActive(false);
            JianPrize.gameObject.SetActive(false);
            GongPrize.gameObject.SetActive(false);

        }
       
        
        #region 按钮区

        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("FristChargeCanvas");
        }


        #endregion

        public void OnVisible()
        {
            // Both OnVisible overloads block role movement while the panel is open; OnInVisibility
            // lifts the block.
            GlobalDataManager.RoleCanMove = false;
            InitView();
        }

        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            InitView();
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }

        public void SendMoveKnapsackItemMessage(long uid, int startX, int startY)
        {
        }
    }
}
