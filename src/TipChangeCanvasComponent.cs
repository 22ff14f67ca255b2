/*
 * Shows an incoming trade request as a yes/no prompt. The shown data supplies the requester text
 * and an id; either button sends the reply request (0 for yes, 1 for no) and hides the prompt.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class TipChangeCanvasComponent: Component,IAwake,IUGUIStatus
	{

		ETModel.MonoReference monoReference;
		
		private long uid;
		
		//界面属性文本
		Text info;
		public void Awake()
		{
			monoReference = this.GetParent<UI>().Panel.GetMonoReference();

			info = monoReference.GetText("info");
			monoReference.GetButton("yesbtn").onClick.AddSingleListener(OnclickYesBtn);
			monoReference.GetButton("nobtn").onClick.AddSingleListener(OnclickNpBtn);
		}

		private void OnclickYesBtn()
		{
			SessionComponent.Instance.SendMessage(new Request_Reply_To_Trade_Request_24203() {Reply = 0});
			UGUIComponent.Instance.InVisibilityUI(UIType.TipChangeCanvas);
		}

		private void OnclickNpBtn()
		{
			SessionComponent.Instance.SendMessage(new Request_Reply_To_Trade_Request_24203() {Reply = 1});
			UGUIComponent.Instance.InVisibilityUI(UIType.TipChangeCanvas);
		}
		
		public void OnVisible()
		{
			
		}

		/// <summary>
		/// data[0] goes before the fixed message and data[1] is parsed as a long, so both entries
		/// must be present and data[1] must read as a number, or this throws.
		/// </summary>
		public void OnVisible(object[] data)
		{
			info.text = string.Format("{0}Requesting to trade with you", data[0]);
			uid = long.Parse(data[1].ToString());
		}

		public void OnInVisibility()
		{
			info.text = string.Empty;
		}
	}
}
