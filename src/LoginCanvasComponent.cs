/*
 * Drives the login screen. One component finds four panels (login, register, password reset and
 * real-name) and three overlay images under the UI's panel, wires their buttons, and shows one
 * panel at a time through PanelMgr. The login, registration, captcha, password-reset, real-name
 * and SDK actions each check their input fields and then send a request message through
 * SessionComponent. Saved credentials and the toggle state live in one local record under the key
 * "UserAccount", which several methods read, change and write back. Update drives two captcha
 * countdowns that share the countDownTime and curTime fields, and two factories at the end build
 * the LoginCanvas and DieMask UIs from asset bundles.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ETModel;
using System.Security.Cryptography;
namespace ETHotfix
{
    public class LoginCanvasComponent : Component ,IAwake,IUpdate
    {
        public InputField LoginPasswordInput;
        public InputField LoginAccountInput;

        public InputField Name;
        public InputField IdNum;

        /// <summary>
        /// Seconds left on a running captcha countdown. It is set to 60 each time a code is
        /// requested and drops by one for each second the Update helpers accumulate.
        /// </summary>
        public int countDownTime = 60;
        /// <summary>
        /// Fractional-second accumulator used by both countdowns. It is set back to 0 whenever it
        /// reaches 1, so any part of a frame beyond 1 second is dropped.
        /// </summary>
        public float curTime;
        #region mgr

        GameObject LoginPane;
        GameObject RegisterPanel;
        GameObject ResetPassWorldPanel;
        GameObject RealNamePanel;

        private Toggle isTog;
        private GameObject XuKeXieYi;
        private GameObject Child;
        private GameObject YinSiBaoHu;

        #endregion

        private MonoReference monoReference_Main;
        /// <summary>
        /// Stays true until Awake finishes. Awake sets the toggle itself, first to true and then to
        /// the saved value, and this flag keeps those changes from being written back to the
        /// "UserAccount" record through OnTogValueChange.
        /// </summary>
        private bool isInitializing = true;

     





        #region Main
        public void Awake()
        {

            // These panel and overlay lookups must come first, because the Init_* methods,
            // PanelMgr and the SDK branch below all dereference these fields.
            this.monoReference_Main = GetParent<UI>().Panel.GetMonoReference();
            LoginPane = monoReference_Main.GetGameObject("Login");
            RegisterPanel = monoReference_Main.GetGameObject("Register");
            ResetPassWorldPanel = monoReference_Main.GetGameObject("ResterPassWorld");
            RealNamePanel = monoReference_Main.GetGameObject("RealName");

            XuKeXieYi =  monoReference_Main.GetImage("XuKeXieYi").gameObject;
            Child = monoReference_Main.GetImage("Child").gameObject;
            YinSiBaoHu = monoReference_Main.GetImage("YinSiBaoHu").gameObject;
            // The six listeners below only show or hide the three overlay images, and each overlay
            // has one open button and one close button.
            monoReference_Main.GetButton("btnproct").onClick.AddSingleListener(() =>
            {
                YinSiBaoHu.SetActive(true);
            });
            monoReference_Main.GetButton("btnchild").onClick.AddSingleListener(() =>
            {
                Child.SetActive(true);
            });
            monoReference_Main.GetButton("btnuser").onClick.AddSingleListener(() =>
            {
                XuKeXieYi.SetActive(true);
            });
            monoReference_Main.GetButton("btncloseXufei").onClick.AddSingleListener(() =>
            {
                XuKeXieYi.SetActive(false);
            });

            monoReference_Main.GetButton("btnCloseChild").onClick.AddSingleListener(() =>
            {
                Child.SetActive(false);
            });

            monoReference_Main.GetButton("btnCloseYinSiBaoHu").onClick.AddSingleListener(() =>
            {
                YinSiBaoHu.SetActive(false);
            });
            monoReference_Main.GetButton("btnPrevent").onClick.AddSingleListener(PreventTips);


            MonoReference refLogin_1 = LoginPane.GetMonoReference();
            // isTog is looked up through the main reference, not refLogin_1. Setting isOn here has
            // no lasting effect while isInitializing is true, and InitAccount_PassWord later
            // replaces it with the stored IsAllow.
            isTog = monoReference_Main.GetToggle("Toggle");
            isTog.onValueChanged.AddSingleListener(OnTogValueChange);
            isTog.isOn = true;

            LoginPasswordInput = refLogin_1.GetInputField("LoginPasswordInput");
            LoginAccountInput = refLogin_1.GetInputField("LoginAccountInput");
            refLogin_1.GetButton("LoginEnterBtn").onClick.AddSingleListener(EnterGame);       
            // The register and reset buttons only switch panels. The forms on those panels are
            // wired by Init_Register and Init_Reset.
            refLogin_1.GetButton("LoginRegisterBtn").onClick.AddSingleListener(() => { PanelMgr(LoginPaneType.Register); });
            refLogin_1.GetButton("RestPassWorldbtn").onClick.AddSingleListener(()=> { PanelMgr(LoginPaneType.ResetPassWorld); });


            //-------
            //注意 所有的Panel 都要初始化
            //-------
            Init_RealName();
            Init_Register();
            Init_Reset();


            // Shows only the login panel, then fills the account and password fields from the
            // saved record. That step needs LoginAccountInput, LoginPasswordInput and isTog to be
            // assigned already.
            PanelMgr(LoginPaneType.Login);
            InitAccount_PassWord();

            // Opens the game session at startup. EnterGame sends straight away, while Register and
            // ResetPasswordEvent first reconnect if Session_Game is null.
            SessionComponent.Instance.ConnectSession(GlobalDataManager.LoginConnetIP,SessionType.Game);



            //-----SDK处理登录请求

            if (ETModel.Init.instance.e_SDK == E_SDK.UpLown)
            {
                // In UpLown mode the account-based panels are hidden and SdkBtn is shown instead.
                // The real-name panel is already hidden by the earlier PanelMgr call.
                this.LoginPane.gameObject.SetActive(false);
                this.RegisterPanel.gameObject.SetActive(false);
                this.ResetPassWorldPanel.gameObject.SetActive(false);
                monoReference_Main.GetButton("SdkBtn").gameObject.SetActive(true);
            }

            // The listener is attached in every mode, but the button is only made visible above in
            // UpLown mode. The token is read from SDKManager when the button is clicked, not
            // during Awake.
            monoReference_Main.GetButton("SdkBtn").onClick.AddSingleListener(()=> { EnterSDKGame(Game.Scene.GetComponent<SDKManager>().StrTiken()); });


            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Login authorization：", "Start Game");
            // From here on, toggle changes are saved by OnTogValueChange.
            isInitializing = false;

        }
        void logins(string str)
        {
           


        }

        void EnterSDKGame(string str)
        {
            
            // Logs only whether a token arrived, never the token itself. It then shows the
            // requesting overlay and sends the token as UserCode in a Login_TripartiteRequest.
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("SDK login request", string.IsNullOrEmpty(str) ? string.Empty : "token received");
            UGUIComponent.Instance.VisibleUI("MessageRequestingCanvas");
             
            SessionComponent.Instance.SendMessage(new Login_TripartiteRequest()
            {
                 UserCode = str
            });
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("sdkEnum", E_SDK.UpLown.ToString());
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("sdkEnum2",ETModel.Init.instance.e_SDK.ToString());

        }

        public void Update()
        {
            // Both countdown helpers run every frame, and each returns at once unless its own
            // flag, isScend or IsResetScend, is set.
            UpdateRegisterAutoCodeTime();
            UpdateResetAutoCodeTime();
        }

        public void OnTogValueChange(bool value)
        {
            // Skips the save during Awake, where the toggle is set by code.
            if (isInitializing == true)
            {
                return;
            }
            // Read-modify-write: a missing record becomes a new AccountConfigInfo, and only
            // IsAllow changes, so the stored account and password are kept.
            AccountConfigInfo configInfo = LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount") ?? new AccountConfigInfo();
            configInfo.IsAllow = value;

            string json = JsonHelper.ToJson(configInfo);
            LocalDataComponent.Instance.WriteBinaryDataObject("UserAccount", configInfo, json);
        }
        #endregion

        #region Login

        private void InitAccount_PassWord()
        {
            // A missing record gives a new AccountConfigInfo, whose field values then fill the
            // inputs and the toggle.
            AccountConfigInfo configInfo = LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount");
            configInfo = configInfo ?? new AccountConfigInfo();

            LoginAccountInput.text = configInfo.account;
            LoginPasswordInput.text = configInfo.password;
            isTog.isOn = configInfo.IsAllow;

        }

        // 进入游戏
        void EnterGame()
        {
           

            string account = LoginAccountInput.text;
            string password = LoginPasswordInput.text;
         
            // An empty account or password stops here with a confirm dialog, and nothing is sent.
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
            {
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                UGUIComponent.Instance.GetUI("ConfirmCanvas").GetComponent<ConfirmCanvasComponent>().SetTipText("Account or password is empty. Please enter your accoun", null, true);
            return;
            
            }

            // The requesting overlay is shown before sending, and the message carries the account
            // and password text exactly as typed.
            UGUIComponent.Instance.VisibleUI("MessageRequestingCanvas");
           
                SessionComponent.Instance.SendMessage(new Login_AccountLogin_Request_20020()
                {
                    Account = account,
                    Password = password,
                });
            
        }
        #endregion

        #region PanelMgr

        /// <summary>
        /// Turns on only the panel that matches type and turns off the other three. For example,
        /// PanelMgr(LoginPaneType.Register) leaves only RegisterPanel active, and a type that
        /// matches none of the four hides all of them.
        /// </summary>
        public void PanelMgr(LoginPaneType type)
        {
            LoginPane.SetActive(type == LoginPaneType.Login);
            RegisterPanel.SetActive(type == LoginPaneType.Register);
            ResetPassWorldPanel.SetActive(type == LoginPaneType.ResetPassWorld);
            RealNamePanel.SetActive(type == LoginPaneType.RealName);
        }

        private void PreventTips()
        {
            UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
            ConfirmCanvasComponent.Instance.SetTipText("Manage your game time wisely. While enjoying the game, remember to balance work and rest", "Health Reminder", false);
        }
        #endregion
        #region RealName

        public void Init_RealName()
        {
            MonoReference real = RealNamePanel.GetMonoReference();
            Name = real.GetInputField("Name");
            IdNum = real.GetInputField("IdNum");

            real.GetButton("btnTiJiao").onClick.AddSingleListener(RealNamwe);
            real.GetButton("btnClose").onClick.AddSingleListener(ExitRealName);

        }
        /// <summary>
        /// Clears both fields before going back to the login panel, so the panel is empty the next
        /// time it opens.
        /// </summary>
        public void ExitRealName()
        {
            Name.text = string.Empty;
            IdNum.text = string.Empty;
            PanelMgr(LoginPaneType.Login);
        }
        public void RealNamwe()
        {
            // Name is checked before IdNum, so when both are empty only the name hint appears.
            if (string.IsNullOrEmpty(Name.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter name");
                return;
            }
            if (string.IsNullOrEmpty(IdNum.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter ID number");
                return;
            }
           
            // Pairs the global AccountId with the name and ID text as typed. No format check is
            // made here beyond the two empty checks.
            SessionComponent.Instance.SendMessage(new Request_BindIdCard_20032()
            {
                AccountId = GlobalDataManager.AccountId,
                IdCardName = this.Name.text,
                IdCardOn = this.IdNum.text,
            });
            Log.DebugBrown("Real-name verification required"+ GlobalDataManager.AccountId);
        }

        #endregion
        #region Register

        private InputField RegisterAccount;
        private InputField RegisterPassword;
        private InputField AutoCode;
        private InputField inviteCode;
        private Button btnAutoCode;
        /// <summary>
        /// True while the register captcha countdown runs. GetAuthCode sets it, and it is cleared
        /// when the countdown reaches zero or when ExistRegister runs.
        /// </summary>
        public bool isScend;
        private Text tiptxt;
        public void Init_Register()
        {
            MonoReference register = RegisterPanel.GetMonoReference();
            RegisterAccount = register.GetInputField("RegisterAccount");
            RegisterPassword = register.GetInputField("RegisterPassword");
            AutoCode = register.GetInputField("AutoCode");
            inviteCode = register.GetInputField("inviteCode");
            tiptxt = register.GetText("tiptxt");
            btnAutoCode = register.GetButton("btnAutoCode");
            // The string "register" is passed on as the CaptchaType of the request.
            btnAutoCode.onClick.AddSingleListener(() => {
                GetAuthCode("register");
            });

            register.GetButton("RegisterBackBtn").onClick.AddSingleListener(ExictRegister);
            register.GetButton("RegisterReigsterBtn").onClick.AddSingleListener(Register);


        }
        public void Register()
        {

          

            // Register only requires the phone and password fields. Unlike GetAuthCode it does not
            // check the phone length, and AutoCode may be empty.
            if (string.IsNullOrEmpty(RegisterAccount.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter phone number");
                return;
            }

            if (string.IsNullOrEmpty(RegisterPassword.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter password");
                return;
            }

            if (string.IsNullOrEmpty(inviteCode.text))
            {
                // An empty invite code is written back into the field as "0", so DisId is never
                // sent empty.
                inviteCode.text = string.Format("{0}", 0);
            }

            // Reconnects before sending if the game session is gone.
            if (SessionComponent.Instance.Session_Game == null)
            {
                SessionComponent.Instance.ConnectSession(GlobalDataManager.LoginConnetIP, SessionType.Game);
            }


            SessionComponent.Instance.SendMessage(new Request_RegisterAccountWithPhone_20036
            {
             
                PhoneCode = RegisterAccount.text,
                Passwd= RegisterPassword.text,
                Captcha = AutoCode.text,
                DisId = inviteCode.text,
            });
        }



        private void GetAuthCode(string type)
        {
            if (string.IsNullOrEmpty(RegisterAccount.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter phone number");
                return;
            }
            // The phone entry must be exactly 11 characters long. A 10-character entry, for
            // example, shows the hint, and no countdown starts.
            if (RegisterAccount.text.Length != 11)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Invalid phone number \nTry again");
                return;
            }


            // A password is also required before a code can be requested.
            if (string.IsNullOrEmpty(RegisterPassword.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter password");
                return;
            }

            // The countdown starts as soon as the request is sent, before any reply comes back.
            // The button stays disabled until UpdateRegisterAutoCodeTime counts countDownTime down
            // to zero or ExistRegister runs.
            isScend = true;
           countDownTime =  60;
            btnAutoCode.interactable = false;

            //请求
            SessionComponent.Instance.SendMessage(new Request_GetPhoneCaptcha_20034
            {
                PhoneCode = RegisterAccount.text,
                CaptchaType = type,
            });

        }
        public void SavaRegisterAccount()
        {

            // Keeps IsAllow from the existing record and replaces the account and password with
            // the register fields. InitAccount_PassWord then copies them into the login inputs.
            AccountConfigInfo configInfo = LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount") ?? new AccountConfigInfo();
            configInfo.account = RegisterAccount.text;
            configInfo.password = RegisterPassword.text;
            string json = JsonHelper.ToJson(configInfo);
            LocalDataComponent.Instance.WriteBinaryDataObject("UserAccount", configInfo, json);
            InitAccount_PassWord();
        }
        /// <summary>
        /// Resets the register form and its countdown without changing panels. countDownTime itself
        /// is left as it is and is set back to 60 on the next code request.
        /// </summary>
        public void ExistRegister()
        {
            this.RegisterAccount.text= string.Empty;
            this.RegisterPassword.text = string.Empty;
            this.AutoCode.text = string.Empty;
            this.inviteCode.text = string.Empty;
            tiptxt.text = "Send verification code";
            isScend = false;
            curTime = 0;
            btnAutoCode.interactable = true;

        }
        /// <summary>
        /// Back-button handler: clears the form, then returns to the login panel.
        /// </summary>
        public void ExictRegister()
        {
            ExistRegister();
            PanelMgr(LoginPaneType.Login);
        }

        public void UpdateRegisterAutoCodeTime()
        {
            if(isScend == true)
            {
               // The label shows the value before this frame's decrement. At 60 fps, for example,
               // curTime gains about 0.0167 per frame, so after about 60 frames it reaches 1,
               // countDownTime goes from 60 to 59 and curTime starts again at 0. After about 60
               // such seconds countDownTime reaches 0, and the label and button are restored in
               // the same call.
               tiptxt.text = countDownTime.ToString()+"s";
                curTime += Time.deltaTime;
                if(curTime >=1)
                {
                    countDownTime--;

                    curTime = 0;
                 
                }
                if(countDownTime <=0)
                {
                    isScend = false;
                    tiptxt.text = "Send verification code";
                    btnAutoCode.interactable = true;
                }
            }
        }

        #endregion


        #region Reset
        private Button btnResetAutoCode;


        private InputField ResetAccount;
        private InputField ResetPassword;
        private InputField ResetConfim;
        private InputField ResetAutoCode;
        private Text resetTipTxt;
        private bool IsResetScend;


        public void Init_Reset()
        {

            // The reset panel uses the register panel's child names, such as "btnAutoCode" and
            // "RegisterAccount". They are looked up under ResetPassWorldPanel, so these are
            // separate controls.
            MonoReference register = ResetPassWorldPanel.GetMonoReference();
            btnResetAutoCode = register.GetButton("btnAutoCode");
            btnResetAutoCode.onClick.AddSingleListener(() => {
                // Requests a code of type "reset_passwd" with the same captcha message that
                // registration uses.
                GetREsetAuthCode("reset_passwd");
            }) ;
            register.GetButton("RegisterReigsterBtn").onClick.AddSingleListener(ResetPasswordEvent);
            register.GetButton("RegisterBackBtn").onClick.AddSingleListener(ExistReset);

            resetTipTxt = register.GetText("tiptxt");
            ResetAccount = register.GetInputField("RegisterAccount"); 
            ResetPassword = register.GetInputField("RegisterPassword");
            ResetConfim = register.GetInputField("RegisterConfim");
            ResetAutoCode = register.GetInputField("AutoCode");
        }


        private void GetREsetAuthCode(string type)
        {
            if (string.IsNullOrEmpty(ResetAccount.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter phone number");
                return;
            }
            if(ResetAccount.text.Length!=11)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Invalid phone number \nTry again");
                return;
            }


            if (string.IsNullOrEmpty(ResetPassword.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter password");
                return;
            }

            // Uses the same countDownTime and curTime fields as the register countdown.
            IsResetScend = true;
            countDownTime = 60;
            btnResetAutoCode.interactable = false;

            //请求
            SessionComponent.Instance.SendMessage(new Request_GetPhoneCaptcha_20034
            {
                PhoneCode = ResetAccount.text,
                CaptchaType = type,
            }) ;

        }
        public void UpdateResetAutoCodeTime()
        {
            if (IsResetScend == true)
            {
                // Same one-second step as UpdateRegisterAutoCodeTime, applied to the reset label
                // and button.
                resetTipTxt.text = countDownTime.ToString() + "s";
                curTime += Time.deltaTime;
                if (curTime >= 1)
                {
                    countDownTime--;

                    curTime = 0;

                }
                if (countDownTime <= 0)
                {
                    IsResetScend = false;
                    resetTipTxt.text = "Send verification code";
                    btnResetAutoCode.interactable = true;
                }
            }
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        public void ResetPasswordEvent()
        {
            if (string.IsNullOrEmpty(ResetAccount.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter phone number");
                return;
            }
         

            // Both password fields must be filled and must then match exactly. string.Equals
            // compares ordinally, so letter case and trailing spaces count.
            if (string.IsNullOrEmpty(ResetPassword.text)|| string.IsNullOrEmpty(ResetConfim.text))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Enter password");
                return;
            }

            if (string.Equals(this.ResetPassword.text, this.ResetConfim.text) == false)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Passwords do not match. Please try again");
                return;
            }
            if (SessionComponent.Instance.Session_Game == null)
            {
                SessionComponent.Instance.ConnectSession(GlobalDataManager.LoginConnetIP, SessionType.Game);
            }
            // The confirm field is only used for the match check. The request sends ResetPassword
            // along with the phone and the captcha.
            SessionComponent.Instance.SendMessage(new Request_ResetAccountPasswdWithPhone_20038()
            {
                
                 PhoneCode = ResetAccount.text,
                Passwd= ResetPassword.text,
               Captcha = ResetAutoCode.text,
             });
        }
        public void SaveResetPassWord()
        { 
            // Same read-modify-write as SavaRegisterAccount, using the reset form's phone and new
            // password.
            AccountConfigInfo configInfo = LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount") ?? new AccountConfigInfo();
            configInfo.account = ResetAccount.text;
            configInfo.password = ResetPassword.text;
            string json = JsonHelper.ToJson(configInfo);
            LocalDataComponent.Instance.WriteBinaryDataObject("UserAccount", configInfo, json);
            InitAccount_PassWord();
        }
        /// <summary>
        /// Clears the form, stops the reset countdown, re-enables its button and returns to the
        /// login panel.
        /// </summary>
        public void ExistReset()
        {
             ResetAccount.text= string.Empty;
              ResetPassword.text= string.Empty;
             ResetConfim.text= string.Empty;
            ResetAutoCode.text= string.Empty;
             resetTipTxt.text= "Send verification code";
              IsResetScend = false;
             curTime= 0;
           btnResetAutoCode.interactable = true;
            PanelMgr(LoginPaneType.Login);

        }
        #endregion
    }




    /// <summary>
    /// Registered under the key "LoginCanvas". Create loads the prefab from its asset bundle, wraps
    /// it in a UI and attaches LoginCanvasComponent, whose Awake sets up the screen.
    /// </summary>
    [UIFactoryAttribute("LoginCanvas")]
    public class LoginCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject Prefab = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("LoginCanvas"), "LoginCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(Prefab, true);
            ui.AddComponent<LoginCanvasComponent>();
            return ui;
        }
    }



    /// <summary>
    /// Builds the DieMask UI from its prefab alone and attaches no component.
    /// </summary>
    [UIFactoryAttribute("DieMask")]
    public class DieMaskFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject Prefab = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("DieMask"),"DieMask");
           return ObjectFactory.Create<UI, GameObject>(Prefab, true);

        }
    }

}
