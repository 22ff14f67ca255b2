/*
 * Collects the string keys that name events for scene loading, local role state, pets, inventory
 * and currency, tasks, on-hook play, chat, buffs, the consignment shop, recharge, rankings and
 * siege status. Each value is the same text as its identifier except OnClickExchange, whose value
 * is "ConfirmExchange", so text that matches the identifier name will not match that key. Because
 * these are const fields, their values are compiled into every caller.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Holds only const string fields and no instance members; using the constants instead of
	/// literals keeps sender and listener spelling in step, including the mixed case in
	/// UPDATELOCALROLE_OnHooK_SKILL and TranscriptTYpe.
	/// </summary>
	public class EventTypeId
	{
		/// <summary>
		/// Key for scene-load progress, kept as a separate string from ENTER_SCENE so listeners on
		/// one are not reached by the other.
		/// </summary>
		public const string LOAD_SCENE_PROGRESS = "LOAD_SCENE_PROGRESS";
		public const string ENTER_SCENE = "ENTER_SCENE";

		/// <summary>
		/// Attack-button key; the skill-button key below is a different string, so the two inputs
		/// can be told apart.
		/// </summary>
		public const string UI_ATTACKBTN = "UI_ATTACKBTN";

		public const string UI_SKILLBTN = "UI_SKILLBTN";
		/// <summary>
		/// Two separate keys update the local role's skills, a plain one and an on-hook one, and a
		/// listener on one is not triggered by the other.
		/// </summary>
		public const string UPDATELOCALROLE_SKILL = "UPDATELOCALROLE_SKILL";
		public const string UPDATELOCALROLE_OnHooK_SKILL = "UPDATELOCALROLE_OnHooK_SKILL";
		//网格状态变更
		public const string LOCALROLE_GRIDCHANGE = "LOCALROLE_GRIDCHANGE";
		/// <summary>
		/// Key for detailed movement of the local role, distinct from the grid-change key above.
		/// </summary>
		public const string LOCALROLE_MOVE_IN_DETAIL = "LOCALROLE_MOVE_IN_DETAIL";

		//角色经验变更
		public const string LOCALROLE_EXP_CHANGE = "LOCALROLE_EXP_CHANGE";

		//设置主角属性
		public const string LOCALROLE_SET_PROPERTY = "LOCALROLE_SET_PROPERTY";

		//进入PVP状态
		public const string LOCALROLE_PVPSTATUE = "LOCALROLE_PVPSTATUE";

		//设置主角宠物属性
		public const string LOCALPET_SET_PROPERTY = "LOCALPET_SET_PROPERTY";

		//设置怪属性
		public const string LOCALMONSTER_SET_PROPERTY = "LOCALMONSTER_SET_PROPERTY";

		//设置其他玩家属性
		public const string OTHERROLE_SET_PROPERTY = "OTHERROLE_SET_PROPERTY";

		/// <summary>
		/// Chat UI key; SHOW_MAINLB_TEXT and SHOW_MAINCT_TEXT further down are different keys for
		/// channel text and main chat text.
		/// </summary>
		public const string UI_CHAT = "UI_CHAT";

		//夺宝能量值变化
		public const string LOTTERY_ENERGY_VALUE_CHANGE = "LOTTERY_ENERGY_VALUE_CHANGE";

		//背包金币改变
		public const string KNAPSACK_COIN_CHANGE = "KNAPSACK_COIN_CHANGE";

		//仓库金币(银两)改变
		public const string WAREHOUSE_COIN_CHANGE = "WAREHOUSE_COIN_CHANGE";

		//背包物品发生变化事件
		public const string KNAPSACK_ITEM_CHANGE = "KNAPSACK_ITEM_CHANGE";
		//装备栏中装备属性发生变化响应事件
		public const string KNAPSACK_EQUIPMENT_PROP_CHANGE = "KNAPSACK_EQUIPMENT_PROP_CHANGE";

		//任务状态改变
		public const string ROLETASK_CHANGE = "ROLETASK_CHANGE";
		//任务放弃
		public const string ROLETASK_GIVEUP = "ROLETASK_GIVEUP";
		//挂机开始
		public const string ROLE_ONHOOK_START = "ROLE_ONHOOK_START";
		//挂机停止
		public const string ROLE_ONHOOK_STOP = "ROLE_ONHOOK_STOP";
		//修改挂机状态
		public const string ROLE_ONHOOK_CHANGE = "ROLE_ONHOOK_CHANGE";
		//刷新宠物面板
		public const string PET_DATA_REFRESH = "PET_DATA_REFRESH";
		//刷新召唤兽面板
		public const string SUMMON_DATA_REFRESH = "SUMMON_DATA_REFRESH";

		//刷新技能网格
		public const string LOCAL_ROLE_SKILL_CHANGE = "LOCAL_ROLE_SKILL_CHANGE";

		//进入NPC区域
		public const string NPC_ENTER = "NPC_ENTER";
		//组队
		public const string TEAM_MESSAGE_CHANGE = "TEAM_MESSAGE_CHANGE";

		//购买华丽物品
		public const string SUCCESSFUL_PURCHASE_GOODS = "SUCCESSFUL_PURCHASE_GOODS";

		//玩家首冲状态改变
		public const string PLAYER_HAVE_FRIST_CHANGE = "PLAYER_HAVE_FRIST_CHANGE";

		//角色主线支线任务状态发生变化事件
		public const string CAREER_TASK_CHANGE = "CAREER_TASK_CHANGE";

		//显示世界，系统等频道聊天文本
		public const string SHOW_MAINLB_TEXT = "SHOW_MAINLB_TEXT";

		//显示主聊天文本
		public const string SHOW_MAINCT_TEXT = "SHOW_MAINCT_TEXT";

		//建立buff
		public const string BUFF_CREAT = "BUFF_CREAT";
		//英兽主画面透明
		public const string PET_ANYINGHIDE = "PET_ANYINGHIDE";
		//buff移除
		public const string BUFF_REMOVE = "BUFF_REMOVE";
		//英兽主动画显示
		public const string PET_ANYINGSHOW = "PET_ANYINGSHOW";
		//成功购买药品
		public const string SUCCEEDBUYMEDICINE = "SUCCEEDBUYMEDICINE";

		//宠物属性变化
		public const string PET_DATA_CHANGE = "PET_DATA_CHANGE";

		//寄卖行列表进入
		public const string Consignment_Items_Enter = "Consignment_Items_Enter";

		//打折出售商品
		public const string HAVE_TO_BUY = "HAVE_TO_BUY";

		//寄卖行列表退出
		public const string Consignment_Items_Leave = "Consignment_Items_Leave";

		//寄卖行筛选出售物品类型
		public const string Filter_The_Types_Of_Items_On_Consignment = "Filter_The_Types_Of_Items_On_Consignment";

		//刷新寄卖行
		public const string RefreshConsignment = "RefreshConsignment";

		//充值金额发生改变
		public const string RechargeAmountChange = "RechargeAmountChange";

		//首充福利已领取
		public const string Has_Received = "Has_Received";

		//更新排行榜记录
		public const string UpdateRankInfo = "UpdateRankInfo";

		//物体被删除
		public const string DeletedItem = "DeletedItem";

		//完成任务
		public const string SucceedTask = "SucceedTask";

		//刷新天赋点
		public const string RefreshFreePoint = "RefreshFreePoint";

		//分配天赋点
		public const string AddTatentPoint = "AddTatentPoint";

		//确认兑换
		public const string OnClickExchange = "ConfirmExchange";

		//金币变化
		public const string ChangeGold = "ChangeGold";

		//攻防状态改变
		public const string SiegeCityStatusChange = "SiegeCityStatusChange";

		//ping显示
		public const string PingChange = "PingChange";

		//切换本周历练和历练详情
		public const string TranscriptTYpe = "TranscriptTYpe";
	}
}
