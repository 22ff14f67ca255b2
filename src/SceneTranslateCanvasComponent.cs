/*
 * Builds the teleport list from the Config_SceneTranslate entries, filling each row with the scene
 * name, minimum level and cost. Rows come from reusing the first child of the Content layout and
 * cloning it for each further entry. A click is refused with a hint when the scene is blocked, the
 * level is too low or the coin is short. Otherwise the pause button handler runs, the loading
 * canvas is shown and C2G_MovePlayerToTargetAreaRequest is sent. Showing the panel locks role
 * movement and hiding it unlocks it.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    public class SceneTranslateCanvasComponent : Component, IAwake, IUGUIStatus
    {

        public void Awake()
        {
            Transform panel = this.GetParent<UI>().Panel.transform;
            panel.Find("CloseBtn").GetComponent<Button>().onClick.AddSingleListener(OnCloseBtn);

            VerticalLayoutGroup content = panel.Find("Background/Scenes/Content").GetComponent<VerticalLayoutGroup>();
            var configs = ConfigComponent.Instance.GetAll<Config_SceneTranslate>();
            GameObject firstItem = null;
            foreach (var item in configs)
            {
                var config = item as Config_SceneTranslate;
                // Prison Island gets no row in the list.
                if (config.SceneName == "Prison Island")
                    continue;

                GameObject tmpItem = null;
                // The first listed entry fills the existing template row; later entries clone that
                // row into Content.
                if (firstItem == null)
                {
                    firstItem = ((Transform)content.transform.GetChild(0)).gameObject;
                    tmpItem = firstItem;
                }
                else
                {
                    tmpItem = GameObject.Instantiate(firstItem, content.transform);
                }
                tmpItem.transform.Find("Name").GetComponent<Text>().text = config.SceneName;
                tmpItem.transform.Find("LevelLimit").GetComponent<Text>().text = config.MinLevel.ToString();
                tmpItem.transform.Find("Coin").GetComponent<Text>().text = config.RequireMoney.ToString();
                // config is a fresh local in each iteration, so every row's click passes its own
                // entry.
                tmpItem.GetComponent<Button>().onClick.AddSingleListener(() => OnLoadSceneBtn(config));
            }
            content.RefreshSizeDelta();
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }

        public void OnVisible()
        {
            GlobalDataManager.RoleCanMove = false;
        }

        public void OnVisible(params object[] data)
        {
        }

        void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI(UIType.SceneTranslateCanvas);
        }

        void OnLoadSceneBtn(Config_SceneTranslate config)
        {
            Log.DebugGreen("kkkkk" + config.SceneName);
            if (config == null)
            {
                Log.Error("Teleport destination does not exist:" + config.SceneName);
                return;
            }

            // Checks run in this order, and the first failure shows its hint and stops. Valley of
            // Loren is always refused, then the level is checked against MinLevel, then
            // KnapsackCoin against RequireMoney.
            if (config.SceneName == "Valley of Loren")
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "This map cannot be teleported to at the moment");
                return;
            }
            if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL < config.MinLevel)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Insufficient Level");
                return;
            }

            if (GlobalDataManager.KnapsackCoin < config.RequireMoney)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Insufficient Zen");
                return;
            }

            // 关闭暂停按钮
            MainCanvasLTComponent.instance.OnPauseBtn();
            // 显示场景加载过渡画面
            UGUIComponent.Instance.VisibleUI(UIType.SceneLoadingCanvas);

            try
            {
                // The target is the config's Id, sent with a timeout argument of 10000.
                var msg = new C2G_MovePlayerToTargetAreaRequest() { TargetIndex = (int)config.Id };
                var task = SessionComponent.Instance.Call<G2C_MovePlayerToTargetAreaResponse>(msg, 10000);
                task.Then((G2C_MovePlayerToTargetAreaResponse res) =>
                {
                    UnityEngine.Debug.Log("C2G_MovePlayerToTargetAreaRequest==>" + res.Error);
                    // On a failed reply, the server's message is shown, movement is restored and
                    // the loading canvas is removed.
                    if (res.Error != ETModel.ErrorCode.ERR_Success)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, res.Message);
                        GlobalDataManager.RoleCanMove = true;
                        UGUIComponent.Instance.DestroyUI(UIType.SceneLoadingCanvas);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                GlobalDataManager.RoleCanMove = true;
                UGUIComponent.Instance.DestroyUI(UIType.SceneLoadingCanvas);
            }
        }
    }
}
