/*
 * Runs the character-creation screen. Awake caches widgets, wires the name field and buttons,
 * records the highest existing role level, adds a listener to each class toggle and enables the
 * render-texture camera. Selecting a toggle fills the stat texts and shows the matching child of
 * one shared preview model, which Update renders every frame into this panel's own texture.
 * Confirming requires a chosen class and name; CreatNewRole then checks unlock rules, picks a save
 * slot, stores a pending RoleArchiveInfo in GlobalDataManager and sends the create request.
 * Dispose turns the camera off and destroys the preview model.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class CreateRoleCanvasComponent: Component,IAwake,IUpdate
    {
        private readonly string RoleHalf = "RoleHalf";

        private GameObject TogGroup;
        private Button StartBtn;
        private Button CancleBtn;
        private InputField NameInputField;
        private Text RoleInfoTxt;
        private Text curRoleTxt;
        private Text StrText;
        private Text VolText;
        private Text AgileText;
        private Text BackboneText;
        private Text HpText;
        private Text CommandText;
        private Text MagicText;

        private RenderTextureComponent textureComponent;
        private RenderTexture r_tplyermodel;
        private RenderTexture render;
        private RawImage playerMode;
        private GameObject currentShowPlayer;

        /// <summary>
        /// -1 means no class is chosen. OnYecBtnClick rejects it and cancelling restores it.
        /// Otherwise the value is a toggle index, which is also sent as the class type.
        /// </summary>
        private int roleType = -1;
        /// <summary>
        /// Set only when an edited name passes validation. A later invalid entry clears the field
        /// but leaves the previously accepted name here.
        /// </summary>
        private string creatroleName;

        public void Awake()
        {
            MonoReference monoReference = this.GetParent<UI>().Panel.GetMonoReference();

            TogGroup = monoReference.GetGameObject("Toggroups");
            curRoleTxt = monoReference.GetText("curRoleTxt");
            RoleInfoTxt = monoReference.GetText("RoleInfoTxt");
            StrText = monoReference.GetText("StrText");
            VolText = monoReference.GetText("VolText");
            AgileText = monoReference.GetText("AgileText");
            BackboneText = monoReference.GetText("BackboneText");
            HpText = monoReference.GetText("HpText");
            CommandText = monoReference.GetText("CommandText");
            MagicText = monoReference.GetText("MagicText");
            StartBtn = monoReference.GetButton("StartBtn");
            CancleBtn = monoReference.GetButton("CancleBtn");
            NameInputField = monoReference.GetInputField("NameInputField");
            r_tplyermodel = monoReference.GetRenderTexture("CreateRoleRendererTexture");
            playerMode = monoReference.GetGameObject("RoleImage").GetComponent<RawImage>();

            NameInputField.onEndEdit.AddListener(CheackInputNick);
            
            CancleBtn.onClick.AddSingleListener(OnCancelBtnClick);
            StartBtn.onClick.AddSingleListener(OnYecBtnClick);
            // Must run before any CreatNewRole, because IsCanCreat compares against the max_Level
            // it computes.
            GetCacheRoleMaxLevel();
            InitTogGroups();
            CameraComponent.Instance.RenderTextureCamera.gameObject.SetActive(true);
            // Found on the same UI because the factory adds RenderTextureComponent before this
            // component.
            textureComponent = this.GetParent<UI>().GetComponent<RenderTextureComponent>();
        }

        public void Update()
        {
            // Nothing renders until the first toggle is switched on, since that is when the
            // preview model gets loaded.
            if (currentShowPlayer== null)
            {
                return;
            }
            textureComponent.Render(render, currentShowPlayer.transform);
        }

        private void InitTogGroups()
        {
            // Creates a separate texture with the referenced asset's settings, so this panel draws
            // into its own copy.
            render = new RenderTexture(r_tplyermodel);
            playerMode.texture = render;
            for (int i = 0,size = TogGroup.transform.childCount; i < size; i++)
            {
                Toggle temTog = TogGroup.transform.GetChild(i).GetComponent<Toggle>();
                string curtxt = temTog.transform.Find("Label").GetComponent<Text>().text;
                // A per-iteration copy, so each handler keeps its own index; capturing i directly
                // would hand every handler the loop's final value.
                int index = i;
                // Fires on both on and off changes. roleType and curRoleTxt update in either case,
                // while OnTogClick ignores the off case.
                temTog.onValueChanged.AddSingleListener((bool value)=>
                {
                    OnTogClick(value, index);
                    curRoleTxt.text = curtxt;
                    roleType = index;
                });
            }
        }

        private void OnTogClick(bool ison, int index)
        {
           if (!ison)
            {
                return;
            }
           // Toggle order must match the Config_CreateRoleInfo ids, the RoleType values and the
           // preview model's child order, because one index serves all of them.
           Config_CreateRoleInfo info = Game.Scene.GetComponent<ConfigComponent>().GetItem<Config_CreateRoleInfo>(index);
            RoleInfoTxt.text = info.Desc;
            StrText.text = "Sức mạnh: "+info.Strength.ToString();
            VolText.text = "Nhanh nhẹn: "+info.Volition.ToString();
            AgileText.text = "Thể lực: "+info.Agile.ToString();
            BackboneText.text = "Năng lượng: "+info.Backbone.ToString();
            HpText.text = "Máu: "+info.Hp.ToString();
            // The command row's parent is hidden when the class's command value is 0.
            CommandText.gameObject.transform.parent.gameObject.SetActive(info.command != 0);
            CommandText.text = "Chỉ huy: "+info.command.ToString();
            MagicText.text = "Mana: "+info.MagicValue.ToString();
            ShowRoleHalf(index);
        }

        private bool IsCanCreat(int roleInde)
        {

            // The first three classes are always allowed. The others unlock when the best existing
            // level reaches the configured level or the matching flag is positive; for example,
            // level 250 against a required 220 passes. Unlisted values return false.
            switch ((RoleType)roleInde)
            {
                case RoleType.CLASS_WIZARD:
                case RoleType.CLASS_KNIGHT:
                case RoleType.CLASS_ELF:
                    return true;
                case RoleType.CLASS_MAGUMSA:
                    return max_Level >= GlobalDataManager.CreateMAGUMSALevel || GlobalDataManager.CreateMAGUMSA > 0;
                case RoleType.CLASS_DARKLORD:
                    return max_Level >= GlobalDataManager.CreateDARKLORDLevel || GlobalDataManager.CreateDARKLORD > 0;
                case RoleType.CLASS_SUMMONER:
                    return max_Level >= GlobalDataManager.CreateSUMMONERLevel || GlobalDataManager.CreateSUMMONER > 0;
                case RoleType.CLASS_MONK:
                    return max_Level >= GlobalDataManager.CreateMONKLevel || GlobalDataManager.CreateMONK > 0;
                case RoleType.CLASS_DREAM:
                    return max_Level >= GlobalDataManager.CreateDREAMLevel || GlobalDataManager.CreateDREAM > 0;
                default:
                    break;
            }
            return false;
        }

        private void ShowRoleHalf(int roleInde)
        {
            if (currentShowPlayer == null)
            {
                // Loaded once on first selection, placed at (0, -0.2, 0) and scaled 3x, then
                // reused for every later selection.
                currentShowPlayer = ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadGameObject
                        (AssetBundleHelper.ToABExtension(RoleHalf), RoleHalf);
                currentShowPlayer.transform.position = new Vector3(0, -0.2f, 0);
                currentShowPlayer.transform.localScale = Vector3.one * 3;
            }
            // Only the child at the selected index stays active. An index past the last child
            // hides them all.
            for (int i = 0,size = currentShowPlayer.transform.childCount; i < size; i++)
            {
                currentShowPlayer.transform.GetChild(i).gameObject.SetActive(i == roleInde);
            }

        }

        /// <summary>
        /// Starts at 0 and only grows. With no saved roles it stays 0, so locked classes then
        /// depend on their flags or a zero level requirement.
        /// </summary>
        private int max_Level = 0;
        public void GetCacheRoleMaxLevel()
        {
            foreach (var item in GlobalDataManager.RoleArchiveInfo.Values)
            {
                if (max_Level <= (int)item.Level)
                {
                    max_Level = (int)item.Level;
                }
            }
        }

       private void CheackInputNick(string value)
        {
            // An invalid name shows a dialog with the name passed through SystemUtil.ReplaceStr,
            // clears the field and keeps no new name.
            if (SystemUtil.IsInvaild(value))
            {
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                UGUIComponent.Instance.GetUI("ConfirmCanvas").GetComponent<ConfirmCanvasComponent>()
                 .SetTipText($"Biệt danh {SystemUtil.ReplaceStr(value)} chứa ký tự không hợp lệ, vui lòng nhập lại.", null);

                NameInputField.text = string.Empty;
                return;
            }
            creatroleName = NameInputField.text;
        }

        private void OnCancelBtnClick()
        {
            roleType = -1;
            UGUIComponent.Instance.VisibleUI("ChooseRoleCanvas");
            UGUIComponent.Instance.DestroyUI("CreateRoleCanvas");
        }

        private void OnYecBtnClick()
        {
            // Checks run in order: class first, then name, then the level rules inside
            // CreatNewRole.
            if(roleType == -1)
            {
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                UGUIComponent.Instance.GetUI("ConfirmCanvas").GetComponent<ConfirmCanvasComponent>()
                 .SetTipText($"Please select a character you like", null);
                return;
            }
          
            if (string.IsNullOrEmpty(creatroleName))
            {
                UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                UGUIComponent.Instance.GetUI("ConfirmCanvas").GetComponent<ConfirmCanvasComponent>()
                  .SetTipText($"Vui lòng nhập tên nhân vật.", null);
                return;
            }
            CreatNewRole();
        }

        public void CreatNewRole()
        {
            if (!IsCanCreat(roleType))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Cấp độ hiện tại chưa đủ, không thể tạo nhân vật này");
                return;
            }
            // boxid stays 0 when no roles exist. Otherwise it takes the first unused key from 0 to
            // 4; for example, keys {0, 1, 3} give 2. If all five are used it remains 0.
            int boxid = 0;
            if (GlobalDataManager.RoleArchiveInfo.Count > 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (!GlobalDataManager.RoleArchiveInfo.ContainsKey(i))
                    {
                        boxid = i;
                        break;
                    }
                }
            }
            // The pending role is stored before the request is sent, with UID and levels zeroed
            // and empty title and family names.
            GlobalDataManager.CreateRoleTemp = new RoleArchiveInfo() {
                BoxID = boxid,
                RoleUID = 0,
                Level = 0,
                Name = creatroleName,
                Type = (RoleType)roleType,
                ClassLevel = 0,
                TitleName = "",
                FamiliyName = "",
                HuizhangIndex =0
            };
            // The request carries the same slot, class index and name as the pending record.
            SessionComponent.Instance.SendMessage(new Archive_CreateArchive_Request_20100() { BoxID = boxid, TypeID = roleType, Name = creatroleName }); 
            Log.DebugBrown($"Request create {roleType.ToString()}");
        }

        public override void Dispose()
        {
            // Repeated Dispose calls return here, so the camera and preview cleanup run only once.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            CameraComponent.Instance.RenderTextureCamera.gameObject.SetActive(false);
            if(currentShowPlayer!=null)
                ResourcesComponent.Instance.DestoryGameObjectImmediate(currentShowPlayer, AssetBundleHelper.ToABExtension(RoleHalf));

            currentShowPlayer = null;
        }
    }
}
