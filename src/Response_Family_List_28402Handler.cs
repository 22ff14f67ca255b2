/*
 * Replaces the cached clan list with the one in the response.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Family_List_28402Handler : AMHandler<Response_Family_List_28402>
    {
        protected override void Run(ETModel.Session session, Response_Family_List_28402 message)
        {
            // The list is cleared before the count check, so an empty response leaves familyList
            // empty rather than keeping old entries.
            SimpleSingleton<FamilyDataLists>.Instance.familyList.Clear();

            if(message.FamilyInfo.count!=0)
            {
                for (int i = 0; i < message.FamilyInfo.count; i++)
                {
                    // Each FamilyInfo entry is copied into a new FamilyData in response order. The
                    // FanmilyType field name is kept as it stands.
                    FamilyData newData = new FamilyData()
                    {

                        FamilyName = message.FamilyInfo[i].FamilyNAME,
                        FamilyID = message.FamilyInfo[i].FamilyID,
                        FanmilyType= message.FamilyInfo[i].FamilyType,
                        FamilyProfile=message.FamilyInfo[i].FamilyProfile

                    };
                    SimpleSingleton<FamilyDataLists>.Instance.familyList.Add(newData);
                }

            }

        }
    }
}
