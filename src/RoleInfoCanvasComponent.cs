/*
 * Shows the local role's character sheet. Awake clones the local role's model onto the UI layer,
 * moves its hand-held weapons to back positions, hides any mount, and fills the stat rows under
 * RightBG. Update then refreshes those rows every 0.1 seconds, turns the model while the dragEvent
 * image is dragged, and runs the once-per-second red-name, double experience, quadruple experience
 * and point card labels. Stat rows with buttons either send a one-point attribute increase or open
 * AddRoleAttributeCanvas. Closing destroys the UI and the model and restores role movement, and
 * Dispose returns the model through ResourcesComponent.
 */
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

namespace ETHotfix
{
    public class RoleInfoCanvasComponent : Component, IAwake, IStart, IUGUIStatus, IUpdate
    {
        /// <summary>
        /// Clone of the local role's model shown on the panel. It is created in Awake, turned by
        /// dragging, and destroyed or recycled on close and in Dispose.
        /// </summary>
        GameObject localRole;
        /// <summary>
        /// The RightBG image. Its direct children are the stat rows that RefshItem fills by name
        /// and that AddItem reuses.
        /// </summary>
        RectTransform rectTransform;
        GameObject listItem;
        RoleArchiveInfo archiveInfo;
        /// <summary>
        /// Set between the begin and end drag events of the dragEvent image. While it is true,
        /// Update turns the model by the mouse's horizontal movement since lastMousePos.
        /// </summary>
        private bool isDrag = false;
        private Vector3 lastMousePos;

        private Text RedNameTimerText;                          //红名时间
        private Text DoubleExTimerText;                         //双倍经验时间
        private Text FourExTimerText;                            //经验时间
        private Text DianKaTime;                                    //点卡时间
        /// <summary>
        /// Starts equal to redNameUpdateTime, so the red-name label is evaluated on the first
        /// Update rather than a second later.
        /// </summary>
        private float redNameUpdateTimer = 1;             //红名更新计时器
        private float redNameUpdateTime = 1;              //红名更新时间
        /// <summary>
        /// Local copies of the double experience, quadruple experience and point card times. They
        /// are taken once at the end of Awake and counted down by Update one second per tick,
        /// without re-reading GlobalDataManager.
        /// </summary>
        System.TimeSpan nowTime;
        System.TimeSpan nowTime4;
        System.TimeSpan nowDianKaTime;
        /// <summary>
        /// Accumulates frame time for the two experience countdowns. Because it starts at 0, those
        /// labels first appear after about one second.
        /// </summary>
        float updataTime = 0;
        /// <summary>
        /// Starts at 1 so the point card label is updated on the first Update.
        /// </summary>
        float diankaUpdateTime = 1f;

        /// <summary>
        /// Accumulates frame time up to REFRESH_INTERVAL (0.1 s), so the stat rows are rebuilt
        /// about ten times a second.
        /// </summary>
        float refreshTimer = 0;
        const float REFRESH_INTERVAL = 0.1f;

        #region 属性面板相关
        /// <summary>
        /// Attribute ids 0 to 4. The int value is sent as AttrID by AddRoleAttr, and RefshItem
        /// passes the same indices on to AddRoleAttributeCanvas.
        /// </summary>
        enum EClassAttr
        {
            /// <summary>
            /// 力量 0
            /// </summary>
            ATTR_STR,

            /// <summary>
            /// 敏捷 1
            /// </summary>
            ATTR_AGI,

            /// <summary>
            /// 活力 2
            /// </summary>
            ATTR_VIT,

            /// <summary>
            /// 智力 3
            /// </summary>
            ATTR_ENE,

            /// <summary>
            /// 统率 4
            /// </summary>
            ATTR_LER
        }
        #endregion
        /// <summary>
        /// Re-reads the local role on every access, so it follows whatever UnitEntityComponent
        /// holds at that moment.
        /// </summary>
        RoleEntity roleEntity { get => UnitEntityComponent.Instance.LocalRole; }

        public void Awake()
        {
            MonoReference mono = this.GetParent<UI>().Panel.GetMonoReference();
            this.rectTransform = mono.GetImage("RightBG").GetComponent<RectTransform>();
            // Both the close button and the background mask run OnClickBtn, which tears the panel
            // down.
            mono.GetButton("CloseBtn").onClick.AddSingleListener(OnClickBtn);
            mono.GetButton("CloseMask").onClick.AddSingleListener(OnClickBtn);

            this.RedNameTimerText = mono.GetText("RedNameTimerText");
            this.DoubleExTimerText = mono.GetText("DoubleExTimerText");
            this.FourExTimerText = mono.GetText("FourExTimerText");
            this.DianKaTime = mono.GetText("DianKaTime");
            // All four countdown labels start hidden; Update shows each one only once its
            // condition holds.
            this.RedNameTimerText.gameObject.SetActive(false);
            this.DoubleExTimerText.gameObject.SetActive(false);
            this.FourExTimerText.gameObject.SetActive(false);
            this.DianKaTime.gameObject.SetActive(false);

            // 设置模型展示
            //参照CreateRoleCanvsaCompnent.cs初始化的方法
            archiveInfo = GlobalDataManager.GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);
            // When the archive is missing, Awake returns here. Everything set later in Awake is
            // then skipped: the model, the stat rows, the property event, the drag handlers and
            // the countdown copies.
            if (archiveInfo == null)
            {
                Log.Error("Retrieved character UID save is empty:" + archiveInfo);
                return;
            }
            CommonDateExtend.GetResName(archiveInfo.Type);
            // Instantiate makes a copy of the live role's GameObject. The layer, scale, rotation
            // and reparented weapons changed below therefore do not touch the role in the world.
            this.localRole = GameObject.Instantiate(UnitEntityComponent.Instance.LocalRole.GameObject);
            localRole.transform.localScale = Vector3.one;
            localRole.transform.eulerAngles = Vector3.up * 180;
            localRole.layer = LayerNames.GetLayerInt(LayerNames.UI);
            // Each direct child goes to the UI layer, and so do all of its descendants,
            // recursively. The one exception is the child named TopPoint, whose descendants keep
            // their layers.
            for (int i = 0; i < localRole.transform.childCount; i++)
            {
                var tmpTrans = localRole.transform.GetChild(i);
                tmpTrans.gameObject.layer = LayerNames.GetLayerInt(LayerNames.UI);
                if (tmpTrans.name != "TopPoint")
                {
                    SetLayerAllChildren(tmpTrans, LayerNames.UI);
                }
            }
            Vector3 pos = mono.GetGameObject("ModelPoint").transform.position;
            // Keeps the anchor's x and y but places the model on the z = 0 plane.
            pos.z = 0;
            localRole.transform.position = pos;

            // Children carrying an Animator are detached while the clone is switched off and on,
            // then reattached. The toggle re-enables the root's components without passing through
            // those children.
            List<Transform> transList = new List<Transform>();
            for (int i = 0; i < localRole.transform.childCount; i++)
            {
                var trans = localRole.transform.GetChild(i);
                if (trans.GetComponent<Animator>())
                {
                    trans.SetParent(localRole.transform.parent);
                    transList.Add(trans);
                }
            }
            localRole.SetActive(false);
            localRole.SetActive(true);

            for (int i = 0; i < transList.Count; i++)
            {
                transList[i].SetParent(localRole.transform);
            }
            // The root Animator and every child Animator get the same RoleIndex, taken from the
            // local role's type.
            localRole.GetComponent<Animator>().SetInteger("RoleIndex", UnitEntityComponent.Instance.LocalRole.RoleType.GetAnimatorRoleIndex());

            for (int i = 0; i < localRole.transform.childCount; i++)
            {
                var child = localRole.transform.GetChild(i);
                if (child.GetComponent<Animator>() != null)
                {
                    child.GetComponent<Animator>().SetInteger("RoleIndex", UnitEntityComponent.Instance.LocalRole.RoleType.GetAnimatorRoleIndex());
                }
            }
            MonoReference reference = localRole.GetComponent<MonoReference>();
            Transform r_weapon = reference.GetGameObject("R_Weapon").transform;
            Transform l_weapon = reference.GetGameObject("L_Weapon").transform;
            Transform chibangParent = reference.GetGameObject("ChiBangParent").transform;
            // Each weapon in a hand has its World child hidden and its Back child shown if
            // present. It is then reparented under the matching back position, keeping its local
            // transform values because worldPositionStays is false.
            if (r_weapon.childCount > 0)
            {
                for (int i = 0; i < r_weapon.childCount; i++)
                {
                    r_weapon.GetChild(i).Find("World").gameObject.SetActive(false);
                    if (!object.Equals(r_weapon.GetChild(i).Find("Back"), null))
                    {
                        r_weapon.GetChild(i).Find("Back").gameObject.SetActive(true);
                    }
                    r_weapon.GetChild(i).SetParent(reference.GetGameObject("RightBackpos").transform, false);
                }
            }
            if (l_weapon.childCount > 0)
            {
                for (int i = 0; i < l_weapon.childCount; i++)
                {
                    l_weapon.GetChild(i).Find("World").gameObject.SetActive(false);
                    if (!object.Equals(l_weapon.GetChild(i).Find("Back"), null))
                    {
                        l_weapon.GetChild(i).Find("Back").gameObject.SetActive(true);
                    }
                    l_weapon.GetChild(i).SetParent(reference.GetGameObject("LeftBackPos").transform, false);
                }
            }
            // For each child under ChiBangParent, the World child is triggered to play Anim if it
            // has an Animator. Its skinned mesh also gets sortingOrder 100, which is above the
            // default of 0 within the same sorting layer.
            if (chibangParent.childCount > 0)
            {
                for (int i = 0; i < chibangParent.childCount; i++)
                {
                    var child = chibangParent.GetChild(i).Find("World");
                    if (child.GetComponent<Animator>() != null)
                    {
                        child.GetComponent<Animator>().SetTrigger("Anim");
                    }
                    child.GetComponentInChildren<SkinnedMeshRenderer>().sortingOrder = 100;
                }
            }

            //坐骑的情況
            if (GlobalDataManager.currZuoJiAssetName != string.Empty)
            {
                //存在坐骑
                if (localRole.transform.Find(GlobalDataManager.currZuoJiAssetName) != null)
                {
                    localRole.transform.Find(GlobalDataManager.currZuoJiAssetName).gameObject.SetActive(false);
                }
            }
            // First fill of the stat rows. Afterwards they are refreshed by the
            // LOCALROLE_SET_PROPERTY event and by the timer in Update.
            RefshItem();
            Game.EventManager.AddEventHandler("LOCALROLE_SET_PROPERTY", OnRoleChange);
            RegisterEvent(mono.GetImage("dragEvent").gameObject);

            nowTime = GlobalDataManager.tenmTime;
            nowTime4 = GlobalDataManager.fourExpTime;
            nowDianKaTime = GlobalDataManager.DiankaTime;
        }

        public void Start()
        {
        }

        public void Update()
        {
            refreshTimer += Time.deltaTime;
            if (refreshTimer >= REFRESH_INTERVAL)
            {
                refreshTimer = 0;
                OnRoleChange();
            }
            if (isDrag && localRole != null)
            {
                // Rotation is the horizontal pixel change, negated and applied as degrees about Y.
                // For example, moving the mouse from x = 500 to 520 rotates the model by -20
                // degrees. lastMousePos is only updated when x has changed.
                if (lastMousePos.x != Input.mousePosition.x)
                {
                    float clocattion = (lastMousePos.x - Input.mousePosition.x);
                    localRole.transform.Rotate(0, clocattion, 0);
                    lastMousePos = Input.mousePosition;
                }
            }

            redNameUpdateTimer += Time.deltaTime;
            if (this.redNameUpdateTimer >= this.redNameUpdateTime)
            {
                this.redNameUpdateTimer = 0;
                // The label is shown while the local role's updateState is non-zero. The remaining
                // time is redNameTime minus RoleEntity.minRedNameTime, in seconds.
                if (UnitEntityComponent.Instance.LocalRole.updateState != 0)
                {
                    System.TimeSpan tempTime = System.TimeSpan.FromSeconds(this.roleEntity.redNameTime - RoleEntity.minRedNameTime);

                    // Hours come from Convert.ToInt32(TotalHours), which rounds to the nearest
                    // whole number rather than truncating. For 3661 seconds, TotalHours is about
                    // 1.017, so the label reads 1:1:1.
                    this.RedNameTimerText.text = string.Format("Time until Red Name ends: {0}:{1}:{2}",
                            System.Convert.ToInt32(tempTime.TotalHours), tempTime.Minutes, tempTime.Seconds);
                    this.RedNameTimerText.gameObject.SetActive(true);
                }
                else
                {
                    this.RedNameTimerText.text = string.Empty;
                    this.RedNameTimerText.gameObject.SetActive(false);
                }
            }

            updataTime += Time.deltaTime;
            if (updataTime >= 1)
            {
                updataTime = 0;
                //倒计时
                if (nowTime.TotalSeconds > 0)
                {
                    nowTime -= new System.TimeSpan(0, 0, 0, 1);
                    DoubleExTimerText.text = string.Format("Double Experience Card Countdown:{0}:{1}:{2}:{3}", nowTime.Days, nowTime.Hours, nowTime.Minutes, nowTime.Seconds);
                    DoubleExTimerText.gameObject.SetActive(true);
                }
                else
                {
                    DoubleExTimerText.text = string.Empty;
                    DoubleExTimerText.gameObject.SetActive(false);
                }

                // Same countdown for the quadruple experience time.
                if (nowTime4.TotalSeconds > 0)
                {
                    nowTime4 -= new System.TimeSpan(0, 0, 0, 1);
                    FourExTimerText.text = string.Format("Quadruple Experience Card Countdown:{0}:{1}:{2}:{3}", nowTime4.Days, nowTime4.Hours, nowTime4.Minutes, nowTime4.Seconds);
                    FourExTimerText.gameObject.SetActive(true);
                }
                else
                {
                    FourExTimerText.text = string.Empty;
                    FourExTimerText.gameObject.SetActive(false);
                }
            }

            // While the point card has not expired, the local copy counts down once per second;
            // after it reaches zero the label keeps its last text. While isExpire is set, the
            // expired message is written on every frame.
            if (!GlobalDataManager.isExpire)
            {
                diankaUpdateTime += Time.deltaTime;
                if (diankaUpdateTime >= 1)
                {
                    diankaUpdateTime = 0;
                    if (nowDianKaTime.TotalSeconds > 0)
                    {
                        nowDianKaTime -= new System.TimeSpan(0, 0, 0, 1);
                        DianKaTime.text = string.Format("<color=green>Point Card Countdown:{0}:{1}:{2}:{3}</color>", nowDianKaTime.Days, nowDianKaTime.Hours, nowDianKaTime.Minutes, nowDianKaTime.Seconds);
                        DianKaTime.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                DianKaTime.text = string.Format("<color=red>Point Card has expired, please purchase a new one</color>");
                DianKaTime.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// Hooks the begin and end drag events of the UGUITriggerProxy on the given object, so that
        /// object must carry the component.
        /// </summary>
        private void RegisterEvent(GameObject go)
        {
            UGUITriggerProxy proxy = go.GetComponent<UGUITriggerProxy>();
            proxy.OnBeginDragEvent += () => { OnBeginDrag(); };
            proxy.OnEndDragEvent += () => { OnEndDrag(); };
        }
        /// <summary>
        /// Ending the drag stops rotation in Update. lastMousePos is cleared here and set again
        /// when the next drag begins.
        /// </summary>
        void OnEndDrag()
        {
            isDrag = false;
            lastMousePos = Vector3.zero;
        }

        void OnBeginDrag()
        {
            isDrag = true;
            lastMousePos = Input.mousePosition;
        }

        /// <summary>
        /// Sets every descendant of childTrans to the layer, recursively and depth first.
        /// childTrans itself is left to the caller.
        /// </summary>
        void SetLayerAllChildren(Transform childTrans, string layerName)
        {
            for (int i = 0; i < childTrans.childCount; i++)
            {
                childTrans.GetChild(i).gameObject.layer = LayerNames.GetLayerInt(layerName);
                SetLayerAllChildren(childTrans.GetChild(i), layerName);
            }
        }

        /// <summary>
        /// Destroys the panel through UGUIComponent, lets the role move again and destroys the
        /// cloned model.
        /// </summary>
        void OnClickBtn()
        {
            UGUIComponent.Instance.DestroyUI(UIType.RoleInfoCanvas);
            GlobalDataManager.RoleCanMove = true;
            GameObject.Destroy(localRole);
        }
        /// <summary>
        /// Walks the direct children of RightBG and fills each one with a known name through
        /// SetChid. Children with other names are skipped, and nothing happens if rectTransform is
        /// null.
        /// </summary>
        void RefshItem()
        {
            if (this.rectTransform == null)
            {
                return;
            }
            for (int i = 0; i < this.rectTransform.childCount; i++)
            {
                string str = this.rectTransform.GetChild(i).name;
                switch (str)
                {
                    case "UserName":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.RoleName);
                        break;
                    case "Occuoation":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.RoleType.GetRoleTypeNameByClassLevel(GlobalDataManager.currRoleClassLevel));
                        break;
                    case "LvCount":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_POINTS.ToString());
                        break;
                    // Sums the five secondary stats and shows the total against a fixed 300. For
                    // example, 40 + 30 + 20 + 10 + 0 shows 100 / 300.
                    case "FruitCount":
                        long value = UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_STR2;
                        value += UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_AGI2;
                        value += UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_VIT2;
                        value += UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_ENE2;
                        value += UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_COM2;
                        SetChid(this.rectTransform.GetChild(i), $"{value} / 300");
                        break;
                    case "Level":
                        SetChid(this.rectTransform.GetChild(i), "Lv." + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL.ToString());
                        break;
                    // Each stat row with a raise button gets two things. One is a callback that
                    // sends a one-point increase for its attribute. The other is an index from 0
                    // to 4 that is passed to AddRoleAttributeCanvas; these indices match
                    // EClassAttr.
                    case "ItemLL":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_STR.ToString(), () =>
                        {
                            AddRoleAttr(EClassAttr.ATTR_STR);
                        }, 0);
                        break;
                    case "AttackCout":
                        // Ranges are shown as min~max, HP and MP as current/max, and defence as
                        // value(rate).
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_ATTACK_MIN.ToString() + "~" + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_ATTACK_MAX.ToString());
                        break;
                    case "AtcRate":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SUCCESS_ATTACK_RATE.ToString());
                        break;
                    case "PKCount":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP.ToString());
                        break;
                    case "MinJeiCount":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_AGI.ToString(), () =>
                        {
                            AddRoleAttr(EClassAttr.ATTR_AGI);
                        }, 1);
                        break;
                    case "FYCount":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_DEFENCE.ToString() + "(" + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SUCCESS_DEFENCE_RATE.ToString() + ")");
                        break;
                    case "Gongjishulv":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_ATTACK_SPEED.ToString());
                        break;
                    case "PKfangyuli":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP.ToString());
                        break;
                    case "tili":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_VIT.ToString(), () =>
                        {
                            AddRoleAttr(EClassAttr.ATTR_VIT);
                        }, 2);
                        break;
                    case "HP":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_HP.ToString() + "/" + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_HP_MAX.ToString());
                        break;
                    case "Zhili":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_ENE.ToString(), () =>
                        {
                            AddRoleAttr(EClassAttr.ATTR_ENE);
                        }, 3);
                        break;
                    case "mofazhi":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_MP.ToString() + "/" + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_MP_MAX.ToString());
                        break;
                    case "jinengdian":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_MAGIC_ATTACK_MIN.ToString() + "~" + UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_MAGIC_ATTACK_MAX.ToString());
                        break;
                    case "Tonglv":
                        SetChid(this.rectTransform.GetChild(i), UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_COM.ToString(), () =>
                        {
                            AddRoleAttr(EClassAttr.ATTR_LER);
                        }, 4);
                        break;
                }
            }
        }
        void OnRoleChange()
        {
            RefshItem();
        }

        /// <summary>
        /// Fills one stat row: the Value child's Text gets the string, a Button child gets act, and
        /// a Button_1 child opens AddRoleAttributeCanvas with attrEnum and the row's label.
        /// RefshItem runs every 0.1 s, so AddSingleListener is called again on each refresh.
        /// </summary>
        void SetChid(Transform transform, string name, UnityAction act = null, int attrEnum = 0)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                string childName = transform.GetChild(i).name;
                switch (childName)
                {
                    case "Value":
                        transform.GetChild(i).GetComponent<Text>().text = name;
                        break;
                    case "Button":
                        transform.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(act);
                        break;
                    case "Button_1":
                        // The label is read from the row's first child, which must hold a Text.
                        // Its full-width colon is replaced by a space before the label is passed
                        // on.
                        string attrname = transform.GetChild(0).GetComponent<Text>().text.ToString();
                        attrname = attrname.Replace('：', ' ');
                        transform.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
                        {
                            UGUIComponent.Instance.VisibleUI(UIType.AddRoleAttributeCanvas, true, attrEnum, attrname);
                        });
                        break;
                }
            }
        }

        #region 添加子元素
        /// <summary>
        /// 添加一条item
        /// </summary>
        /// <param name="propName"></param>
        /// <param name="propValue"></param>
        public void AddItem(string propName, string propValue)
        {
            // Reuses the first inactive child of RightBG as the item. listItem is cloned under its
            // own parent only when no child is inactive.
            GameObject go = null;

            for (int i = 0; i < this.rectTransform.childCount; ++i)
            {
                Transform child = this.rectTransform.GetChild(i);
                if (!child.gameObject.activeSelf)
                {
                    go = child.gameObject;
                    break;
                }
            }

            if (go == null)
            {
                // 创建新的
                go = GameObject.Instantiate(this.listItem, this.listItem.transform.parent);
            }
            go.SetActive(true);
            // The item must have Title and Value children that hold Text components.
            go.transform.Find("Title").GetComponent<Text>().text = propName;
            go.transform.Find("Value").GetComponent<Text>().text = propValue;
        }
        #endregion

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Before the clone goes back through ResourcesComponent, the root and its direct
            // children are put back on layer 0. Deeper descendants are not changed here.
            if (localRole != null)
            {
                localRole.layer = 0;
                for (int i = 0; i < localRole.transform.childCount; i++)
                {
                    var tmpTrans = localRole.transform.GetChild(i);
                    tmpTrans.gameObject.layer = 0;
                }
                ETModel.ResourcesComponent.Instance.RecycleGameObject(localRole);
            }
        }

        /// <summary>
        /// Sends request 23004 asking to raise the attribute by one point. No reply is awaited
        /// here; the new value appears through the periodic refresh or the property event.
        /// </summary>
        void AddRoleAttr(EClassAttr attrEnum)
        {
            Request_Entity_Increase_Attribute_23004 msg = new Request_Entity_Increase_Attribute_23004();
            msg.AttrID = (int)attrEnum;
            msg.Value = 1;
            SessionComponent.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Showing the panel stops the role from moving; hiding it, or closing through OnClickBtn,
        /// allows movement again.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.RoleCanMove = false;
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }

        public void OnVisible(params object[] data)
        {
        }
    }
}
