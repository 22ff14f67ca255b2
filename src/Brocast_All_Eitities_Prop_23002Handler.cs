/*
 * Merges broadcast property updates for each entity into a shared cache keyed by entity UUID, then
 * pushes the same updates onto the live entity if one exists. For an entity already in the cache,
 * each incoming property overwrites the cached entry with the same PropID, or is appended if none
 * matches. An entity not yet cached gets a fresh copy of the incoming list. When the updated
 * entity is the local role, the knapsack coin total is refreshed from its gold property after
 * SetProperty has run.
 */
using ETModel;
using Google.Protobuf.Collections;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_All_Eitities_Prop_23002Handler : AMHandler<Brocast_All_Eitities_Prop_23002>
    {
        protected override void Run(ETModel.Session session, Brocast_All_Eitities_Prop_23002 message)
        {
            for (int j = 0; j < message.EntitiesProps.Count; j++)
            {
                Struct_Entity_Properties entityProps = message.EntitiesProps[j];
                RepeatedField<Struct_Property> struct_PropertiesList;
                // Each incoming property is found by a linear search, so a cached list of n
                // entries and m incoming entries costs up to n×m comparisons. For example, cached
                // [PropID 1, 2] plus incoming [2, 5] updates 2 and appends 5, leaving [1, 2, 5].
                if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(entityProps.EntityUUID, out struct_PropertiesList))
                {
                    for (int k = 0; k < entityProps.Properties.Count; k++)
                    {
                        bool isHasProp = false;
                        for (int i = 0; i < struct_PropertiesList.Count; i++)
                        {
                            if (struct_PropertiesList[i].PropID == entityProps.Properties[k].PropID)
                            {
                                isHasProp = true;
                                struct_PropertiesList[i].Value = entityProps.Properties[k].Value;
                                break;
                            }
                        }
                        if (!isHasProp)
                        {
                            Struct_Property state = new Struct_Property();
                            state.PropID = entityProps.Properties[k].PropID;
                            state.Value = entityProps.Properties[k].Value;
                            struct_PropertiesList.Add(state);
                        }
                    }
                }
                else
                {
                    // A copy is stored rather than the message's own list, so later in-place Value
                    // writes to the cache never touch the message's property objects.
                    RepeatedField<Struct_Property> cloneState = ClonePropety(entityProps.Properties);

                    GlobalDataManager.CacheUnitEnityProperty.Add(entityProps.EntityUUID, cloneState);

                }

                UnitEntity entity = UnitEntityComponent.Instance.Get(entityProps.EntityUUID);
                if (entity != null)
                {
                    entity.SetProperty(entityProps.Properties);
                    // The ?. on both sides makes this comparison false when LocalRole is null, so
                    // the gold read below is skipped instead of failing.
                    if (entity?.Id == UnitEntityComponent.Instance.LocalRole?.Id)
                    {
                        GlobalDataManager.KnapsackCoin = UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD;
                    }
                }
            }


            message = null;
        }
        /// <summary>
        /// 克隆属性
        /// </summary>
        private RepeatedField<Struct_Property> ClonePropety(RepeatedField<Struct_Property> oObj)
        {
            // Builds new Struct_Property objects with the same PropID and Value, so the result
            // shares no element instances with the input; an empty input yields an empty list.
            RepeatedField<Struct_Property> copyPropertyLst = new RepeatedField<Struct_Property>();
            for (int i = 0; i < oObj.Count; i++)
            {
                Struct_Property property = new Struct_Property();
                property.PropID = oObj[i].PropID;
                property.Value = oObj[i].Value;

                copyPropertyLst.Add(property);
            }

            return copyPropertyLst;
        }
    }
}
