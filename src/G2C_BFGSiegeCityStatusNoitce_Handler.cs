/*
 * Applies a siege status notice from the server. Every field of the message is first copied into
 * the shared GlobalDataManager.SiegeCityStates, and then SiegeCityStatusChange is raised so
 * listeners can refresh. When StatusId is 3, the named player's loaded unit is moved to a fixed
 * pose. Finally MsgId chooses an announcement, which goes to MainCanvasBossTipComponent, the
 * HintCanvas UI and/or MainCanvasLBComponent.
 */
using ETModel;
using Assets.Hotfix.Miracle;
using ETHotfix.WarAllianceMsg;
using UnityEngine;

namespace ETHotfix
{
	[MessageHandler]
	public class G2C_BFGSiegeCityStatusNoitce_Handler : AMHandler<G2C_BFGSiegeCityStatusNoitce>
	{
		protected override void Run(ETModel.Session session, G2C_BFGSiegeCityStatusNoitce message)
		{
			GlobalDataManager.SiegeCityStates.statusid = message.StatusId;
			GlobalDataManager.SiegeCityStates.curid = message.PlayerUuid;
			GlobalDataManager.SiegeCityStates.AllianceId = message.AllianceId;
			GlobalDataManager.SiegeCityStates.AllianceName = message.AllianceName;
			GlobalDataManager.SiegeCityStates.Time = message.Time;
			GlobalDataManager.SiegeCityStates.MsgId = message.MsgId;
			// The event is raised after the state is stored, so listeners read the new values, and
			// it fires for every MsgId, including values that show no text.
			Game.EventManager.BroadcastEvent("SiegeCityStatusChange");
			UnitEntity value;
			// The fixed local position and the 90-degree yaw are applied only when both conditions
			// hold: the unit for PlayerUuid is present in units and StatusId is 3. Otherwise no
			// unit is moved.
			if (UnitEntityComponent.Instance.units.TryGetValue(message.PlayerUuid, out value) && message.StatusId == 3)
			{
				value.GameObject.transform.localPosition = new Vector3(48f, 3.3f, 707f);
				value.GameObject.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
			}
			// The texts for MsgId 1, 4 and 6 include message.Time, and those for 3 to 6 and 8
			// include PlayerName. For example, MsgId 1 with Time 5 puts 5 into both the notice and
			// the text bar.
			if (message.MsgId == 1)
			{
				MainCanvasBossTipComponent.Instance?.ShowNotice($"Công thành bắt đầu sau {message.Time} phút, người chơi tham gia hãy tới kênh 1 Thung lũng Gió Băng!!!");
				MainCanvasLBComponent.instance?.ShowBossText($"Công thành bắt đầu sau {message.Time} phút, người chơi tham gia hãy tới kênh 1 Thung lũng Gió Băng!!!");
			}
			else if (message.MsgId == 2)
			{
				MainCanvasBossTipComponent.Instance?.ShowNotice("Công thành đã bắt đầu, người chơi tham gia hãy tới Thung lũng Gió Băng!!!");
				MainCanvasLBComponent.instance?.ShowBossText("Công thành đã bắt đầu, người chơi tham gia hãy tới Thung lũng Gió Băng!!!");
			}
			else if (message.MsgId == 3)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "《" + message.PlayerName + "》đã ngồi ngai vàng, đếm ngược 4 phút bắt đầu!!!");
				MainCanvasLBComponent.instance?.ShowBossText("《" + message.PlayerName + "》đã ngồi ngai vàng, đếm ngược 4 phút bắt đầu!!!");
			}
			else if (message.MsgId == 4)
			{
				// MsgId 4 updates only the text bar and shows no popup or notice.
				MainCanvasLBComponent.instance?.ShowBossText($"Liên minh tấn công《{message.AllianceName}》, thủ lĩnh《{message.PlayerName}》sẽ chiếm thành Thung lũng Gió Băng sau {message.Time} giây!!!");
			}
			else if (message.MsgId == 5)
			{
				MainCanvasBossTipComponent.Instance.ShowNotice("Chúc mừng!《" + message.PlayerName + "》dẫn dắt liên minh《" + message.AllianceName + "》chiếm thành thành công! Tân chủ thành ra đời!!!");
				MainCanvasLBComponent.instance?.ShowBossText("Chúc mừng!《" + message.PlayerName + "》dẫn dắt liên minh《" + message.AllianceName + "》chiếm thành thành công! Tân chủ thành ra đời!!!");
			}
			else if (message.MsgId == 6)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", $"《{message.PlayerName}》đã rời ngai vàng, hãy quay lại trong {message.Time} giây!!!");
				// The text bar copy is wrapped in a red rich-text color tag, while the HintCanvas
				// copy is plain.
				MainCanvasLBComponent.instance?.ShowBossText($"<color=red>《{message.PlayerName}》đã rời ngai vàng, hãy quay lại trong {message.Time} giây!!!</color>");
			}
			else if (message.MsgId != 7)
			{
				// Every MsgId outside 1 to 7 reaches this branch. Only 8 and 9 show text here, and
				// any other value shows nothing.
				if (message.MsgId == 8)
				{
					MainCanvasBossTipComponent.Instance?.ShowNotice("Chủ thành Thung lũng Gió Băng《" + message.PlayerName + "》đã online!!!");
					MainCanvasLBComponent.instance?.ShowBossText("Chủ thành Thung lũng Gió Băng《" + message.PlayerName + "》đã online!!!");
				}
				else if (message.MsgId == 9)
				{
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Công thành đã kết thúc!!!");
					MainCanvasLBComponent.instance?.ShowBossText("Công thành đã kết thúc!!!");
				}
			}
			else
			{
				// MsgId 7 lands here through the negated check above.
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Thủ lĩnh tấn công rời ngai quá lâu, hủy đếm ngược!!!");
				MainCanvasLBComponent.instance?.ShowBossText("Thủ lĩnh tấn công rời ngai quá lâu, hủy đếm ngược!!!");
			}
		}
	}
}
