/*
 * Holds one shared instance of three lists, for member data, apply-member data and family data,
 * which other code fills and reads.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    //家族数据类型
    public class FamilyDataLists : SimpleSingleton<FamilyDataLists>
    {

        public List<MemberData> memberDatas = new List<MemberData>();

        public List<ApplyMemberData> applymemberDatas = new List<ApplyMemberData>();


        public List<FamilyData> familyList = new List<FamilyData>();
    }
}
