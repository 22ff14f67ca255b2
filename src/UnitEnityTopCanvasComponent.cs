/*
 * Drives the name plate above a unit: text line, title, name, an icon and a health slider held
 * inside the "Go" child. Awake reuses a canvas already under the unit's TopPoint or loads one from
 * resources, resets every element and subscribes to two global property events. The Set and Change
 * methods let callers fill in names, guild titles, family text and colours. The two event handlers
 * react to property broadcasts that carry no entity, so each instance first checks whether its own
 * entity is the one currently selected. Update then resets visibility every frame from the current
 * selection. LateUpdate turns the plate toward the camera, and Dispose unsubscribes and returns
 * the object to the pool.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class UnitEnityTopCanvasComponent : Component, IAwake, IAwake<string>, IUpdate, ILateUpdate
    {
        const string unityEntityTopCanvas = "UnitEnityTopCanvas";
        
        private Transform transform;
        private Transform mainCameraTrasform;
        private Text text;
        private Text title;
        private Text Name;
        private GameObject Hzicon;

        private GameObject go;
        private Slider sldHeamlStand;
        private UnitEntity entity;
        /// <summary>
        /// Set only by Awake(string), and used to build the "Lv:level-name" line that monsters show
        /// while selected.
        /// </summary>
        private string monsterName;

        public void Awake()
        {
            entity = GetParent<UnitEntity>();
            Transform point = entity.Transfrom.Find("TopPoint");
            // A TopPoint that already holds a child is treated as a prebuilt plate and reused. For
            // monsters it stays hidden during setup and is shown again further down in Awake.
            if (point != null && point.childCount!=0)
            {
                transform = point.GetChild(0);
                if (entity is MonsterEntity)
                {
                    transform.gameObject.SetActive(false);
                }
            }
            else
            {
                transform = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(unityEntityTopCanvas), unityEntityTopCanvas).transform;
            }
            text = transform.Find("Text").GetComponent<Text>();
            title = transform.Find("Title").GetComponent<Text>();
            Name = transform.Find("Name").GetComponent<Text>();
            Hzicon = transform.Find("Icon").gameObject;
            text.text = "";
            title.text = "";
            Name.text = "";
            Hzicon.GetComponent<Image>().sprite = null;
            Hzicon.gameObject.SetActive(false);
            go = transform.Find("Go").gameObject;
            sldHeamlStand = transform.Find("Go/Slider").GetComponent<Slider>();
            // The slider component starts disabled. Only RoleOnPropertyChange enables it, and
            // Update requires it to be enabled before showing the bar.
            sldHeamlStand.enabled = false;
            text.gameObject.SetActive(false);
            sldHeamlStand.gameObject.SetActive(false);
            //受到血量改变的事件监听
            Game.EventManager.AddEventHandler(EventTypeId.LOCALMONSTER_SET_PROPERTY, OnPropertyChange);
            Game.EventManager.AddEventHandler(EventTypeId.OTHERROLE_SET_PROPERTY, RoleOnPropertyChange);
            if (point != null)
            {
                transform.SetParent(point);
            }
            else
            {
                transform.SetParent(entity.Transfrom);
            }
            if (entity is MonsterEntity)
            {
                title.gameObject.SetActive(false);
                go.SetActive(true);
                // Monsters keep the Go container active at -45 units on the local y axis. Other
                // units deactivate it and move it to (3000, 3000, 3000).
                go.transform.localPosition = -45f * Vector3.up;
            }
            else
            {
                title.gameObject.SetActive(true);
                go.SetActive(false);
                go.transform.localPosition = Vector3.one * 3000;
            }
            transform.localPosition = Vector3.zero;
            // The net result is a local position of (0, 0.5, 0) under the chosen parent.
            transform.localPosition += new Vector3(0, 0.5f, 0);
            mainCameraTrasform = CameraComponent.Instance.MainCamera.transform;
            if (entity is MonsterEntity)
            {
                transform.gameObject.SetActive(true);
            }
            // With false, this deactivates Go and moves it away, so even a monster starts with the
            // container hidden.
            HideOrShowsldHeamlStand(false);
            if (!(entity is MonsterEntity))
            {
                text.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs the full setup first, so the text components exist before SetText writes to them.
        /// Example: with a = "Wolf" and a level of 12, the selected monster later shows
        /// "Lv:12-Wolf".
        /// </summary>
        public void Awake(string a)
        {
            Awake();
            SetText(a);
            monsterName = a;
        }

        /// <summary>
        /// Reads and writes one global value, so every plate instance shares the same time.
        /// </summary>
        public TimeSpan nowTime {
            get {
                return GlobalDataManager.DiankaTime;
            }
            set {
                GlobalDataManager.DiankaTime = value;
            }
        }

        public void ChangeText(string newName) {
            text.text = newName;
        }

        /// <summary>
        /// Each known post only sets the title. Any other value clears the title, shows roleName as
        /// the text and hides the icon, then returns. For a known post, family text and the icon
        /// need both a non-zero familyID and a roleName.
        /// </summary>
        public void SetPost(int post_index, int familyID = 0,string roleName = null) {
            Name.text = "";
            switch (post_index)
            {
                case (int)FamilyTitle.BANG_ZHU:
                    title.text ="Guild Master";
                    break;
                case (int)FamilyTitle.ZHANG_LAO:
                    title.text = "Elder";
                    break;
                case (int)FamilyTitle.HU_FA:
                    title.text = "Protector";
                    break;
                case (int)FamilyTitle.TANG_ZHU:
                    title.text = "Hall Leader";
                    break;
                case (int)FamilyTitle.XIANG_ZHU:
                    title.text = "Incense Master";
                    break;
                case (int)FamilyTitle.XIAO_BING:
                    title.text = "Soldier";
                    break;
                default:
                    title.text = string.Empty;
                    text.text = roleName ?? "";
                    Hzicon.SetActive(false);
                    return;
            }
            if (familyID == 0 || roleName == null)
            {
                return;
            }
            // The role name is written only when the family is in the local family list and its
            // name is not empty. The icon below is still shown either way.
            if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(fm=>fm.FamilyID == familyID) &&  SimpleSingleton<FamilyDataLists>.Instance.familyList.Find(fm => fm.FamilyID == familyID).FamilyName != string.Empty)
            {
                text.text = roleName ?? "";
            }
            // The sprite key is always the prefix followed by "1", so every family gets the same
            // icon.
            Hzicon.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.HuiZhang).GetSprite("huizhang_" + 1.ToString());
            Hzicon.SetActive(true);
        }

        public void SetText(string text,Color color = default(Color))
        {
            Name.text = "";
            title.gameObject.SetActive(false);
            this.text.text = text;
            // default(Color) is all zeros (transparent black). Passing it, or leaving the argument
            // out, keeps the current colour, so that exact colour can never be applied through
            // this path.
            if (color != default(Color))
            {
                SetTextColor(color);
            }
        }

        public void SetTitle(string text, bool isActive = true)
        {
            title.gameObject.SetActive(isActive);
            title.text = text;
        }

        public void SetRoleInfo(string roleName,string roleType,int roleLev)
        {
            Hzicon.SetActive(false);
            Name.text = roleName;
            // Example: roleType "Mage" and roleLev 30 give the yellow line "Mage 30".
            this.text.text = string.Format("<color=yellow>{0} {1}</color>",roleType,roleLev);
        }

        public void SetText(string text, string familyinfo, string title,int iconIndex, Color color = default(Color))
        {
            Name.text = "";
            // Both familyinfo and title must be non-empty to be used. Example: text "Bob",
            // familyinfo "[Clan] " and title "Elder" give "[Clan] Bob". If either is empty, only
            // "Bob" is shown, and the icon and title are cleared.
            if (familyinfo!="" && title != "")
            {
                this.text.text = familyinfo + text;
                this.title.text = title;
            }
            else
            {
                this.text.text = text;
                Hzicon.gameObject.SetActive(false);
                this.title.text = string.Empty;
            }
            if (color != default(Color))
            {
                SetTextColor(color);
                // Unlike SetTextColor, this colours the title even when the title text is empty.
                this.title.color = color;
            }
        }

        public void SetTextColor(Color color)
        {
            text.color = color;
            // An empty title keeps its old colour here, so a title set later shows that earlier
            // colour until it is recoloured.
            if (title.text!="")
            {
                title.color = color;
            }
        }

        public void OnPropertyChange()
        {
            try
            {
                // A dead or zero-HP unit loses its text and slider right away, before the
                // selection checks below.
                if (entity.Property.ENTITY_PROP_HP <= 0)
                {
                    text.text = "";
                    text.gameObject.SetActive(false);
                    sldHeamlStand.gameObject.SetActive(false);
                    return;
                }
                if (transform == null)
                {
                    text.text = "";
                    return;
                }
                // A monster's level line appears only while it is the selected entity. A
                // non-selected monster stays nameless.
                if (entity is MonsterEntity)
                {
                    var selectEntity = GlobalDataManager.currSelectEntity;
                    if (selectEntity != null && selectEntity.Id == entity.Id)
                    {
                        text.gameObject.SetActive(true);
                        text.text = $"Lv:{entity.Property.ENTITY_PROP_LEVEL}-{monsterName}";
                    }
                    else
                    {
                        text.gameObject.SetActive(false);
                    }
                    sldHeamlStand.gameObject.SetActive(false);
                }
                else
                {
                    text.gameObject.SetActive(true);
                    sldHeamlStand.gameObject.SetActive(false);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public void Show()
        {
            if (!transform.gameObject.activeSelf)
            {
                transform.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs every frame and overrides event-driven visibility: the slider object is shown only
        /// for a selected other player whose bar has been set and is off otherwise, non-monsters
        /// always show text, and monsters show the level line only while selected.
        /// </summary>
        public void Update()
        {
            if (entity == null)
            {
                return;
            }
            if (sldHeamlStand != null)
            {
                var selected = GlobalDataManager.currSelectEntity;
                // The bar needs all of these: the slider enabled by an earlier
                // RoleOnPropertyChange, a battle mode other than PEACE, and this entity being a
                // selected RoleEntity that is not the local role.
                bool showBar = sldHeamlStand.enabled && GlobalDataManager.BattleModel != BattleMode.PEACE && selected != null && selected.Id == entity.Id && entity is RoleEntity && UnitEntityComponent.Instance.LocalRole != null && entity.Id != UnitEntityComponent.Instance.LocalRole.Id;
                sldHeamlStand.gameObject.SetActive(showBar);
            }
            if (!(entity is MonsterEntity))
            {
                if (text != null)
                {
                    text.gameObject.SetActive(true);
                }
                return;
            }
            var selectEntity = GlobalDataManager.currSelectEntity;
            bool isShow = selectEntity != null && selectEntity.Id == entity.Id;
            if (text != null)
            {
                if (isShow)
                {
                    text.gameObject.SetActive(true);
                    // The level line is rebuilt each frame, so level changes show up without
                    // waiting for a property event.
                    text.text = $"Lv:{entity.Property.ENTITY_PROP_LEVEL}-{monsterName}";
                }
                else
                {
                    text.gameObject.SetActive(false);
                }
            }
        }

        public void LateUpdate()
        {
            if (transform != null)
            {
                // Runs after all Updates, so the plate takes the camera's final rotation for the
                // frame and stays facing it.
                transform.rotation = mainCameraTrasform.rotation;
            }
        }

        public void RoleOnPropertyChange()
        {
            try
            {
                if (GlobalDataManager.BattleModel != BattleMode.PEACE)
                {
                    if (GlobalDataManager.currSelectEntity != null && GlobalDataManager.currSelectEntity.Id == entity.Id && entity is RoleEntity && entity.Id != UnitEntityComponent.Instance.LocalRole.Id)
                    {
                        var a = 0f;
                        if (entity.Property.ENTITY_PROP_HP_MAX > 0)
                        {
                            // The fill is HP divided by max HP, clamped to 1. Example: HP 150 of
                            // 200 gives 0.75, HP 250 of 200 gives 1. If max HP is 0 or less, the
                            // fill stays 0.
                            a = entity.Property.ENTITY_PROP_HP / (entity.Property.ENTITY_PROP_HP_MAX * 1f);
                        }
                        if (a > 1f)
                        {
                            a = 1f;
                        }
                        if (sldHeamlStand != null)
                        {
                            if (!sldHeamlStand.enabled)
                            {
                                sldHeamlStand.enabled = true;
                            }
                            sldHeamlStand.value = a;
                        }
                        // Passing true activates Go and moves it back to -45 on the local y axis.
                        // This only happens while it is inactive, so the container is not
                        // repositioned on every event.
                        if (go != null && !go.activeSelf)
                        {
                            HideOrShowsldHeamlStand(true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }



        /// <summary>
        /// true activates the Go container at -45 on the local y axis. false deactivates it and
        /// moves it to (3000, 3000, 3000).
        /// </summary>
        public void HideOrShowsldHeamlStand(bool isHide)
        {
            go.SetActive(isHide);
            if (isHide)
            {
                go.transform.localPosition = -45f * Vector3.up;
            }
            else
            {
                go.transform.localPosition = Vector3.one * 3000;
            }
        }


        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                base.Dispose();
                // The handlers are removed using the same method groups that Awake added, so no
                // further global broadcasts reach this disposed plate.
                Game.EventManager.RemoveEventHandler(EventTypeId.LOCALMONSTER_SET_PROPERTY, OnPropertyChange);
                Game.EventManager.RemoveEventHandler(EventTypeId.OTHERROLE_SET_PROPERTY, RoleOnPropertyChange);
                ResourcesComponent.Instance.RecycleGameObject(transform.gameObject);
                mainCameraTrasform = null;
                transform = null;
                go = null;
                text = null;
                title = null;
                sldHeamlStand = null;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
