/*
 * Rebuilds the cached member list for a clan from the server's response.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Family_Numbers_Info_28420Handler : AMHandler<Response_Family_Numbers_Info_28420>
    {
        protected override void Run(ETModel.Session session, Response_Family_Numbers_Info_28420 message)
        {
            // Clearing first means this replaces any provisional entry that the join broadcast
            // handler added.
            SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Clear();
            foreach (var info in message.FamilyNumbers)
            {
                // FamilyLevel goes into Post and FamilyValue into Banggong, the same fields the
                // join handler fills with 1 and 0.
                MemberData newData = new MemberData()
                {
                    Name = info.RoleName,
                    Lev = info.RoleLevel,
                    Post = info.FamilyLevel,
                    Banggong = info.FamilyValue,
                    uuid=info.RoleUuid
                };
                SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Add(newData);
            }
        }
    }
}
