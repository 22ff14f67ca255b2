/*
 * Shows a statue dialogue. OnVisible takes data[0] as a config id that picks one of three boss
 * sprites and data[1] as the statue's UUID, then blocks role movement. Kill sends a
 * conversation-complete request for that UUID. Go hides the canvas, and OnInVisibility then
 * restores movement.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class DialogueCanvasComponent : Component, IUGUIStatus, IAwake         //魔神遗留的石像 应该使用这个名称
    {
        private MonoReference monoReference;
        private Image Boss;

        private Sprite anheizhihuiguan;

        private Sprite huolongwang;

        private Sprite zhouyuanmowang;

        private  long   curnpcUUID;

        public void Awake()
        {
            monoReference         = GetParent<UI>().Panel.GetMonoReference();
            Boss                  = monoReference.GetImage("Boss");
            anheizhihuiguan       = monoReference.GetSprite("anheizhihuiguan");
            huolongwang           = monoReference.GetSprite("huolongwang");
            zhouyuanmowang        = monoReference.GetSprite("zhouyuanmowang");
            monoReference.GetButton("Kill").onClick.AddSingleListener(OnKillClick);
            monoReference.GetButton("Go").onClick.AddSingleListener((() => { UGUIComponent.Instance.InVisibilityUI("DialogueCanvas"); })
                                                                    );
        }

        private void OnKillClick()
        {
            SessionComponent.Instance.SendMessage(new Request_Treasure_Map_Complete_Statue_Conversation_27301{StatueUUID = curnpcUUID});
        }

        public void OnInVisibility() { GlobalDataManager.RoleCanMove = true; }

        public void OnVisible() { }

        public void OnVisible(object[] data)
        {
            // Both entries are parsed from their ToString text, so each must be an integer. An id
            // outside the three cases keeps the previous sprite.
            curnpcUUID = long.Parse(data[1].ToString());
            var configId = long.Parse(data[0].ToString());
            switch (configId)
            {
                case 10045:
                    Boss.sprite = huolongwang;

                    break;
                case 10046:
                    Boss.sprite = zhouyuanmowang;

                    break;

                case 10047:
                    Boss.sprite = anheizhihuiguan;

                    break;
            }

            Boss.SetNativeSize();
            GlobalDataManager.RoleCanMove = false;
        }
    }
}
