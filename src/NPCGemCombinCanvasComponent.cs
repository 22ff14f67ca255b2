/*
 * Drives the NPC gem panel, which sends either a merge or a split request for one gem kind and
 * count. Clicks move through fixed steps: the start panel sets the mode in curPanelState, and a
 * gem button stores curGemID. A count button then checks GlobalDataManager.KnapsackItems and
 * stores curCount. Yes sends Request_Npc_Merge_Gems_27016 or Request_Npc_Split_Gems_27018 with the
 * method name from GemMergeMethodDict and the count. The choice fields carry state between clicks
 * and are reset to -1 after sending, and GlobalDataManager.RoleCanMove is held false while the
 * panel is shown.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Awake looks up every widget and wires every button once; the OnVisible overloads and
    /// OnInVisibility implement IUGUIStatus.
    /// </summary>
    [System.Serializable]
    public class NPCGemCombinCanvasComponent : Component, IAwake, IStart, IUGUIStatus
    {
        /// <summary>
        /// HeCheng leads to the merge request and ChaiFen to the split request.
        /// </summary>
        public enum PanelState
        {
            HeCheng,
            ChaiFen,
        }
        private Transform panel;
        //先拿到Monoreference
        private ETModel.MonoReference monoReference;
        private GameObject Background;

        //选数量的Panel
        private GameObject selectCountPanel;
        //选宝石的Panel
        private GameObject selectGemPanel;
        private Text selectGemText;
        private Text selectCountText;
        //提示窗口
        private ETModel.MonoReference tipWindwoMono;
        private GameObject tipWindow;
        private GameObject StartPanel;
        private GameObject CombinPanel;
        private Text tipInfoText;

        /// <summary>
        /// Defaults to HeCheng, the first enum value, until a start-panel button sets it.
        /// </summary>
        private PanelState curPanelState;

        private bool isVisible = false;

        /// <summary>
        /// Keys are the gem config ids set by the gem buttons, and a missing key would make the
        /// lookup in OnYesBtn throw KeyNotFoundException. The next dictionary maps the same ids to
        /// bundle item ids and is used only by the split check.
        /// </summary>
        private Dictionary<int, string> GemMergeMethodDict = new Dictionary<int, string>()
        {
            //祝福宝石
            {24013,"blessing_gem" },
            //灵魂宝石
            {24014,"soul_gem" },
            //生命宝石
            {24016,"anima_gem" },
            //玛雅宝石
            {22015,"maya_gem" },
            //再生宝石
            {24040,"recycled_gem" },
            //守护宝石
            {24029,"guardian_gem" },
            //创造宝石
            {24022,"create_gem" }
        };


        //宝石对应的宝石束ID
        private Dictionary<int, int> GemMergeItemIDDict = new Dictionary<int, int>()
        {
            //祝福宝石
            {24013,22025 },
            //灵魂宝石
            {24014,22026 },
            //生命宝石
            {24016,22093 },
            //玛雅宝石
            {22015,22098 },
            //再生宝石
            {24040,22097 },
            //守护宝石
            {24029,22095 },
            //创造宝石
            {24022,22094 }
        };

        /// <summary>
        /// -1 means nothing chosen yet, and OnYesBtn sends nothing while either value is -1.
        /// </summary>
        private int curGemID = -1;
        private int curCount = -1;


        public void Awake()
        {
            // The panel root comes from the parent UI entity, so this component must be added to a
            // UI, as the factory does.
            panel = this.GetParent<UI>().Panel.transform;
            monoReference = panel.gameObject.GetMonoReference();
            Background = monoReference.GetGameObject("Background");
            tipWindow = monoReference.GetGameObject("tipWindow");

            selectCountPanel = monoReference.GetGameObject("selectCountPanel");
            selectGemPanel = monoReference.GetGameObject("selectGemPanel");
            selectGemText = monoReference.GetText("selectGemText");
            selectCountText = monoReference.GetText("selectCountText");

            // The tip window has its own MonoReference, so its start and confirm panels and
            // buttons are found through it.
            tipWindwoMono = tipWindow.GetMonoReference();
            StartPanel = tipWindwoMono.GetGameObject("StartPanel");
            CombinPanel = tipWindwoMono.GetGameObject("CombinPanel");
            tipInfoText = tipWindwoMono.GetText("infoText");


            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("bg_mask").onClick.AddSingleListener(OnCloseBtn);

            monoReference.GetButton("ZhuFuBtn").onClick.AddSingleListener(OnZhuFuBtn);
            monoReference.GetButton("LingHunBtn").onClick.AddSingleListener(OnLingHunBtn);
            monoReference.GetButton("ShengMingBtn").onClick.AddSingleListener(OnShengMingBtn);
            monoReference.GetButton("ZaiShengBtn").onClick.AddSingleListener(OnZaiShengBtn);
            monoReference.GetButton("ChuangZaoBtn").onClick.AddSingleListener(OnChuangZaoBtn);
            monoReference.GetButton("MaYaBtn").onClick.AddSingleListener(OnMaYaBtn);

            monoReference.GetButton("Combin1").onClick.AddSingleListener(OnCombin1Btn);
            monoReference.GetButton("Combin2").onClick.AddSingleListener(OnCombin2Btn);
            monoReference.GetButton("Combin3").onClick.AddSingleListener(OnCombin3Btn);

            tipWindwoMono.GetButton("ChaiFenBtn").onClick.AddSingleListener(OnChaiFenBtn);
            tipWindwoMono.GetButton("HeChengBtn").onClick.AddSingleListener(OnHeChengBtn);

            tipWindwoMono.GetButton("NoBtn").onClick.AddSingleListener(OnNoBtn);
            tipWindwoMono.GetButton("YesBtn").onClick.AddSingleListener(OnYesBtn);
            // Clicking the mask behind the tip window acts as No and closes the whole canvas.
            tipWindwoMono.GetButton("mask").onClick.AddSingleListener(OnNoBtn);
        }

        private void OnYesBtn()
        {
            // Without a gem and a count there is nothing to send, so the canvas just closes.
            if (curCount == -1 || curGemID == -1)
            {
                OnCloseBtn();
                return;
            }

            if (curPanelState == PanelState.ChaiFen)
            {
                Request_Npc_Split_Gems_27018 msg = new Request_Npc_Split_Gems_27018
                {
                    MergeMethod = GemMergeMethodDict[curGemID],
                    Number = curCount,
                };
                SessionComponent.Instance.SendMessage(msg);
            }
            else if (curPanelState == PanelState.HeCheng)
            {
                Request_Npc_Merge_Gems_27016 msg = new Request_Npc_Merge_Gems_27016
                {
                    MergeMethod = GemMergeMethodDict[curGemID],
                    Number = curCount,
                };
                SessionComponent.Instance.SendMessage(msg);
            }
            // Cleared so a later Yes cannot resend this choice.
            curCount = -1;
            curGemID = -1;
            OnCloseBtn();
        }

        private void OnNoBtn()
        {
            OnCloseBtn();
        }

        private void OnCombin3Btn()
        {
            OnCombinBtn(30);
        }

        private void OnCombin2Btn()
        {
            OnCombinBtn(20);
        }

        private void OnCombin1Btn()
        {
            OnCombinBtn(10);
        }

        /// <summary>
        /// Shared by the three count buttons with 10, 20 and 30; which check runs depends on the
        /// mode chosen earlier.
        /// </summary>
        private void OnCombinBtn(int num)
        {
            // curCount is stored even when the check fails and only the hint is shown.
            curCount = num;
            if (curPanelState == PanelState.HeCheng)
            {
                if (EnoughGem(num, curGemID))
                {
                    OpenTipWindowCombinPanel();
                    tipInfoText.text = $"Bạn có muốn ghép {num} ngọc không?";
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Không đủ ngọc trong túi, cần { num}");
                }
            }
            else if (curPanelState == PanelState.ChaiFen)
            {
                if (HaveGemMerge(num, curGemID))
                {
                    OpenTipWindowCombinPanel();
                    tipInfoText.text = $"Bạn có muốn tách {num} ngọc không?";
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,$"Không có bó ngọc xếp chồng đủ số lượng đã chọn");
                }
            }
        }

        private bool EnoughGem(int num,int gemID)
        {
            // Counts knapsack entries, not ITEM_VALUE_QUANTITY, so 25 entries with the gem id fail
            // a request for 30.
            int count = 0;
            foreach(var kv in GlobalDataManager.KnapsackItems)
            {
                if(kv.Value.ConfigId == gemID)
                {
                    count++;
                }
            }
            return count >= num;
        }

        private bool HaveGemMerge(int num, int gemID)
        {
            foreach (var kv in GlobalDataManager.KnapsackItems)
            {
                // Needs one bundle whose quantity equals num exactly, so a 30-bundle does not
                // satisfy a request for 10. gemID must be a key of GemMergeItemIDDict, or the
                // indexer throws.
                if (kv.Value.ConfigId == GemMergeItemIDDict[gemID] && kv.Value.ITEM_VALUE_QUANTITY == num)
                {
                    return true;
                }
            }
            return false;
        }

        private void OnMaYaBtn()
        {
            // Each gem button's id must be a key in both dictionaries.
            curGemID = 22015;
            OpenSelectCountPanel();
        }

        private void OnShengMingBtn()
        {
            curGemID = 24016;
            OpenSelectCountPanel();
        }

        private void OnLingHunBtn()
        {
            curGemID = 24014;
            OpenSelectCountPanel();
        }

        private void OnZhuFuBtn()
        {
            curGemID = 24013;
            OpenSelectCountPanel();
        }

        private void OnChuangZaoBtn()
        {
            curGemID = 24022;
            OpenSelectCountPanel();
        }



        private void OnZaiShengBtn()
        {
            curGemID = 24040;
            OpenSelectCountPanel();
        }

        private void OnHeChengBtn()
        {
            // The mode is set before the gem panel opens, so OpenSelectCountPanel later shows the
            // matching prompt.
            curPanelState = PanelState.HeCheng;
            OpenSelectGemPanel();
            selectGemText.text = "Chọn ngọc để ghép";
        }

        private void OnChaiFenBtn()
        {
            curPanelState = PanelState.ChaiFen;
            OpenSelectGemPanel();
            selectGemText.text = "Chọn ngọc để tách";
        }

        private void OnCloseBtn()
        {
            // curGemID and curCount are not cleared here, only in OnYesBtn; the next gem and count
            // clicks overwrite them.
            UGUIComponent.Instance.InVisibilityUI(UIType.NPCGemCombinCanvas);

        }
        /// <summary>
        /// Start does nothing; all setup is in Awake.
        /// </summary>
        public void Start()
        {

            
        }

        /// <summary>
        /// Each Open method switches Background and tipWindow together with the sub-panels of the
        /// one being shown.
        /// </summary>
        private void OpenSelectGemPanel()
        {
            Background.SetActive(true);
            tipWindow.SetActive(false);
            selectCountPanel.SetActive(false);
            selectGemPanel.SetActive(true);
        }

        private void OpenSelectCountPanel()
        {
            Background.SetActive(true);
            tipWindow.SetActive(false);
            selectCountPanel.SetActive(true);
            selectGemPanel.SetActive(false);
            if(curPanelState == PanelState.ChaiFen)
            {
                selectCountText.text = "Chọn số lượng ngọc để tách";
            }
            else
            {
                selectCountText.text = "Chọn số lượng ngọc để ghép";
            }
        }

        private void OpenTipWindowCombinPanel()
        {
            Background.SetActive(false);
            tipWindow.SetActive(true);
            StartPanel.SetActive(false);
            CombinPanel.SetActive(true);
        }


        public void OnVisible()
        {
            // Only the first call after hiding resets the view to the start panel; OnInVisibility
            // clears isVisible.
            if (!isVisible)
            {
                GlobalDataManager.RoleCanMove = false;
                Background.SetActive(false);
                tipWindow.SetActive(true);
                StartPanel.SetActive(true);
                CombinPanel.SetActive(false);
                isVisible = true;
            }
        }


        /// <summary>
        /// This overload blocks movement but leaves the active panels as they are.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            isVisible = true;
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
            isVisible = false;
        }
        
    }
}
