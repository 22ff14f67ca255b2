/*
 * Checks the selected items against the pet-refining recipe: one tier-3 egg, the tier-2 egg
 * Pet322Dic pairs with it, and one RefinEgeId item, with nothing left over. CanUseThisMerge runs
 * IsHavePet3, IsHavePet2 and isHaveRefinEga in that order. Each one removes what it finds from
 * CheckedItems and adds a completed or missing line. IsHavePet3 must run first because it sets
 * pet2Egg, the id that IsHavePet2 searches for.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ETModel;
namespace ETHotfix
{

    public class RefiningPets : MergeMethod
    {

        /// <summary>
        /// Display names keyed by tier-3 egg id. IsHavePet3 indexes this dictionary with any
        /// Pet322Dic key, so both dictionaries must hold the same keys or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<long, string> Pet3RefinDic = new Dictionary<long, string>()
        {
            {30008,NumericHelper.GetTextValue(701000224)},
            {30010,NumericHelper.GetTextValue(701000226)},
            {30012,NumericHelper.GetTextValue(701000228)},
            {30014,NumericHelper.GetTextValue(701000230)},
            {30016,NumericHelper.GetTextValue(701000232)},
            {30018,NumericHelper.GetTextValue(701000234)},
            {30020,NumericHelper.GetTextValue(701000236)},
            {30022,NumericHelper.GetTextValue(701000238)},
            {30023,NumericHelper.GetTextValue(701000239)},
            {30024,NumericHelper.GetTextValue(701000240)},
            {30025,NumericHelper.GetTextValue(701000241)},
            {30027,NumericHelper.GetTextValue(701000243)},
            {30028,NumericHelper.GetTextValue(701000244)},

        };
        /// <summary>
        /// Maps each tier-3 egg to the tier-2 egg the recipe also consumes. Several tier-3 eggs
        /// share one tier-2 egg: 30010, 30020 and 30025 all map to 30009.
        /// </summary>
        private Dictionary<long, long> Pet322Dic = new Dictionary<long, long>()
        {
            {30008,30007},
            {30010,30009},
            {30012,30011},
            {30014,30013},
            {30016,30015},
            {30018,30017},
            {30020,30009},
            {30022,30013},
            {30023,30015},
            {30024,30017},
            {30025,30009},
            {30027,30015},
            {30028,30017},

        };
        /// <summary>
        /// Names for the tier-2 ids that Pet322Dic yields, used to complete the tier-2 line.
        /// </summary>
        private Dictionary<long, string> Pet2NameDic = new Dictionary<long, string>()
        {
            {30007,NumericHelper.GetTextValue(701000223)},
            {30009,NumericHelper.GetTextValue(701000225)},
            {30011,NumericHelper.GetTextValue(701000227)},
            {30013,NumericHelper.GetTextValue(701000229)},
            {30015,NumericHelper.GetTextValue(701000231)},
            {30017,NumericHelper.GetTextValue(701000233)},

        };
        private bool IsCanMerge = false;
        private long pet2Egg = 0;
        private string pet3EggName = "";
        private const long RefinEgeId = 24182;

        public override bool CanUseThisMerge()
        {
            SuccessRate = 100;
            Money = 20000000;
            IsCanMerge = true;
            // Reset on every call so that the egg found by the previous check does not carry over
            // into this one.
            pet2Egg = 0;
            pet3EggName = "";
            if (IsHavePet3())
            {
                if (pet3EggName != "")
                {
                    AddTextCompleted("One tier 3 pet egg: " + pet3EggName);
                }
                else
                {
                    AddTextCompleted("One tier 3 pet egg:");
                }

            }
            else
            {
                if (pet3EggName != "")
                {
                    AddTextNotExist("One tier 3 pet egg: " + pet3EggName);
                }
                else
                {
                    AddTextNotExist("One tier 3 pet egg:");
                }
                IsCanMerge = false;
            }
            // If no tier-3 egg was found, pet2Egg is still 0, so the tier-2 line is shown without
            // a name.
            if (IsHavePet2())
            {
                if (pet2Egg != 0 && Pet2NameDic.ContainsKey(pet2Egg))
                {
                    AddTextCompleted("One tier 2 pet egg: " + Pet2NameDic[pet2Egg]);
                }
                else
                {
                    AddTextCompleted("One tier 2 pet egg:");
                }
            }
            else
            {              
                if (pet2Egg != 0 && Pet2NameDic.ContainsKey(pet2Egg))
                {
                    AddTextNotExist("One tier 2 pet egg: " + Pet2NameDic[pet2Egg]);
                }
                else
                {
                    AddTextNotExist("One tier 2 pet egg:");
                }
                IsCanMerge = false;
            }
            if (isHaveRefinEga())
            {
                AddTextCompleted("One refining pill");
            }
            else
            {
                AddTextNotExist("One refining pill");
                IsCanMerge = false;
            }

            // True only means every selected item was consumed; whether the merge may proceed
            // stays in IsCanMerge.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            return true;

        }

        public override bool CanMerge()
        {
            return IsCanMerge;

        }
        /// <summary>
        /// 是否有 炼宠丹
        /// </summary>
        private bool isHaveRefinEga()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == RefinEgeId)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 是否有3阶宠物蛋
        /// </summary>
        private bool IsHavePet3()
        {
            // Takes the last tier-3 egg in the list. It sets the title and records that egg's
            // tier-2 id and name before removing it. For example, a selected 30020 sets pet2Egg to
            // 30009. Only one egg is taken, so a second tier-3 egg remains and fails the leftover
            // check.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (Pet322Dic.ContainsKey(CheckedItems[i].ConfigId))
                {
                    AddTextTitle("Refining " + Pet3RefinDic[CheckedItems[i].ConfigId]);
                    pet2Egg = Pet322Dic[CheckedItems[i].ConfigId];
                    pet3EggName = Pet3RefinDic[CheckedItems[i].ConfigId];
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 是否有2阶宠物蛋
        /// </summary>
        private bool IsHavePet2()
        {
            // Matches only the exact id that IsHavePet3 recorded, so a tier-2 egg of another kind
            // stays in the list as a leftover.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == pet2Egg)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }


    }
}
