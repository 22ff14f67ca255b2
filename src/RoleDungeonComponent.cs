/*
 * Holds the local player's dungeon state and drives the dungeon's popups from it. InDungeon and
 * HaveTaskItem read fields such as DungeonId, CurrTaskType and TaskItemId, and Clear resets them
 * to their empty values. ShowNpcWin routes a clicked NPC id to a dialogue. When the bag holds the
 * task item, that dialogue offers a confirm button that sends the submit request. ShowTaskResult
 * takes the per-player reward list, picks the entry for the local role by its UID, and shows a
 * success or failure summary chosen by the current DungeonId.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class DungeonTaskResult
    {
        public int TaskStatus; //任务最终状态（0-成功1-失败     
        public long Gold;//奖励金币
        public long Exp;//奖励经验
    }
    
    /// <summary>
    /// Each player in a result list has one entry. The popups here read only the local player's
    /// entry, and only its TaskStatus, ExpAddition and GoldAddition fields.
    /// </summary>
    public class DungeonReward
    {
        public long PlayerUUID;
        public string PlayerName;
        public int TaskStatus; //任务最终状态（0-成功1-失败     
        public long SelfScore;//我的分数
        public long Exp;//获得经验（没有自动任务收益32-我在自动任务状态，不能获得经验和金币）
        public long Gold;//获得金币（32：我在自动任务状态，不能获得经验和金币）
        public long ExpAddition;//额外获得经验（32：我在自动任务状态，不能获得经验和金币）
        public long GoldAddition;//额外获得金币（没有自动任务收益）
        public int Ranking;//排名
        public float RewardRate;//奖励倍数
    }
    
    public class RoleDungeonComponent : Component
    {
        /// <summary>
        /// Each channel is a byte value divided by 255f to get the 0–1 range that Color uses, so
        /// 91/255f is about 0.357. The popups turn these colors into hex strings for rich-text
        /// color tags.
        /// </summary>
        public static Color COLOR_TaskResultTop = new Color(91/ 255f, 162 / 255f, 86 / 255f);
        public static Color COLOR_TaskResultExp = new Color(219 / 255f, 246 / 255f, 226 / 255f);
        public static Color COLOR_TaskResultGold = new Color(248 / 255f, 225 / 255f, 228 / 255f);

        public DungeonType DungeonId;           //当前副本Id
        public int RoomId;                         //当前副本的房间号
        public int CurrTaskId;                     //当前任务Id
        public DungeonTaskType CurrTaskType;       //当前任务类型
        public long TaskItemId;                    //任务物品Id
        public int NeedNumber;                     //需要数量    
        public bool AlreadySubmitItem;             //已经提交道具
        public bool TaskOver;                      //当前任务是否结束

        /// <summary>
        /// Puts every field back to its no-dungeon value. Afterwards InDungeon returns false
        /// because DungeonId is DungeonType.None.
        /// </summary>
        public void Clear()
        {
            DungeonId = DungeonType.None;
            RoomId = 0;
            CurrTaskId = 0;
            CurrTaskType = DungeonTaskType.None;
            TaskItemId = 0;
            NeedNumber = 0;
            AlreadySubmitItem = false;
            TaskOver = false;
        }
        
        public bool InDungeon()
        {
            return this.DungeonId != DungeonType.None;
        }

        /// <summary>
        /// Returns false unless the current task is a SubmitItem task with a nonzero item id.
        /// Otherwise it scans the bag for any entry whose ConfigId equals TaskItemId, stopping at
        /// the first match without looking at stack counts.
        /// </summary>
        public bool HaveTaskItem()
        {
            if (CurrTaskType != DungeonTaskType.SubmitItem || TaskItemId == 0)
                return false;

            bool find = false;
            foreach (var VARIABLE in GlobalDataManager.KnapsackItems)
            {
                if (VARIABLE.Value.ConfigId == TaskItemId)
                {
                    find = true;
                    break;
                }
            }

            return find;
        }
        
        /// <summary>
        /// Only NPC id 10020 has a dialogue here; any other id does nothing.
        /// </summary>
        public void ShowNpcWin(long NpcId)
        {
            if (NpcId == 10020)
            {
                WinNpc10020();
            }
        }
        
        /// <summary>
        /// Dungeon types other than Castle and Demon show no result.
        /// </summary>
        public void ShowTaskResult(List<DungeonReward> result)
        {
            switch (this.DungeonId)
            {
                case DungeonType.Castle:        //血色城堡
                    WinCastleTaskResult(result);
                    break;
                case DungeonType.Demon:         //恶魔广场
                    WinDemonTaskResult(result);
                    break;
            }
        }
        
        /// <summary>
        /// Acts only inside the Castle dungeon and picks one of three dialogues: the thank-you text
        /// once AlreadySubmitItem is true, the offer text with a confirm action when HaveTaskItem
        /// finds the item, and otherwise the request for the weapon. This method only reads
        /// AlreadySubmitItem, so talking to the NPC again before that flag changes shows the offer
        /// again.
        /// </summary>
        private void WinNpc10020()
        {
            if (DungeonId == DungeonType.Castle)
            {
                if (AlreadySubmitItem)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                    ConfirmCanvasComponent.Instance.SetTipText("Cảm ơn ngươi đã giúp ta lấy lại vũ khí. Nơi đây rất nguy hiểm, hãy rời Huyết Lâu mau!", title:" ");
                }
                else
                {
                    if (HaveTaskItem())
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                        ConfirmCanvasComponent.Instance.SetTipText("Dũng sĩ! Ngươi đã trao cho ta sức mạnh mới để tiếp tục chống lại bộ tộc quỷ. Để tỏ lòng biết ơn, ta sẽ chia sẻ kinh nghiệm chiến đấu với ngươi!", title:" ");
                        // The submit request goes out only when the player presses confirm in the
                        // dialogue, not when the dialogue opens.
                        ConfirmCanvasComponent.Instance.AddActionEvent(() =>
                        {
                            SendSubmitTaskItem();
                        });
                    }
                    else
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                        ConfirmCanvasComponent.Instance.SetTipText("Dũng sĩ! Hãy giúp ta lấy lại vũ khí.", title:" ");    
                    }
                }   
            }
        }

        /// <summary>
        /// 展示血色城堡结果
        /// </summary>
        private void WinCastleTaskResult(List<DungeonReward> result)
        {
            DungeonReward myResult = null;
            // Linear search matched on LocalRoleUID, where the first matching entry wins. If no
            // entry matches, the method returns without showing anything.
            foreach (var VARIABLE in result)
            {
                if (GlobalDataManager.LocalRoleUID == VARIABLE.PlayerUUID)
                {
                    myResult = VARIABLE;
                    break;
                }
            }

            if (myResult == null)
                return;

            // TaskStatus 0 lists both bonus EXP and bonus gold, 1 lists only bonus EXP, and any
            // other value shows nothing.
            if (myResult.TaskStatus == 0)
            {
                string tipString = "<color=" + COLOR_TaskResultTop.GetHexText() + ">Chúc mừng! Nhiệm vụ Huyết Lâu\nđã thành công.</color>\n";
                tipString += string.Format("<color={0}>EXP thưởng: {1}</color>\n", COLOR_TaskResultExp.GetHexText(), myResult.ExpAddition);
                tipString += string.Format("<color={0}>Vàng thưởng: {1}</color>\n", COLOR_TaskResultGold.GetHexText(), myResult.GoldAddition);
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                ConfirmCanvasComponent.Instance.SetTipText(tipString, title: " ");
            }
            else if (myResult.TaskStatus == 1)
            {
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                string tipString = "<color=" + COLOR_TaskResultTop.GetHexText() + ">Unfortunately, the Blood Castle mission\nhas failed.</color>\n";
                tipString += string.Format("<color={0}>Reward EXP: {1}</color>\n", COLOR_TaskResultExp.GetHexText(), myResult.ExpAddition);
                ConfirmCanvasComponent.Instance.SetTipText(tipString, title: " ");
            }           
        }
        
        /// <summary>
        /// 展示恶魔广场结果
        /// </summary>
        private void WinDemonTaskResult(List<DungeonReward> result)
        {
            // Same lookup as the castle result: stop at the first entry whose PlayerUUID is the
            // local role, and return silently when there is none.
            DungeonReward myResult = null;
            foreach (var VARIABLE in result)
            {
                if (GlobalDataManager.LocalRoleUID == VARIABLE.PlayerUUID)
                {
                    myResult = VARIABLE;
                    break;
                }
            }

            if (myResult == null)
                return;

            if (myResult.TaskStatus == 0)
            {
                // Unlike the castle text, this success line embeds the local role's name from
                // UnitEntityComponent.Instance.LocalRole.
                string tipString = "<color=" + COLOR_TaskResultTop.GetHexText() + ">Chúc mừng! Tại Quảng Trường Quỷ,\n" + UnitEntityComponent.Instance.LocalRole.RoleName + " đã chứng minh lòng dũng cảm.</color>\n";
                tipString += string.Format("<color={0}>EXP thưởng: {1}</color>\n", COLOR_TaskResultExp.GetHexText(), myResult.ExpAddition);
                tipString += string.Format("<color={0}>Vàng thưởng: {1}</color>\n", COLOR_TaskResultGold.GetHexText(), myResult.GoldAddition);
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                ConfirmCanvasComponent.Instance.SetTipText(tipString, title: " ");
            }
            else if (myResult.TaskStatus == 1)
            {
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                string tipString = "<color=" + COLOR_TaskResultTop.GetHexText() + ">Rất tiếc, nhiệm vụ Quảng Trường Quỷ\nđã thất bại.</color>\n";
                tipString += string.Format("<color={0}>EXP thưởng: {1}</color>\n", COLOR_TaskResultExp.GetHexText(), myResult.ExpAddition);
                ConfirmCanvasComponent.Instance.SetTipText(tipString, title: " ");
            }           
        }
        
        #region 发送任务协议 提交道具

        /// <summary>
        /// No fields are set on the request before it is sent through the shared session.
        /// </summary>
        private void SendSubmitTaskItem()
        {
            Dungeon_Request_SubmitTaskItem_39010 request = new Dungeon_Request_SubmitTaskItem_39010();
            SessionComponent.Instance.SendMessage(request);
        }

        #endregion
    }
}
