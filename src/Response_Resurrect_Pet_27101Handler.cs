/*
 * On success, marks as alive every PetInfo whose UUID equals PetUUID, searching all owners' lists
 * in PetInfos, and then shows a hint. On error, it shows the error-code text and changes nothing.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Resurrect_Pet_27101Handler : AMHandler<Response_Resurrect_Pet_27101>
    {
        protected override void Run(ETModel.Session session, Response_Resurrect_Pet_27101 message)
        {
            if (message.Error == 0)
            {
                foreach (var item in GlobalDataManager.PetInfos)
                {
                    foreach (var petItem in item.Value)
                    {
                        if(petItem.UUID== message.PetUUID)
                        {
                            // The search does not stop at the first match, so every matching entry
                            // across all owners is set.
                            petItem.IsAlive = true;
                        }
                    }
                }
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Pet revived successfully");
            }
            else UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error));
        }
	}
}
