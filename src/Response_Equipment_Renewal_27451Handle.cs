/*
 * Shows the renewal result. On success it shows a hint and tells the pet renewal canvas it
 * succeeded. On failure it shows a hint with the server message appended.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandlerAttribute]
	public class Response_Equipment_Renewal_27451Handle : AMHandler<Response_Equipment_Renewal_27451>
	{
		protected override void Run(ETModel.Session session, Response_Equipment_Renewal_27451 message)
		{
			if (message.Error==0)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] {"Gia hạn thành công!"});
                UGUIComponent.Instance.GetUI("PetXuFeiCanvas").GetComponent<PetXuFeiCanvasComponent>().RenewalSucceed();
            }
			else
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { $"Subscription renewal failed！{message.Message}" });
            }
		}
	}
}
