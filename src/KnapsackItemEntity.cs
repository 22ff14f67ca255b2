/*
 * Models an item dropped in the scene and decides whether the local role picks it up
 * automatically. A pickup check runs from two places: the LOCALROLE_GRIDCHANGE handler registered
 * in Awake, and an Update poll throttled to every 0.2 seconds. Each measures the role-to-item
 * distance and calls Pickup when it is at most 2 and IsCanAutoPick agrees. Pickup looks for a free
 * backpack slot of the item's size and sends one reused request. SetGameObject needs Config
 * already set; it attaches the floating label whose text and color come from the
 * KnapsackItemHelper extensions, which also name and color backpack data items.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// The item's Id is the UUID sent in pick-up requests and the key removed from
    /// GlobalDataManager.EquipmentAttr on disposal.
    /// </summary>
    public class KnapsackItemEntity : UnitEntity, IAwake, IUpdate
    {
        private const string unityEntityTopCanvas = "UnitEnityTopCanvas";

        /// <summary>
        /// Must be assigned before SetGameObject, Pickup or IsCanAutoPick run, since all of them
        /// read it without a null check; only Update guards against null.
        /// </summary>
        public Config_Equipment Config { get; set; }

        /// <summary>
        /// Server-side status of this drop (set, excellent, lucky, skill, inlay flags, level,
        /// quantity), stored by SetGameObject and read by the name and color helpers.
        /// </summary>
        public Struct_Item_Status itemStuatus;
        
        public AstarNode AstarNode { get; set; }
        
        // Optimization: Timer and check interval
        private float checkTimer = 0f;
        /// <summary>
        /// Update adds frame time until it reaches this value; at 60 fps (about 0.0167 s per frame)
        /// a check runs roughly every twelfth frame.
        /// </summary>
        private const float CHECK_INTERVAL = 0.2f; // Check every 0.2s
        /// <summary>
        /// One request object is shared by Pickup and PickItem; both overwrite all three fields
        /// before each send, so stale slot data is never reused.
        /// </summary>
        private Request_Pick_Up_Items_24000 getMessage = new Request_Pick_Up_Items_24000();
        
        //Cache transform
        private Transform mainCameraTransform;

        private int last_role_x { get; set; }

        private int last_role_z { get; set; }
        
        /// <summary>
        /// The handler registered here is removed in Dispose with the same method group; without
        /// that removal, grid-change events would keep reaching a disposed item.
        /// </summary>
        public void Awake()
        {
            last_role_x = 0;
            last_role_z = 0;
            //Initialize listener
            Game.EventManager.AddEventHandler<AstarNode>("LOCALROLE_GRIDCHANGE", OnLocalRoleGridChange);
        }
        
        /// <summary>
        /// The node argument is ignored; distance is taken from the live transforms of the local
        /// role and this item.
        /// </summary>
        private void OnLocalRoleGridChange(AstarNode node)
        {
            // Prevent running this code while hanging or it causes client lag
            if (RoleOnHookComponent.instance.isOnhooking)
                return;
            
            if (UnitEntityComponent.Instance.LocalRole == null)
            {
                return;
            }
            // Both positions are converted to Vector2Int before PositionHelper.Distance compares
            // them against 2. Because of the short-circuit, IsCanAutoPick is evaluated only for
            // items that are already near.
            if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position), PositionHelper.Vector3ToVector2Int(this.GameObject.transform.position)) <= 2 && this.IsCanAutoPick())
            {
                this.Pickup();
            }
        }

        /// <summary>
        /// The item's footprint runs from cell (0,0) to (GridX-1, GridY-1). For example, GridX=2
        /// and GridY=3 give corner (1,2), a 2 by 3 block. GetKnapsackItemUnoccupied returns a free
        /// position for that block, or null when the backpack cannot fit it.
        /// </summary>
        public void Pickup()
        {
            // Check if backpack has enough space first
            Vector2Int? random = KnapsackTools.GetKnapsackItemUnoccupied(
            KnapsackTools.CreateGridData(0, 0, this.Config.GridX - 1, this.Config.GridY - 1,
            EquipmentPart.None));
            // With no room, only a localized hint is shown and nothing is sent.
            if (random == null)
            {
                // Space full indicator
                UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Not enough inventory space"));
            }
            else
            {
                this.getMessage.ItemUUID = Id;
                this.getMessage.PosInBackpackX = random.Value.x;
                this.getMessage.PosInBackpackY = random.Value.y;
                // Only a request is sent here; this method does not remove the entity itself.
                SessionComponent.Instance.SendMessage(getMessage);
            }
        }

        private string GetBelongType()
        {
            if (Config.DK != 0)
                return "Hans  ";    // Max tier, do not remove space
            if (Config.DW != 0)
                return "Pasi  ";    // Max tier, do not remove space
            if (Config.ELF != 0)
                return "Angela  ";    // Max tier, do not remove space, not translated locally
            if (Config.SUM != 0)
                return "Lucy  ";    // Max tier, do not remove space, [none translated] Not translated locally
            return "";
        }

        /// <summary>
        /// Binds the spawned scene object and its status, plays a drop sound, and attaches the name
        /// label. Config id 24015, which GetItemName treats as Zen, gets the IconDrop sound; every
        /// other item gets EquipDrop.
        /// </summary>
        public void SetGameObject(GameObject gameObject, Struct_Item_Status item_status, float offsetY = 0)
        {
            GameObject = gameObject;
            itemStuatus = item_status;
            if (Config.Id == 24015)
            {
                AudioOptionComponent.Instance.PlaySkill("IconDrop", 1f);
            }
            else
            {
                AudioOptionComponent.Instance.PlaySkill("EquipDrop", 1f);
            }
            // The label component fetches its tooltip later, in Start; its NameText setter buffers
            // the text until then, so assigning it right after AddComponent is fine.
            KnapsackItemTopComponent knapsackItemTopComponent = this.AddComponent<KnapsackItemTopComponent>();
            // Wraps the name in a rich-text color tag, e.g. "<color=#FFFFFF>Name</color>"; the
            // helper returns the hex digits without the leading '#'.
            knapsackItemTopComponent.NameText = "<color=#" + this.GetItemNameColor() + ">" + this.GetItemName() + "</color>";
            // Abs makes any offset raise the label: offsetY = -0.5 places it 2.5 units up, the
            // same as offsetY = 0.5.
            knapsackItemTopComponent.Offset = Vector3.up * (2f + Mathf.Abs(offsetY));
        }

        // Whether it is an auto-pickup item
        public bool IsCanAutoPick()
        {
            // Check if it is an auto-pickup item
            if (Config.Id == 24015)
            {
                // Check if auto pickup gold feature is enabled
                if (OnHookSetInfoTools.IsPickUpZen == false) 
                    return false;
                // The Zen branch decides on its own and skips all later rules: it needs the Zen
                // pickup setting on and an EquipmentPart.ZEN entry present in the backpack items.
                if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.ZEN) == true) 
                    return true;
                return false;
            }
            // From here on, rules are checked in order and the first match wins. One-click
            // cleaning mode blocks every non-Zen item.
            if (GlobalDataManager.IsClearKnapsack == true)  // Mode 'One-click Cleaning', do not pick up ground items
            {
                return false;
            }
            // Only Zen Mode
            if (OnHookSetInfoTools.IsZenOnlyPickupMode())
            {
                // Zen-only mode also rejects everything except the Zen branch above.
                return false;
            }
            // Pick-up-all accepts every remaining item before any list or category check.
            if (OnHookSetInfoTools.IsPickUpAllEquip == true)
            {
                return true;
            }
            // Custom list entries are matched as substrings of the config name. For example, the
            // list ["Zen", "Sword"] matches "Short Sword". Entries containing "Zen" are skipped
            // because Zen is handled above, and items with an empty name never match.
            if (OnHookSetInfoTools.DIYPickList.Count > 0 && string.IsNullOrEmpty(Config.Name) == false)
            {
                bool isFind = false;
                foreach (string name in OnHookSetInfoTools.DIYPickList)
                {
                    if (name.Contains("Zen"))
                        continue;
                    if (Config.Name.Contains(name))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    return true;
                }
            }
            // With gem pickup on, any item with an excellent option qualifies, along with the
            // listed gem and stone ids and any name containing "Jewel" or "Stone".
            if (OnHookSetInfoTools.IsPickUpGems)
            {
                if (this.itemStuatus.HasExecllentOption == true)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_ANIMA_GEMS)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_CREATE_GEMS)
                    return true;
                if (Config.Id == KnapsackStaticData.ITEM_ID_REBIRTH_STONE)
                    return true;
                if (Config.Name.Contains("Jewel") || Config.Name.Contains("Stone"))
                    return true;
            }
            // Each remaining category needs its own setting enabled and the item present in the
            // matching GlobalDataManager collection or status flag.
            if (OnHookSetInfoTools.IsPickUpMountMat == true && GlobalDataManager.ZuoQiItem.Contains(Config.Id))
            {
                return true;
            }
            if (OnHookSetInfoTools.IsPickUpSuitEquip == true && this.itemStuatus.HasSet == true)
            {
                return true;
            }
            if (OnHookSetInfoTools.IsPickUpYuMao == true && GlobalDataManager.YuMaos.Contains(Config.Id))
            {
                return true;
            }
            if (OnHookSetInfoTools.IsPickUpHuoZhong == true && GlobalDataManager.FireOrSuiPian.Contains(Config.Id))
            {
                return true;
            }
            // Nothing matched, so the item stays on the ground.
            return false;
        }
        // Pickup item
        public void PickItem()
        {
            // Same slot search and request as Pickup; any exception here is logged instead of
            // being propagated.
            try
            {
                // Check if backpack has enough space first
                Vector2Int? random = KnapsackTools.GetKnapsackItemUnoccupied(KnapsackTools.CreateGridData(0, 0, Config.GridX - 1, Config.GridY - 1, EquipmentPart.None));
                if (random == null)
                {// Space full indicator
                    UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Not enough inventory space"));
                    return;
                }
                this.getMessage.ItemUUID = this.Id;
                this.getMessage.PosInBackpackX = random.Value.x;
                this.getMessage.PosInBackpackY = random.Value.y;
                SessionComponent.Instance.SendMessage(getMessage);
            } catch(System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// The EquipmentAttr entry for this Id is removed before the IsDisposed guard, so it is
        /// removed on every call. Field clearing and event removal run only on the first call.
        /// </summary>
        public override void Dispose()
        {
            if(GlobalDataManager.EquipmentAttr.ContainsKey(this.Id))
            {
                GlobalDataManager.EquipmentAttr.Remove(this.Id);
            }
            if (this.IsDisposed == true)
                return;
            this.itemStuatus = null;
            this.AstarNode = null;
            // Unsubscribing here pairs with the subscription made in Awake.
            Game.EventManager.RemoveEventHandler<AstarNode>("LOCALROLE_GRIDCHANGE", OnLocalRoleGridChange);
            base.Dispose();
        }
        
        // Lag cause is checking every update frame
        public void Update()
        {
            // While hanging, the poll stops entirely and the timer does not advance.
            if (RoleOnHookComponent.instance != null && RoleOnHookComponent.instance.isOnhooking) 
                return;
            
            // Optimization: Check only every CHECK_INTERVAL instead of every frame
            this.checkTimer += UnityEngine.Time.deltaTime;
            // The timer resets to zero rather than subtracting the interval, so overshoot beyond
            // 0.2 s is dropped and checks never bunch up after a slow frame.
            if (this.checkTimer >= CHECK_INTERVAL)
            {
                this.checkTimer = 0f;
                
                // Null checks to prevent NullReferenceException
                if (UnitEntityComponent.Instance == null) return;
                if (UnitEntityComponent.Instance.LocalRole == null)
                {
                    return;
                }
                if (UnitEntityComponent.Instance.LocalRole.GameObject == null)
                {
                    return;
                }
                if (this.GameObject == null)
                {
                    return;
                }
                if (this.Config == null)
                {
                    return;
                }
                // Exceptions from the distance check or pickup are discarded, so one failed check
                // does not stop later polls.
                try
                {
                    if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(UnitEntityComponent.Instance.LocalRole.GameObject.transform.position), PositionHelper.Vector3ToVector2Int(this.GameObject.transform.position)) <= 2 && this.IsCanAutoPick())
                    {
                        this.Pickup();
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    /// <summary>
    /// Item name color helper tool class
    /// </summary>
    public static class KnapsackItemHelper
    {
        /// <summary>
        /// Get in-scene item name color based on rarity
        /// </summary>
        public static string GetItemNameColor(this KnapsackItemEntity self)
        {
            // Checks run in order and the first match wins. For example, an item that is both a
            // set item and excellent gets the set color "00FF00". The first test reads the status
            // Index, not Config.Id.
            if (self.itemStuatus.Index == 24015)
                return "FFCC19";
            if (self.Config.Name.Contains("Gem") == true || self.itemStuatus.Index == 22015)
            {
                return "FFCC19"; // Gem color
            }
            // Name matching is case-sensitive substring matching on the configured name.
            if (self.Config.Name.Contains("Flame Wolf") == true || self.Config.Name.Contains("Demon") == true)
            {
                return "e95464"; // Flame Wolf equipment
            }
            if (self.Config.Name.Contains("Archangel") == true)
            {
                return "FF19FF"; // Archangel Robe
            }
            if (self.itemStuatus.HasIdte == true)
            {
                return "B266FF"; // Inlaid equipment
            }
            if (self.itemStuatus.HasSet == true)
            {
                return "00FF00"; // Set equipment
            }
            if (self.itemStuatus.HasExecllentOption == true)
            {
                return "19FF7F"; // Excellent equipment
            }
            if (self.itemStuatus.HasLucky == true || self.itemStuatus.HasSkill == true)
            {
                return "7FB2FF"; // Lucky equipment, Skill equipment
            }
            // White is used when no rarity flag applies.
            return "FFFFFF";
        }
        
        /// <summary>
        /// Get in-scene item name
        /// </summary>
        public static string GetItemName(this KnapsackItemEntity self)
        {
            // The Zen item shows only a localized prefix and its quantity. Other items are built
            // up step by step: set name (with a localized fallback when the set config is
            // missing), base name, level, skill and lucky suffixes, and excellent and inlay
            // prefixes. Because the inlay prefix is added last, it ends up outermost, e.g.
            // "<inlay> <excellent> SetX Blade +7 <skill> <lucky>".
            string name = "";
            if (self.Config.Id == 24015) //Zen
            {
                name = $"Vàng {self.itemStuatus.ItemQuantity}";//Zen
            }
            else
            {
                if (self.itemStuatus.HasSet == true)
                {// Set name
                    string setName = "Không xác định";
                    Config_ItemSetInfo item = ConfigComponent.Instance.GetItem<Config_ItemSetInfo>(self.itemStuatus.SetId);
                    if (item != null)
                    {
                        setName = item.Name;
                    }
                    name = setName + " " + self.Config.Name;
                }
                else
                {
                    name = self.Config.Name;
                }

                // Level 0 adds no suffix; level 7 adds " +7".
                if (self.itemStuatus.ItemLevel > 0)
                {
                    name = name + " +" + self.itemStuatus.ItemLevel;
                }
                if (self.itemStuatus.HasSkill == true)
                {
                    name += " +Kỹ năng";
                }
                if (self.itemStuatus.HasExecllentOption == true)
                {
                    name = "Hoàn hảo " + name;
                }
                if (self.itemStuatus.HasLucky == true)
                {
                    name += " +May mắn";
                }
                if (self.itemStuatus.HasIdte == true)
                {
                    name = "Khảm lỗ " + name;
                }
            }
            return name;
        }
        
        /// <summary>
        /// Get backpack item name color based on rarity
        /// </summary>
        public static string GetItemNameColor(this KnapsackDataItem self)
        {
            // Backpack counterpart of the color lookup above. The name and value-type checks apply
            // only when the equipment config exists; otherwise evaluation falls through to the
            // inlay, set, excellent and lucky/skill fields.
            if(self.ConfigId == 24015)
                return "FFCC19";
            var item = ConfigComponent.Instance.GetItem<Config_Equipment>(self.ConfigId);
            if (item != null)
            {
                if (item.Name.Contains("Gem") == true || self.ConfigId == 22015)
                {
                    return "FFCC19"; // Gem color
                }
                // Value types 24 and 20 share the red color used for the name-based check in the
                // scene version.
                if (self.ITEM_VALUE_TYPE == 24 || self.ITEM_VALUE_TYPE == 20)
                {
                    return "e95464"; // Flame Wolf equipment
                }
                if (item.Name.Contains("Archangel") == true)
                {
                    return "FF19FF"; // Archangel Robe
                }
            }
            if (self.IsInlayItem() == true)
            {
                return "B266FF"; // Inlaid equipment
            }
            if (self.ITEM_VALUE_SET_ID != 0)
            {
                return "00FF00"; // Set equipment
            }
            if (self.ITEM_VALUE_EXCELLENT == 1)
            {
                return "19FF7F"; // Excellent equipment
            }
            if (self.ITEM_VALUE_LUCKY_ATTRIBUTE != 0 || self.ITEM_VALUE_SKILL != 0)
            {
                return "7FB2FF"; // Lucky equipment, Skill equipment
            }
            return "FFFFFF";
        }
        
        /// <summary>
        /// Get backpack item name
        /// </summary>
        public static string GetItemName(this KnapsackDataItem self)
        {
            // An unknown ConfigId returns a fixed localized fallback name. Otherwise the name is
            // assembled as excellent prefix, set type, base name and level suffix; unlike the
            // scene version, there are no skill, lucky or inlay markers.
            var item = ConfigComponent.Instance.GetItem<Config_Equipment>(self.ConfigId);
            if (item == null)
            {
                return "Không xác định";
            }
            string name = "";
            if (self.ITEM_VALUE_EXCELLENT == 1)
            {
                name += "Hoàn hảo ";
            }
            if (self.ITEM_VALUE_SET_ID != 0)
            {
                name = name + self.GetEquitType() + " ";
            }
            name = name + item.Name;
            if (self.ITEM_VALUE_LEVEL > 0)
            {
                name = name + " +" + self.ITEM_VALUE_LEVEL;
            }
            return name;
        }
    }
}
