/*
 * Shows a nearby-chat broadcast. A line in the chat canvas's message list is reused or created,
 * and it gets the "[Nearby]" tag plus the sender and text. If the sender's role is loaded, the
 * same text appears over its head. The list is scrolled to the bottom 200 ms later.
 */
using UnityEngine;
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Chat_Message_From_Nearby_30052Handler : AMHandler<Brocast_Chat_Message_From_Nearby_30052>
    {
        /// <summary>
        /// Assigned in GetUIGameObject and read later inside the scroll timer callback.
        /// GetUIGameObject is evaluated as the argument in Run, so it runs before TheChatPanel.
        /// </summary>
        private BackgroundComponent background;
        private MainChatCommponent mainChat;
        protected override void Run(ETModel.Session session, Brocast_Chat_Message_From_Nearby_30052 message)
        {
            mainChat = UGUIComponent.Instance.GetUI("MainCanvas").GetComponent<MainChatCommponent>();
            TheChatPanel(GetUIGameObject(), message);
        }

        public GameObject GetUIGameObject()
        {
            background = UGUIComponent.Instance.GetUI("ChatCanvas").GetComponent<BackgroundComponent>();
            GameObject UIGameObject = null;

            // The list holds at most 20 lines. Below 20 a new line is instantiated; at 20 the
            // oldest line (child 0) is reused and moved to the end as the newest.
            if (background.messageContent.transform.childCount < 20)
            {
                UIGameObject = UnityEngine.Object.Instantiate(background.chatMessage);
                UIGameObject.transform.parent = background.messageContent.transform;
                UIGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                UIGameObject = background.messageContent.transform.GetChild(0).gameObject;
                UIGameObject.transform.SetAsLastSibling();
            }

            UIGameObject.SetActive(true);
            return UIGameObject;
        }

        private void TheChatPanel(GameObject friend, Brocast_Chat_Message_From_Nearby_30052 brocast)
        {
            string message = $"{brocast.SendEntityName}:{brocast.ChatMessage}";
            // The same sender-and-text string is used for the list line and the head bubble, but
            // only the list line gets the coloured tag.
            friend.GetComponent<Text>().text = $"<color=#e0f352>[Nearby]</color>" + message;

            RoleEntity targerEntity = UnitEntityComponent.Instance.Get<RoleEntity>(brocast.SendEntityUUID);
            if (targerEntity != null)
            {
                targerEntity.GetComponent<UnitEnityTopCanvasChatComponent>().ShowText(message);
            }
            
            TimerComponent.Instance.RegisterTimeCallback(200, () =>
            {
                // A vertical normalized position of 0 scrolls the ScrollRect to its bottom, where
                // the newest line sits.
                background.chatScroolRect.verticalNormalizedPosition = 0;
            });
        }
    }
}
