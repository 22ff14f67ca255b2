/*
 * Shows the result of a player search in the friend canvas's add box. An error with a readable
 * description, or an empty result list, ends the search with a hint instead.
 */
using ETModel;
using UnityEngine;


namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Search_Player_20131Handler : AMHandler<Response_Search_Player_20131>
    {
        /// <summary>
        /// This field only holds the canvas component found during the latest call; it is
        /// reassigned for every result.
        /// </summary>
        private FriendCanvasComponent friendCanvas;

        protected override void Run(ETModel.Session session, Response_Search_Player_20131 message)
        {
            Log.DebugBrown("Friend search results==>" + JsonHelper.ToJson(message));
            // The check tests the mapped description rather than Error itself: a non-empty
            // description aborts, and an Error that maps to an empty string falls through to the
            // result list.
            string desc = ErrorCodeString.GetString((ErrorCode)message.Error);
            if (!string.IsNullOrEmpty((desc)))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", desc);
                return;
            }

            // A result count below 1 shows the not-found hint and stops.
            if (message.SearchedPlayer.count < 1)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Player not found！");
                return;
            }

            // With several results, each one in turn activates the same add box and calls
            // SetAddForBox.
            foreach (var p in message.SearchedPlayer)
            {
                Log.Error("Get player name:" + p.PlayerName);
                friendCanvas = UGUIComponent
                .Instance
                .GetUI("FriendCanvas")
                .GetComponent<FriendCanvasComponent>();
                

                // Online is passed as a bool, true only when the value is exactly 1.
                friendCanvas.addForBox.SetActive(true);
                friendCanvas.SetAddForBox(p.Online == 1, p.PlayerName, p.EntityUUID);
            }
        }
    }
}
