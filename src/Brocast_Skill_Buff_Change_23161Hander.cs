/*
 * Applies server updates for changed buffs to countdowns and expiry state held in
 * GlobalDataManager. Each changed buff is matched on its index. Two indexes set the tenmTime and
 * fourExpTime TimeSpans. One clears isExpire and sets DiankaTime. One sets isExpire and opens a
 * confirm dialog whose cancel button quits the application.
 */
using ETModel;
using System;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Skill_Buff_Change_23161Hander : AMHandler<Brocast_Skill_Buff_Change_23161>
    {
        protected override void Run(ETModel.Session session, Brocast_Skill_Buff_Change_23161 message)
        {
            foreach (Struct_Skill_Buff_Status skill_Buff_Status in message.AllChangedBuff)
            {
                // While no local role exists, every buff passes this check. Once the local role
                // exists, only buffs whose EntityUUID equals its Id pass.
                if (UnitEntityComponent.Instance.LocalRole == null || UnitEntityComponent.Instance.LocalRole.Id == skill_Buff_Status.EntityUUID)
                {
                    if (skill_Buff_Status.BuffIndex == 50)
                    {
                        // LeftTime is in milliseconds and is split into days, hours, minutes and
                        // seconds. For example, 90061000 ms gives 90061 s, which is 1 day, 1 hour,
                        // 1 minute and 1 second.
                        int time = (int)skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.tenmTime = new TimeSpan(time / 86400, (time % 86400) / 3600, (time % 3600) / 60,
                        time % 60);
                        // This return leaves Run entirely, so any buffs after this one in
                        // AllChangedBuff are not applied.
                        return;
                    }
                    else if (skill_Buff_Status.BuffIndex == 53)
                    {
                        int time = (int)skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.fourExpTime = new TimeSpan(time / 86400, (time % 86400) / 3600, (time % 3600) / 60,
                        time % 60);
                        return;
                    }
                    else if (skill_Buff_Status.BuffIndex == 61)
                    {
                        if (GlobalDataManager.isExpire == true)
                        {
                            GlobalDataManager.isExpire = false;
                        }
                        long time = skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.DiankaTime = new TimeSpan((int)time / 86400, (int)time % 86400 / 3600, (int)time % 3600 / 60, (int)time % 60);
                        Log.DebugBrown("22222222");
                    }
                    else if (skill_Buff_Status.BuffIndex == 62)
                    {
                        GlobalDataManager.isExpire = true;
                        UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                        ConfirmCanvasComponent.Instance.SetTipText("Game card expired");
                        // The confirm action is an empty callback, so only the cancel button has
                        // an effect, and that effect is quitting the application.
                        ConfirmCanvasComponent.Instance.AddActionEvent(() =>
                        {
                        });
                        ConfirmCanvasComponent.Instance.AddActionCancelEvent(() =>
                        {
                            Application.Quit();
                        });
                    }
                }
            }
        }
    }
}
