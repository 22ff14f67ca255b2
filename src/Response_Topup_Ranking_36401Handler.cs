/*
 * Forwards the ranking list and the player's own rank, paired together, to listeners of
 * UpdateRankInfo; nothing is stored or shown here.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Response_Topup_Ranking_36401Handler : AMHandler<Response_Topup_Ranking_36401>
	{
		protected override void Run(ETModel.Session session, Response_Topup_Ranking_36401 message)
		{
			var list = message.Ranking;
			Game.EventManager.BroadCastEvent(EventTypeId.UpdateRankInfo.ToString(),new Pair<Google.Protobuf.Collections.RepeatedField<Struct_Topup_Ranking_Item> , int>(list, message.OwnRanking));

		}
	}
}
