/*
 * Handles chat messages for the world, team and alliance rooms and ignores any other room ID. For
 * each accepted message it adds a line with a coloured room tag to the full chat list. It also
 * pushes the text into the top row of the main canvas's short chat preview, shifting older rows
 * down. It may show a bubble over the sender: world bubbles only within 25 units of the local
 * role, party and guild bubbles whenever the sender is loaded. The list is scrolled to the bottom
 * after 200 ms.
 */
using UnityEngine;
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Message_Arrived_In_Chat_Room_30050Handler : AMHandler<Brocast_Message_Arrived_In_Chat_Room_30050>
    {
        /// <summary>
        /// This is an inclusive upper bound on the distance between the local role and the sender
        /// for a world-chat bubble to appear.
        /// </summary>
        private const float WorldChatBubbleMaxDistance = 25f;
        private BackgroundComponent background;
        private MainChatCommponent mainChat;
        protected override void Run(ETModel.Session session, Brocast_Message_Arrived_In_Chat_Room_30050 message)
        {
            // Looked up for every message, before the room check, and used by TheChatPanel for the
            // preview rows.
            mainChat = UGUIComponent.Instance.GetUI("MainCanvas")?.GetComponent<MainChatCommponent>();
            if (message.ChatRoomID == GlobalDataManager.WorldChatRoomID || message.ChatRoomID == GlobalDataManager.TeamChatRoomID || message.ChatRoomID == GlobalDataManager.WarAllianceRoomID)
            {
                // GetUIGameObject runs first as the argument, so background is set before
                // TheChatPanel's timer callback reads it.
                TheChatPanel(GetUIGameObject(), message, message.ChatRoomID);
            }
        }

        public GameObject GetUIGameObject()
        {
            background = UGUIComponent.Instance.GetUI("ChatCanvas").GetComponent<BackgroundComponent>();
            GameObject UIGameObject = null;

            // The list holds at most 20 lines: new lines are added below 20, and at 20 the oldest
            // line is moved to the end and reused.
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

        private void TheChatPanel(GameObject friend, Brocast_Message_Arrived_In_Chat_Room_30050 brocast, long roomId)
        {
            Transform mainChatContent = mainChat.chatContent.transform;
            int count = mainChatContent.childCount;

            string message = $"{brocast.SendEntityName}:";
            // Guild text is coloured. The same string feeds the list line, the preview row and the
            // bubble, so the colour shows in all three.
            if (roomId == GlobalDataManager.WarAllianceRoomID)
            {
                message += $"<color=#0EE091>{brocast.ChatMessage}</color>";
            }
            else
            {
                message += $"{brocast.ChatMessage}";
            }

            #region 主城聊天面板
            
            //倒数第二条开始赋值倒数第一条的值
            for (int i = count - 1; i > 0; i--)
            {
                MonoReference monoReference = mainChatContent.GetChild(i).GetMonoReference();
                string text = mainChatContent.GetChild(i - 1).GetMonoReference().GetText("ContentText").text;
                monoReference.GetText("ContentText").text = text;
                Text prevTypeText = mainChatContent.GetChild(i - 1).GetMonoReference().GetText("TypeText");
                monoReference.GetText("TypeText").text = prevTypeText.text;
                monoReference.GetText("TypeText").color = prevTypeText.color;
            }
            //第一条赋值
            MonoReference mainComp = mainChatContent.GetChild(0).GetMonoReference();
            // Only the top row's content changes here; its type label and colour are set by the
            // room branch below.
            mainComp.GetText("ContentText").text = message;
            //显示
            for (int i = 0; i < count; i++)
            {
                // Every preview row is activated, including rows that still hold no text.
                mainChatContent.GetChild(i).gameObject.SetActive(true);
            }

            // The type label is set on the top row. Shifted rows carry their type text along with
            // their message.
            Text mainChatTypeText = mainComp.GetText("TypeText");

            #endregion


            if (roomId == GlobalDataManager.WorldChatRoomID)
            {
                friend.GetComponent<Text>().text = "<color=#00ff2b>[World]</color>" + message;
                // The tag colour 0,255,43 equals the #00ff2b used in the list line's tag.
                mainChatTypeText.text = "[World]";
                mainChatTypeText.color = new Color32(0, 255, 43, 255);
                
                RoleEntity targerEntity = UnitEntityComponent.Instance.Get<RoleEntity>(brocast.SendEntityUUID);
                if (targerEntity != null)
                {
                    RoleEntity local = UnitEntityComponent.Instance.LocalRole;
                    // A missing local role shows no world bubble, and exactly 25 units still
                    // counts as near.
                    if (local != null && PositionHelper.Distance2D(local, targerEntity) <= WorldChatBubbleMaxDistance)
                    {
                        targerEntity.GetComponent<UnitEnityTopCanvasChatComponent>().ShowText(message);
                    }
                }
                
            }
            else if (roomId == GlobalDataManager.TeamChatRoomID)
            {
                friend.GetComponent<Text>().text = "<color=#c839af>[Party]</color>" + message;
                mainChatTypeText.text = "[Party]";
                // 200,57,175 equals the party tag's #c839af.
                mainChatTypeText.color = new Color32(200, 57, 175, 255);
                
                RoleEntity targerEntity = UnitEntityComponent.Instance.Get<RoleEntity>(brocast.SendEntityUUID);
                if (targerEntity != null)
                {
                    targerEntity.GetComponent<UnitEnityTopCanvasChatComponent>().ShowText(message);
                }
            }
            else if(roomId == GlobalDataManager.WarAllianceRoomID)
            {
                friend.GetComponent<Text>().text = "<color=#0ee081>[Guild]</color>" + message;
                mainChatTypeText.text = "[Guild]";
                // 14,224,129 equals the guild tag's #0ee081.
                mainChatTypeText.color = new Color32(14, 224, 129, 255);

                RoleEntity targerEntity = UnitEntityComponent.Instance.Get<RoleEntity>(brocast.SendEntityUUID);
                if (targerEntity != null)
                {
                    targerEntity.GetComponent<UnitEnityTopCanvasChatComponent>().ShowText(message);
                }
            }

            
            TimerComponent.Instance.RegisterTimeCallback(200, () =>
            {
                // Scrolls the full chat list to its bottom, where the newest line is.
                background.chatScroolRect.verticalNormalizedPosition = 0;
            });
        }
    }
}
