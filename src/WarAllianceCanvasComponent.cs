/*
 * Drives the guild panel: a create flow (choose create or search, pick icon colours and a name,
 * confirm), a tabbed view of one alliance with its info, members and join requests, and a name
 * search list. Each top-level window method (create, icon, start-create, alliance, search) moves
 * currWin into lastWin, hides every sub-window through AllWinDeactivate, shows one child of the
 * background and rewires its buttons. Server actions go through SessionComponent.Instance.Call
 * with Then, Catch and Finally callbacks, usually disabling the pressed button until Finally runs.
 * CurrStatus holds the alliance on screen, and comparing its id with the local role's
 * RoleWarAllianceComponent.Info decides which controls appear. The three lists treat child 0 of
 * their content as a template and pool the rows after it, and all pop-ups share the goWin
 * container and its mask button.
 */
using ETModel;
using Google.Protobuf;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Watches the ScrollRect on Viewport and calls BottomDragAction each time the list newly
    /// reaches its bottom. The owner must call Start once and then call Update every frame. Update
    /// only samples the position on frames after the ScrollRect reported a value change.
    /// </summary>
    public class ScrollRectBottomDragAction
    {
        /// <summary>
        /// Must carry a ScrollRect component, because both Start and Update fetch it from here.
        /// </summary>
        public Transform Viewport;
        public Transform Content;
        public Action BottomDragAction;
        /// <summary>
        /// Set by the onValueChanged listener and cleared by Update once it has sampled the
        /// position, so nothing is checked while the list is still.
        /// </summary>
        public bool Dragged;
        /// <summary>
        /// The at-bottom state seen at the last sample. The callback fires only when this changes
        /// from false to true.
        /// </summary>
        public Boolean DragToBottom;

        public void Start()
        {
            // AddListener adds a new listener on every call, so Start should run once per
            // instance. Otherwise each scroll event would set Dragged several times.
            Viewport.GetComponent<ScrollRect>().onValueChanged.AddListener((p) =>
            {
                Dragged = true;
            });
            // Starts out as "not at bottom", so the first scroll that reaches the bottom counts as
            // a transition and fires the callback.
            DragToBottom = false;
        }

        public void Update()
        {
            if (Dragged)
            {
                // The scroll rect's vertical normalized position reaching 0 decides "at
                // bottom". Only the transition matters, so staying at the bottom does not fire
                // again until the content first scrolls back above it.
                bool newValue = Viewport.GetComponent<ScrollRect>().verticalNormalizedPosition <=
                    0f;
                // Worked trace of sampled positions 0.4, 0.0, 0.0, 0.2, 0.0. These give false (no
                // change), true (fires), true (no change), false (re-arms) and true (fires again).
                if (newValue != DragToBottom)
                {
                    DragToBottom = newValue;
                    if (DragToBottom)
                    {
                        if (BottomDragAction != null)
                        {
                            BottomDragAction();
                        }
                    }
                }

                // Cleared after each sample, so the next check waits for another onValueChanged
                // event.
                Dragged = false;
            }
        }
    }

    /// <summary>
    /// UI component for the guild canvas. Awake binds the fixed buttons of the panel, and Update
    /// forwards the frame tick to the member-list scroll tracker once one exists.
    /// </summary>
    public class WarAllianceCanvasComponent : Component, IAwake, IUpdate
    {
        /// <summary>
        /// Names the sub-window that is showing. currWin and lastWin hold these values, and
        /// OnCloseBtn uses the pair WarAlliance after Search to step back one level instead of
        /// closing.
        /// </summary>
        public enum WinType
        {
            None = 0,
            Create = 1,
            GenIcon = 2,
            StartCreate = 3,
            WarAlliance = 4,
            Search = 5,
        }

        /// <summary>
        /// Snapshot of the alliance being displayed. Clear resets it, the search list's Check
        /// handler fills it from the server reply, and the create flow writes the name and avatar
        /// into it. OwnJob is the job value the server reply carries in OwnJob.
        /// </summary>
        public class WarAllianceStatus
        {
            public long AllianceId;
            public WarAllianceAvatar Avatar = new WarAllianceAvatar();
            public string WarAllianceName = "";
            public long Score;
            public int MaxNumberOfPeople;
            public int NumberOfPeople;
            public string Notice = "";
            public RoleWarAllianceComponent.Job OwnJob;
        }
        /// <summary>
        /// Alliance shown by the WarAlliance window. The membership check compares its AllianceId
        /// with the local role's Info.AllianceId.
        /// </summary>
        public WarAllianceStatus CurrStatus = new WarAllianceStatus();


        /// <summary>
        /// State of the member list. Child 0 of ListContent is the template row. The Selected*
        /// fields describe the row clicked last and are reset by TeamList_Clear.
        /// </summary>
        public class TeamStatus
        {
            public Transform ListContent;
            public Transform ListContentItem;

            public string SelectedPlayerName = "";
            public long SelectedPlayerUuid;
            public RoleWarAllianceComponent.Job SelectedPlayerJob;

            public Transform SelectedItem;

            /// <summary>
            /// Index of the last row in use, counted from 1 because 0 is the template. For example,
            /// three members mean children 1 to 3 are active and this holds 3.
            /// </summary>
            public int LastChildId;
        }
        public readonly TeamStatus teamStatus = new TeamStatus();

        /// <summary>
        /// Paging state for the member list. MemberCount is the number of rows loaded and
        /// MaxMemberCount is the total the server reported. Loading blocks a second page request
        /// while one is in flight, and RpcId identifies that request so an unmatched reply is
        /// dropped.
        /// </summary>
        public class TeamListStatus
        {
            public int MemberCount;
            public int MaxMemberCount;
            public Boolean Loading;
            public int RpcId;
        }
        public readonly TeamListStatus teamListStatus = new TeamListStatus();

        /// <summary>
        /// State of the join-request list, built the same pooled-row way as the member list.
        /// SelectedRequestId is the request the Reject and Agree buttons act on.
        /// </summary>
        public class JoinApplicationStatus
        {
            public Transform ListContent;
            public Transform ListContentItem;

            public long SelectedRequestId;

            public Transform SelectedItem;

            public int LastChildId;
        }
        public readonly JoinApplicationStatus joinApplicationStatus = new JoinApplicationStatus();

        /// <summary>
        /// State of the search result list. ListContent and ListContentItem are looked up lazily by
        /// the list helpers, because ShowSearchWin never assigns them.
        /// </summary>
        public class SearchWarAllianceStatus
        {
            /// <summary>
            /// True while a search request is outstanding. Search refuses to start another until
            /// Finally clears it.
            /// </summary>
            public bool Searching;
            public Transform ListContent;
            public Transform ListContentItem;

            public long SelectedAllianceId;

            public Transform SelectedItem;

            public int LastChildId;
        }
        public readonly SearchWarAllianceStatus searchWarAllianceStatus = new SearchWarAllianceStatus();


        /// <summary>
        /// Root of the panel from the parent UI entity. Its MonoReference supplies the named
        /// objects that Awake binds.
        /// </summary>
        private GameObject panle;
        private MonoReference monoReference;
        /// <summary>
        /// Sub-window now showing. Each top-level window method copies it into lastWin before
        /// replacing it.
        /// </summary>
        private WinType currWin = WinType.None;
        /// <summary>
        /// Sub-window shown before currWin. OnCloseBtn reads it only to detect that the alliance
        /// view was opened from the search list.
        /// </summary>
        private WinType lastWin = WinType.None;
        public GameObject goBackground;
        public GameObject goWin;
        public Button goMaskCloseBtn;
        /// <summary>
        /// Mask behind the pop-ups, shared by every pop-up. Each Show...PopWin method registers its
        /// own close handler on it.
        /// </summary>
        public Button goPopWinMaskCloseBtn;
        private Button EnterMap;

        /// <summary>
        /// Avatar bytes captured when the create request is sent. The success callback rebuilds the
        /// role's avatar from this copy rather than from CurrStatus.Avatar, which the window can
        /// change before the reply arrives.
        /// </summary>
        public static WarAllianceAvatar JustCreatedAvatar = new WarAllianceAvatar();

        /// <summary>
        /// Binds the named objects from MonoReference, so every name used here must exist in the
        /// panel. Both the close button and the full-screen mask route to OnCloseBtn.
        /// </summary>
        public void Awake()
        {
            panle = GetParent<UI>().Panel;
            monoReference = panle.GetComponent<MonoReference>();

            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);

            goBackground = monoReference.GetGameObject("bg");
            goWin = monoReference.GetGameObject("Win");
            goMaskCloseBtn = monoReference.GetButton("MaskClose");
            goPopWinMaskCloseBtn = monoReference.GetButton("PopWin_MaskClose");
            goMaskCloseBtn.onClick.AddSingleListener(() => { OnCloseBtn(); });

            // Button that asks the server to move the player to a fixed target index and closes
            // the canvas on success.
            EnterMap = monoReference.GetButton("Button (2)");
            EnterMap.onClick.AddSingleListener(() =>
            {
                // Disabled during the call so repeated clicks cannot send the move request twice.
                EnterMap.interactable = false;
                var rpcTask = SessionComponent.Instance.Call<G2C_MovePlayerToTargetAreaResponse>(new C2G_MovePlayerToTargetAreaRequest() { TargetIndex = 100 });
                rpcTask.Then((r) =>
                {
                    if (r.Error != ETModel.ErrorCode.ERR_Success)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, r.Message);
                    }
                    else
                    {
                        // Success destroys the whole canvas, including this button. That is why
                        // Finally checks IsDestroyed before touching it.
                        UGUIComponent.Instance.DestroyUI(UIType.WarAllianceCanvas);
                    }
                }).Finally((p) =>
                {
                    // Finally runs on every outcome. Without this check, re-enabling the button
                    // after a successful move would touch a destroyed object.
                    if (!EnterMap.IsDestroyed())
                        EnterMap.interactable = true;
                });
            });
        }

        /// <summary>
        /// Per-frame tick. BottomDragAction stays null until the member list has loaded once.
        /// </summary>
        public void Update()
        {
            if (BottomDragAction != null)
            {
                BottomDragAction.Update();
            }
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Resets CurrStatus to an empty alliance and the window state to None. The avatar is
        /// cleared and applied, and colorSprite is taken from the avatar's resulting sprite, so
        /// head-part clicks have a sprite before any swatch is chosen.
        /// </summary>
        public void Clear()
        {
            colorId = 0;
            CurrStatus.Avatar.Clear();
            CurrStatus.Avatar.Apply();
            colorSprite = CurrStatus.Avatar.sprite;
            CurrStatus.WarAllianceName = "";
            CurrStatus.AllianceId = 0;
            CurrStatus.Score = 0;
            CurrStatus.MaxNumberOfPeople = 0;
            CurrStatus.NumberOfPeople = 0;
            CurrStatus.Notice = "";
            CurrStatus.OwnJob = RoleWarAllianceComponent.Job.None;

            // Both are set to None so the next OnCloseBtn does not treat the view as opened from
            // search.
            currWin = WinType.None;
            lastWin = WinType.None;
        }

        /// <summary>
        /// Hides the five sub-windows and the pop-up container but leaves goBackground as it is.
        /// The window methods activate goBackground themselves before calling this.
        /// </summary>
        public void AllWinDeactivate()
        {
            goBackground.transform.Find("GenIcon").gameObject.SetActive(false);
            goBackground.transform.Find("StartCreate").gameObject.SetActive(false);
            goBackground.transform.Find("WarAlliance").gameObject.SetActive(false);
            goBackground.transform.Find("Create").gameObject.SetActive(false);
            goBackground.transform.Find("Search").gameObject.SetActive(false);

            goWin.gameObject.SetActive(false);
        }

        /// <summary>
        /// Back or close. Only the alliance view opened from the search list steps back, and it
        /// returns to search. Every other case hides the canvas and resets both window fields.
        /// </summary>
        public void OnCloseBtn()
        {
            // Trace of a session: Create, then Search, then Check opens WarAlliance with lastWin
            // Search. The first close returns to Search and sets lastWin to WarAlliance, and the
            // second close hides the canvas.
            if (currWin == WinType.WarAlliance && lastWin == WinType.Search)
            {
                lastWin = currWin;
                currWin = WinType.Search;
                AllWinDeactivate();

                // Search is only reactivated, not rebuilt through ShowSearchWin. The previous
                // input text and result rows are still shown.
                goBackground.transform.Find("Search").gameObject.SetActive(true);
            }
            else
            {
                UGUIComponent.Instance.InVisibilityUI(UIType.WarAllianceCanvas);
                currWin = WinType.None;
                lastWin = WinType.None;
            }
        }

        /// <summary>
        /// First step of the create flow. CreateBtn goes to the icon and name step, and SearchBtn
        /// opens the search list.
        /// </summary>
        public void ShowCreateWin()
        {
            lastWin = currWin;
            currWin = WinType.Create;
            goBackground.SetActive(true);
            AllWinDeactivate();


            Transform create = goBackground.transform.Find("Create");
            create.gameObject.SetActive(true);

            create.Find("CreateBtn").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                ShowGenIconWin();
            });

            create.Find("SearchBtn").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                ShowSearchWin();
            });
        }

        /// <summary>
        /// Icon and name step. A swatch click picks a colour, and a head-part click paints that
        /// part with the colour and records it in CurrStatus.Avatar. Next checks the name and only
        /// then moves to the confirmation step.
        /// </summary>
        public void ShowGenIconWin()
        {
            lastWin = currWin;
            currWin = WinType.GenIcon;
            goBackground.SetActive(true);
            AllWinDeactivate();


            Transform genIcon = goBackground.transform.Find("GenIcon");
            genIcon.gameObject.SetActive(true);

            Transform genIconColorContent = genIcon.Find("GenIconColorContent");
            Transform genIconHeadContent = genIcon.Find("GenIconHeadContent");
            Transform genIconInputField = genIcon.Find("GenIconInputField");
            Transform genIconNextBtn = genIcon.Find("GenIconNextBtn");
            Transform genIconLastBtn = genIcon.Find("GenIconLastBtn");

            // Binds every colour swatch. tempColorId copies i because a C# for-loop variable is
            // shared by all iterations, so lambdas capturing i directly would all see childCount.
            for (int i = 0; i < genIconColorContent.childCount; i++)
            {
                Transform trans = genIconColorContent.GetChild(i);
                int tempColorId = i;

                trans.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    colorSprite = trans.GetComponent<Image>().sprite;
                    colorId = tempColorId;
                });

                // The first swatch is preselected on every open, so colorId returns to 0 and an
                // earlier pick is dropped.
                if (i == 0)
                {
                    colorSprite = trans.GetComponent<Image>().sprite;
                    colorId = i;
                }
            }

            // Binds every head part. tempId is the part index passed to SetColorId, copied per
            // iteration for the same closure reason as the swatches.
            for (int i = 0; i < genIconHeadContent.childCount; i++)
            {
                Transform trans = genIconHeadContent.GetChild(i);
                int tempId = i;

                trans.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    // colorSprite is null only if the selected swatch's Image has no sprite, or
                    // nothing was chosen and the avatar had none. In that case the click does
                    // nothing.
                    if (colorSprite == null)
                    {
                        return;
                    }

                    // The part is painted on screen and recorded in the avatar as part tempId with
                    // the current colorId. For example, swatch 2 and then part 1 give
                    // SetColorId(1, 2).
                    trans.GetComponent<Image>().sprite = colorSprite;
                    CurrStatus.Avatar.SetColorId(tempId, colorId);
                });
            }

            // Going back to the create choice keeps the head parts already recorded in
            // CurrStatus.Avatar.
            genIconLastBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                ShowCreateWin();
            });

            genIconNextBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                { // 检查guild的名字以待提交
                    // The name must be 2 to 10 characters, each from the listed ideograph range or
                    // a regex word character. "ab" and "guild_1" pass, while "a", "my guild" and
                    // "name!" fail.
                    string pattern = @"^[\u4E00-\u9FA5\w]{2,10}$";
                    Regex reg = new Regex(pattern);
                    // 检查输入的文本
                    if (!reg.IsMatch(genIconInputField.GetComponent<InputField>().text))
                    {
                        // On failure the error pop-up is shown and neither the avatar nor the name
                        // is stored, so the step stays open.
                        ShowInputNameErrorPopWin();
                        return;
                    }
                }

                // Apply runs before the next step because ShowStartCreateWin reads
                // CurrStatus.Avatar.sprite for its preview.
                CurrStatus.Avatar.Apply();
                CurrStatus.WarAllianceName = genIconInputField.GetComponent<InputField>().text;

                ShowStartCreateWin();
            });
        }

        /// <summary>
        /// Confirmation step. It previews the avatar, the alliance name and the local role's name,
        /// and Next sends the create request.
        /// </summary>
        public void ShowStartCreateWin()
        {
            lastWin = currWin;
            currWin = WinType.StartCreate;
            goBackground.SetActive(true);
            AllWinDeactivate();


            Transform startCreate = goBackground.transform.Find("StartCreate");
            startCreate.gameObject.SetActive(true);

            Transform startCreateWANameTranform = startCreate.Find("StartCreateWANameText");
            Transform startCreateRoleNameTranform = startCreate.Find("StartCreateRoleNameText");
            Transform startCreateNextBtn = startCreate.Find("StartCreateNextBtn");
            Transform startCreateLastBtn = startCreate.Find("StartCreateLastBtn");

            startCreate.Find("Image/StartCreateHeadImg").GetComponent<Image>().sprite = CurrStatus.Avatar.sprite;
            startCreateWANameTranform.GetComponent<Text>().text = CurrStatus.WarAllianceName;
            // Reads LocalRole without a null check, so this step expects a local role to exist.
            startCreateRoleNameTranform.GetComponent<Text>().text = UnitEntityComponent.Instance.LocalRole.RoleName;

            startCreateLastBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                ShowGenIconWin();
            });

            startCreateNextBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                // Copies the avatar as it is at submit time into JustCreatedAvatar for the success
                // path.
                JustCreatedAvatar.Parse(CurrStatus.Avatar.ToBytes());
                startCreateNextBtn.GetComponent<Button>().interactable = false;
                // Sends the name and a fresh byte copy of the avatar. The button stays disabled
                // until Finally.
                var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_CreateWarAlliance>(new ETHotfix.WarAllianceMsg.C2G_CreateWarAlliance()
                {
                    Name = CurrStatus.WarAllianceName,
                    Avatar = new ByteString(CurrStatus.Avatar.ToBytes())
                });
                rpcTask.Then((r) =>
                {
                    if (r.Error != ETModel.ErrorCode.ERR_Success)
                    {
                        // A server-side refusal shows its message and leaves the confirmation step
                        // open so the player can go back and change the name.
                        ShowErrorPopWin("Alliance", r.Message);
                    }
                    else
                    {
                        RoleEntity local = UnitEntityComponent.Instance.LocalRole;
                        // Without a local role the reply is logged and dropped. Finally still
                        // re-enables the button.
                        if (local == null)
                        {
                            Log.Error($"Not found LocalRole");
                            return;
                        }
                        var roleWarAllianceCom = local.GetComponent<RoleWarAllianceComponent>();

                        // Rebuilds the local role's alliance record from the reply. AllianceJob
                        // receives the same job value as Info.OwnJob.
                        roleWarAllianceCom.Info = new RoleWarAllianceComponent.WarAllianceInfo()
                        {
                            AllianceId = r.WarAllianceInfo.AllianceId,
                            Name = r.WarAllianceInfo.Name,
                            Notice = r.WarAllianceInfo.Notice,
                            Score = r.WarAllianceInfo.Score,
                            MaxNumberOfPeople = r.WarAllianceInfo.MaxNumberOfPeople,
                            NumberOfPeople = r.WarAllianceInfo.NumberOfPeople,
                            OwnJob = (RoleWarAllianceComponent.Job)r.WarAllianceInfo.OwnJob
                        };
                        roleWarAllianceCom.AllianceJob =
                            (RoleWarAllianceComponent.Job)r.WarAllianceInfo.OwnJob;
                        // A fresh avatar is parsed from the submit-time copy and applied only if
                        // Parse reports success. Otherwise it stays as constructed.
                        roleWarAllianceCom.Avatar = new WarAllianceAvatar();
                        if (roleWarAllianceCom.Avatar.Parse(JustCreatedAvatar.ToBytes()))
                        {
                            roleWarAllianceCom.Avatar.Apply();
                        }

                        // The role component's display calls run after Info and Avatar are set,
                        // and LocalPlayerJoinWarAlliance then receives the new alliance id.
                        roleWarAllianceCom.LoadAndShowWarAllianceInfo(r.WarAllianceInfo.AllianceId);
                        roleWarAllianceCom.ShowOwnAlliance();

                        RoleWarAllianceComponent.LocalPlayerJoinWarAlliance(r.WarAllianceInfo.AllianceId);
                    }
                }).Catch((err) =>
                {
                    // Catch covers calls that never got a reply. Finally re-enables Next on every
                    // outcome.
                    ShowErrorPopWin("Guild", $"Query Timeout！");
                }).Finally((p) =>
                {
                    startCreateNextBtn.GetComponent<Button>().interactable = true;
                });
            });
        }

        //-------------WarAlliance Win
        public void ShowWarAllianceWin()
        {
            // Opens the alliance view for CurrStatus on its first tab. Tab access depends on
            // whether the local player belongs to this alliance and on the job in the local Info.
            lastWin = currWin;
            currWin = WinType.WarAlliance;
            goBackground.SetActive(true);
            AllWinDeactivate();


            Transform warAlliance = goBackground.transform.Find("WarAlliance");
            warAlliance.gameObject.SetActive(true);

            Transform wABtn = warAlliance.Find("WABtn");
            Transform teamBtn = warAlliance.Find("TeamBtn");
            Transform jointBtn = warAlliance.Find("JointBtn");
            Transform enemyBtn = warAlliance.Find("EnemyBtn");
            Transform joinAppBtn = warAlliance.Find("JoinAppBtn");

            // Five tab panels: main info, team, joint, enemy and join requests. Exactly one is
            // active at a time, and the main tab is the default.
            Transform firstWin = warAlliance.Find("First");
            Transform secondWin = warAlliance.Find("Second");
            Transform thirdWin = warAlliance.Find("Third");
            Transform fourthWin = warAlliance.Find("Fourth");
            Transform fifthWin = warAlliance.Find("Fifth");
            firstWin.gameObject.SetActive(true);
            secondWin.gameObject.SetActive(false);
            thirdWin.gameObject.SetActive(false);
            fourthWin.gameObject.SetActive(false);
            fifthWin.gameObject.SetActive(false);

            //-----------判断自己是否在本工会内
            Boolean isSelfInThisWarAlliance = false;
            RoleEntity local = UnitEntityComponent.Instance.LocalRole;
            var roleWarAllianceCom = local.GetComponent<RoleWarAllianceComponent>();
            // Membership is decided by comparing the local record's AllianceId with
            // CurrStatus.AllianceId.
            if (roleWarAllianceCom.Info.AllianceId == CurrStatus.AllianceId)
            {
                isSelfInThisWarAlliance = true;
            }

            // The main tab is filled at once because it is the tab shown first.
            LoadWarAllianceMainWin();

            //-----------Team Win--------------
            if (!isSelfInThisWarAlliance)
            {
                teamBtn.GetComponent<Button>().interactable = false;
            }
            else
            {
                teamBtn.GetComponent<Button>().interactable = true;
            }

            //-----------JoinApp Win
            if (isSelfInThisWarAlliance)
            {
                RoleWarAllianceComponent.Job job = roleWarAllianceCom.Info.OwnJob;
                switch (job)
                {
                    case RoleWarAllianceComponent.Job.Leader:
                    case RoleWarAllianceComponent.Job.DeputyLeader:
                        joinAppBtn.GetComponent<Button>().interactable = true;
                        break;
                    default:
                        joinAppBtn.GetComponent<Button>().interactable = false;
                        break;
                }
            }
            else
            {
                joinAppBtn.GetComponent<Button>().interactable = false;
            }

            // Each tab button shows its own panel and hides the rest. The main, team and
            // join-request tabs also reload their data on every click, while the joint and enemy
            // tabs only switch visibility.
            wABtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                firstWin.gameObject.SetActive(true);
                secondWin.gameObject.SetActive(false);
                thirdWin.gameObject.SetActive(false);
                fourthWin.gameObject.SetActive(false);
                fifthWin.gameObject.SetActive(false);

                LoadWarAllianceMainWin();
            });

            teamBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                firstWin.gameObject.SetActive(false);
                secondWin.gameObject.SetActive(true);
                thirdWin.gameObject.SetActive(false);
                fourthWin.gameObject.SetActive(false);
                fifthWin.gameObject.SetActive(false);

                LoadTeam();
            });

            jointBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                firstWin.gameObject.SetActive(false);
                secondWin.gameObject.SetActive(false);
                thirdWin.gameObject.SetActive(true);
                fourthWin.gameObject.SetActive(false);
                fifthWin.gameObject.SetActive(false);
            });

            joinAppBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                firstWin.gameObject.SetActive(false);
                secondWin.gameObject.SetActive(false);
                thirdWin.gameObject.SetActive(false);
                fourthWin.gameObject.SetActive(false);
                fifthWin.gameObject.SetActive(true);

                LoadJoinApplication();
            });

            enemyBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                firstWin.gameObject.SetActive(false);
                secondWin.gameObject.SetActive(false);
                thirdWin.gameObject.SetActive(false);
                fourthWin.gameObject.SetActive(true);
                fifthWin.gameObject.SetActive(false);
            });
        }

        //--------------------First_WarAlliance
        public void LoadWarAllianceMainWin()
        {
            // Fills the main tab from CurrStatus and picks its buttons. A leader gets Disband and
            // an editable notice, other members get Quit, and non-members get Join.
            Transform warAlliance = goBackground.transform.Find("WarAlliance");
            Transform firstWARaceTranform = warAlliance.Find("Image/WarAlliacneNameText");
            Transform firstWAScoreTranform = warAlliance.Find("Image/WarAllianceScoreText");
            Transform firstAWAvatarTransform = warAlliance.Find("First/Image/First_AWAvatarImg");
            Transform firstAWNameTranform = warAlliance.Find("First/First_AWNameText");
            Transform firstScoreTranform = warAlliance.Find("First/First_ScoreText");
            Transform firstWATeamTranform = warAlliance.Find("First/First_WATeamText");
            Transform firstWANoticeTranform = warAlliance.Find("First/Image2/First_WANoticeText");
            Transform firstDisbandBtn = warAlliance.Find("First/First_DisbandBtn");
            Transform firstJointBtn = warAlliance.Find("First/First_JointBtn");
            Transform firstQuitBtn = warAlliance.Find("First/First_QuitBtn");

            //-----------设置基本信息
            firstWARaceTranform.GetComponent<Text>().text = CurrStatus.WarAllianceName;
            // Header format, for example a score of 1200 shows as "< Score : 1200 >". The member
            // line renders 7 of 30 as "7/30 Members".
            firstWAScoreTranform.GetComponent<Text>().text = $"< Score : {CurrStatus.Score} >";
            firstAWAvatarTransform.GetComponent<Image>().sprite = CurrStatus.Avatar.sprite;
            firstAWNameTranform.GetComponent<Text>().text = CurrStatus.WarAllianceName;
            firstScoreTranform.GetComponent<Text>().text = CurrStatus.Score.ToString();
            firstWATeamTranform.GetComponent<Text>().text =
                $"{CurrStatus.NumberOfPeople}/{CurrStatus.MaxNumberOfPeople} Members";
            firstWANoticeTranform.GetComponent<Text>().text = CurrStatus.Notice;

            //---------------调整布局
            Boolean isSelfInThisWarAlliance = false;
            RoleEntity local = UnitEntityComponent.Instance.LocalRole;
            var roleWarAllianceCom = local.GetComponent<RoleWarAllianceComponent>();

            // The id is copied into a local so the disband and notice callbacks act on the
            // alliance loaded here, even if a later search Check replaces CurrStatus.
            long allianceId = CurrStatus.AllianceId;
            if (roleWarAllianceCom.Info.AllianceId == CurrStatus.AllianceId)
            {
                isSelfInThisWarAlliance = true;
            }

            // All three action buttons are hidden first, then the one matching the job is shown.
            if (isSelfInThisWarAlliance)
            {
                firstDisbandBtn.gameObject.SetActive(false);
                firstJointBtn.gameObject.SetActive(false);
                firstQuitBtn.gameObject.SetActive(false);

                // Leader rights here come from CurrStatus.OwnJob, the job the server returned with
                // this alliance.
                if (CurrStatus.OwnJob == RoleWarAllianceComponent.Job.Leader)
                {
                    firstDisbandBtn.gameObject.SetActive(true);
                    firstDisbandBtn.GetComponent<Button>().onClick.
                        AddSingleListener(() =>
                        {
                            // Reuses the ApplyJoin pop-up as a confirm dialog and wires its
                            // Confirm and Cancel buttons for this action.
                            ApplyJoinPopWin retWin = ShowApplyJoinPopWin("Disband Guild",
                                "Once the Guild is disbanded, it cannot be restored!");
                            retWin.ConfirmText.text = "Confirm";
                            retWin.ConfirmBtn.onClick.AddSingleListener(() =>
                            {
                                retWin.ConfirmBtn.interactable = false;
                                // The disband request carries no alliance id. The captured
                                // allianceId is used only for the local leave bookkeeping.
                                SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_DisbandWarAlliance>(new ETHotfix.WarAllianceMsg.C2G_DisbandWarAlliance()).Then((r) =>
                                {
                                    if (r.Error != ETModel.ErrorCode.ERR_Success)
                                    {
                                        ShowErrorPopWin("Failed to disband the Guild", r.Message);
                                    }
                                    else
                                    {
                                        // Both ways of dismissing the success message hide the
                                        // pop-up and run OnCloseBtn. That either steps back to
                                        // search or hides the canvas, so the disbanded alliance is
                                        // not left on screen.
                                        var retWin2 = ShowErrorPopWin("Guild", "Guild disbanded successfully!");
                                        retWin2.MaskCloseBtn.onClick.AddSingleListener(() =>
                                        {
                                            goWin.SetActive(false);
                                            this.OnCloseBtn();
                                        });
                                        retWin2.ConfirmBtn.onClick.AddSingleListener(() =>
                                        {
                                            goWin.SetActive(false);
                                            this.OnCloseBtn();
                                        });

                                        // Local bookkeeping uses the id captured at load time, not
                                        // CurrStatus, which may have changed since.
                                        RoleWarAllianceComponent.LocalPlayerLeaveWarAlliance(allianceId);
                                    }
                                }).Finally((p) =>
                                {
                                    // Finally reports a non-success p.err as a request error and
                                    // then re-enables Confirm on every outcome.
                                    if (p.err != ETModel.ErrorCode.ERR_Success)
                                    {
                                        ShowErrorPopWin("Disband Guild", $"Server Request Error!err={(int)p.err}");
                                    }
                                    retWin.ConfirmBtn.interactable = true;
                                });
                            });

                            retWin.CancelText.text = "Cancel";
                            retWin.CancelBtn.onClick.AddSingleListener(() =>
                            {
                                goWin.SetActive(false);
                            });
                        });

                    //-----------修改公告
                    firstWANoticeTranform.GetComponent<Button>().interactable = true;
                    firstWANoticeTranform.GetComponent<Button>().onClick.AddSingleListener(() => {
                        // The reset pop-up limits the input to under 255 UTF-8 bytes before
                        // Confirm is enabled.
                        ResetNoticeWin retWin = ShowResetNoticePopWin();
                        retWin.ConfirmBtn.onClick.AddSingleListener(() => {
                            retWin.ConfirmBtn.interactable = false;
                            // Sends the notice text exactly as typed, for the alliance id captured
                            // when the tab loaded.
                            var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_ResetWarAllianceNotice>(
                                new ETHotfix.WarAllianceMsg.C2G_ResetWarAllianceNotice() {
                                    AllianceId = allianceId,
                                    Notice = retWin.inputField.text,
                                });

                            rpcTask.Then((r) =>
                            {
                                if (r.Error != ETModel.ErrorCode.ERR_Success)
                                {
                                    ShowErrorPopWin("Guild", r.Message);
                                }
                                else
                                {
                                    // On success the shown notice changes and the pop-up closes.
                                    // The local Info and CurrStatus are updated only if the local
                                    // player is still in the alliance the edit was made for.
                                    firstWANoticeTranform.GetComponent<Text>().text = retWin.inputField.text;
                                    goWin.SetActive(false);
                                    if (roleWarAllianceCom.Info.AllianceId == allianceId)
                                    {
                                        roleWarAllianceCom.Info.Notice = retWin.inputField.text;
                                        CurrStatus.Notice = retWin.inputField.text;
                                    }
                                }
                            }).Finally((p) =>
                            {
                                if (p.err != ETModel.ErrorCode.ERR_Success)
                                {
                                    ShowErrorPopWin("Guild", $"Server request error!err={(int)p.err}");
                                }
                                retWin.ConfirmBtn.interactable = true;
                            });
                        });
                    });
                }
                else
                {
                    // Members who are not the leader see Quit, and the notice stays read-only for
                    // them.
                    firstQuitBtn.gameObject.SetActive(true);
                    firstWANoticeTranform.GetComponent<Button>().interactable = false;
                    firstQuitBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                    {
                        ApplyJoinPopWin retWin = ShowApplyJoinPopWin("Leave Guild",
                            "After leaving the Guild, all your Guild points will be cleared!");
                        retWin.ConfirmText.text = "Confirm";
                        retWin.ConfirmBtn.onClick.AddSingleListener(() =>
                        {
                            retWin.ConfirmBtn.interactable = false;
                            // The quit request carries no alliance id. On success, both ways of
                            // dismissing the message close the view through OnCloseBtn.
                            SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_QuitWarAlliance>(new ETHotfix.WarAllianceMsg.C2G_QuitWarAlliance()).Then((r) =>
                            {
                                if (r.Error != ETModel.ErrorCode.ERR_Success)
                                {
                                    ShowErrorPopWin("Failed to leave the Guild", r.Message);
                                }
                                else
                                {
                                    var retWin2 = ShowErrorPopWin("Guild", "Successfully left the Guild!");
                                    retWin2.MaskCloseBtn.onClick.AddSingleListener(() =>
                                    {
                                        goWin.SetActive(false);
                                        this.OnCloseBtn();
                                    });
                                    retWin2.ConfirmBtn.onClick.AddSingleListener(() =>
                                    {
                                        goWin.SetActive(false);
                                        this.OnCloseBtn();
                                    });
                                }
                            }).Finally((p) =>
                            {
                                if (p.err != ETModel.ErrorCode.ERR_Success)
                                {
                                    ShowErrorPopWin("Leave Guild", $"Server request error!err={(int)p.err}");
                                }
                                retWin.ConfirmBtn.interactable = true;
                            });
                        });
                        retWin.CancelText.text = "Cancel";
                        retWin.CancelBtn.onClick.AddSingleListener(() =>
                        {
                            goWin.SetActive(false);
                        });
                    });
                }
            }
            else
            {
                // Non-members only get Join, and the notice stays read-only.
                firstDisbandBtn.gameObject.SetActive(false);
                firstJointBtn.gameObject.SetActive(true);
                firstQuitBtn.gameObject.SetActive(false);
                firstWANoticeTranform.GetComponent<Button>().interactable = false;
                firstJointBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    firstJointBtn.GetComponent<Button>().interactable = false;
                    // This handler reads CurrStatus.AllianceId when clicked, unlike the leader
                    // handlers, which use the id captured at load time.
                    var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_ApplyToJoinWarAlliance>(
                        new ETHotfix.WarAllianceMsg.C2G_ApplyToJoinWarAlliance()
                        {
                            AllianceId = CurrStatus.AllianceId,
                        }
                    );
                    rpcTask.Then((r) =>
                    {
                        if (r.Error != ETModel.ErrorCode.ERR_Success)
                        {
                            ShowErrorPopWin("Failed to join the Guild", r.Message);
                        }
                        else
                        {
                            // Success only means the request was sent. Membership changes later,
                            // through the join-request list of that alliance.
                            ShowErrorPopWin("Guild", "Guild join request sent!");
                        }
                    }).Finally((p) =>
                    {
                        if (p.err != ETModel.ErrorCode.ERR_Success)
                        {
                            ShowErrorPopWin("Join Guild", $"Server request error!err={(int)p.err}");
                        }
                        firstJointBtn.GetComponent<Button>().interactable = true;
                    });
                });
            }
        }

        // team win
        public void LoadTeam()
        {
            // Fills the team tab. It sets which management buttons are visible by the local job,
            // requests the first 10 members, and on success installs the scroll tracker that pages
            // in more.
            Transform teamTransform = goBackground.transform.Find("WarAlliance/Second");

            teamStatus.ListContent = teamTransform.Find("TeamInfoList/Viewport/Content");
            // Child 0 of the content is the row template, so the prefab must keep one row under
            // Content.
            teamStatus.ListContentItem = teamStatus.ListContent.GetChild(0);

            Transform kickOutBtn = teamTransform.Find("KickOutBtn");
            Transform demotedBtn = teamTransform.Find("DemotedBtn");
            Transform appointBtn = teamTransform.Find("AppointBtn");


            //--------控制管理按钮显示
            RoleEntity local2 = UnitEntityComponent.Instance.LocalRole;
            var roleWarAllianceCom = local2.GetComponent<RoleWarAllianceComponent>();

            // Visibility rules: a Leader sees kick, demote and appoint, a DeputyLeader sees only
            // kick, and everyone else sees none. The buttons stay non-interactable until a row is
            // selected, because TeamList_Clear disables them.
            if (roleWarAllianceCom.Info.AllianceId == CurrStatus.AllianceId)
            {
                if (roleWarAllianceCom.Info.OwnJob == RoleWarAllianceComponent.Job.Leader)
                {
                    kickOutBtn.gameObject.SetActive(true);
                    demotedBtn.gameObject.SetActive(true);
                    appointBtn.gameObject.SetActive(true);
                }
                else if (roleWarAllianceCom.Info.OwnJob == RoleWarAllianceComponent.Job.DeputyLeader)
                {
                    kickOutBtn.gameObject.SetActive(true);
                    demotedBtn.gameObject.SetActive(false);
                    appointBtn.gameObject.SetActive(false);
                }
                else
                {
                    kickOutBtn.gameObject.SetActive(false);
                    demotedBtn.gameObject.SetActive(false);
                    appointBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                kickOutBtn.gameObject.SetActive(false);
                demotedBtn.gameObject.SetActive(false);
                appointBtn.gameObject.SetActive(false);
            }

            // First page: the server is asked for 10 members starting at position 0.
            var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceMember>(new ETHotfix.WarAllianceMsg.C2G_GetWarAllianceMember()
            {
                AllianceId = CurrStatus.AllianceId,
                StartPos = 0,
                MemberCount = 10,
            }).Then((res) =>
            {
                // The list is cleared before the error check, so a failed load leaves it empty
                // rather than showing stale rows.
                TeamList_Clear();
                if (res.Error != ETModel.ErrorCode.ERR_Success)
                {
                    Log.Warning($"{res.Error}:{res.Message}");
                }
                else
                {
                    foreach (var info in res.AllMemberInfo)
                    {
                        TeamList_AddChild(info);
                    }

                    // A new tracker is created on every successful load and replaces the previous
                    // one that Update ticks. Reaching the bottom of the list calls
                    // TeamList_DragAction.
                    BottomDragAction = new ScrollRectBottomDragAction();
                    BottomDragAction.Viewport = teamTransform.Find("TeamInfoList/Viewport");
                    BottomDragAction.Content = teamTransform.Find("TeamInfoList/Viewport/Content");
                    BottomDragAction.BottomDragAction = () =>
                    {
                        TeamList_DragAction();
                    };
                    BottomDragAction.Start();

                    // Paging starts from this page. For example, 10 rows out of 25 in total gives
                    // MemberCount 10 and MaxMemberCount 25, and RpcId 0 means no page is pending.
                    teamListStatus.MemberCount = res.AllMemberInfo.Count;
                    teamListStatus.MaxMemberCount = res.NumberOfPeople;
                    teamListStatus.Loading = false;
                    teamListStatus.RpcId = 0;
                }
            });

            // Transport failures are only logged here, and the list keeps whatever TeamList_Clear
            // left.
            rpcTask.Finally((p) =>
            {
                if (p.err != ETModel.ErrorCode.ERR_Success)
                {
                    // 超时失败
                    Log.Warning($"p.err = {p.err}");
                }
            });
        }

        /// <summary>
        /// Loads the next page of members when the list is dragged to its bottom. Trace with 25 in
        /// total: the first page gives 10, this asks for position 10 and gets 10 (20), then
        /// position 20 and gets 5 (25), and later drags return at the count check.
        /// </summary>
        private void TeamList_DragAction()
        {
            // One page at a time. Drags during a pending request are ignored.
            if (teamListStatus.Loading)
            {
                return;
            }
            if (teamListStatus.MemberCount >= teamListStatus.MaxMemberCount)
            {
                return;
            }

            ETHotfix.WarAllianceMsg.C2G_GetWarAllianceMember request =
                new ETHotfix.WarAllianceMsg.C2G_GetWarAllianceMember()
                {
                    AllianceId = CurrStatus.AllianceId,
                    StartPos = teamListStatus.MemberCount,
                    MemberCount = 10,
                };

            // The Then callback compares the reply's RpcId with teamListStatus.RpcId, which is
            // stored below after Call returns. A reply whose id no longer matches, for example
            // after LoadTeam reset it to 0, is dropped.
            var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceMember>(request).Then((res) =>
            {
                if (res.Error != ETModel.ErrorCode.ERR_Success)
                {
                    return;
                }

                // Dropping an unmatched reply prevents rows from an outdated request from being
                // appended to a list that was reloaded.
                if (res.RpcId != teamListStatus.RpcId)
                {
                    return;
                }

                foreach (var info in res.AllMemberInfo)
                {
                    TeamList_AddChild(info);
                }

                // Counts accumulate and the total is refreshed from each reply. RpcId returns to 0
                // once the page is consumed.
                teamListStatus.MemberCount += res.AllMemberInfo.Count;
                teamListStatus.MaxMemberCount = res.NumberOfPeople;
                teamListStatus.RpcId = 0;
            }).Finally((p) =>
            {
                // Loading is cleared on every outcome. Otherwise one failed page would block
                // paging for good.
                teamListStatus.Loading = false;
            });

            teamListStatus.RpcId = request.RpcId;
            teamListStatus.Loading = true;
        }

        /// <summary>
        /// Hides every pooled row after the template without destroying them, so TeamList_AddChild
        /// reuses them. It also clears the selection and the pending appoint job, and disables the
        /// management buttons until a row is clicked.
        /// </summary>
        private void TeamList_Clear()
        {
            for (int i = 1; i < teamStatus.ListContent.childCount; i++)
            {
                teamStatus.ListContent.GetChild(i).gameObject.SetActive(false);
            }

            teamStatus.LastChildId = 0;
            teamStatus.SelectedPlayerUuid = 0;
            teamStatus.SelectedPlayerName = "";
            teamStatus.SelectedPlayerJob = RoleWarAllianceComponent.Job.None;
            teamStatus.SelectedItem = null;
            AppointJob = RoleWarAllianceComponent.Job.None;

            Transform teamTransform = goBackground.transform.Find("WarAlliance/Second");

            Transform kickOutBtn = teamTransform.Find("KickOutBtn");
            Transform demotedBtn = teamTransform.Find("DemotedBtn");
            Transform appointBtn = teamTransform.Find("AppointBtn");

            kickOutBtn.GetComponent<Button>().interactable = false;
            demotedBtn.GetComponent<Button>().interactable = false;
            appointBtn.GetComponent<Button>().interactable = false;
        }

        /// <summary>
        /// Fills the next pooled row for a member and binds its click. The row at LastChildId is
        /// reused when it exists, otherwise the template is cloned as a new last child. For
        /// example, with childCount 4 and 5 members, rows 1 to 3 are reused and rows 4 and 5 are
        /// instantiated.
        /// </summary>
        private Transform TeamList_AddChild(ETHotfix.WarAllianceMsg.stMemberInfo info)
        {
            teamStatus.LastChildId++;
            Transform itemTransform;
            if (teamStatus.ListContent.childCount > teamStatus.LastChildId)
            {
                itemTransform = teamStatus.ListContent.GetChild(teamStatus.LastChildId);
            }
            else
            {
                itemTransform = GameObject.Instantiate(teamStatus.ListContentItem, teamStatus.ListContent);
            }

            itemTransform.gameObject.SetActive(true);

            Text nameText = itemTransform.Find("Name").GetComponent<Text>();
            Text jobText = itemTransform.Find("Job").GetComponent<Text>();
            Text scoreText = itemTransform.Find("Score").GetComponent<Text>();

            nameText.text = info.Name;

            // Job values outside the three named jobs display as Member.
            RoleWarAllianceComponent.Job job = (RoleWarAllianceComponent.Job)info.Job;
            switch (job)
            {
                case RoleWarAllianceComponent.Job.Leader:
                    jobText.text = "Alliance Leader";
                    break;
                case RoleWarAllianceComponent.Job.DeputyLeader:
                    jobText.text = "Vice Leader";
                    break;
                case RoleWarAllianceComponent.Job.BattleCaptain:
                    jobText.text = "Battle Captain";
                    break;
                default:
                    jobText.text = "Member";
                    break;
            }

            scoreText.text = info.StatusId.ToString();

            nameText.color = DefaultColor;
            jobText.color = DefaultColor;
            scoreText.color = DefaultColor;

            // Copies of the row's data for the click closure, so each row's handlers act on their
            // own member.
            long playerUuid = info.PlayerUuid;
            string playerName = info.Name;
            RoleWarAllianceComponent.Job playerJob = (RoleWarAllianceComponent.Job)info.Job;
            // Row click moves the highlight here, records the selection, sets which management
            // buttons are usable for this member, and re-registers the shared appoint, demote and
            // kick handlers to target this row.
            itemTransform.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                if (teamStatus.SelectedItem != null)
                {
                    teamStatus.SelectedItem.Find("Name").GetComponent<Text>().color = DefaultColor;
                    teamStatus.SelectedItem.Find("Job").GetComponent<Text>().color = DefaultColor;
                    teamStatus.SelectedItem.Find("Score").GetComponent<Text>().color = DefaultColor;
                }

                nameText.color = SelectedColor;
                jobText.color = SelectedColor;
                scoreText.color = SelectedColor;

                teamStatus.SelectedPlayerUuid = playerUuid;
                teamStatus.SelectedPlayerName = playerName;
                teamStatus.SelectedPlayerJob = playerJob;
                teamStatus.SelectedItem = itemTransform;

                Transform teamTransform = goBackground.transform.Find("WarAlliance/Second");

                Transform kickOutBtn = teamTransform.Find("KickOutBtn");
                Transform demotedBtn = teamTransform.Find("DemotedBtn");
                Transform appointBtn = teamTransform.Find("AppointBtn");

                RoleEntity local2 = UnitEntityComponent.Instance.LocalRole;
                var roleWarAllianceCom = local2.GetComponent<RoleWarAllianceComponent>();

                if (roleWarAllianceCom.Info.AllianceId == CurrStatus.AllianceId)
                {
                    // A Leader can act on anyone except a Leader row. A DeputyLeader can kick only
                    // members below deputy, and other jobs leave the buttons disabled.
                    if (roleWarAllianceCom.Info.OwnJob == RoleWarAllianceComponent.Job.Leader)
                    {
                        if (playerJob == RoleWarAllianceComponent.Job.Leader)
                        {
                            kickOutBtn.GetComponent<Button>().interactable = false;
                            demotedBtn.GetComponent<Button>().interactable = false;
                            appointBtn.GetComponent<Button>().interactable = false;
                        }
                        else
                        {
                            kickOutBtn.GetComponent<Button>().interactable = true;
                            demotedBtn.GetComponent<Button>().interactable = true;
                            appointBtn.GetComponent<Button>().interactable = true;
                        }
                    }
                    else if (roleWarAllianceCom.Info.OwnJob == RoleWarAllianceComponent.Job.DeputyLeader)
                    {
                        switch (playerJob)
                        {
                            case RoleWarAllianceComponent.Job.Leader:
                            case RoleWarAllianceComponent.Job.DeputyLeader:
                                kickOutBtn.GetComponent<Button>().interactable = false;
                                break;
                            default:
                                kickOutBtn.GetComponent<Button>().interactable = true;
                                break;
                        }
                    }
                }

                // The appoint dialog starts on Deputy. Btn1 selects Deputy and Btn2 selects
                // BattleCaptain, and Confirm sends whatever AppointJob holds when pressed.
                appointBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    SetJobPopWin popWin = ShowSetJobPopWin();
                    AppointJob = RoleWarAllianceComponent.Job.DeputyLeader;
                    popWin.ContentText.text = $"Do you want to appoint '{teamStatus.SelectedPlayerName}' as Deputy Leader?";
                    popWin.Btn1.onClick.AddSingleListener(() =>
                    {
                        AppointJob = RoleWarAllianceComponent.Job.DeputyLeader;
                        popWin.ContentText.text = $"Do you want to appoint '{teamStatus.SelectedPlayerName}' as Deputy Leader?";
                    });
                    popWin.Btn2.onClick.AddSingleListener(() =>
                    {
                        AppointJob = RoleWarAllianceComponent.Job.BattleCaptain;
                        popWin.ContentText.text = $"Do you want to appoint '{teamStatus.SelectedPlayerName}' as Battle Master?";
                    });

                    // Kept in a local so Finally re-enables the same Button the handler disabled.
                    var confirmBtn = popWin.ConfirmBtn;
                    popWin.ConfirmBtn.onClick.AddSingleListener(() =>
                    {
                        confirmBtn.interactable = false;
                        // Targets the uuid of the row whose click registered this handler, with
                        // the job picked in the dialog.
                        var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_AppointedPositions>(
                            new ETHotfix.WarAllianceMsg.C2G_AppointedPositions()
                            {
                                TargetPlayerUuid = playerUuid,
                                Job = (int)AppointJob,
                            });

                        rpcTask.Then((r) =>
                        {
                            if (r.Error != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", r.Message);
                            }
                            else
                            {
                                // On success only this row's job label and a message change. The
                                // list is not reloaded.
                                switch (AppointJob)
                                {
                                    case RoleWarAllianceComponent.Job.DeputyLeader:
                                        jobText.text = "Deputy Leader";
                                        ShowErrorPopWin("Guild",
                                            $"'{playerName}' has been appointed as Deputy Leader");
                                        break;
                                    case RoleWarAllianceComponent.Job.BattleCaptain:
                                        jobText.text = "Battle Master";
                                        ShowErrorPopWin("Guild", $"'{playerName}' has been appointed as Battle Master");
                                        break;
                                }
                            }
                        }).Finally((p) =>
                        {
                            if (p.err != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", "Message reply timed out!");
                            }
                            confirmBtn.interactable = true;
                        });
                    });
                    popWin.CancelBtn.onClick.AddSingleListener(() =>
                    {
                        goWin.SetActive(false);
                    });
                });

                // Demoting sends the same appointment request with the job set to None.
                demotedBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    ApplyJoinPopWin popWin =
                        ShowApplyJoinPopWin("Guild", $"Are you sure you want to remove '{playerName}' from their position?");
                    popWin.ConfirmBtn.onClick.AddSingleListener(() =>
                    {
                        popWin.ConfirmBtn.interactable = false;
                        var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_AppointedPositions>(
                            new ETHotfix.WarAllianceMsg.C2G_AppointedPositions()
                            {
                                TargetPlayerUuid = playerUuid,
                                Job = (int)RoleWarAllianceComponent.Job.None,
                            });

                        rpcTask.Then((r) =>
                        {
                            if (r.Error != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", r.Message);
                            }
                            else
                            {
                                jobText.text = "Member";
                                ShowErrorPopWin("Guild", $"'{playerName}' has been relieved of their duties");
                            }
                        }).Finally((p) =>
                        {
                            if (p.err != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", "Message reply timed out!");
                            }
                            popWin.ConfirmBtn.interactable = true;
                        });
                    });
                });

                // Kick asks for confirmation, then sends the target uuid.
                kickOutBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    ApplyJoinPopWin retWin = ShowApplyJoinPopWin("Guild", $"Kick player '{playerName}' out?");
                    retWin.ConfirmBtn.onClick.AddSingleListener(() =>
                    {
                        retWin.ConfirmBtn.interactable = false;
                        var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_KickThePlayerOutOfTheWarAlliance>(
                            new ETHotfix.WarAllianceMsg.C2G_KickThePlayerOutOfTheWarAlliance
                            {
                                TargetPlayerUuid = playerUuid
                            });
                        rpcTask.Then((r) =>
                        {
                            if (r.Error != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", r.Message);
                            }
                            else
                            {
                                // The kicked row is hidden and moved to the end, so the remaining
                                // active rows stay contiguous after the template.
                                itemTransform.gameObject.SetActive(false);
                                itemTransform.SetAsLastSibling();
                                ShowErrorPopWin("Guild", $"'{playerName}' has been kicked out");

                                RoleEntity local = UnitEntityComponent.Instance.LocalRole;
                                if (local != null)
                                {
                                    var roleWACom = local.GetComponent<RoleWarAllianceComponent>();
                                    // Afterwards the local role component is asked to refresh its
                                    // own alliance info, if a local role exists.
                                    roleWACom.UpdateSelfInWarAllianceInfo();
                                }
                            }
                        }).Finally((p) =>
                        {
                            if (p.err != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", "Message reply timed out!");
                            }
                            retWin.ConfirmBtn.interactable = true;
                        });
                    });

                    retWin.CancelBtn.onClick.AddSingleListener(() =>
                    {
                        goWin.gameObject.SetActive(false);
                    });
                });
            });

            return itemTransform;
        }

        // joins list win
        public void LoadJoinApplication()
        {
            // Loads the join requests of the local player's alliance. The request carries no
            // alliance id, and the rows are rebuilt from the reply.
            Transform root = goBackground.transform.Find("WarAlliance/Fifth");

            joinApplicationStatus.ListContent = root.Find("JoinAppList/Viewport/Content");
            joinApplicationStatus.ListContentItem = joinApplicationStatus.ListContent.GetChild(0);

            var task = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetJoinWarAllianceApplicationInfo>(
                new ETHotfix.WarAllianceMsg.C2G_GetJoinWarAllianceApplicationInfo());

            task.Then((res) =>
            {
                // Cleared before the error check, so a failed load shows an empty list.
                JoinAppList_Clear();
                if (res.Error != ETModel.ErrorCode.ERR_Success)
                {
                    Log.Warning($"{res.Error}:{res.Message}");
                }
                else
                {
                    foreach (var info in res.AllJoinApplicationInfo)
                    {
                        JoinAppList_AddChild(info);
                    }
                }
            });

            task.Finally((p) =>
            {
                if (p.err != ETModel.ErrorCode.ERR_Success)
                {
                    // 超时失败
                    Log.Warning($"p.err = {p.err}");
                }
            });
        }
        /// <summary>
        /// Hides pooled rows after the template, resets the row counter and disables Reject and
        /// Agree until a row is selected.
        /// </summary>
        private void JoinAppList_Clear()
        {
            Transform root = goBackground.transform.Find("WarAlliance/Fifth");

            for (int i = 1; i < joinApplicationStatus.ListContent.childCount; i++)
            {
                joinApplicationStatus.ListContent.GetChild(i).gameObject.SetActive(false);
            }

            joinApplicationStatus.LastChildId = 0;

            Transform rejectBtn = root.Find("RejectBtn");
            Transform agreeBtn = root.Find("AgreeBtn");

            rejectBtn.GetComponent<Button>().interactable = false;
            agreeBtn.GetComponent<Button>().interactable = false;
        }
        /// <summary>
        /// Fills the next pooled row for one join request, reusing or cloning rows as the member
        /// list does, and binds the selection and the Reject and Agree handlers.
        /// </summary>
        private Transform JoinAppList_AddChild(ETHotfix.WarAllianceMsg.stJoinApplicationInfo info)
        {
            joinApplicationStatus.LastChildId++;
            Transform itemTransform;
            if (joinApplicationStatus.ListContent.childCount > joinApplicationStatus.LastChildId)
            {
                itemTransform = joinApplicationStatus.ListContent.GetChild(joinApplicationStatus.LastChildId);
            }
            else
            {
                itemTransform = GameObject.Instantiate(joinApplicationStatus.ListContentItem, joinApplicationStatus.ListContent);
            }

            itemTransform.gameObject.SetActive(true);

            Text nameText = itemTransform.Find("Name").GetComponent<Text>();
            Text jobText = itemTransform.Find("Job").GetComponent<Text>();
            Text levelText = itemTransform.Find("Level").GetComponent<Text>();

            nameText.text = info.Name;
            jobText.text = "Unknown";
            levelText.text = info.PlayerLevel.ToString();

            nameText.color = DefaultColor;
            jobText.color = DefaultColor;
            levelText.color = DefaultColor;
            // RoleClass is cast through byte to RoleType. Values without a case keep the Unknown
            // label.
            switch ((RoleType)(byte)info.RoleClass)
            {
                case RoleType.CLASS_WIZARD:
                    jobText.text = "Dark Wizard";
                    break;
                case RoleType.CLASS_KNIGHT:
                    jobText.text = "Dark Knight";
                    break;
                case RoleType.CLASS_ELF:
                    jobText.text = "Fairy Elf";
                    break;
                case RoleType.CLASS_MAGUMSA:
                    jobText.text = "Magic Gladiator";
                    break;
                case RoleType.CLASS_DARKLORD:
                    jobText.text = "Dark Lord";
                    break;
                case RoleType.CLASS_SUMMONER:
                    jobText.text = "Summoner";
                    break;
                case RoleType.CLASS_MONK:
                    jobText.text = "Rage Fighter";
                    break;
                case RoleType.CLASS_DREAM:
                    jobText.text = "Grow Lancer";
                    break;
                default:
                    jobText.text = "Unknown";
                    break;
            }

            // Captured per row so the handlers answer this request.
            long requestId = info.RequestId;
            // Selecting a row highlights it, enables Reject and Agree, and re-registers both so
            // they act on this request.
            itemTransform.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                if (joinApplicationStatus.SelectedItem != null)
                {
                    joinApplicationStatus.SelectedItem.Find("Name").GetComponent<Text>().color = DefaultColor;
                    joinApplicationStatus.SelectedItem.Find("Job").GetComponent<Text>().color = DefaultColor;
                    joinApplicationStatus.SelectedItem.Find("Level").GetComponent<Text>().color = DefaultColor;
                }

                nameText.color = SelectedColor;
                jobText.color = SelectedColor;
                levelText.color = SelectedColor;

                joinApplicationStatus.SelectedRequestId = requestId;
                joinApplicationStatus.SelectedItem = itemTransform;

                Transform fifthWin = goBackground.transform.Find("WarAlliance/Fifth");

                Transform rejectBtn = fifthWin.Find("RejectBtn");
                Transform agreeBtn = fifthWin.Find("AgreeBtn");

                rejectBtn.GetComponent<Button>().interactable = true;
                agreeBtn.GetComponent<Button>().interactable = true;

                // Reject sends Agree 0 for the captured request id.
                rejectBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    rejectBtn.GetComponent<Button>().interactable = false;
                    var opRes = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_AgreeOrRefusalToJoinWarAlliance>(
                        new ETHotfix.WarAllianceMsg.C2G_AgreeOrRefusalToJoinWarAlliance()
                        {
                            RequestId = requestId,
                            Agree = 0,
                        });

                    opRes.Then((res) =>
                        {
                            if (res.Error != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", res.Message);
                            }
                            else
                            {
                                // On success the selected row is hidden, moved last and
                                // LastChildId decremented. For example, 3 rows with one rejected
                                // leave LastChildId at 2, and the next added row reuses the hidden
                                // one now at index 3.
                                joinApplicationStatus.SelectedRequestId = 0;

                                joinApplicationStatus.SelectedItem.gameObject.SetActive(false);
                                joinApplicationStatus.SelectedItem.SetAsLastSibling();

                                joinApplicationStatus.LastChildId--;

                                rejectBtn.GetComponent<Button>().interactable = false;
                                agreeBtn.GetComponent<Button>().interactable = false;
                            }
                        })
                        .Finally((p) =>
                        {
                            if (p.err != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", "Message reply timed out!");
                            }

                            rejectBtn.GetComponent<Button>().interactable = true;
                        });
                });

                // Agree sends Agree 1 for the captured request id.
                agreeBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    agreeBtn.GetComponent<Button>().interactable = false;
                    var opRes = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_AgreeOrRefusalToJoinWarAlliance>(
                        new ETHotfix.WarAllianceMsg.C2G_AgreeOrRefusalToJoinWarAlliance()
                        {
                            RequestId = requestId,
                            Agree = 1,
                        });

                    opRes.Then((res) =>
                        {
                            // Besides success, error code 1900 also takes the removal path after
                            // showing its message. Any other code keeps the row and re-enables
                            // Agree.
                            if (res.Error != ETModel.ErrorCode.ERR_Success && res.Error != 1900)
                            {
                                ShowErrorPopWin("Guild", res.Message);

                                // Re-enabled here because Finally re-enables Agree only on a
                                // transport error.
                                agreeBtn.GetComponent<Button>().interactable = true;
                            }
                            else
                            {
                                if (res.Error == 1900)
                                {
                                    ShowErrorPopWin("Guild", res.Message);
                                }

                                joinApplicationStatus.SelectedRequestId = 0;

                                joinApplicationStatus.SelectedItem.gameObject.SetActive(false);
                                joinApplicationStatus.SelectedItem.SetAsLastSibling();

                                joinApplicationStatus.LastChildId--;

                                rejectBtn.GetComponent<Button>().interactable = false;
                                agreeBtn.GetComponent<Button>().interactable = false;

                                // After an accepted request, the local role component is asked to
                                // refresh its alliance info.
                                RoleEntity local = UnitEntityComponent.Instance.LocalRole;
                                if (local != null)
                                {
                                    RoleWarAllianceComponent roleWarAllianceCom =
                                        local.GetComponent<RoleWarAllianceComponent>();
                                    roleWarAllianceCom.UpdateSelfInWarAllianceInfo();
                                }
                            }
                        })
                        .Finally((p) =>
                        {
                            if (p.err != ETModel.ErrorCode.ERR_Success)
                            {
                                ShowErrorPopWin("Guild", "Message reply timed out!");

                                agreeBtn.GetComponent<Button>().interactable = true;
                            }
                        });
                });
            });

            return itemTransform;
        }

        // search win
        public void ShowSearchWin()
        {
            // Opens the search list. It clears the input, disables Check and Join until a result
            // is picked, and runs an empty-name search at once.
            lastWin = currWin;
            currWin = WinType.Search;
            goBackground.SetActive(true);
            AllWinDeactivate();

            Transform search = goBackground.transform.Find("Search");
            search.gameObject.SetActive(true);
            Transform allianceInputField = search.Find("AllianceInputField");
            Transform searchBtn = search.Find("SearchBtn");
            Transform checkBtn = search.Find("CheckBtn");
            Transform joinBtn = search.Find("JoinBtn");

            // Check and Join act on the selected result, so they stay disabled until a row is
            // clicked.
            checkBtn.GetComponent<Button>().interactable = false;
            joinBtn.GetComponent<Button>().interactable = false;
            allianceInputField.GetComponent<InputField>().text = "";

            searchBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                string searchName = allianceInputField.GetComponent<InputField>().text;
                Search(searchName);
            });

            // The empty name passes the 0 to 10 rule, so a listing is requested as soon as the
            // window opens.
            Search("");

            // 搜索额外的guild名字
            void Search(string searchName)
            {
                { // 检查guild的名字以待提交
                    // Same character rule as creation, but 0 to 10 characters, so an empty query
                    // is allowed and an 11-character one is rejected.
                    string pattern = @"^[\u4E00-\u9FA5\w]{0,10}$";
                    Regex reg = new Regex(pattern);
                    // 检查输入的文本
                    if (!reg.IsMatch(searchName))
                    {
                        ShowErrorPopWin("Guild Search",
                            "Search content only supports length 0 - 10\nwith Chinese characters, letters, numbers, and underscores");
                        return;
                    }
                }

                // 在查询中就直接退出
                if (searchWarAllianceStatus.Searching)
                {
                    ShowErrorPopWin("Guild Search", "Searching...");
                    return;
                }

                // The button and the flag are both cleared in Finally, on success, error or
                // timeout.
                searchBtn.GetComponent<Button>().interactable = false;
                searchWarAllianceStatus.Searching = true;

                // Requests the first 20 matches. No further pages are requested.
                var rpcTask = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_SearchWarAllianceInfoByName>(new ETHotfix.WarAllianceMsg.C2G_SearchWarAllianceInfoByName()
                {
                    Name = searchName,
                    StartPos = 0,
                    Amount = 20,
                });

                rpcTask.Then((res) =>
                {
                    if (res.Error != ETModel.ErrorCode.ERR_Success)
                    {
                        ShowErrorPopWin("Search Guild", res.Message);
                    }
                    else
                    {
                        // Rows are replaced only on success, so a failed or timed-out search keeps
                        // the previous results.
                        AllianceInfoList_Clear();
                        for (int i = 0; i < res.AllSearchWarAllianceInfo.Count; i++)
                        {
                            AllianceInfoList_AddChild(res.AllSearchWarAllianceInfo[i]);
                        }
                    }
                }).Catch((err) =>
                {
                    ShowErrorPopWin("Search Guild", "Query timed out!");
                    Log.Warning(
                        $"Error occurred in message 'C2G_SearchWarAllianceInfoByName': {err.ToString()}");
                }).Finally((p) =>
                {
                    searchBtn.GetComponent<Button>().interactable = true;

                    searchWarAllianceStatus.Searching = false;
                });
            }
        }

        /// <summary>
        /// Hides result rows after the template, clears the selection and disables Check and Join.
        /// The content transform is looked up the first time it is needed.
        /// </summary>
        public void AllianceInfoList_Clear()
        {
            if (searchWarAllianceStatus.ListContent == null)
            {
                searchWarAllianceStatus.ListContent = goBackground.transform.Find("Search/AllianceInfoList/Viewport/Content");
            }
            for (int i = 1; i < searchWarAllianceStatus.ListContent.childCount; i++)
            {
                searchWarAllianceStatus.ListContent.GetChild(i).gameObject.SetActive(false);
            }

            searchWarAllianceStatus.SelectedAllianceId = 0;
            searchWarAllianceStatus.SelectedItem = null;

            searchWarAllianceStatus.LastChildId = 0;

            Transform search = goBackground.transform.Find("Search");


            Transform checkBtn = search.Find("CheckBtn");
            Transform joinBtn = search.Find("JoinBtn");

            checkBtn.GetComponent<Button>().interactable = false;
            joinBtn.GetComponent<Button>().interactable = false;
        }

        /// <summary>
        /// Fills the next pooled result row, with the same reuse-or-clone rule as the other lists,
        /// and binds selection plus the Check and Join handlers for this alliance.
        /// </summary>
        public Transform AllianceInfoList_AddChild(ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo info)
        {
            if (searchWarAllianceStatus.ListContent == null)
            {
                searchWarAllianceStatus.ListContent = goBackground.transform.Find("Search/AllianceInfoList/Viewport/Content");
            }
            if (searchWarAllianceStatus.ListContentItem == null)
            {
                searchWarAllianceStatus.ListContentItem = searchWarAllianceStatus.ListContent.GetChild(0);
            }

            searchWarAllianceStatus.LastChildId++;
            Transform itemTransform;
            if (searchWarAllianceStatus.ListContent.childCount > searchWarAllianceStatus.LastChildId)
            {
                itemTransform = searchWarAllianceStatus.ListContent.GetChild(searchWarAllianceStatus.LastChildId);
            }
            else
            {
                itemTransform = GameObject.Instantiate(searchWarAllianceStatus.ListContentItem, searchWarAllianceStatus.ListContent);
            }

            itemTransform.gameObject.SetActive(true);

            Text allianceNameText = itemTransform.Find("AllianceName").GetComponent<Text>();
            Text leaderNameText = itemTransform.Find("LeaderName").GetComponent<Text>();
            Text numberOfPeopleText = itemTransform.Find("NumberOfPeople").GetComponent<Text>();

            allianceNameText.text = info.Name;
            leaderNameText.text = info.LeaderName;
            // Shows occupancy as current over maximum, for example "12/30".
            numberOfPeopleText.text = $"{info.NumberOfPeople}/{info.MaxNumberOfPeople}";

            allianceNameText.color = DefaultColor;
            leaderNameText.color = DefaultColor;
            numberOfPeopleText.color = DefaultColor;

            // Captured per row so Check and Join target this alliance.
            long allianceId = info.AllianceId;
            itemTransform.GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                if (searchWarAllianceStatus.SelectedItem != null)
                {
                    searchWarAllianceStatus.SelectedItem.Find("AllianceName").GetComponent<Text>().color = DefaultColor;
                    searchWarAllianceStatus.SelectedItem.Find("LeaderName").GetComponent<Text>().color = DefaultColor;
                    searchWarAllianceStatus.SelectedItem.Find("NumberOfPeople").GetComponent<Text>().color = DefaultColor;
                }

                allianceNameText.color = SelectedColor;
                leaderNameText.color = SelectedColor;
                numberOfPeopleText.color = SelectedColor;

                searchWarAllianceStatus.SelectedAllianceId = allianceId;
                searchWarAllianceStatus.SelectedItem = itemTransform;


                Transform search = goBackground.transform.Find("Search");

                Transform checkBtn = search.Find("CheckBtn");
                Transform joinBtn = search.Find("JoinBtn");

                checkBtn.GetComponent<Button>().interactable = true;
                joinBtn.GetComponent<Button>().interactable = true;

                // Check loads the alliance into CurrStatus and opens its view, setting lastWin to
                // Search so closing returns here. The avatar is then fetched in a second request.
                checkBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    checkBtn.GetComponent<Button>().interactable = false;
                    var opRes = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceInfo>(
                        new ETHotfix.WarAllianceMsg.C2G_GetWarAllianceInfo()
                        {
                            AllianceId = allianceId,
                        });

                    opRes.Then((res) =>
                    {
                        if (res.Error != ETModel.ErrorCode.ERR_Success)
                        {
                            ShowErrorPopWin("Guild", res.Message);
                        }
                        else
                        {
                            CurrStatus.AllianceId = res.WarAllianceInfo.AllianceId;
                            CurrStatus.WarAllianceName = res.WarAllianceInfo.Name;
                            CurrStatus.Notice = res.WarAllianceInfo.Notice;
                            CurrStatus.Score = res.WarAllianceInfo.Score;
                            CurrStatus.MaxNumberOfPeople = res.WarAllianceInfo.MaxNumberOfPeople;
                            CurrStatus.NumberOfPeople = res.WarAllianceInfo.NumberOfPeople;
                            CurrStatus.OwnJob = (RoleWarAllianceComponent.Job)res.WarAllianceInfo.OwnJob;
                            // The old avatar is cleared before the view opens, so the previous
                            // alliance's image is not shown while the new one loads.
                            CurrStatus.Avatar.Clear();
                            CurrStatus.Avatar.Apply();

                            ShowWarAllianceWin();

                            var opRes2 = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceAvatar>(
                                new ETHotfix.WarAllianceMsg.C2G_GetWarAllianceAvatar()
                                {
                                    AllianceId = allianceId,
                                });

                            opRes2.Then((res2) =>
                            {
                                if (res2.Error != ETModel.ErrorCode.ERR_Success)
                                {
                                    return;
                                }

                                // The avatar is applied only if the alliance view is still open
                                // and still shows this alliance. A slow reply after navigating
                                // away or checking another alliance is ignored.
                                if (currWin == WinType.WarAlliance && allianceId == CurrStatus.AllianceId)
                                {
                                    if (CurrStatus.Avatar.Parse(res2.AvatarData.ToByteArray()))
                                    {
                                        CurrStatus.Avatar.Apply();
                                        Transform avatarImage =
                                            goBackground.transform.Find("WarAlliance").Find(
                                                "First/Image/First_AWAvatarImg");
                                        avatarImage.GetComponent<Image>().sprite = CurrStatus.Avatar.sprite;
                                    }
                                }
                            });
                        }
                    }).Catch((err) =>
                    {
                        ShowErrorPopWin("Guild", "Message reply timed out!");
                    }).Finally((p) =>
                    {
                        checkBtn.GetComponent<Button>().interactable = true;
                    });
                });

                // Join sends an application for the captured alliance. Membership does not change
                // until that alliance accepts it.
                joinBtn.GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    joinBtn.GetComponent<Button>().interactable = false;
                    var opRes = SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_ApplyToJoinWarAlliance>(
                        new ETHotfix.WarAllianceMsg.C2G_ApplyToJoinWarAlliance()
                        {
                            AllianceId = allianceId,
                        });

                    opRes.Then((res) =>
                    {
                        if (res.Error != ETModel.ErrorCode.ERR_Success)
                        {
                            ShowErrorPopWin("Guild", res.Message);
                        }
                        else
                        {
                            ShowErrorPopWin("Guild", "Guild join request has been sent!");
                        }
                    }).Finally(p =>
                    {
                        if (p.err != ETModel.ErrorCode.ERR_Success)
                        {
                            ShowErrorPopWin("Guild", $"Server request error! err={(int)p.err}");
                        }
                        joinBtn.GetComponent<Button>().interactable = true;
                    });
                });
            });

            return itemTransform;
        }

        //--------------弹出窗口
        public class ApplyJoinPopWin
        {
            /// <summary>
            /// Handles to the ApplyJoin confirm dialog, returned so callers can label and wire its
            /// buttons.
            /// </summary>
            public Text ConfirmText;
            public Button ConfirmBtn;
            public Text CancelText;
            public Button CancelBtn;
            public Button MaskCloseBtn;
        }

        /// <summary>
        /// Shows the ApplyJoin dialog with a localized title and text, hides the other three pop-up
        /// panels, and makes the mask close the container. Confirm and Cancel handlers are left to
        /// the caller.
        /// </summary>
        public ApplyJoinPopWin ShowApplyJoinPopWin(string title, string text)
        {
            ApplyJoinPopWin retWin = new ApplyJoinPopWin();
            retWin.MaskCloseBtn = goPopWinMaskCloseBtn;
            retWin.MaskCloseBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(false);
            });

            goWin.SetActive(true);
            goWin.transform.Find("SetJob").gameObject.SetActive(false);
            goWin.transform.Find("InputNameError").gameObject.SetActive(false);
            goWin.transform.Find("ResetNotice").gameObject.SetActive(false);
            Transform retParent = goWin.transform.Find("ApplyJoin");
            retParent.Find("Text1").GetComponent<Text>().text = RuntimeTextLocalize.LocalizeServerTextSafe(title);
            retParent.Find("Text2").GetComponent<Text>().text = RuntimeTextLocalize.LocalizeServerTextSafe(text);
            Transform confirmBtn = retParent.Find("ConfirmBtn");
            Transform cancelBtn = retParent.Find("CancelBtn");

            retWin.ConfirmText = confirmBtn.Find("Text").GetComponent<Text>();
            retWin.ConfirmBtn = confirmBtn.GetComponent<Button>();

            retWin.CancelText = cancelBtn.Find("Text").GetComponent<Text>();
            retWin.CancelBtn = cancelBtn.GetComponent<Button>();

            retParent.gameObject.SetActive(true);
            return retWin;
        }

        /// <summary>
        /// Handles to the message box, returned so callers can replace its close behaviour.
        /// </summary>
        public class ErrorPopWin
        {
            public Button ConfirmBtn;
            public Button MaskCloseBtn;
        }

        /// <summary>
        /// Generic message box built on the InputNameError panel. Confirm and the mask both hide
        /// the container unless the caller re-registers them. A second call replaces the text of
        /// the first, so when Then and Finally both report, only the last message stays.
        /// </summary>
        public ErrorPopWin ShowErrorPopWin(string title, string text)
        {
            ErrorPopWin retWin = new ErrorPopWin();
            retWin.MaskCloseBtn = goPopWinMaskCloseBtn;
            retWin.MaskCloseBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(false);
            });

            goWin.SetActive(true);
            Transform retParent = goWin.transform.Find("ApplyJoin");
            retParent.gameObject.SetActive(false);
            goWin.transform.Find("SetJob").gameObject.SetActive(false);
            goWin.transform.Find("ResetNotice").gameObject.SetActive(false);
            Transform errorInfo = goWin.transform.Find("InputNameError");
            errorInfo.Find("Text1").GetComponent<Text>().text = RuntimeTextLocalize.LocalizeServerTextSafe(title);
            errorInfo.Find("Text2").GetComponent<Text>().text = RuntimeTextLocalize.LocalizeServerTextSafe(text);
            errorInfo.gameObject.SetActive(true);
            Transform confirmBtn = errorInfo.Find("ConfirmBtn");
            retWin.ConfirmBtn = confirmBtn.GetComponent<Button>();
            retWin.ConfirmBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(false);
            });
            return retWin;
        }

        /// <summary>
        /// The message text restates the 2 to 10 character name rule checked in ShowGenIconWin.
        /// </summary>
        public ErrorPopWin ShowInputNameErrorPopWin()
        {
            return ShowErrorPopWin("Guild", "Guild name only supports length 2 - 10\nwith Chinese characters, letters, numbers, and underscores");
        }

        /// <summary>
        /// Handles to the job dialog. Btn1 and Btn2 choose a job and ContentText shows the
        /// question.
        /// </summary>
        public class SetJobPopWin
        {
            public Text ConfirmText;
            public Button ConfirmBtn;
            public Text CancelText;
            public Button CancelBtn;
            public Text ContentText;
            public Button Btn1;
            public Button Btn2;
            public Button MaskCloseBtn;
        }

        /// <summary>
        /// Shows the job dialog with the other pop-up panels hidden. The mask closes it, and
        /// Confirm and the job buttons are wired by the caller.
        /// </summary>
        public SetJobPopWin ShowSetJobPopWin()
        {
            SetJobPopWin retWin = new SetJobPopWin();
            retWin.MaskCloseBtn = goPopWinMaskCloseBtn;
            retWin.MaskCloseBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(false);
            });

            goWin.SetActive(true);
            goWin.transform.Find("ApplyJoin").gameObject.SetActive(false);
            goWin.transform.Find("InputNameError").gameObject.SetActive(false);
            goWin.transform.Find("ResetNotice").gameObject.SetActive(false);
            Transform retParent = goWin.transform.Find("SetJob");
            Transform confirmBtn = retParent.Find("ConfirmBtn");
            Transform cancelBtn = retParent.Find("CancelBtn");
            Transform btn1 = retParent.Find("Btn1");
            Transform btn2 = retParent.Find("Btn2");

            retWin.ConfirmText = confirmBtn.Find("Text").GetComponent<Text>();
            retWin.ConfirmBtn = confirmBtn.GetComponent<Button>();

            retWin.CancelText = cancelBtn.Find("Text").GetComponent<Text>();
            retWin.CancelBtn = cancelBtn.GetComponent<Button>();

            retWin.Btn1 = btn1.GetComponent<Button>();
            retWin.Btn2 = btn2.GetComponent<Button>();

            retWin.ContentText = retParent.Find("ContentText").GetComponent<Text>();

            retWin.CancelBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(true);
            });

            retParent.gameObject.SetActive(true);
            return retWin;
        }

        /// <summary>
        /// Handles to the notice editor: the input, its byte counter text and Confirm.
        /// </summary>
        public class ResetNoticeWin
        {
            public Text ConfirmText;
            public Button ConfirmBtn;
            public InputField inputField;
            public Text text;

            public Button MaskCloseBtn;
        }

        /// <summary>
        /// Shows the notice editor with an empty input and a byte counter. Confirm is usable only
        /// while the UTF-8 size stays below 255 bytes.
        /// </summary>
        public ResetNoticeWin ShowResetNoticePopWin()
        {
            ResetNoticeWin retWin = new ResetNoticeWin();
            retWin.MaskCloseBtn = goPopWinMaskCloseBtn;
            retWin.MaskCloseBtn.onClick.AddSingleListener(() =>
            {
                goWin.SetActive(false);
            });

            goWin.SetActive(true);
            goWin.transform.Find("ApplyJoin").gameObject.SetActive(false);
            goWin.transform.Find("InputNameError").gameObject.SetActive(false);
            goWin.transform.Find("SetJob").gameObject.SetActive(false);
            Transform retParent = goWin.transform.Find("ResetNotice");
            Transform confirmBtn = retParent.Find("ConfirmBtn");
            retWin.ConfirmBtn = confirmBtn.GetComponent<Button>();
            retWin.ConfirmText = confirmBtn.Find("Text").GetComponent<Text>();

            retWin.inputField = retParent.Find("InputField").GetComponent<InputField>();
            retWin.text = retParent.Find("Text").GetComponent<Text>();

            // The editor is reset on every open, so text from an earlier edit is not carried over.
            retWin.ConfirmBtn.interactable = true;
            retWin.inputField.text = "";
            retWin.text.text = "Remaining: 0 / 255";
            // Old value-changed listeners are removed first, because AddListener accumulates and
            // each open would otherwise add another counter.
            retWin.inputField.onValueChanged.RemoveAllListeners();
            retWin.inputField.onValueChanged.AddListener((p) =>
            {
                int MaxBytes = 255;
                // The count is in UTF-8 bytes, not characters. For example, 84 three-byte
                // ideographs give 252 and keep Confirm enabled, while 85 give 255 and disable it.
                int currBytes =
                    System.Text.Encoding.UTF8.GetBytes(retWin.inputField.text).Length;
                if (currBytes < MaxBytes)
                {
                    retWin.text.text = $"Remaining: {currBytes} / 255";
                    retWin.ConfirmBtn.interactable = true;
                }
                else
                {
                    retWin.text.text = $"Remaining: <color=red>{currBytes} / 255</color>";
                    retWin.ConfirmBtn.interactable = false;
                }
            });

            retParent.gameObject.SetActive(true);
            return retWin;
        }




        /// <summary>
        /// Grey text, 168 of 255 per channel (about 0.66), for unselected list rows.
        /// </summary>
        public static readonly Color DefaultColor = new Color(168.0f / 255.0f, 168.0f / 255.0f, 168.0f / 255.0f);
        /// <summary>
        /// Highlight colour (255, 202, 0) for the selected row in all three lists.
        /// </summary>
        public static readonly Color SelectedColor = new Color(255.0f / 255.0f, 202.0f / 255.0f, 0.0f / 255.0f);


        /// <summary>
        /// Scroll tracker for the member list. It is replaced on every successful LoadTeam and
        /// ticked from Update.
        /// </summary>
        public ScrollRectBottomDragAction BottomDragAction;


        /// <summary>
        /// Swatch sprite and index currently picked in the icon step, applied to head parts on
        /// click.
        /// </summary>
        private Sprite colorSprite;
        private int colorId;

        /// <summary>
        /// Job the appoint dialog will send. It is set by the dialog buttons and reset to None by
        /// TeamList_Clear.
        /// </summary>
        private RoleWarAllianceComponent.Job AppointJob;
    }
}
