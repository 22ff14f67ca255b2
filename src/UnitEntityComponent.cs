/*
 * Keeps a registry of scene units keyed by id, with typed maps for monsters, roles and knapsack
 * items kept beside the general map, and picks attack targets from it. Awake sets the static
 * Instance, so other code can reach the registry only after this component is awakened. Add files
 * an entity into its typed map and the general map. Remove clears the id from every map and drops
 * it as the current selection or attack target. Both target searches share curAttackUnitEntity:
 * they prefer the player's selection, then the previous target, then the nearest eligible unit,
 * and store their pick back into that field.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace ETHotfix
{
	public  class UnitEntityComponent:Component,IAwake
	{
		/// <summary>
		/// Assigned in Awake and null before it.
		/// </summary>
		public static UnitEntityComponent Instance { get; private set; }
		private RoleEntity localRole;
		public RoleEntity LocalRole { get { return localRole; } }
		public PetInfo LocalPetInfo = null;                           //宠物模型信息
		/// <summary>
		/// Master map read by Get and by the target scans; the typed maps hold subsets of it.
		/// </summary>
		public Dictionary<long, UnitEntity> units = new Dictionary<long, UnitEntity>();
		public Dictionary<long, KnapsackItemEntity> knapsackDic = new Dictionary<long, KnapsackItemEntity>();
		private Dictionary<long, MonsterEntity> monsters = new Dictionary<long, MonsterEntity>();
		private Dictionary<long, RoleEntity> roleentitys = new Dictionary<long, RoleEntity>();
		public void Awake()
		{
			Instance = this;
			// Copies the diamond type ids into a list owned by this component.
			diamondList = new List<long>(KnapsackStaticData.DiamondTypeList);
		}
		/// <summary>
		/// 添加实体
		/// </summary>
		/// <param name="entity"></param>
		public void Add(UnitEntity entity)
		{
            // At most one typed map is written. A monster whose id is already registered falls
            // through to the role and knapsack casts, both fail, and only units is considered.
            // Knapsack items overwrite an existing entry, while monsters and roles keep the first
            // one stored.
            MonsterEntity monsterEntity = entity as MonsterEntity;
			if (monsterEntity != null && !monsters.ContainsKey(entity.Id))
			{
				monsters[entity.Id] = monsterEntity;
			}
			else
			{
				RoleEntity roleEntity = entity as RoleEntity;
				if (roleEntity != null && !roleentitys.ContainsKey(entity.Id))
				{
					roleentitys[entity.Id] = roleEntity;
				}
				else
				{
					KnapsackItemEntity kb = entity as KnapsackItemEntity;
					if (kb!=null)
					{
						knapsackDic[entity.Id] = kb;
					}
				}
			}
			// For a duplicate id the first entity stays in units; a later Add with the same id
			// does not replace it.
			if (!units.ContainsKey(entity.Id))
			{
				units.Add(entity.Id, entity);
			}
		}
		public UnitEntity Get(long uid)
		{
			UnitEntity entity;
			if (units.TryGetValue(uid,out entity))
			{
				return entity;
			}
			return null;
		}
        public void Remove(long uid)
        {
			// When the removed id is the selected entity, the selection circle is cancelled before
			// the selection is cleared.
			if (GlobalDataManager.currSelectEntity != null&&GlobalDataManager.currSelectEntity.Id == uid)
            {
				if(SelectCircleComponent.Instance!=null)
                {
					SelectCircleComponent.Instance.SelectCancel();
				}
				GlobalDataManager.currSelectEntity = null;
			}
            if (units.ContainsKey(uid))
            {
                units.Remove(uid);
            }

            if (monsters.ContainsKey(uid))
            {
               monsters.Remove(uid);
            }

            if (roleentitys.ContainsKey(uid))
            {
                roleentitys.Remove(uid);
            }
            if (knapsackDic.ContainsKey(uid))
            {
                knapsackDic.Remove(uid);
            }
			// Forgetting the remembered target stops both target searches from returning a removed
			// unit through it.
			if (curAttackUnitEntity!=null&& curAttackUnitEntity.Id==uid)
            {
				curAttackUnitEntity = null;
            }
			if (GlobalDataManager.currSelectEntity!=null&&GlobalDataManager.currSelectEntity.Id==uid)
            {
				GlobalDataManager.currSelectEntity = null;
			}
		}
		public void SetLocalRole(RoleEntity entity)
		{
			localRole = entity;
		}
		public T Get<T>(long uid) where T : UnitEntity
		{
			UnitEntity entity;
			if (units.TryGetValue(uid, out entity))
			{
				return entity as T;
			}
			// Returns null both when the id is missing and when the entity is not of type T.
			return default(T);
		}
		public T Get<T>(GameObject go) where T:UnitEntity
        {
			if (System.Object.Equals(go, null))
			{
				return default(T);
			}
			//遍历units字典比较GameObject是否一致 取值并返回结果
			foreach (var entity in units.Values.ToList())
			{
				// Matches by Unity instance id over a copy of the values; the first match wins,
				// and a match of another type yields null.
				if (units.ContainsKey(entity.Id) && !System.Object.Equals(entity.GameObject, null) && entity.GameObject.GetInstanceID() == go.GetInstanceID())
				{
					return entity as T;
				}
			}
			return default(T);
		}

		public Dictionary<long,UnitEntity> GetAll()
        {
			// Returns the live map, not a copy, so a caller's changes affect the registry.
			return units;
        }
		/// <summary>
		/// 处理全部UnitEntity释放
		/// 切换账号，完全退出游戏需要释放全部的Entity
		/// </summary>
		/// <param name="needDisposeRole"></param>
		public void DisposeAllEntity(bool needDisposeRole = true)
        {
			// Iterates a copy of the values so the loop stays valid even if disposal changes
			// units.
			var tmps = units.Values.ToList();
			foreach (var entity in tmps)
			{
				// With needDisposeRole false, the unit whose id equals
				// GlobalDataManager.LocalRoleUID is kept.
				if (needDisposeRole || entity.Id != GlobalDataManager.LocalRoleUID) {
					entity.Dispose();
				}
			}
		}
		public MonsterEntity GetMinHPMonster(float distance = 0)
		{
			return null;
		}
		/// <summary>
		/// 玩家最近点击怪物，尝试获取与玩家距离度量为distance的怪物
		/// </summary>
		public UnitEntity GetRecentlyEntity(AstarNode originPos = null, int distance = 15)
		{
			UnitEntity unit = null;
			//如果玩家当前选中了角色，目前优先级最高
			if(GlobalDataManager.currSelectEntity != null)
			{
				unit = GlobalDataManager.currSelectEntity;
				//如果不为空则进行距离判定
				if(originPos != null)
				{
					// With an origin, the selection is dropped once it is distance nodes or more
					// away. A selected unit with no node is returned regardless of distance.
					// Without an origin, the selection is held in unit but not returned here.
					if(unit.curNode != null && PositionHelper.Distance(originPos, unit.curNode) >= distance)
					{
						GlobalDataManager.currSelectEntity = null;
						unit = null;
					}
					else
					{
						curAttackUnitEntity = unit;
						return unit;
					}
				}
			}
			//是否需要置空（人物走出距离则置空）
			if(originPos != null && curAttackUnitEntity != null && curAttackUnitEntity.curNode != null && PositionHelper.Distance(curAttackUnitEntity.curNode, originPos) >= 10)
			{
				// The previous target is dropped at 10 nodes from the origin, a fixed bar apart
				// from distance. With distance 15, a target 12 nodes away is dropped here yet can
				// be picked again by the scan below.
				curAttackUnitEntity = null;
			}
			//之前的攻击目标仍存在则返回
			if (curAttackUnitEntity != null && units.ContainsKey(curAttackUnitEntity.Id))
			{
				unit = curAttackUnitEntity;
				return unit;
			}

			// Resets the scan state held in fields. The start of 18 caps the pick, so with
			// originPos null a unit 20 nodes away is never chosen.
			mindDis = 18;
			unitID = -1;
			//没有之前选中的怪
			foreach (var entity in units.Values.ToList())
			{
				// NPCs, pets, summons and dropped items are never targets.
				if (units.ContainsKey(entity.Id) && !(entity is NPCEntity) && !(entity is PetEntity) && !(entity is SummonEntity) && !(entity is KnapsackItemEntity))
				{
					if (entity is RoleEntity)
                    {
						//自己跳过
						if (entity.Id == localRole.Id)
						{
							continue;
						}
						//和平模式/家族都跳过
						if (GlobalDataManager.BattleModel == BattleMode.PEACE)           //和平模式
						{
							continue;
						}
						else if (GlobalDataManager.BattleModel == BattleMode.SOCIETY)       //家族
						{
							//队伍成员或同盟跳过
							if (GlobalDataManager.otherStatusInTeam.ContainsKey(entity.Id))
							{
								continue;
							}
							RoleWarAllianceComponent roleWarAlliance = entity.GetComponent<RoleWarAllianceComponent>();
							RoleWarAllianceComponent localRoleWarAlliance = localRole.GetComponent<RoleWarAllianceComponent>();
							// Roles that share a nonzero alliance id with the local role are
							// skipped; alliance id 0 counts as no alliance.
							if (roleWarAlliance.Info.AllianceId!=0 && roleWarAlliance.Info.AllianceId== localRoleWarAlliance.Info.AllianceId
								)
							{
								continue;
							}
						}
					}

					// mindDis and unitID are fields reset before each scan, so the nearest
					// distance found is the bar within this call; with the initial 18, a unit
					// at 12 nodes sets mindDis to 12 and a later unit at 14 is not chosen.
					if(entity.curNode != null)
					{
						//以人物为起点
						if (originPos == null && entity.curNode != null)
						{
							nextdis = PositionHelper.Distance(LocalRole.curNode, entity.curNode);
							if (nextdis < mindDis)
							{
								// The distance is truncated when stored. A unit at 12.7 leaves
								// mindDis at 12, so a later unit at 12.3 is not chosen even though
								// it is nearer.
								mindDis = (int)nextdis;
								unitID = entity.Id;
							}
						}
						//有起点
						else
						{
							nextdis = PositionHelper.Distance(originPos, entity.curNode);
							// Units at or beyond distance from the origin are skipped, so with the
							// default 15 below the start of 18 the effective bar is 15.
							if (nextdis >= distance)
							{
								continue;
							}
							else
							{
								//距离小于distance
								if (nextdis < mindDis)
								{
									mindDis = (int)nextdis;
									unitID = entity.Id;
								}
							}
						}
					}
				}
			}
			// unitID names the unit picked in this scan; this lookup returns it only if it
			// is still registered.
			if (units.ContainsKey(unitID))
			{
				// If the scan picked nothing, unit keeps whatever the first branch left. That is
				// the selected entity when originPos was null, and null otherwise.
				unit = units[unitID];
			}

			//超出距离则不予返回
			if(originPos != null && unit != null && unit.curNode != null && PositionHelper.Distance(originPos, unit.curNode) > distance)
			{
				unit = null;
			}
			// The result, null included, replaces the remembered target.
			curAttackUnitEntity = unit;
            return unit;
		}
		public UnitEntity curAttackUnitEntity;
        /// <summary>
        /// Scan state used only by GetRecentlyEntity and reset at each call.
        /// </summary>
        private float mindDis = 18;
        private float nextdis = 1;
        private long unitID = -1;
        private MonsterEntity lastmonster;
		private List<long> diamondList;
		/// <summary>
		/// 获得距离dist以内距离最近的怪物,玩家
		/// </summary>
		public UnitEntity GetMinDistanceEntity(float distance =20, Transform origin = null)
        {
			UnitEntity unit = null;
			if (GlobalDataManager.currSelectEntity != null && GlobalDataManager.currSelectEntity.GameObject != null && GlobalDataManager.currSelectEntity.curNode != null)
			{
				// The selection is kept if it is closer than distance, measured between world
				// positions converted to grid coordinates; otherwise the selection is cleared.
				if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(localRole.Transfrom.position)
					, PositionHelper.Vector3ToVector2Int(GlobalDataManager.currSelectEntity.Transfrom.position)) < distance)
				{
					unit = GlobalDataManager.currSelectEntity;
					return unit;
				}
                else
                {
					GlobalDataManager.currSelectEntity = null;
				}
			}

			// With an origin, the previous target is kept only while it is within distance of that
			// origin. Without an origin, it is kept as long as it is registered, with no distance
			// check.
			if (origin != null)
			{
				if (curAttackUnitEntity != null && curAttackUnitEntity.GameObject != null)
				{
					//超过距离则置空
					if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackUnitEntity.GameObject.transform.position), PositionHelper.Vector3ToVector2Int(origin.position)) >= distance)
					{
						curAttackUnitEntity = null;
					}
					else
					{
						unit = curAttackUnitEntity;
						return unit;
					}
				}
			}
			else if (curAttackUnitEntity != null && curAttackUnitEntity.GameObject != null && units.ContainsKey(curAttackUnitEntity.Id))
            {
                unit = curAttackUnitEntity;
                return unit;
            }

            foreach (var entity in units.Values.ToList())
			{
				if (units.ContainsKey(entity.Id) && !(entity is NPCEntity) && !(entity is PetEntity) && !(entity is SummonEntity) && !(entity is KnapsackItemEntity))
				{
					if (entity is RoleEntity)
					{
						//自己跳过
						if (entity.Id == localRole.Id)
						{
							continue;
						}
						//和平模式/家族都跳过
						if (GlobalDataManager.BattleModel == BattleMode.PEACE)           //和平模式
						{
							continue;
						}
						else if (GlobalDataManager.BattleModel == BattleMode.SOCIETY)       //家族
						{
							//队伍成员或同盟跳过
							if (GlobalDataManager.otherStatusInTeam.ContainsKey(entity.Id))
							{
								continue;
							}
							RoleWarAllianceComponent roleWarAlliance = entity.GetComponent<RoleWarAllianceComponent>();
							RoleWarAllianceComponent localRoleWarAlliance = localRole.GetComponent<RoleWarAllianceComponent>();
							// Null-conditional reads turn a missing alliance component into null.
							// When both roles lack one, null equals null and the role is skipped.
							if (roleWarAlliance?.Info.AllianceId != 0 && roleWarAlliance?.Info.AllianceId == localRoleWarAlliance?.Info.AllianceId
								)
							{
								continue;
							}
						}
					}
					
					try
					{
						// Units without a GameObject or transform, or standing on a non-walkable
						// cell, are skipped. An exception for one unit is logged and the scan goes
						// on.
						if (entity.GameObject == null || entity.Transfrom == null 
							|| !AstarComponent.Instance.IsWalkable(entity.Transfrom.position.x,entity.Transfrom.position.z))
						{
							continue;
						}
						float tempdis = PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(LocalRole.Transfrom.position)
							, PositionHelper.Vector3ToVector2Int(entity.Transfrom.position));
						if (tempdis < distance)
						{
							// distance shrinks to each closer hit and serves as the running
							// minimum. Starting at 20, units at 8 and then 11 leave distance at 8
							// with the first unit chosen.
							distance = tempdis;
							unit = entity;
						}
					}
					catch (System.Exception ex)
					{
						Log.Error(ex);
					}
				}
			}
			if (unit == null)
			{
				return null;
			}
			// These early returns leave curAttackUnitEntity as the earlier steps set it.
			if(unit.GameObject == null)
            {
				return null;
            }
			if(!units.ContainsKey(unit.Id))
            {
				return null;
            }
			curAttackUnitEntity = unit;
            return unit;
        }
        //获取附近dropItem类型物品并且自动拾取
        public void GetMinDistanceItemAutoPickUp()
        {
            // ToList builds a fresh copy at each evaluation, so the count and each element come
            // from separate snapshots. If PickItem changes knapsackDic mid-loop, the index refers
            // to the new order.
            for (int i = 0; i < knapsackDic.Values.ToList().Count; i++)
            {
                if (knapsackDic.Values.ToList()[i].IsCanAutoPick())
                {
                    knapsackDic.Values.ToList()[i].PickItem();
                }
            }
        }
    }
}
