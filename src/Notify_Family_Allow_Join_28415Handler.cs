/*
 * Queues a join application from another player in applymemberDatas, storing the applicant's name,
 * EntityUUID and FamilyID.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Notify_Family_Allow_Join_28415Handler : AMHandler<Notify_Family_Allow_Join_28415>
    {
        protected override void Run(ETModel.Session session, Notify_Family_Allow_Join_28415 message)
        {
            ApplyMemberData newData = new ApplyMemberData()
            {
                Name = message.RoleName,
                uuid = message.EntityUUID,
                familyid = message.FamilyID
            };
           
            // There is no duplicate check, so a repeated message for the same EntityUUID adds a
            // second entry.
            SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Add(newData);
        }
    }
}
