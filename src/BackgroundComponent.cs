/*
 * Drives the chat panel. Awake binds the buttons, input box, message text and scroll view under
 * the panel's Background object, and Start joins the world room. The active channel is stored only
 * as which of the World, Nearby, Family or Troops buttons is non-interactable: each channel
 * callback re-enables all four and then disables its own. Typed text reaches message through the
 * input box's end-edit event. SendBtn checks bans, empty text and level, then routes the text by
 * that button state to either the nearby request or a chat-room request. Update re-enables the
 * send button after a five-second cooldown.
 */
using UnityEngine;

using UnityEngine.UI;

using ETModel;



namespace ETHotfix
{
    /// <summary>
    /// Every callback uses the fields that Awake fills, so Awake must have run before any button or
    /// input event arrives.
    /// </summary>
    public class BackgroundComponent : Component, IAwake, IStart, IUpdate, IUGUIStatus

    {

        #region 面板元素



        /// <summary>
        /// Reference for the nested Background object, not the panel root; every named control
        /// below is resolved through it.
        /// </summary>
        private MonoReference monoReference;



        /// <summary>
        /// GameObject of the ContentText text; it is hidden at the end of Awake.
        /// </summary>
        public GameObject chatMessage;



        public GameObject messageContent;



        public Button WorldButton;



        public Button NearbyButton;



        public Button FamilyButton;



        public Button TroopsButton;



        public Button PrivateButton;



        public Button sendBtn;



        public ScrollRect chatScroolRect;



        /// <summary>
        /// SendBtn clears this field once a send passes its checks, but the text it sends comes
        /// from message, not from this field.
        /// </summary>
        private InputField chatInputField;



        private bool isFuJin = false;



        /// <summary>
        /// Cooldown in seconds after a send, counted by Update with Time.deltaTime.
        /// </summary>
        private const float SendDelay = 5f;



        /// <summary>
        /// Seconds elapsed while the send button is disabled; set back to zero when the cooldown
        /// ends or when the button is found enabled.
        /// </summary>
        private float delayTimer = 0;

        #endregion



        #region 成员变量



        /// <summary>
        /// Last text committed from the input box by ChatInputBox; cleared only after a request has
        /// actually been sent.
        /// </summary>
        private string message;



        private int roomID = -1;



        #endregion

        #region 初始化相关

        public void Awake()

        {

            // The panel's reference yields the Background GameObject, and that object's own
            // reference supplies every control looked up below.
            monoReference = ETModel.UnityEngineExtend.GetMonoReference(ETModel.UnityEngineExtend.GetMonoReference(this.GetParent<UI>().Panel).GetGameObject("Background"));



            #region Button初始化



            WorldButton = monoReference.GetButton("WorldBtn");



            WorldButton.onClick.AddListener(WorldBtn);



            NearbyButton = monoReference.GetButton("NearbyBtn");



            NearbyButton.onClick.AddListener(NearbyBtn);



            FamilyButton = monoReference.GetButton("FamilyBtn");



            FamilyButton.onClick.AddListener(FamilyBtn);



            TroopsButton = monoReference.GetButton("TroopsBtn");



            TroopsButton.onClick.AddListener(TroopsBtn);



            // Each committed edit stores the text in message through ChatInputBox; the same field
            // is then kept in chatInputField so SendBtn can empty it.
            monoReference.GetInputField("ChatInputBox").onEndEdit.AddListener(ChatInputBox);


            chatInputField = monoReference.GetInputField("ChatInputBox");



            sendBtn = monoReference.GetButton("SendBtn");



            sendBtn.onClick.AddListener(SendBtn);



            chatMessage = monoReference.GetText("ContentText").gameObject;




            messageContent = monoReference.GetGameObject("Content");




            monoReference.GetButton("QuitChatBtn").onClick.AddListener(QuitChatBtn);




            // The scroll view is the ScrollRect on the TheMessageList image's object; OnVisible
            // uses it to jump to the latest messages.
            chatScroolRect = monoReference.GetImage("TheMessageList").GetComponent<ScrollRect>();



            #endregion



            chatMessage.SetActive(false);

        }



        #endregion



        #region 按钮回调相关



        /// <summary>

        /// 附近按钮回调

        /// </summary>

        private void NearbyBtn()

        {

            // The nearby channel sends no join request; SendBtn switches to the nearby message
            // type solely because this button is disabled.
            RefshButtonState();



            NearbyButton.interactable = false;

        }



        /// <summary>

        /// 军团按钮回调

        /// </summary>

        private void FamilyBtn()

        {

            // The global alliance room id is checked here; zero shows the hint and leaves the
            // current channel selected.
            if (GlobalDataManager.WarAllianceRoomID == 0)

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, RuntimeTextLocalize.LocalizeServerTextSafe("You have not joined an alliance"));

                return;

            }

            RefshButtonState();



            FamilyButton.interactable = false;

        }



        /// <summary>

        /// 编队按钮回调

        /// </summary>

        private void TroopsBtn()

        {

            // Only a non-null team status lets the troops channel be selected; otherwise the
            // previous channel stays and a hint shows.
            if (GlobalDataManager.myStatusInTeam != null)

            {

                RefshButtonState();



                TroopsButton.interactable = false;

            }

            else

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, RuntimeTextLocalize.LocalizeServerTextSafe("You have not joined a party"));

            }

        }



        /// <summary>

        /// 私聊按钮回调

        /// </summary>

        private void PrivateBtn()

        {

            UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Private chat not yet available");

        }



        /// <summary>

        /// 世界按钮回调

        /// </summary>

        private void WorldBtn()

        {

            // Unlike the other channel buttons, this one also asks the server to enter the world
            // room. It runs on Start and whenever a send falls back from a party or alliance the
            // player has left.
            RefshButtonState();



            WorldButton.interactable = false;



            Request_Enter_Chat_Room_30002 chatMessage = new Request_Enter_Chat_Room_30002()

            {

                EnterRoomID = GlobalDataManager.WorldChatRoomID

            };

            SessionComponent.Instance.SendMessage(chatMessage);



        }



        /// <summary>

        /// 刷新按钮状态

        /// </summary>

        private void RefshButtonState()

        {

            // Called before the chosen button is disabled, so the channel callbacks leave only one
            // channel button disabled for SendBtn to read.
            WorldButton.interactable = true;

            NearbyButton.interactable = true;

            FamilyButton.interactable = true;

            TroopsButton.interactable = true;

        }



        /// <summary>

        /// 发送按钮回调

        /// </summary>

        private void SendBtn()

        {

            // Only the exact values 1, 2, 4 and 8 block sending, each with its own hint. Any other
            // value, such as 0 or 3, reaches default and sending continues. The block does not
            // depend on which channel is selected.
            switch (GlobalDataManager.bantype)

            {

                case 1:

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You are banned from world chat");

                    return;

                case 2:

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You are banned from nearby chat");

                    return;

                case 4:

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You are banned from party chat");

                    return;

                case 8:

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You are banned from friend chat");

                    return;

                default:

                    break;

            }

            // Empty text shows a hint and shows the chat canvas again, leaving the cooldown
            // untouched.
            if (string.IsNullOrEmpty(message))

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Cannot send empty message");

                UGUIComponent.Instance.VisibleUI(UIType.ChatCanvas);

                return;

            }

            // Roles below level 20 can't send; for example, a level 19 role gets the hint and
            // keeps its text in message.
            if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL < 20)

            {

                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, string.Format("Level lower than {0} Messaging locked until level！", 20));

                return;

            }

            // The input box is emptied and the five-second cooldown starts here, before the
            // channel is resolved, so the early returns below for a left party or alliance still
            // leave the button disabled.
            chatInputField.text = string.Empty;



            sendBtn.interactable = false;



            // When IsInvaild flags the text, the result of ReplaceStr is what gets sent.
            if (SystemUtil.IsInvaild(message))

            {

                message = SystemUtil.ReplaceStr(message);

            }



            // The nearby channel uses its own request type, which carries no room id; every other
            // channel goes through the chat-room request.
            if (!NearbyButton.interactable)

            {



                Request_Send_Chat_Message_To_Nearby_30006 sendMessage = new Request_Send_Chat_Message_To_Nearby_30006();



                sendMessage.ChatMessage = message;



                SessionComponent.Instance.SendMessage(sendMessage);

            }

            else

            {

                var roleInfos = GlobalDataManager.GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);

                Request_Send_Chat_Message_To_Chat_Room_30004 sendMessage = new Request_Send_Chat_Message_To_Chat_Room_30004();

                // The checks run troops, then world, then alliance; with only one channel button
                // disabled, at most one branch sets ChatRoomID.
                if (!TroopsButton.interactable)

                {

                    // Being in a team is not enough: the team room id must also be positive.
                    // Otherwise the hint shows and WorldBtn switches to the world room and enters
                    // it.
                    if (GlobalDataManager.myStatusInTeam != null && GlobalDataManager.TeamChatRoomID > 0)

                    {

                        sendMessage.ChatRoomID = GlobalDataManager.TeamChatRoomID;

                    }

                    else

                    {

                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You have left the party");

                        WorldBtn();

                        return;

                    }

                }

                else if (!WorldButton.interactable)

                {

                    sendMessage.ChatRoomID = GlobalDataManager.WorldChatRoomID;

                }

                else if (!FamilyButton.interactable)

                {

                    // The alliance id is read from the local role's component, not from the global
                    // room id that FamilyBtn checked; an id of zero sends the player back to world
                    // chat.
                    RoleWarAllianceComponent warAlliance = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleWarAllianceComponent>();

                    if (warAlliance.Info.AllianceId != 0)

                    {

                        sendMessage.ChatRoomID = warAlliance.Info.AllianceId;



                    }

                    else

                    {

                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "You have left the alliance");

                        WorldBtn();

                        return;

                    }

                }

                sendMessage.ChatMessage = message;

                SessionComponent.Instance.SendMessage(sendMessage);

                Log.Info("Send message：ChatRoomID:" + GlobalDataManager.WorldChatRoomID + "   ChatMessage：" + message);

            }

            // Reached only after a request was sent, so a rejected or redirected attempt keeps the
            // old text in message.
            message = string.Empty;

        }



        /// <summary>

        /// 聊天输入框回调

        /// </summary>

        /// <param name="value"></param>

        private void ChatInputBox(string value)

        {

            // Runs on end-edit; the value may be empty, which SendBtn rejects.
            message = value;

        }



        /// <summary>

        /// 退出聊天框按钮回调

        /// </summary>

        private void QuitChatBtn()

        {

            UGUIComponent.Instance.InVisibilityUI(UIType.ChatCanvas);

        }



        #endregion



        /// <summary>
        /// Selects the world channel and joins its room as soon as the component starts, so a send
        /// has a selected channel to route by.
        /// </summary>
        public void Start()

        {

            WorldBtn();

        }



        /// <summary>
        /// While the send button is disabled, frame time is added up, and the button is re-enabled
        /// once five seconds have passed; for example, 0.016 s frames need about 313 frames. If the
        /// button becomes enabled some other way, the leftover time is zeroed so the next cooldown
        /// starts fresh.
        /// </summary>
        public void Update()

        {

            if (!sendBtn.interactable)

            {

                delayTimer += Time.deltaTime;

                if (delayTimer >= SendDelay)

                {

                    delayTimer = 0;

                    sendBtn.interactable = true;

                }

            }

            else if (delayTimer != 0)

            {

                delayTimer = 0;

            }

        }



        public void OnVisible()

        {

            // In a Unity ScrollRect, a vertical normalized position of 0 is the bottom, so showing
            // the panel jumps to the end of the message list.
            chatScroolRect.verticalNormalizedPosition = 0;

        }



        public void OnVisible(object[] data)

        {



        }



        public void OnInVisibility()

        {



        }

    }

}
