/*
 * Runs the lottery panel. The draw button, the ten-draw button and four energy select boxes send
 * draw requests, and StartPrize takes a prize id and shows it. For middle-button draws, a
 * highlight box runs around a sixteen-box ring from corner to corner before landing on the prize;
 * other draws show the result at once. Stored energy is cached in GlobalDataManager and drives the
 * fill bars and whether the select boxes appear. ShowWindow must pick a panel before results can
 * show, and the whole canvas is made non-interactive from a draw until its result is displayed.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.Events;

namespace ETHotfix
{
    public class ChouJiangCanvasComponent : Component,IAwake,IUGUIStatus
    {
        Text resultText;
        MonoReference monoReference;

        /// <summary>
        /// Boxes prize0 to prize15 are loaded, so this is the highest index, not the count; the
        /// ring has 16 boxes.
        /// </summary>
        const int boxNum = 15;
        /// <summary>
        /// Box the highlight last stopped at: a corner after each leg, or the prize index after
        /// landing; the next run starts from here.
        /// </summary>
        int moveBoxIndex = 0;
        Image moveBox;//可以移动的宝箱UI
        List<Transform> boxList = new List<Transform>();
        /// <summary>
        /// Box the highlight finally lands on, taken from the panel that is currently shown.
        /// </summary>
        Transform prizeBox;
        Image imageFill1;
        Image imageFill2;

        Button lotteryBtn;
        Button energyStoneBtn1;
        Button energyStoneBtn2;
        /// <summary>
        /// Set by ShowWindow; its name is sent as Win with every new-style draw request.
        /// </summary>
        WindowType curWinType;

        /// <summary>
        /// Panel whose boxes supply the result sprite and text; it stays null until ShowWindow
        /// runs, and CheakWindowUI does nothing while it is null.
        /// </summary>
        MonoReference curPanelMono;
        MonoReference prize1Mono;
        MonoReference prize2Mono;

        CanvasGroup cg;

        /// <summary>
        /// Set by each new-style send; only Mid makes TranslateState animate the highlight.
        /// </summary>
        BtnType curBtnType;
        /// <summary>
        /// The corner indices split the ring into four runs: 0 to 5 on top, 5 to 8 on the right, 8
        /// to 13 on the bottom and 13 to 15 on the left.
        /// </summary>
        int rightTopBoxIndex = 5;
        int rightBottonBoxIndex = 8;
        int leftBottonBoxIndex = 13;
        int leftTopBoxIndex = 0;//这个数值恒为0
        Transform leftTopBox;
        Transform rightTopBox;
        Transform rightBottonBox;
        Transform leftBottonBox;

        /// <summary>
        /// Names the leg the highlight runs next toward a corner; GetPrizeMovePosition never
        /// returns Circle.
        /// </summary>
        enum MoveBoxNextMoveDirection
        {
            TopLeftToRight,
            RightTopToBotton,
            BottonRightToLeft,
            LeftBottonToTop,
            Circle,
        }

        GameObject prizeResultGo;
        Image prizeImage;

        GameObject prizeResultGo_ten;
        Transform ten_parent, ten_res;
        /// <summary>
        /// True during a ten-draw, when results are added as rows under ten_parent instead of the
        /// single result panel.
        /// </summary>
        bool isTen = false;

        /// <summary>
        /// Static, so every instance shares the leg count; it is reset only when the highlight
        /// lands.
        /// </summary>
        static int CurrMoveBoxKeepMovingCount = 0;
        /// <summary>
        /// Number of fast legs run before the highlight starts checking whether it may stop.
        /// </summary>
        const int MaxMoveBoxKeepMovingCount = 9;

        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            cg = monoReference.gameObject.GetComponent<CanvasGroup>();
            lotteryBtn = monoReference.GetButton("ClosePrize");
            energyStoneBtn1 = monoReference.GetButton("Btn_Lottery");
            energyStoneBtn2 = monoReference.GetButton("ResultMaskClose");
            resultText = monoReference.GetText("ResultText");
            moveBox = monoReference.GetImage("prizeRunBox");
            prizeResultGo = monoReference.GetGameObject("Result");
            prizeResultGo_ten = monoReference.GetGameObject("Result_ten");
            ten_res = monoReference.GetGameObject("res").transform;
            ten_parent = monoReference.GetGameObject("result").transform;
            monoReference.GetButton("ResultMaskClose_ten").onClick.AddSingleListener(OnReslutMaskCLose_ten);
            monoReference.GetButton("Btn_Lottery_Ten").onClick.AddSingleListener(OnLotteryBtnTen);
            prizeImage = monoReference.GetImage("ImagePrize");
            imageFill1 = monoReference.GetImage("ImageFill1");
            imageFill2 = monoReference.GetImage("ImageFill2");
            lotteryBtn.onClick.AddListener(OnCloseBtn);
            energyStoneBtn1.onClick.AddListener(OnLotteryBtn);
            energyStoneBtn2.onClick.AddListener(OnResultMaskClose);

            prize1Mono = monoReference.GetGameObject("prizePanel1").GetMonoReference();
            prize2Mono = monoReference.GetGameObject("prizePanel2").GetMonoReference();

            // Select boxes 1 to 4 on either panel send an energy draw with that number cast to
            // BtnType; curI is copied so each lambda keeps its own number.
            for (int i = 1; i <= 4; i++)
            {
                int curI = i;
                prize1Mono.GetButton("SelectBox" + curI).onClick.AddSingleListener(() =>
                {
                    EnableLotteryButtons(false);
                    SendUseEnergyPrizeRequestNew((BtnType)curI);
                });
            }

            for (int i = 1; i <= 4; i++)
            {
                int curI = i;
                prize2Mono.GetButton("SelectBox" + curI).onClick.AddSingleListener(() =>
                {
                    EnableLotteryButtons(false);
                    SendUseEnergyPrizeRequestNew((BtnType)curI);
                });
            }
            // The bound is inclusive, loading prize0 to prize15 from the first panel only, so the
            // highlight's corner positions always come from that panel.
            for (int i = 0; i <= boxNum; i++)
            {
                boxList.Add(prize1Mono.gameObject.transform.Find("prize" + i).GetComponent<Transform>());
            }
            leftTopBox = boxList[leftTopBoxIndex];
            rightTopBox = boxList[rightTopBoxIndex];
            rightBottonBox = boxList[rightBottonBoxIndex];
            leftBottonBox = boxList[leftBottonBoxIndex];
            // Sets the bars from stored energy now and on each later LOTTERY_ENERGY_VALUE_CHANGE
            // event; Dispose removes that handler.
            UpdateEnergyStoneImageFill(CalculateEnergyProgressFromLocalBinary());
            Game.EventManager.AddEventHandler<float>("LOTTERY_ENERGY_VALUE_CHANGE", UpdateEnergyStoneImageFill);
        }

        /// <summary>
        /// The event handler is removed after base disposal; a second call returns early.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            Game.EventManager.RemoveEventHandler<float>("LOTTERY_ENERGY_VALUE_CHANGE", UpdateEnergyStoneImageFill);
        }

        /// <summary>
        /// Toggles interaction for the whole canvas group rather than single buttons; draws turn it
        /// off and ShowPrizeResult turns it back on.
        /// </summary>
        public void EnableLotteryButtons(bool enable)
        {
            cg.interactable = enable;
        }

        /// <summary>
        /// Reads the stored energy, caches it in GlobalDataManager and returns it as a fraction of
        /// the maximum: stored 30 with a maximum of 120 gives 0.25. The float cast stops the
        /// division from truncating to 0, and a non-numeric stored string makes int.Parse throw.
        /// </summary>
        public float CalculateEnergyProgressFromLocalBinary()
        {
            int localBinaryEnergyValue= 0;
            string str = LocalDataComponent.Instance.ReadBinaryDataString("LotteryEnergy");

            if (str != null && str.Length > 0)
            {
                localBinaryEnergyValue = int.Parse(str);
            }
            else//如果没有本地数据，进入游戏默认为0，然后将值写入本地
            {
                // With nothing stored, energy counts as 0 and 0 is written back so that later
                // reads find a value.
                LocalDataComponent.Instance.WriteBinaryDataString("LotteryEnergy", "0", true);
            }
            GlobalDataManager.currLotteryEnergyValue = localBinaryEnergyValue;
            return localBinaryEnergyValue / (float)GlobalDataManager.MaxLotteryEnergyValue;
        }

        void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI(UIType.ChouJiangCanvas);
        }

        void OnResultMaskClose()
        {
            prizeResultGo.SetActive(false);
        }
        /// <summary>
        /// Closes the ten-draw panel and leaves ten mode. Destroy removes objects at the end of the
        /// frame, so indexing children by i stays valid while the loop runs.
        /// </summary>
        void OnReslutMaskCLose_ten()
        {
            prizeResultGo_ten.SetActive(false);
            isTen = false;
            for(int i = 0; i < ten_parent.childCount; i++)
            {
                GameObject.Destroy(ten_parent.GetChild(i).gameObject);
            }
        }
        /// <summary>
        /// With full energy, the main draw becomes an energy draw on the middle button; either way
        /// curBtnType becomes Mid, so the result animates.
        /// </summary>
        void OnLotteryBtn()
        {
            
            EnableLotteryButtons(false);
            if (GlobalDataManager.currLotteryEnergyValue >= GlobalDataManager.MaxLotteryEnergyValue)
            {
                SendUseEnergyPrizeRequestNew(BtnType.Mid);
            }
            else
            {
                SendStartPrizeRequestNew();
            }           
        }
        void OnLotteryBtnTen()
        {
            // Requires at least 300 of the role's ENTITY_PROP_SYCEE; with less, a hint shows and
            // no request is sent.
            if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SYCEE < 300L)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Insufficient Wcoins");
                return;
            }
            // Set before sending so that each of the ten results is added as a row; the panel
            // opens once ten_parent holds ten rows.
            isTen = true;
            EnableLotteryButtons(false);
            for(int i = 0; i < 10; i++)
            {
                if (GlobalDataManager.currLotteryEnergyValue >= GlobalDataManager.MaxLotteryEnergyValue)
                {
                    SendUseEnergyPrizeRequestNew(BtnType.Mid);
                }
                else
                {
                    SendStartPrizeRequestNew();
                }
            }
        }

        void OnEnergyBtn1()
        {
            if (GlobalDataManager.currLotteryEnergyValue >= GlobalDataManager.MaxLotteryEnergyValue)
            {
                EnableLotteryButtons(false);
                SendUseEnergyPrizeRequest(ChouJiangButtonType.LeftBtn);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Energy" + GlobalDataManager.currLotteryEnergyValue + "Not enough Energy");
            }
        }

        void OnEnergyBtn2()
        {
            if (GlobalDataManager.currLotteryEnergyValue >= GlobalDataManager.MaxLotteryEnergyValue)
            {
                EnableLotteryButtons(false);
                SendUseEnergyPrizeRequest(ChouJiangButtonType.RightBtn);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Energy" + GlobalDataManager.currLotteryEnergyValue + "Insufficient Energy");
            }
        }

        public void StartPrize(int prizeId)
        {
            TranslateState(prizeId);
        }


        /// <summary>
        /// Ids outside 0 to boxNum are ignored. A Mid draw animates the highlight to the prize; any
        /// other button type shows the result at once.
        /// </summary>
        void TranslateState(int prizeId)
        {
            if (prizeId >= 0 && prizeId <= boxNum)
            {
                if (curBtnType == BtnType.Mid)
                {
                    prizeBox = curPanelMono.transform.Find("prize" + prizeId);
                    PrizeBoxDoMove(prizeId);
                }
                else
                {
                    ShowPrizeResult(prizeId);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Picks the next leg from the run the index lies in: below 5 goes to the top-right corner,
        /// 5 to 7 to bottom-right, 8 to 12 to bottom-left, and 13 and up back to top-left. Index 6
        /// gives RightTopToBotton with target 8.
        /// </summary>
        MoveBoxNextMoveDirection GetPrizeMovePosition(int moveIndex)
        {
            MoveBoxNextMoveDirection moveDirection = MoveBoxNextMoveDirection.Circle;
            if (moveIndex < rightTopBoxIndex)//当在左上角的时候
            {
                moveDirection = MoveBoxNextMoveDirection.TopLeftToRight;
            }
            else if (moveIndex < rightBottonBoxIndex)
            {
                moveDirection = MoveBoxNextMoveDirection.RightTopToBotton;
            }
            else if (moveIndex < leftBottonBoxIndex)
            {
                moveDirection = MoveBoxNextMoveDirection.BottonRightToLeft;
            }
            else
            {
                moveDirection = MoveBoxNextMoveDirection.LeftBottonToTop;
            }
            return moveDirection;
        }

        /// <summary>
        /// Decides whether another corner leg is needed before flying to the prize. A target below
        /// the current index needs a trip around the ring, and a current index and target in the
        /// same run allow a stop. At corner 5 with prize 7, both lie in 5 to 8, so it stops; at 13
        /// with prize 2, it moves on to corner 0 and then stops within 0 to 5.
        /// </summary>
        bool IsPrizeBoxNeedKeepMoving(int currIndex, int toIndex, bool forceMove = false)
        {
            if (forceMove)
                return true;
            if (toIndex < currIndex)
                return true;
            if (IsNumberIn(leftTopBoxIndex, rightTopBoxIndex, currIndex) && IsNumberIn(leftTopBoxIndex, rightTopBoxIndex, toIndex))
                return false;
            if (IsNumberIn(rightTopBoxIndex, rightBottonBoxIndex, currIndex) && IsNumberIn(rightTopBoxIndex, rightBottonBoxIndex, toIndex))
                return false;
            if (IsNumberIn(rightBottonBoxIndex, leftBottonBoxIndex, currIndex) && IsNumberIn(rightBottonBoxIndex, leftBottonBoxIndex, toIndex))
                return false;
            if (IsNumberIn(leftBottonBoxIndex, boxNum, currIndex) && IsNumberIn(leftBottonBoxIndex, boxNum, toIndex))
            {
                if (currIndex == 0 && currIndex != toIndex)
                    return true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inclusive at both ends, so a corner index belongs to both runs it joins.
        /// </summary>
        bool IsNumberIn(int min, int max, int num)
        {
            if (num >= min && num <= max)
                return true;
            return false;
        }

        /// <summary>
        /// Starts the run from wherever the highlight last stopped.
        /// </summary>
        void PrizeBoxDoMove(int prizeIndex)
        {
            int boxCount = boxList.Count;
            if (prizeIndex < 0 || prizeIndex > boxCount)
                return;
            MoveBoxNextMoveDirection moveDirection = GetPrizeMovePosition(moveBoxIndex);
            MoveBoxMoveAnimation(moveDirection, prizeIndex);
        }

        /// <summary>
        /// Runs one leg of the highlight. Each leg tweens to a corner, then on completion records
        /// that corner and calls this method again with the next direction. The first nine legs are
        /// fast at 0.2 s times the coefficient, and the very first eases in. Later legs take 0.3 s
        /// each until IsPrizeBoxNeedKeepMoving says stop. The last tween then goes straight to the
        /// prize box, shows the result and resets the count.
        /// </summary>
        void MoveBoxMoveAnimation(MoveBoxNextMoveDirection moveDirection, int toIndex)
        {
            moveBox.gameObject.SetActive(true);
            Transform tran = leftTopBox.transform;
            int targetIndex = 0;
            float animationTimeCoefficient = 1f;
            switch (moveDirection)
            {
                case MoveBoxNextMoveDirection.TopLeftToRight:
                    tran = rightTopBox.transform;
                    targetIndex = rightTopBoxIndex;
                    // Top and bottom legs take twice as long as the side legs: 0.4 s against 0.2 s
                    // in the fast phase.
                    animationTimeCoefficient = 2f;
                    break;
                case MoveBoxNextMoveDirection.RightTopToBotton:
                    tran = rightBottonBox.transform;
                    targetIndex = rightBottonBoxIndex;
                    animationTimeCoefficient = 1f;//持续时间长短系数
                    break;
                case MoveBoxNextMoveDirection.BottonRightToLeft:
                    tran = leftBottonBox.transform;
                    targetIndex = leftBottonBoxIndex;
                    animationTimeCoefficient = 2f;
                    break;
                case MoveBoxNextMoveDirection.LeftBottonToTop:
                    tran = leftTopBox.transform;
                    targetIndex = leftTopBoxIndex;
                    animationTimeCoefficient = 1f;
                    break;
                case MoveBoxNextMoveDirection.Circle:break;
            }
            if (CurrMoveBoxKeepMovingCount < MaxMoveBoxKeepMovingCount)
            {
                Ease ease = Ease.Linear;
                if (CurrMoveBoxKeepMovingCount == 0)
                {
                    ease = Ease.InSine;
                }
                
                moveBox.transform.DOMove(tran.position, 0.2f * animationTimeCoefficient).SetEase(ease).OnComplete(() =>
                {
                    moveBoxIndex = targetIndex;
                    MoveBoxMoveAnimation(GetPrizeMovePosition(moveBoxIndex), toIndex);
                });
                // Counted after the tween starts; its completion runs later, so the next call
                // already sees the raised count.
                CurrMoveBoxKeepMovingCount++;
                return;
            }
            if (IsPrizeBoxNeedKeepMoving(moveBoxIndex, toIndex))
            {
                moveBox.transform.DOMove(tran.position, 0.3f * animationTimeCoefficient).SetEase(Ease.Linear).OnComplete(() =>
                {
                    moveBoxIndex = targetIndex;
                    MoveBoxMoveAnimation(GetPrizeMovePosition(moveBoxIndex), toIndex);
                });
            }
            else
            {
                // The final leg keeps the direction's coefficient but aims at prizeBox, so landing
                // from the right run takes 0.4 s and landing from the top run takes 0.8 s.
                moveBox.transform.DOMove(prizeBox.position, 0.4f * animationTimeCoefficient).SetEase(Ease.OutSine).OnComplete(() =>
                {
                    moveBoxIndex = toIndex;
                    ShowPrizeResult(toIndex);
                    CurrMoveBoxKeepMovingCount = 0;
                });
            }
            
        }

        /// <summary>
        /// Finds the prize sprite in the shown panel's box and loads the sprite of the same name
        /// from the shared ChouJiang assets. A single draw sizes it to 1.4 times the box sprite
        /// (100 by 80 becomes 140 by 112), sets the text, opens the panel and re-enables input. In
        /// ten mode, each result is added as a new row instead.
        /// </summary>
        public void ShowPrizeResult(int prizeId)
        {            
            Sprite prizeSpriteForBox = curPanelMono.transform.Find("prize" + prizeId + "/prizeImg").GetComponent<Image>().sprite;
            string spriteName = prizeSpriteForBox.name;
            Sprite prizeSpriteForResult = CommonAssets.GetMonoReference(CommonAssetsKeys.ChouJiang).GetSprite(spriteName);
            if (!isTen)
            {
                prizeImage.sprite = prizeSpriteForResult;
                prizeImage.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(prizeSpriteForBox.rect.width * 1.4f, prizeSpriteForBox.rect.height * 1.4f);
                resultText.text = curPanelMono.transform.Find("prize" + prizeId + "/Text").GetComponent<Text>().text;
                prizeResultGo.SetActive(true);
                EnableLotteryButtons(true);
            }
            else
            {
                Transform ten_tran = GameObject.Instantiate(ten_res.gameObject, ten_parent, false).transform;
                ten_tran.Find("ImagePrize").GetComponent<Image>().sprite= prizeSpriteForResult;
                ten_tran.Find("ResultText").GetComponent<Text>().text = curPanelMono.transform.Find("prize" + prizeId + "/Text").GetComponent<Text>().text;
                ten_tran.gameObject.SetActive(true);
            }
            // The ten-draw panel opens and input comes back only once the tenth row exists.
            if (ten_parent.childCount==10)
            {
                prizeResultGo_ten.SetActive(true);
                EnableLotteryButtons(true);
            }
        }

        /// <summary>
        /// Also serves as the LOTTERY_ENERGY_VALUE_CHANGE handler; both bars get the same progress,
        /// and the select boxes are checked again.
        /// </summary>
        public void UpdateEnergyStoneImageFill(float progress)
        {
            imageFill1.fillAmount = progress;
            imageFill2.fillAmount = progress;
            CheakWindowUI();
        }

        void SendStartPrizeRequest()
        {
            Request_Start_Draw_Prize_35000 msg = new Request_Start_Draw_Prize_35000();
            msg.Delay = 3;
            SessionComponent.Instance.SendMessage(msg);
        }

        void SendUseEnergyPrizeRequest(ChouJiangButtonType btnType)
        {
            Request_Use_Energy_Draw_Prize_35002 msg = new Request_Use_Energy_Draw_Prize_35002();
            msg.Delay = 3;
            msg.Btn = (int)btnType;
            SessionComponent.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Normal draw with a fixed Delay of 3; it marks the button as Mid so the result animates.
        /// </summary>
        void SendStartPrizeRequestNew()
        {
            curBtnType = BtnType.Mid;
            Request_Start_Draw_Prize_GB_35004 msg = new Request_Start_Draw_Prize_GB_35004();
            msg.Delay = 3;
            msg.Win = this.curWinType.ToString();
            SessionComponent.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Energy draw for the given button: a button value of 0 sends Delay 3, and any other value
        /// sends 0.
        /// </summary>
        void SendUseEnergyPrizeRequestNew(BtnType btnType)
        {
            curBtnType = btnType;
            Request_Use_Energy_Draw_Prize_GB_35006 msg = new Request_Use_Energy_Draw_Prize_GB_35006();
            msg.Delay = (int)btnType == 0 ? 3 : 0;
            msg.Btn = (int)btnType;
            msg.Win = this.curWinType.ToString();
            SessionComponent.Instance.SendMessage(msg);
        }
        /// <summary>
        /// While the panel is shown the role cannot move and input is re-enabled; OnInVisibility
        /// lets the role move again.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.RoleCanMove = false;
            EnableLotteryButtons(true);
        }

        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            EnableLotteryButtons(true);
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }

        /// <summary>
        /// Shows one panel and makes it the source for results; any other window type hides both
        /// panels and leaves curPanelMono as it was.
        /// </summary>
        public void ShowWindow(WindowType winType)
        {
            curWinType = winType;
            switch (winType)
            {
                case WindowType.first:
                    curPanelMono = prize1Mono;
                    break;
                case WindowType.second:
                    curPanelMono = prize2Mono;
                    break;
            }
            prize1Mono.gameObject.SetActive((winType == WindowType.first));
            prize2Mono.gameObject.SetActive((winType == WindowType.second));
            CheakWindowUI();
        }

        /// <summary>
        /// The select boxes on the shown panel appear only when energy has reached the maximum.
        /// </summary>
        public void CheakWindowUI()
        {
            if(curPanelMono == null)
            {
                return;
            }
            if (GlobalDataManager.currLotteryEnergyValue >= GlobalDataManager.MaxLotteryEnergyValue)
            {
                for (int i = 1; i <= 4; i++)
                {
                    curPanelMono.GetButton("SelectBox" + i).gameObject.SetActive(true);
                }
            }
            else
            {
                for (int i = 1; i <= 4; i++)
                {
                    curPanelMono.GetButton("SelectBox" + i).gameObject.SetActive(false);
                }
            }
        }
    }
}
