/*
 * Keeps a unit's numeric properties as long values and fills them from a protobuf repeated list of
 * id/value pairs. Set walks the list once and casts each entry's PropID to MessageEntityPropID. It
 * copies the entry's Value into the matching property. A message therefore updates only the ids it
 * carries, and every other property keeps its value. Clear zeroes a fixed subset of the
 * properties. Nothing is shared beyond the object's own properties, and there is no required call
 * order; before the first Set every property reads as the long default 0.
 */
using Google.Protobuf.Collections;


namespace ETHotfix
{
	/// <summary>
	/// The properties fall into groups by who may write them. One group has public setters and a
	/// Set case. A second group has public setters but no Set case. The third group has private
	/// setters and is written only by Set. The groups are reset differently by Clear, so check
	/// which group a new property joins before adding it.
	/// </summary>
	public class UnitEnityProperty
	{
		/// <summary>
		/// Setters from here to ENTITY_PROP_MONSTER_DROPS_GOLD_PERCENTAGE are public, so any caller
		/// can overwrite a value between messages. A later Set replaces that value only if its list
		/// carries the same id.
		/// </summary>
		public long ENTITY_PROP_LEVEL { get; set; }

		public long ENTITY_PROP_EXP { get; set; }

		public long ENTITY_PROP_GOLD { get; set; }

		public long ENTITY_PROP_POINTS { get; set; }

		public long ENTITY_PROP_STR { get; set; }

		public long ENTITY_PROP_AGI { get; set; }

		public long ENTITY_PROP_VIT { get; set; }

		public long ENTITY_PROP_ENE { get; set; }

		public long ENTITY_PROP_COM { get; set; }

		/// <summary>
		/// ENTITY_PROP_STR2 through ENTITY_PROP_COM2 are written by Set but are not among the
		/// properties Clear resets. They keep their last received values across a Clear.
		/// </summary>
		public long ENTITY_PROP_STR2 { get; set; }

		public long ENTITY_PROP_AGI2 { get; set; }

		public long ENTITY_PROP_VIT2 { get; set; }

		public long ENTITY_PROP_ENE2 { get; set; }

		public long ENTITY_PROP_COM2 { get; set; }

		public long ENTITY_PROP_SYCEE { get; set; }

		public long ENTITY_PROP_INTEGRAL { get; set; }

		/// <summary>
		/// ENTITY_PROP_UCOIN has a Set case but no line in Clear. Like the STR2 group, it survives
		/// a Clear unchanged.
		/// </summary>
		public long ENTITY_PROP_UCOIN { get; set; }

		public long ENTITY_PROP_HP_MAX { get; set; }

		public long ENTITY_PROP_MP_MAX { get; set; }

		public long ENTITY_PROP_SD_MAX { get; set; }

		public long ENTITY_PROP_AG_MAX { get; set; }

		/// <summary>
		/// The current values HP, MP, SD and AG are stored without any comparison to their _MAX
		/// counterparts. For example, HP 600 with HP_MAX 500 is kept as 600.
		/// </summary>
		public long ENTITY_PROP_HP { get; set; }

		public long ENTITY_PROP_MP { get; set; }

		public long ENTITY_PROP_SD { get; set; }

		public long ENTITY_PROP_AG { get; set; }

		public long ENTITY_PROP_ATTACK_MAX { get; set; }

		public long ENTITY_PROP_ATTACK_MIN { get; set; }

		public long ENTITY_PROP_SUCCESS_ATTACK_RATE { get; set; }

		public long ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP { get; set; }

		public long ENTITY_PROP_DEFENCE { get; set; }

		public long ENTITY_PROP_SUCCESS_DEFENCE_RATE { get; set; }

		public long ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP { get; set; }

		public long ENTITY_PROP_ATTACK_SPEED { get; set; }

		public long ENTITY_PROP_MOVE_SPEED { get; set; }

		/// <summary>
		/// This property and every one below it down to ENTITY_PROP_MONSTER_DROPS_GOLD_PERCENTAGE
		/// have no case in Set. They change only through their public setters or through Clear,
		/// which zeroes all of them.
		/// </summary>
		public long ENTITY_PROP_RESTORE_HP { get; set; }

		public long ENTITY_PROP_RESTORE_MP { get; set; }

		public long ENTITY_PROP_RESTORE_SD { get; set; }

		public long ENTITY_PROP_RESTORE_AG { get; set; }

		public long ENTITY_PROP_RESTORE_HP_PERCENTAGE { get; set; }

		public long ENTITY_PROP_RESTORE_MP_PERCENTAGE { get; set; }

		public long ENTITY_PROP_RESTORE_SD_PERCENTAGE { get; set; }

		public long ENTITY_PROP_RESTORE_AG_PERCENTAGE { get; set; }

		public long ENTITY_PROP_MONSTER_DEATH_RESTORE_HP_PERCENTAGE { get; set; }

		public long ENTITY_PROP_MONSTER_DEATH_RESTORE_MP_PERCENTAGE { get; set; }

		public long ENTITY_PROP_MONSTER_DEATH_RESTORE_SD_PERCENTAGE { get; set; }

		public long ENTITY_PROP_MONSTER_DEATH_RESTORE_AG_PERCENTAGE { get; set; }

		public long ENTITY_PROP_REDUCTION_OF_ITEMS_LOSS_PERCENTAGE { get; set; }

		public long ENTITY_PROP_IGNORE_DEFENSE_RATE { get; set; }

		public long ENTITY_PROP_REDUCE_DAMAGE_PERCENTAGE { get; set; }

		public long ENTITY_PROP_DAMAGE_REBOUND_PERCENTAGE { get; set; }

		public long ENTITY_PROP_DOUBLE_DAMAGE_RATE { get; set; }

		public long ENTITY_PROP_TRIPLE_DAMAGE_RATE { get; set; }

		public long ENTITY_PROP_MONSTER_DROPS_GOLD_PERCENTAGE { get; set; }

		/// <summary>
		/// From here to the end of the list the setters are private. Each of these properties has a
		/// case in Set, and none appears in Clear. Once written, each one keeps its value until a
		/// later Set list carries the same id.
		/// </summary>
		public long ENTITY_PROP_MAGIC_ATTACK_MAX { get; private set; }

		public long ENTITY_PROP_MAGIC_ATTACK_MIN { get; private set; }

		public long ENTITY_PROP_INCREASE_EXPERIENCE_RATE { get; private set; }

		public long ENTITY_PROP_ADDITIONAL_ATTACK_PVP { get; private set; }

		public long ENTITY_PROP_ADDITIONAL_DEFENCE_PVP { get; private set; }

		public long ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE_RATE { get; private set; }

		public long ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE_RATE { get; private set; }

		public long ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE_RATE { get; private set; }

		public long ENTITY_PROP_HP_MAX_RATE { get; private set; }

		public long ENTITY_PROP_MP_MAX_RATE { get; private set; }

		public long ENTITY_PROP_SD_MAX_RATE { get; private set; }

		public long ENTITY_PROP_AG_MAX_RATE { get; private set; }

		public long ENTITY_PROP_ATTACK_RATE { get; private set; }

		public long ENTITY_PROP_SUCCESS_ATTACK_RATE_RATE { get; private set; }

		public long ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP_RATE { get; private set; }

		public long ENTITY_PROP_DEFENCE_RATE { get; private set; }

		public long ENTITY_PROP_SUCCESS_DEFENCE_RATE_RATE { get; private set; }

		public long ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP_RATE { get; private set; }

		public long ENTITY_PROP_ATTACK_SPEED_RATE { get; private set; }

		public long ENTITY_PROP_MOVE_SPEED_RATE { get; private set; }

		public long ENTITY_PROP_MAGIC_ATTACK_RATE { get; private set; }

		public long ENTITY_PROP_ADDITIONAL_ATTACK { get; private set; }

		public long ENTITY_PROP_ADDITIONAL_MAGIC_ATTACK { get; private set; }

		public long ENTITY_PROP_DOUBLE_DAMAGE_PROBABILITY { get; private set; }

		public long ENTITY_PROP_TRIPLE_DAMAGE_PROBABILITY { get; private set; }

		public long ENTITY_PROP_LUCKY_HIT_PROBABILITY { get; private set; }

		public long ENTITY_PROP_EXCELLENT_HIT_PROBABILITY { get; private set; }

		public long ENTITY_PROP_ATTACK_IGNORES_DEFENCE_PROBABILITY { get; private set; }

		public long ENTITY_PROP_REBOUND_ATTACK_PROBABILITY { get; private set; }

		public long ENTITY_PROP_SKILL_ATTACK_INCREASE { get; private set; }

		public long ENTITY_PROP_LUCKY_HIT_DAMAGE_INCREASE { get; private set; }

		public long ENTITY_PROP_EXCELLENT_HIT_DAMAGE_INCREASE { get; private set; }

		public long ENTITY_PROP_DAMAGE_INCREASE_RATE { get; private set; }

		public long ENTITY_PROP_DAMAGE_REDUCTION_RATE { get; private set; }

		public long ENTITY_PROP_DAMAGE_REDUCTION { get; private set; }

		public long ENTITY_PROP_DAMAGE_REFLECTIVITY { get; private set; }

		public long ENTITY_PROP_DAMAGE_ABSORPTION_RATE { get; private set; }

		public long ENTITY_PROP_LIFE_RECOVERY { get; private set; }

		public long ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE { get; private set; }

		public long ENTITY_PROP_CHANCE_OF_FULL_RECOVERY_OF_LIFE { get; private set; }

		public long ENTITY_PROP_LIFE_ABSORPTION_RATE { get; private set; }

		public long ENTITY_PROP_MANA_RECOVERY { get; private set; }

		public long ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE { get; private set; }

		public long ENTITY_PROP_CHANCE_TO_FULLY_RECOVER_MANA { get; private set; }

		public long ENTITY_PROP_MANA_USE_REDUCTION_RATE { get; private set; }

		public long ENTITY_PROP_AG_RECOVERY { get; private set; }

		public long ENTITY_PROP_AG_USE_REDUCTION_RATE { get; private set; }

		public long ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE { get; private set; }

		public long ENTITY_PROP_SD_RECOVERY { get; private set; }

		public long ENTITY_PROP_SD_FULL_RECOVERY_CHANCE { get; private set; }

		public long ENTITY_PROP_SD_ABSORPTION_RATE { get; private set; }

		public long ENTITY_PROP_SD_RATE_WHEN_ATTACKED { get; private set; }

		public long ENTITY_PROP_SD_RATE_DURING_ATTACK { get; private set; }

		public long ENTITY_PROP_ATTACK_IGNORES_SD_PROBABILITY { get; private set; }

		public long ENTITY_PROP_BASIC_DEFENCE { get; private set; }

		public long ENTITY_PROP_EARN_GOLD_COIN_INCREATE_RATE { get; private set; }

		public long ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB { get; private set; }

		/// <summary>
		/// Applies a batch of id/value pairs in list order. Entries whose PropID matches no case
		/// are skipped without error. When an id repeats, the last value in the list wins: LEVEL 10
		/// followed by LEVEL 12 leaves 12. An empty list changes nothing. A null list makes the
		/// foreach throw NullReferenceException before any property is touched.
		/// </summary>
		public void Set(RepeatedField<Struct_Property> data)
		{
			// The loop holds no state between entries, so each pair is applied on its own. Only
			// the final value written for each property is left behind.
			foreach (var d in data)
			{
				// The explicit enum conversion does not check that the number names a member. An
				// unknown id still converts and then falls through the switch, because there is no
				// default branch.
				switch ((MessageEntityPropID)d.PropID)
				{
				// Every case copies the value unchanged, with no clamping, scaling or sign check.
				// Each property ends up holding exactly the long the message carried.
				case MessageEntityPropID.ENTITY_PROP_LEVEL:
					ENTITY_PROP_LEVEL = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_EXP:
					ENTITY_PROP_EXP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_GOLD:
					ENTITY_PROP_GOLD = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_POINTS:
					ENTITY_PROP_POINTS = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_STR:
					ENTITY_PROP_STR = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AGI:
					ENTITY_PROP_AGI = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_VIT:
					ENTITY_PROP_VIT = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ENE:
					ENTITY_PROP_ENE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_COM:
					ENTITY_PROP_COM = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_STR2:
					ENTITY_PROP_STR2 = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AGI2:
					ENTITY_PROP_AGI2 = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_VIT2:
					ENTITY_PROP_VIT2 = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ENE2:
					ENTITY_PROP_ENE2 = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_COM2:
					ENTITY_PROP_COM2 = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SYCEE:
					ENTITY_PROP_SYCEE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_INTEGRAL:
					ENTITY_PROP_INTEGRAL = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_UCOIN:
					ENTITY_PROP_UCOIN = d.Value;
					break;
				// Max values and current values are independent cases. A message carrying only
				// HP_MAX 500 leaves a stored HP of 800 at 800.
				case MessageEntityPropID.ENTITY_PROP_HP_MAX:
					ENTITY_PROP_HP_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MP_MAX:
					ENTITY_PROP_MP_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_MAX:
					ENTITY_PROP_SD_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AG_MAX:
					ENTITY_PROP_AG_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_HP:
					ENTITY_PROP_HP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MP:
					ENTITY_PROP_MP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD:
					ENTITY_PROP_SD = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AG:
					ENTITY_PROP_AG = d.Value;
					break;
				// Attack max and min are written separately with no ordering check. A list with
				// ATTACK_MIN 50 and ATTACK_MAX 40 keeps both as sent.
				case MessageEntityPropID.ENTITY_PROP_ATTACK_MAX:
					ENTITY_PROP_ATTACK_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_MIN:
					ENTITY_PROP_ATTACK_MIN = d.Value;
					break;
				// The magic attack pair has private setters even though its cases sit among the
				// public ones. This switch is the only place they are written.
				case MessageEntityPropID.ENTITY_PROP_MAGIC_ATTACK_MAX:
					ENTITY_PROP_MAGIC_ATTACK_MAX = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MAGIC_ATTACK_MIN:
					ENTITY_PROP_MAGIC_ATTACK_MIN = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_ATTACK_RATE:
					ENTITY_PROP_SUCCESS_ATTACK_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP:
					ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DEFENCE:
					ENTITY_PROP_DEFENCE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_DEFENCE_RATE:
					ENTITY_PROP_SUCCESS_DEFENCE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP:
					ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_SPEED:
					ENTITY_PROP_ATTACK_SPEED = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MOVE_SPEED:
					ENTITY_PROP_MOVE_SPEED = d.Value;
					break;
				// From this case to the end, each case matches one private-setter declaration. A
				// new private property needs a case here too, or nothing in the class will ever
				// write it.
				case MessageEntityPropID.ENTITY_PROP_INCREASE_EXPERIENCE_RATE:
					ENTITY_PROP_INCREASE_EXPERIENCE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ADDITIONAL_ATTACK_PVP:
					ENTITY_PROP_ADDITIONAL_ATTACK_PVP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ADDITIONAL_DEFENCE_PVP:
					ENTITY_PROP_ADDITIONAL_DEFENCE_PVP = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE_RATE:
					ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE_RATE:
					ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE_RATE:
					ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_HP_MAX_RATE:
					ENTITY_PROP_HP_MAX_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MP_MAX_RATE:
					ENTITY_PROP_MP_MAX_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_MAX_RATE:
					ENTITY_PROP_SD_MAX_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AG_MAX_RATE:
					ENTITY_PROP_AG_MAX_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_RATE:
					ENTITY_PROP_ATTACK_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_ATTACK_RATE_RATE:
					ENTITY_PROP_SUCCESS_ATTACK_RATE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP_RATE:
					ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DEFENCE_RATE:
					ENTITY_PROP_DEFENCE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_DEFENCE_RATE_RATE:
					ENTITY_PROP_SUCCESS_DEFENCE_RATE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP_RATE:
					ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_SPEED_RATE:
					ENTITY_PROP_ATTACK_SPEED_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MOVE_SPEED_RATE:
					ENTITY_PROP_MOVE_SPEED_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MAGIC_ATTACK_RATE:
					ENTITY_PROP_MAGIC_ATTACK_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ADDITIONAL_ATTACK:
					ENTITY_PROP_ADDITIONAL_ATTACK = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ADDITIONAL_MAGIC_ATTACK:
					ENTITY_PROP_ADDITIONAL_MAGIC_ATTACK = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DOUBLE_DAMAGE_PROBABILITY:
					ENTITY_PROP_DOUBLE_DAMAGE_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_TRIPLE_DAMAGE_PROBABILITY:
					ENTITY_PROP_TRIPLE_DAMAGE_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LUCKY_HIT_PROBABILITY:
					ENTITY_PROP_LUCKY_HIT_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_EXCELLENT_HIT_PROBABILITY:
					ENTITY_PROP_EXCELLENT_HIT_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_IGNORES_DEFENCE_PROBABILITY:
					ENTITY_PROP_ATTACK_IGNORES_DEFENCE_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_REBOUND_ATTACK_PROBABILITY:
					ENTITY_PROP_REBOUND_ATTACK_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SKILL_ATTACK_INCREASE:
					ENTITY_PROP_SKILL_ATTACK_INCREASE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LUCKY_HIT_DAMAGE_INCREASE:
					ENTITY_PROP_LUCKY_HIT_DAMAGE_INCREASE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_EXCELLENT_HIT_DAMAGE_INCREASE:
					ENTITY_PROP_EXCELLENT_HIT_DAMAGE_INCREASE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DAMAGE_INCREASE_RATE:
					ENTITY_PROP_DAMAGE_INCREASE_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DAMAGE_REDUCTION_RATE:
					ENTITY_PROP_DAMAGE_REDUCTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DAMAGE_REDUCTION:
					ENTITY_PROP_DAMAGE_REDUCTION = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DAMAGE_REFLECTIVITY:
					ENTITY_PROP_DAMAGE_REFLECTIVITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_DAMAGE_ABSORPTION_RATE:
					ENTITY_PROP_DAMAGE_ABSORPTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LIFE_RECOVERY:
					ENTITY_PROP_LIFE_RECOVERY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE:
					ENTITY_PROP_LIFE_RECOVERY_WHEN_MONSTER_DIE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_CHANCE_OF_FULL_RECOVERY_OF_LIFE:
					ENTITY_PROP_CHANCE_OF_FULL_RECOVERY_OF_LIFE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_LIFE_ABSORPTION_RATE:
					ENTITY_PROP_LIFE_ABSORPTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MANA_RECOVERY:
					ENTITY_PROP_MANA_RECOVERY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE:
					ENTITY_PROP_MANA_RECOVERY_WHEN_MONSTER_DIE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_CHANCE_TO_FULLY_RECOVER_MANA:
					ENTITY_PROP_CHANCE_TO_FULLY_RECOVER_MANA = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_MANA_USE_REDUCTION_RATE:
					ENTITY_PROP_MANA_USE_REDUCTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AG_RECOVERY:
					ENTITY_PROP_AG_RECOVERY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_AG_USE_REDUCTION_RATE:
					ENTITY_PROP_AG_USE_REDUCTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_RECOVERY:
					ENTITY_PROP_SD_RECOVERY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE:
					ENTITY_PROP_SD_RECOVERY_WHEN_MONSTER_DIE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_FULL_RECOVERY_CHANCE:
					ENTITY_PROP_SD_FULL_RECOVERY_CHANCE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_ABSORPTION_RATE:
					ENTITY_PROP_SD_ABSORPTION_RATE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_RATE_WHEN_ATTACKED:
					ENTITY_PROP_SD_RATE_WHEN_ATTACKED = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_SD_RATE_DURING_ATTACK:
					ENTITY_PROP_SD_RATE_DURING_ATTACK = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_ATTACK_IGNORES_SD_PROBABILITY:
					ENTITY_PROP_ATTACK_IGNORES_SD_PROBABILITY = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_BASIC_DEFENCE:
					ENTITY_PROP_BASIC_DEFENCE = d.Value;
					break;
				case MessageEntityPropID.ENTITY_PROP_EARN_GOLD_COIN_INCREATE_RATE:
					ENTITY_PROP_EARN_GOLD_COIN_INCREATE_RATE = d.Value;
					break;
				// This is the final case. Any id without a case here leaves the switch untouched,
				// and the loop moves on to the next entry.
				case MessageEntityPropID.ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB:
					ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB = d.Value;
					break;
				}
			}
		}

		/// <summary>
		/// Zeroes only the properties listed below. Unlike Set, it reaches the public properties
		/// that have no Set case. It skips ENTITY_PROP_STR2 to ENTITY_PROP_COM2, ENTITY_PROP_UCOIN
		/// and every private-setter property, so those still show what the last Set wrote. The
		/// private-setter ones can return to zero only through a Set whose list carries their ids
		/// with Value 0.
		/// </summary>
		public void Clear()
		{
			// Each reset uses 0L, the value these properties hold before any Set. After Clear,
			// these fields alone read like those of a fresh object.
			ENTITY_PROP_LEVEL = 0L;
			ENTITY_PROP_EXP = 0L;
			ENTITY_PROP_GOLD = 0L;
			ENTITY_PROP_POINTS = 0L;
			ENTITY_PROP_STR = 0L;
			ENTITY_PROP_AGI = 0L;
			ENTITY_PROP_VIT = 0L;
			ENTITY_PROP_ENE = 0L;
			ENTITY_PROP_COM = 0L;
			// The STR2-to-COM2 properties are declared between COM and SYCEE, yet no reset for
			// them appears here.
			ENTITY_PROP_SYCEE = 0L;
			ENTITY_PROP_INTEGRAL = 0L;
			// ENTITY_PROP_UCOIN is declared just before HP_MAX, but it has no reset here, unlike
			// its neighbours.
			ENTITY_PROP_HP_MAX = 0L;
			ENTITY_PROP_MP_MAX = 0L;
			ENTITY_PROP_SD_MAX = 0L;
			ENTITY_PROP_AG_MAX = 0L;
			ENTITY_PROP_HP = 0L;
			ENTITY_PROP_MP = 0L;
			ENTITY_PROP_SD = 0L;
			ENTITY_PROP_AG = 0L;
			ENTITY_PROP_ATTACK_MAX = 0L;
			ENTITY_PROP_ATTACK_MIN = 0L;
			ENTITY_PROP_SUCCESS_ATTACK_RATE = 0L;
			ENTITY_PROP_SUCCESS_ATTACK_RATE_PVP = 0L;
			ENTITY_PROP_DEFENCE = 0L;
			ENTITY_PROP_SUCCESS_DEFENCE_RATE = 0L;
			ENTITY_PROP_SUCCESS_DEFENCE_RATE_PVP = 0L;
			ENTITY_PROP_ATTACK_SPEED = 0L;
			ENTITY_PROP_MOVE_SPEED = 0L;
			// The RESTORE and percentage properties from here down are never written by Set. After
			// this reset they stay 0 until outside code assigns them through their public setters.
			ENTITY_PROP_RESTORE_HP = 0L;
			ENTITY_PROP_RESTORE_MP = 0L;
			ENTITY_PROP_RESTORE_SD = 0L;
			ENTITY_PROP_RESTORE_AG = 0L;
			ENTITY_PROP_RESTORE_HP_PERCENTAGE = 0L;
			ENTITY_PROP_RESTORE_MP_PERCENTAGE = 0L;
			ENTITY_PROP_RESTORE_SD_PERCENTAGE = 0L;
			ENTITY_PROP_RESTORE_AG_PERCENTAGE = 0L;
			ENTITY_PROP_MONSTER_DEATH_RESTORE_HP_PERCENTAGE = 0L;
			ENTITY_PROP_MONSTER_DEATH_RESTORE_MP_PERCENTAGE = 0L;
			ENTITY_PROP_MONSTER_DEATH_RESTORE_SD_PERCENTAGE = 0L;
			ENTITY_PROP_MONSTER_DEATH_RESTORE_AG_PERCENTAGE = 0L;
			ENTITY_PROP_REDUCTION_OF_ITEMS_LOSS_PERCENTAGE = 0L;
			ENTITY_PROP_IGNORE_DEFENSE_RATE = 0L;
			ENTITY_PROP_REDUCE_DAMAGE_PERCENTAGE = 0L;
			ENTITY_PROP_DAMAGE_REBOUND_PERCENTAGE = 0L;
			ENTITY_PROP_DOUBLE_DAMAGE_RATE = 0L;
			ENTITY_PROP_TRIPLE_DAMAGE_RATE = 0L;
			// This is the last reset. The private-setter properties declared after this one are
			// left exactly as Set last wrote them.
			ENTITY_PROP_MONSTER_DROPS_GOLD_PERCENTAGE = 0L;
		}
	}
}
