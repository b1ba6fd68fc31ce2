namespace ILGame
{
	//宠物装备部位
	public enum EquipPetType
	{
		/// <summary>
		/// Slot numbers differ from EquipPos: here head is 2 and clothes 4, while EquipPos has
		/// clothes 2 and head 3.
		/// </summary>
		Weapon = 1,   //武器
		Head = 2,     //头部
		Jewelry = 3,  //饰品
		Clothes = 4,  //护甲
	}

	//地图状态
	public enum MapState
	{
		ChangeMap = 0,  //切换地图
		EnterMap = 1,   //进入地图
		InMap = 2,      //在地图中
		ClearMap = 3,   //清理地图
	}

	//设置类型
	public enum SettingType
	{
		SettingTeanReq = 1,
		SettingBattleReq = 2,
		SettingSale = 3,
		SettingHideName = 4,
		SettingSimpleModel = 5,
		AutoLockScreen = 6,
		SettingSoundVoice = 7,
		SettingSoundEffect = 8,
		SettingChatChannel = 9,
		SettingFriendChatPlayers = 10,
		SettingPCExtentWindow = 11,
		SettingChatSystemTips = 12,
		SettingFamilyPetFeedTips = 13,
		SettingEvaluate = 14,
	}

	//任务类型
	public enum TaskType
	{
		/// <summary>
		/// Task types use large ids, 10018 to 10022 and 490074, not small indexes.
		/// </summary>
		TASK_MAIN = 10018,        //主线
		TASK_DAILY = 10019,       //日常
		TASK_ROLE_TRANS = 10020,  //角色转生
		TASK_PET_TRANS = 10021,   //宠物转生
		TASK_BRANCH = 10022,      //支线
		TASK_RUNRING = 490074,    //跑环
	}

}
