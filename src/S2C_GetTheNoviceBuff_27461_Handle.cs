/*
 * Shows a fixed hint for the novice buff claim: one text for a zero error and another for any
 * nonzero code, without the code's own text.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public  class S2C_GetTheNoviceBuff_27461_Handle: AMHandler<S2C_GetTheNoviceBuff_27461>
	{
		protected override void Run(ETModel.Session session, S2C_GetTheNoviceBuff_27461 message)
		{
			if (message.Error == 0)
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Received successfully！");
			}
			else
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Receive failed！");
			}
		}
	}
}
