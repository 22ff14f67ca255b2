/*
 * Declares an empty category over MasterTalent rows, adding no members to ACategory<T>.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class MasterTalentCategory: ACategory<MasterTalent>
	{
	}
}
