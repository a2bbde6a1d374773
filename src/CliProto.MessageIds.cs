public partial class CliProto
{
	/// <summary>
	/// Every member is the message number that goes on the wire, so client and servers must agree
	/// on each value. Never renumber or reuse a value; a stale peer would read a packet as a
	/// different message.
	/// </summary>
	public enum EN_CliProto_MessageID : int
	{
		/// <summary>
		/// The prefix marks direction. CGID is a client request to the login side and GCID is its
		/// reply. CSID is a client-to-game message and SCID is game-to-client. The pairs below
		/// follow this.
		/// </summary>
		CGID_LOGIN = 1,	//登录请求
		GCID_LOGIN = 2,	//登录回包

		CGID_LOGOUT = 3,	//退出请求
		GCID_LOGOUT = 4,	//退出回包

		GCID_ROLELIST = 5,	//角色列表

		CGID_CREATEROLE = 6,	//创建角色请求
		GCID_CREATEROLE = 7,	//创建角色回包

		CGID_DELROLE = 8,	//删除角色请求
		GCID_DELROLE = 9,	//删除角色回包

		/// <summary>
		/// Numbers 10 to 13 and 16 to 20 are skipped. Treat such gaps as possibly reserved by a
		/// peer rather than free.
		/// </summary>
		CGID_SELECTROLE = 14,	//选择角色请求
		GCID_SELECTROLE = 15,	//选择角色回包

		GCID_QUEUE_INFO = 21,	//排队信息
		/// <summary>
		/// These GPK numbers are spaced by two (26, 28, 30, 32). The odd numbers between them have
		/// no member here.
		/// </summary>
		GCID_GPK_DYN_CODE = 26,   //发送GPK动态加载代码
		CGID_GPK_NEGLECT = 28,    //无视客户端加载GPK动态加载代码
		GCID_GPK_CAL_ORIGIN = 30,    //是否发送原始数据进行捕鱼计算
		CGID_GPK_CAL_RESULT = 32,    //GPK计算结果保存


		/// <summary>
		/// This block, 100 to 107, holds messages shared by every session state: errors, heartbeat,
		/// public strings and line selection.
		/// </summary>
		GCID_ERROR = 100,		//错误码
		GCID_ERRORSTRING = 101,	//错误信息
		CGID_HEART_BEAT = 102,	//心跳
		GCID_HEART_BEAT = 103,	//心跳回包
		GCID_PUBLIC_STRING = 104, // 公共字符串
		CGID_GET_LINE_INFO_REQ = 105, // 客户端向服务器请求该角色下的服务器组选择界面信息
		GCID_GET_LINE_INFO_ACK = 106, // 服务器回包

		/// <summary>
		/// The heartbeat acknowledgement is 107, not next to the 102 and 103 pair. Keep both,
		/// because they are distinct messages.
		/// </summary>
		GCID_HEART_BEAT_ACK = 107,	//心跳ACK
	
		/// <summary>
		/// Members from here to 1428 name traffic between servers (login, game, route, matching).
		/// They share this enum so both sides use one numbering, even where the client never sends
		/// or receives them.
		/// </summary>
		LGID_LOGIN_REQ = 1001,      //login向login发的logreq
		LGID_LOGIN_ACK = 1003,      //login向login回的loginack

		GSID_SERVERINFO_RPT = 1100,     //game向login汇报logic
		GSID_SERVER_GROUP_DESC_RPT = 1110, // 游戏服务器组描述汇报（目前会同步给前端）

		GSID_ENTERGAME_REQ = 1211,        //login向game通知进入游戏
		GSID_ENTERGAME_ACK = 1212,        //game向login进入游戏返回

		GSID_LEAVEGAME_REQ = 1221,        //login向game通知离开游戏
		GSID_LEAVEGAME_ACK = 1222,        //game向login离开游戏返回

		GSID_KICKOUT_NTF = 1231,         //game通知登录服踢出用户

		GSID_MSG_BROADCAST = 1232,        //game广播消息


		GSID_LOAD_GSDATA_NTF = 1242,        //game通知game加载数据

		GSID_UPDATEGMLEVEL_NTF = 1246,        //game通知game更新登录锁状态

		GSID_SWITCHSCENE_REQ = 1247,        //game请求切换场景
		GSID_SWITCHSCENE_ACK = 1248,        //game切换场景回复

		GSID_CHANGEROLENAME_REQ = 1249,     //game请求改名
		GSID_CHANGEROLENAME_ACK = 1250,     //game改名回复
		GSID_CHANGEROLENAME_NTF = 1251,     //game通知玩家改名

	        /// <summary>
	        /// The GSGT prefix differs from the GSID members around it. Only the value matters on
	        /// the wire.
	        /// </summary>
	        GSGTID_GAMESERVER_TYPE_NTF = 1252,  //game服通知登陆场景的服务类型

		/// <summary>
		/// The two prefixes of this request and reply pair do not match. Look the pair up by value,
		/// not by name.
		/// </summary>
		GTGRSID_QUERY_SCENE_REQ = 1300,   // game询问route服器该角色应该进入哪个场景
		GIDTGRS_QUERY_SCENE_ACK = 1301,   // route回复game服场景	


		//客户端组队竞技场
		MSID_CROSS_STARTMATCH_REQ = 1400,   // gameserver向matching请求匹配
		/// <summary>
		/// Matching numbers run 1400 to 1414. 1415 to 1419 have no member, and 1420 is a
		/// game-to-client notice that sits inside this range.
		/// </summary>
		MSID_CROSS_STARTMATCH_NTF = 1401,   // matching向客户端请求匹配的状态

		MSID_CROSS_CANCELMATCH_REQ = 1402,   // gameserver向matching请求取消匹配
		MSID_CROSS_CANCELMATCH_NTF = 1403,   // matching向客户端请求取消匹配的状态
		MSID_CROSS_MATCHRESULT_NTF = 1404,   // matching向routksever报告匹配结果
		MSID_CROSS_SYNCTEAM_NTF = 1405,   // matching同步匹配对那天
		MSID_CROSS_ROLE_RANK_REQ = 1406,   // pvp,3v3排行榜角色实时更新
		MSID_CROSS_ROLE_RANK_ACK = 1407,   // pvp,3v3排行榜角色实时更新回复
		MSID_CROSS_CHAOS_START_NTF = 1408,   // 战场开始通知matching
		MSID_CROSS_CHAOS_CAMP_NTF = 1409,   // 战场通知matching阵营分配信息

		MSID_CROSS_SEND_MAIL_REQ = 1410,   // matching发送邮件请求
		MSID_CROSS_PVPINFO_REQ = 1411,   // matching向game询问双方玩家信息
		MSID_CROSS_PVPINFO_ACK = 1412,   // game返回双方玩家信息
		MSID_CROSS_GUILD_RANK_ACK = 1413,   // 公会awakkebg 战公会排行回复
		MSID_CROSS_PVP_REWARDS_NTF = 1414,    // matchserver向gameserver报告pvp奖励信息

		SCID_CROSS_PVPRESULT_NTF = 1420, // finishgameserver 向客户端ntf pvp平局的信息

		//15v15
		MSID_CROSS_15V15_STARTMATCH_REQ = 1421, // gameserver向matching请求15v15匹配
		MSID_CROSS_15V15_STARTMATCH_NTF = 1422, // matching返回15v15匹配的状态

		MSID_CROSS_15V15_CANCELMATCH_REQ = 1423, // gameserver向matching请求取消匹配
		MSID_CROSS_15V15_CANCELMATCH_ACK = 1424, // matching返回取消匹配的状态
		MSID_CROSS_15V15_ALL_CANCELMATCH_NTF = 1425, // matching返回所有15v15匹配队列的取消匹配的状态			
		MSID_CROSS_15V15_SYNC_STARTMATCH_NTF = 1426, // matching向gameserver同步15v15匹配开始状态
		MSID_CROSS_15V15_SYNC_QUITGAME_NTF = 1427, // matching向gameserver同步15v15退出状态
		MSID_CROSS_15V15_SYNC_ENDGAME_NTF = 1428, // matching向gameserver同步15v15结束状态

		/// <summary>
		/// Scene entry and level flow use the 2000 range. 2008, 2009 and 2020 to 2029 have no
		/// member.
		/// </summary>
		SCID_SELF_LOADSCENE = 2000,       //自已在loadscene

		CSID_ENTERSCENE = 2001,          //玩家请求进入场景
		SCID_SELF_ENTERSCENE = 2002,      //自已进入场景

		SCID_SELF_DATA_END = 2003,	//场景数据下载完成，允许进行下一步动作

		SCID_SELF_APPEAR = 2004,          //自已角色开始出现
		SCID_SELF_BASE_PRO = 2005,          //自己的基础属性

		CSID_LEVEL_REQ = 2006,//进入关卡请求
		SCID_LEVEL_ACK = 2007,//进入关卡回复

		CSID_LEVEL_RESULT_NTF = 2010,//关卡结算通知

		SCID_TREASURE_CHEST_NTF = 2011,//宝箱通知

		CSID_OPEN_TREASURE_CHEST_REQ = 2012,//宝箱开启请求
		SCID_OPEN_TREASURE_CHEST_ACK = 2013,//宝箱开启回复

		SCID_LEVEL_INFO = 2014,
		CSID_GET_BATTLE_BOX_REQ = 2015, 
		SCID_GET_BATTLE_BOX_ACK = 2016, 
		SCID_BATTLE_GOT_STAR_NTF = 2017,
		
		CSID_RESET_LEVEL_REQ = 2018, // 请求重置副本
		SCID_RESET_LEVEL_ACK = 2019, // 回复重置副本



		/// <summary>
		/// Volatile properties are 2030, apart from the base properties at 2005. The two are
		/// separate messages.
		/// </summary>
		SCID_SELF_VOLATILE_PRO = 2030,          //自己的易变属性

		SCID_CLIENT_CONFIG_NTF = 2040, //服务器打给客户端的配置
		CSID_CLIENT_CONFIG_UPDATE = 2041, //客户端用来更新配置
		
		/// <summary>
		/// 2050 and 2051 carry no comment. Their meaning rests on the handlers that use them.
		/// </summary>
		SCID_ERROR_NTF = 2050,

		SCID_RESOURCE_VERSION_NTF = 2051,

		/// <summary>
		/// Item messages start at 2100. The bag and equipment sync notices below come in
		/// single-enter and single-leave pairs that update one entry instead of resending the list.
		/// </summary>
		SCID_SELF_ITEM_NTF = 2100,       //自己的物品信息
        CSID_MOVE_ITEM_REQ = 2101,       //请求移动物品 包括交换
        SCID_MOVE_ITEM_ACK = 2102,       //移动物品回复


		SCID_ROLE_BAG_NTF = 2110,		// 同步背包物品
		SCID_ROLE_EQUIP_NTF = 2111,		// 同步装备物品
		CSID_ROLE_EQUIP_REQ = 2112,		// 请求穿脱装备
		CSID_ROLE_EVENT_REQ = 2113,		// 请求打开修改属性物品的界面 // map_cs_pro.msg
		SCID_ROLE_BAG_SINGLE_LEAVE_NTF = 2114,		// 同步背包物品减少
		SCID_ROLE_BAG_SINGLE_ENTER_NTF = 2115,		// 同步背包物品增加
		SCID_ROLE_EQUIP_SINGLE_LEAVE_NTF = 2116,		// 同步装备物品减少
		SCID_ROLE_EQUIP_SINGLE_ENTER_NTF = 2117,		// 同步装备物品增加
		/// <summary>
		/// These three are marked as no longer used, but they keep their numbers so no new message
		/// takes 2118 to 2120.
		/// </summary>
		CSID_ROLE_ITEMUP_RPT = 2118,		// 通知物品强化 (已废弃) (将在文件头部指向新的宏)
		SCID_ROLE_ITEMUP_NTF = 2119,    // 旧版本装备强化数据 	-- 已废弃
		SCID_ROLE_ITEMUP_ACK = 2120,    // 旧版本装备强化返回消息 	-- 已废弃
		SCID_ROLE_SUIT_NTF = 2121,		// 玩家身上的套装效果

		CSID_ROLE_HOLE_ON_REQ = 2122,		// 请求在装备上镶嵌宝石
		SCID_ROLE_HOLE_ON_ACK = 2123,		// 返回镶嵌宝石结果
		CSID_ROLE_HOLE_OFF_REQ = 2124,		// 请求拆解装备上的宝石
		SCID_ROLE_HOLE_OFF_ACK = 2125,		// 返回拆解装备上的宝石结果
		CSID_ROLE_HOLE_REFRESH_REQ = 2126,		// 请求宝石洗练
		SCID_ROLE_HOLE_REFRESH_ACK = 2127,		// 宝石洗碳结果
		
		// 宝石合成 功能已经关闭
		CSID_ROLE_HOLE_MERGE_REQ = 2128,		// 请求宝石合成
		SCID_ROLE_HOLE_MERGE_ACK = 2129,		// 返回宝石合成结果
		CSID_ROLE_HOLE_MERGE2_REQ = 2130,		// 请求宝石合成
		SCID_ROLE_HOLE_MERGE2_ACK = 2131,		// 返回宝石合成结果


		// 解锁状态 (背包物品)
        // 玩家是否进入游戏世界，包括游戏大厅
        CSID_LOCK_RPT = 2140,

		// 玩家使用物品
		CSID_ROLE_USEITEM_REQ = 2141,
		/// <summary>
		/// 2142 has no member, so the pet use-item pair starts at 2143.
		/// </summary>
		CSID_PET_USEITEM_REQ = 2143,
		SCID_PET_USEITEM_ACK = 2144,

		SCID_ROLE_LIMIT_NTF = 2145,     // 限时物品剩余时间（目前只有限时装备）

		CSID_GATHER_ITEM_MERGE_REQ = 2150,
		/// <summary>
		/// The gather merge reply is 2152, not 2151. 2151 has no member.
		/// </summary>
		SCID_GATHER_ITEM_MERGE_ACK = 2152,
		SCID_GATHER_INFO_NTF = 2153,
		SCID_GATHER_SINGLE_ENTER_NTF = 2154,
		SCID_GATHER_SINGLE_LEAVE_NTF = 2155,
		CSID_ROLE_PROD_REQ = 2156,
		SCID_ROLE_PROD_ACK = 2157,

		SCID_ROLE_USEITEM_START_ACK = 2160,
		SCID_ROLE_USEITEM_END_ACK = 2161,
		SCID_ROLE_SELLITEM_START_ACK = 2162,
		SCID_ROLE_SELLITEM_END_ACK = 2163,

		/// <summary>
		/// Item click reply is 2170, while the request for it is CSID_ROLE_EVENT_REQ at 2113.
		/// </summary>
		SCID_ROLE_EVENT_ACK =2170,	// 点击物品
		// 选择时装与UI上的装备进行分离
		CSID_SET_HAT_REQ = 2180,		 // 戴帽子/摘帽子。玩家装备的帽子有单独的栏位，与其它装备分离
		SCID_SET_HAT_ACK = 2181,
		
		CSID_ROLE_AVATAR_MERGE_REQ = 2182, // 时装升级
		SCID_ROLE_AVATAR_MERGE_ACK = 2183,

		CSID_SET_AVATAR_REQ = 2184, // 替换时装
		SCID_SET_AVATAR_ACK = 2185,

		CSID_ROLE_AVATAR_SEAL_REQ = 2186, // 时装分解
		SCID_ROLE_AVATAR_SEAL_ACK = 2187,

		/// <summary>
		/// Skill messages occupy 2200 to 2210. Main tasks follow at 2250 to 2255. The skill-use
		/// notice at 2255 sits in the task block.
		/// </summary>
		SCID_USER_SKILLS_NTF = 2200,//玩家技能信息
		CSID_LEARN_SKILL = 2201,//学习技能请求
		SCID_SKILL_INFO_NTF = 2202,//技能信息 
		SCID_REMOVE_SKILL_NTF = 2203,//删除技能通知
		SCID_SKILL_POINT_NTF = 2204,//技能点数量通知
		CSID_SKILL_RESET_ALL_REQ = 2205,//重置
		SCID_ARCAN_ECRYSTAL_NTF = 2206,//奥能技能信息

		CSID_SET_CUR_EXPERT_SKILL_REQ = 2207, // 设置为启用的专家技能（cur_skill_id）
		SCID_SET_CUR_EXPERT_SKILL_ACK = 2208,


		CSID_RESET_ARCAN_SKILL_REQ = 2209, // 重置奥能技能
		SCID_RESET_ARCAN_SKILL_ACK = 2210,

		SCID_MAIN_TASK_LIST_NTF = 2250,	//主线任务
		SCID_GET_MAIN_TASK_NTF = 2251 ,	//领取一个任务
		CSID_GET_MAIN_TASK_REWARD_REQ = 2252 ,	//领取任务奖励
		SCID_MAIN_TASK_INFO_NTF = 2253,	//主线信息
		SCID_REMOVE_MAIN_TASK_NTF = 2254,//提交任务
		SCID_USE_SKILL_NTF = 2255, // 角色使用技能

		SCID_USER_PETS_NTF = 2300,//玩家宠物
		SCID_PET_INFO_NTF = 2301,//玩家宠物信息
		CSID_SET_BATTLE_PET_REQ = 2302,//宠物上阵请求
		SCID_SET_BATTLE_PET_NTF = 2303,//上阵宠物通知
		/// <summary>
		/// 2304 to 2309 and 2318 to 2329 have no member.
		/// </summary>
		CSID_PET_GET_EXP_RPT = 2310,//宠物获得经验通知
		SCID_PET_LEVEL_NTF = 2311,//宠物升级通知
		CSID_PET_UP_REQ = 2312,//宠物升级请求

		/// <summary>
		/// 2313 answers CSID_PET_UP_REQ at 2312. 2336 answers the pet experience report at 2310.
		/// </summary>
		SCID_PET_UP_ACK = 2313,  // 宠物升级请求 回复
		CSID_PET_MERGE_REQ = 2314,//宠物合成
		SCID_PET_ADD_NTF = 2315,//宠物增加通知
		SCID_PETS_RECORD_NTF = 2316,//宠物历史
		SCID_PET_BAG_NTF = 2317,//宠物简要信息同步
		CSID_PET_EQUIP_REQ = 2330,//宠物装备相关
		CSID_PET_EVENT_REQ = 2331,//宠物装备相关
		SCID_PET_BAG_SINGLE_LEAVE_NTF = 2332,
		SCID_PET_BAG_SINGLE_ENTER_NTF = 2333,
		CSID_PET_TEAM_RPT = 2334,    // 请求调整阵法
		SCID_PET_TEAM_NTF = 2335,    // 通知调整阵法
		SCID_PET_GET_EXP_ACK = 2336, // 照济池经验返回

		SCID_PET_SINGLE_ENTER_NTF = 2337,
		SCID_PET_SINGLE_LEAVE_NTF = 2338,

		SCID_PET_EVENT_ACK =2350,//宠物重生相关
		CSID_PET_USE_EXP_RPT = 2351,//使用宠物经验药
		CSID_PET_BR_REQ = 2352,//宠物重生
		SCID_PET_BR_ACK = 2353,//宠物回复

		CSID_PET_UP2_REQ = 2360,//宠物炼化请求
		SCID_PET_UP2_ACK = 2361,//宠物炼化回复
		CSID_PET_LEARN_SKILL_REQ = 2362,//宠物学习技能
		SCID_PET_LEARN_SKILL_ACK = 2363,//宠物学习技能回复

		/// <summary>
		/// The SCID prefix here does not give the direction. The comment marks 2364 as the client's
		/// request and 2365 as the server's answer.
		/// </summary>
		SCID_GET_SERVER_TIME_REQ = 2364, // 客户端请求服务器时间
		SCID_GET_SERVER_TIME_ACK = 2365, // 服务器时间回复

		CSID_PET_TRAIN_REQ = 2366, // 请求宠物模拟培养
		SCID_PET_TRAIN_ACK = 2367, // 回复宠物模拟培养
		CSID_PET_ACCEPT_TRAIN_REQ = 2368, // 请求接受当前宠物模拟培养的结果
		SCID_PET_ACCEPT_TRAIN_ACK = 2369, // 回复接受当前宠物模拟力量的结果
		CSID_PET_ABANDON_TRAIN_REQ = 2370, // 请求丢弃当前宠物模拟培养的结果
		SCID_PET_ABANDON_TRAIN_ACK = 2371, // 回复丢弃当前宠物模拟培养的结果

		CSID_PET_USE_POTENTIAL_FOOD_REQ = 2372, // 请求对宠物使用天材地宝
		SCID_PET_USE_POTENTIAL_FOOD_ACK = 2373, // 回复对宠物使用天材地宝的结果

		/// <summary>
		/// Request and notice share the name CSID_PET_APPEAR or SCID_PET_APPEAR and differ by
		/// prefix only. 2396 and 2397 carry the same comment but are different values.
		/// </summary>
		CSID_PET_APPEAR = 2395,       //客户端请求宠物出现
		SCID_PET_APPEAR = 2396,       //宠物出现通知
		SCID_MONSTER_APPEAR = 2397,       //宠物出现通知

		CSID_SELF_CUR_PRO_NTF = 2398,        //自己的计算属性

		/// <summary>
		/// 2399 is a result for comparing property calculation. The comment ties it to server
		/// testing.
		/// </summary>
		SCID_SELF_CUR_PRO_CAL_RESULT_ACK = 2399,       //属性计算对比结果 GPK DEBUG 暂时添加用于服务器自动化测试

		SCID_OTHER_APPEAR = 2400,       //他人出现
		SCID_OTHER_UPDATE = 2401,       //他人属性变更
		SCID_OTHER_DISAPPEAR = 2402,       //他人消失

		CSID_MOVE_SYNC_NTF = 2403,          //请求移动同步
		SCID_MOVE_SYNC_NTF = 2404,          //移动变化通知

        // 战场相关
        CSSCID_CHAOS_OBJ_PRO_CHANGE_NTF = 2405,      //服务器通知属性变更
        CSSCID_CHAOS_PLAY_ANIMATION_NTF = 2406,      //服务器通知客户端播放动画
		CSSCID_CHAOS_STOP_ANIMATION_NTF = 2407,      //服务器通知客户端播放动画
        CSSCID_CHAOS_PLAY_EFFECT_NTF = 2408,      //服务器通知客户端播放特效 （技能，buff，子弹）
        CSSCID_CHAOS_PLAY_HIT_EFFECT_NTF = 2409,      //服务器通知客户端播放受击特效
        CSSCID_CHAOS_PLAY_BUFF_EFFECT_NTF = 2410,      //服务器通知客户端播放buff特效
        CSSCID_CHAOS_PLAY_AUDIO_NTF = 2411,      //服务器通知客户端播放音效

        CSSCID_CHAOS_SUMMON_BORN_NTF = 2412,      //服务器通知客户端召唤单位出生
        CSSCID_CHAOS_SUMMON_DEAD_NTF = 2413,      //服务器通知客户端召唤单位死亡
        CSSCID_CHAOS_TELEPORT_NTF = 2414,      //服务器通知客户端瞬移

        CSSCID_CHAOS_ADD_BUFF_CAST_ACTOR_NTF = 2415,      //服务器通知客户端为Buff添加演出(动画，特效，声音)
        CSSCID_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF = 2416,      //服务器通知客户端为删除Buff添加演出(动画，特效，声音)
       
        CSSCID_CHAOS_DAMAGE_NTF = 2417,      //服务器通知客户端伤害
        CSSCID_CHAOS_BASE_PRO_NTF = 2418,      //服务器通知客户端对象属性 (目前主要是角色)
        CSSCID_CHAOS_OPT_STATE_NTF = 2419,      //服务器通知客户端对象是否能移动或者攻击

		/// <summary>
		/// 2420 and 2421 pair a server notice with a client report of the hidden flag.
		/// </summary>
		SCID_OBJ_DISAPPEAR_FLAG_NTF = 2420,      //服务器通知角色前台显示隐藏状态
		CSID_DISAPPEAR_FLAG_NTF = 2421,      //前台角色设置隐藏状态

        CSSCID_CHAOS_REBIRTH_SUMMON_NTF = 2422,      //服务器通知客户端怪物尸体从场景消失
		SCID_CHAOS_POS_NTF = 2423, //通知战场中tower的位置属性，客户端确定摄像机的跟随对象

		SCID_CHAOS_RECONNECT_NTF = 2424, //战场重连成功通知

		/// <summary>
		/// 2601 and 2602 are both server messages answering the single request at 2600.
		/// </summary>
		CSID_CHAT = 2600,//聊天请求
		SCID_CHAT = 2601,//聊天回复
		SCID_CHAT_ACK = 2602,

		/// <summary>
		/// Friend numbers run 2800 to 2821. The full-list request is 2821, after its notice at
		/// 2800.
		/// </summary>
		SCID_FRIENDS_LIST_NTF = 2800,       //好友列表
		CSID_QUERY_ROLE_REQ = 2801,	   //模糊玩家查找请求
		SCID_QUERY_ROLE_ACK = 2802,       //模糊玩家查找响应

        CSID_ADD_FRIEND_REQ = 2803,	   //请求添加好友
        SCID_ADD_FRIEND_ACK = 2804,	   //请求添加好友返回
        CSID_REMOVE_FRIEND_REQ = 2805,	   //请求删除好友
        SCID_REMOVE_FRIEND_ACK = 2806,	   //请求删除好友返回
        
        CSID_DONATE_ACTION_POINT_REQ = 2807,//请求赠送体力
        SCID_DONATE_ACTION_POINT_ACK = 2808,//赠送体力返回
        SCID_DONATE_ACTION_POINT_OTHER_NTF = 2809,//收到赠送体力

        CSID_RECEIVE_ACTION_POINT_REQ = 2810,//请求领取体力
        SCID_RECEIVE_ACTION_POINT_ACK = 2811,//领取体力返回

        CSID_RESPONSE_ADD_FRIEND_REQ = 2812,//请求应答
        SCID_REQUEST_ADD_FRIEND_NTF = 2813,//收到请求
        SCID_FRIEND_INFO_CHANGE_NTF = 2814,//体力领取  AL赠送通知用
        SCID_FRIEND_REMOVE_INVITE_NTF = 2815,//删除通知

        CSID_FRIEND_ASSIST_LIST_REQ = 2816,//请求好友支援列表
        SCID_FRIEND_ASSIST_LIST_ACK = 2817,//请求好友支援列表返回
        CSID_SELECT_FRIEND_ASSIST_REQ = 2818,//选择支援请求
        SCID_SELECT_FRIEND_ASSIST_ACK = 2819,//选择支援返回
        SCID_FRIEND_EPINFO_NTF = 2820,//感谢体力赠送信息

        CSID_FRIENDS_LIST_REQ = 2821,       //所有好友列表请求

		// 深渊
		SCID_ABYSS_TRIGGER_ACK = 3000, // 深渊界面开启通知

		CSID_ABYSS_OPEN_REQ = 3001, // 请求开启深渊
		/// <summary>
		/// The comment names the reply message type in a proto file. Keep this number in step with
		/// that definition.
		/// </summary>
		SCID_ABYSS_OPEN_ACK = 3002, // 见 game_map_remote.proto 的 MigrateAbyssOpenResp
		SCID_ABYSS_OPEN_NTF = 3003, // 玩家A开启了深渊

		CSID_GET_ABYSS_TRIGGER_LIST_REQ = 3004, // 获取深渊开启列表
		SCID_GET_ABYSS_TRIGGER_LIST_ACK = 3005, // -- 见 game_abyss_pro.proto

		CSID_GET_ABYSS_OPEN_LIST_REQ = 3006, // 获取已有自己加入的深渊的玩家
		SCID_GET_ABYSS_OPEN_LIST_ACK = 3007,

		CSID_GET_ABYSS_OPEN_REC_REQ = 3008, // 获取看名的深渊开启列表
		SCID_GET_ABYSS_OPEN_REC_ACK = 3009, // 这列表是这个玩家开启的！

		SCID_ENTER_ABYSS_ACK = 3011, // 拉进深渊

		SCID_ABYSS_RUN_NTF = 3016, // 深渊跑马灯通知

		//点金手
		CSID_DIANJIN_REQ = 3030, // 点金手请求
		SCID_DIANJIN_ACK = 3031, // 点金手返回

		//新的充值，开服基金功能
		CSID_DIANJIN_INFO_REQ = 3032,	//点金手请求次数信息请求
		SCID_DIANJIN_INFO_ACK = 3033,	//点金手请求次数信息返回
		CSID_ACTIVITY_TIMES_INFO_REQ = 3034, // 充值基金领取信息请求
		SCID_ACTIVITY_TIMES_INFO_ACK = 3035, // 充值基金领取信息返回

		//邮件
		SCID_MAIL_LIST_NTF = 3200,		//邮件列表
		CSID_SEND_MAIL_REQ = 3201,		//发送邮件请求
		SCID_SEND_MAIL_ACK = 3202,		//发送邮件回复
		CSID_GET_ITEM_FROM_MAIL_REQ = 3203, //从邮件中拾取物品请求
		CSID_GET_MONEY_FROM_MAIL_REQ = 3204, //从邮件中拾取物品请求
		CSID_READ_MAIL_REQ = 3205,		//阅读邮件请求
		SCID_READ_MAIL_ACK = 3206,		//阅读邮件回复
		CSID_DELETE_MAIL_REQ = 3207,	//删除邮件请求
		SCID_DELETE_MAIL_ACK = 3208,	//删除邮件回复
		SCID_UPDATE_MAIL_NTF = 3209,	//更新邮件通知

		//商城
		SCID_SHOP_ACTION_POINT_BOUGHT_NTF = 3300, //购买过体力信息

		CSID_SHOP_BUY_ACTION_POINT_REQ = 3301,	// 购买体力
		SCID_SHOP_BUY_ACTION_POINT_ACK = 3302,

		CSID_SHOP_EP_REMAINTIME_REQ = 3303,		// 体力分时页面请求
		SCID_SHOP_EP_REMAINTIME_ACK = 3304,		// 体力分时页面响应

		SCID_SHOP_BUY_PET_INFO_CHEAP_NTF = 3310, //集市购买宠物信息
		SCID_SHOP_BUY_PET_INFO_EXPENSIVE_NTF = 3311, //天衡楼购买宠物信息

		CSID_SHOP_BUY_PET_REQ = 3312,			//购买宠物请求
		SCID_SHOP_BUY_PET_ACK = 3313,			//购买宠物回复

		CSID_SHOP_GET_GOODSLIST_REQ = 3320,		//商品货架请求
		SCID_SHOP_GET_GOODSLIST_ACK = 3321,		//商品货架回复

		CSID_SHOP_BUY_GOODS_REQ = 3322,			//购买物品请求
		SCID_SHOP_BUY_GOODS_ACK = 3323,			//购买物品回复

		CSID_SHOP_BUY_PET_PAY_INFO_REQ = 3324,	//在线购买宠物信息请求
		SCID_SHOP_BUY_PET_PAY_INFO_ACK = 3325,	//在线购买宠物信息回复

		CSID_SHOP_SECRET_GOODS_REQ = 3350,      //获得密藏商店列表
		SCID_SHOP_SECRET_GOODS_ACK = 3351,      //密藏商店列表返回

		CSID_SHOP_SECRET_BUY_REQ = 3360,        //密藏商店购买
		SCID_SHOP_SECRET_BUY_ACK = 3361,        //密藏商店购买返回

		/// <summary>
		/// 3370 is a request with no reply member. Refresh results arrive through the notice at
		/// 3380.
		/// </summary>
		CSID_SHOP_SECRET_REFRESH_REQ = 3370,    //密藏商店手动刷新请求

		SCID_SHOP_SECRET_NTF = 3380,            //密藏商店自动刷新通知

		//pvp
		CSID_SELF_PVP_PRO_REQ = 3400,	//自己的PVP属性请求
		SCID_SELF_PVP_PRO_ACK = 3401,	//自己的PVP属性回复

		CSID_GET_PVP_MATCH_REQ = 3402,	//匹配请求
		SCID_GET_PVP_MATCH_ACK = 3403,	//匹配回复

		CSID_ENTER_PVP_REQ = 3404,		//进入pvp请求
		SCID_ENTER_PVP_ACK = 3405,		//进入pvp回复

		/// <summary>
		/// RETULT is spelled this way in both names. Code refers to the names as written.
		/// </summary>
		CSID_PVP_RETULT_REQ = 3406,		//pvp结果请求
		SCID_PVP_RETULT_ACK = 3407,		//pvp结果回复

		CSID_GET_RANK_LIST_REQ = 3408,	//获取排行列表请求
		SCID_GET_RANK_LIST_ACK = 3409,	//获取排行列表回复

		CSID_GET_PVP_MILITARY_REWARD_REQ = 3410,//获取pvp军衔奖励请求
		SCID_GET_PVP_MILITARY_REWARD_ACK = 3411,//获取pvp军衔奖励回复

		CSID_GET_PVP_REPUTE_REWARD_REQ = 3412,//获取pvp声望奖励请求
		SCID_GET_PVP_REPUTE_REWARD_ACK = 3413,//获取pvp声望奖励回复

		CSID_PVP_BUY_CHALLENGE_TIMES_REQ = 3414,//购买挑战次数请求
		SCID_PVP_BUY_CHALLENGE_TIMES_ACK = 3415,//购买挑战次数回复

		SCID_PVP_TIME_NTF = 3416,		//PVP时间通知

		CSID_GET_PVP_ROLE_INFO_REQ = 3417,//获取角色信息请求
		SCID_GET_PVP_ROLE_INFO_ACK = 3418,//获取角色信息回复

		SCID_PVP_CARD_NTF = 3419,		//PVP抽卡信息通知
		CSID_PVP_OPEN_CARD_REQ = 3420,	//PVP翻牌请求
		SCID_PVP_OPEN_CARD_ACK = 3421,	//PVP翻牌回复

		//VIP系统
		SCID_VIP_INFO_NTF = 3500,		//VIP等级
		/// <summary>
		/// The VIP block runs 3500 to 3551, with sub-ranges per feature: 3520 month card, 3530
		/// first pay, 3540 hongbao and 3550 channel pay info.
		/// </summary>
		SCID_VIP_RMBINFO_NTF = 3501,		//RMB相关信息

                //月卡系统
		SCID_VIP_MONTHCARD_NTF = 3520,	//月卡信息通知
		CSID_VIP_MONTHCARD_GETITEM_REQ = 3521,//领取月卡奖励请求
		SCID_VIP_MONTHCARD_GETITEM_ACK = 3522,//领取月卡奖励回复

                //第一次支付礼包
		CSID_VIP_FIRST_PAY_GIFT_REQ = 3530,//领取第一次支付礼包请求	
		SCID_VIP_FIRST_PAY_GIFT_ACK = 3531,//领取第一次支付礼包回复
		SCID_VIP_FIRST_PAY_GIFT_NTF = 3532,//第一次领取信息通知

                SCID_VIP_PAY_NTF = 3533,//充值信息通知

                //红包系统
		CSID_VIP_HONGBAO_REQ = 3540,		//请求领取红包
		SCID_VIP_HONGBAO_NTF = 3541,		//红包信息发布
		CSID_VIP_HONGBAO_RECEIVE_REQ = 3542,//请求领取红包
		SCID_VIP_HONGBAO_RECEIVE_ACK = 3543,//红包领取回复
        

                //体验服需求，给渠道方用户充值信息
		CSID_VIP_PAYINFO_REQ = 3550,     //请求渠道方充值信息
		SCID_VIP_PAYINFO_ACK = 3551,     //返回渠道方充值信息

		//功能指引系统
		//每日签到
		SCID_GIFT_SIGN_NTF= 3600,		//每日签到信息
		CSID_GIFT_SIGN_REQ= 3601,		//每日签到请求
		SCID_GIFT_SIGN_ACK= 3602,		//每日签到返回

		//新手指导
		SCID_GIFT_LEVEL_NTF = 3610,	//等级礼包
		/// <summary>
		/// 3611 has no reply member. The level gift state arrives through 3610.
		/// </summary>
		CSID_GIFT_LEVEL = 3611,		//领取等级礼包

		//每日指引
		SCID_GIFT_DAY_NTF = 3620,		//每日指引

		SCID_GIFT_DAY_UPD = 3621,		//每日指引项目更新

		/// <summary>
		/// 3622 has no reply member.
		/// </summary>
		CSID_GIFT_DAY_SCORE_REQ = 3622,	//活跃度领取请求

		CSID_GIFT_DAY_BOX_REQ = 3623,	//宝箱开启请求	

		SCID_GIFT_DAY_BOX_ACK = 3624,	//宝箱可以开启回复
		SCID_GIFT_DAY_BOX_NTF = 3625,	//宝箱开启通知

                //激活码系统
		CSID_GIFT_JIHUOMA_REQ = 3660,     //使用激活码是指引系统
		SCID_GIFT_JIHUOMA_ACK = 3661,     //使用激活码返回

                //登录送体力系统
		CSID_GIFT_EP_INFO_REQ = 3670,     //登录送体力请求
		SCID_GIFT_EP_INFO_ACK = 3671,     //登录送体力返回
                CSID_GIFT_RECEIVE_EP_REQ = 3672,  //领取登陆送体力请求
		SCID_GIFT_RECEIVE_EP_ACK = 3673,

                //平台龙点系统
                SCID_GIFT_RECEIVE_DP_REQ = 3680,  //领取平台龙点请求
		SCID_GIFT_RECEIVE_DP_ACK = 3681,  //领取平台龙点返回
		 SCID_DP_ALL_INFO_REQ = 3682,     //请求平台龙点信息
		 SCID_DP_ALL_INFO_ACK = 3683,     //返回平台龙点总体信息 
		 SCID_DP_CHANGE_NTF= 3684,        //变更平台龙点信息 

		//叽歪烩系统
		//信息刷新
		CSID_WB_INFO_REFRESH_REQ = 3700,
		SCID_WB_INFO_REFRESH_ACK = 3701,
		CSID_WB_ADD_BUF_REQ = 3702,
		SCID_WB_ADD_BUF_ACK = 3703,
		CSID_WB_RELIVE_REQ= 3704,
		SCID_WB_RELIVE_ACK = 3705,
		SCID_WB_KILLED_NTF = 3706,
		SCID_WB_RUN_NTF = 3707,
		CSID_WB_ENTER_REQ = 3708,
		SCID_WB_ENTER_ACK = 3709,
		CSID_WB_RESULT_REQ = 3710,
		SCID_WB_RESULT_ACK = 3711,
		CSID_WB_BULLET_SCREEN_REQ = 3720,
		SCID_WB_BULLET_SCREEN_ACK = 3721,

		 //排行榜
		CSID_ROLE_RANK_REQ = 3800,      //请求排行榜
		SCID_ROLE_RANK_ACK = 3801,      //排行榜返回
		SCID_GUILD_RANK_ACK = 3802,      //排行榜返回

		//云中城排位赛战报相关
		CSID_SKY_RANK_RECORD_REQ = 3850,	//请求战报记录
		SCID_SKY_RANK_RECORD_NTF = 3851,	//战报记录信息
		/// <summary>
		/// 3852 carries the CSID prefix with a notice-style comment. Match it by value.
		/// </summary>
		CSID_SKY_RANK_SELF_NTF = 3852,		//战报记录信息 我方记录
		CSID_SKY_RANK_WAR_REQ = 3853,		//挑战请求
		SCID_SKY_RANK_WAR_ACK = 3854,		//挑战返回
		CSID_SKY_RANK_WAR_RESULT_RPT = 3855,//挑战结果
		CSID_SKY_RANK_REVENGE_REQ = 3860,	//复仇请求
		SCID_SKY_RANK_REVENGE_ACK = 3861,	//复仇返回
		CSID_SKY_RANK_REVENGE_RESULT_RPT = 3862,//复仇结果
		CSID_SKY_RANK_WORSHIP_RPT = 3864,       //膜拜请求
		CSID_SKY_RANK_BUY_RPT = 3865,		//恢复挑战
                /// <summary>
                /// 3866 carries the CSID prefix for a reply.
                /// </summary>
                CSID_SKY_RANK_BUY_ACK = 3866,       //挑战次数购买返回

		//云中城排位赛翻牌信息
                SCID_SKY_CARD_NTF=3867,          //战斗牌堆信息
		CSID_SKY_OPEN_CARD_REQ =3868,    //翻牌请求
                SCID_SKY_OPEN_CARD_ACK =3869,    //翻牌返回

		//云中城战场购买体力相关
                CSID_SKY_WAR_BUY_REQ=3870,       //购买云水之灵
                SCID_SKY_WAR_BUY_ACK=3871,       //购买云水之灵返回 2013.08

                //云中城抢占天柱相关
                CSID_GET_PT_BASEINFO_REQ = 3900,    //获取抢占天柱基本活动信息请求
                SCID_GET_PT_BASEINFO_ACK = 3901,    //获取抢占天柱基本活动信息回复
                CSID_BUY_PT_TIMES_REQ = 3902,       //购买抢占天柱次数请求
                SCID_BUY_PT_TIMES_ACK = 3903,       //购买抢占天柱次数回复

                //云中城保护天柱相关
                CSID_GET_MD_BASEINFO_REQ = 4000,    //获取保护天柱基本活动信息请求
                SCID_GET_MD_BASEINFO_ACK = 4001,    //获取保护天柱基本活动信息回复
                CSID_BUY_MD_TIMES_REQ = 4002,       //购买保护天柱次数请求
                SCID_BUY_MD_TIMES_ACK = 4003,       //购买保护天柱次数回复

                //云中城Last战相关
                CSID_GET_FD_BASEINFO_REQ = 4100,    //获取LastBox基本活动信息请求
                SCID_GET_FD_BASEINFO_ACK = 4101,    //获取LastBox基本活动信息回复
                CSID_BUY_FD_TIMES_REQ = 4102,       //购买LastBox次数请求
                SCID_BUY_FD_TIMES_ACK = 4103,       //购买LastBox次数回复

		//公会
		CSID_GUILD_INFO_REQ = 4200, //请求公会信息
		CSID_GUILD_LIST_REQ = 4201, //公会列表请求
		SCID_GUILD_LIST_ACK = 4202, //公会列表返回
		CSID_GUILD_ENTER_REQ = 4203, //请求入会
		SCID_GUILD_ENTER_ACK = 4204, //入会返回
		CSID_GUILD_CREATE_REQ = 4205, //请求创建公会
		SCID_GUILD_CREATE_ACK = 4206, //公会创建回复
		CSID_GUILD_LEAVE_REQ = 4207, //请求离开公会
		SCID_GUILD_LEAVE_ACK = 4208, //公会脱离回复
		
		SCID_GUILD_BASEINFO_ACK = 4210, //公会基本信息返回
		CSID_GUILD_LOG_REQ = 4211, //公会动态请求
		SCID_GUILD_LOG_ACK = 4212, //公会动态获取
		CSID_GUILD_CHANGE_NOTICE_REQ = 4213, //公会公告修改
		SCID_GUILD_CHANGE_NOTICE_ACK = 4214, //公会公告修改返回
		CSID_GUILD_CHANGE_AIM_REQ = 4215, //公会宣言修改
		SCID_GUILD_CHANGE_AIM_ACK = 4216, //公会宣言返回

		CSID_GUILD_DETAIL_REQ = 4220,  //请求公会详情
		SCID_GUILD_DETAIL_ACK = 4221,  //公会详情返回
		CSID_GUILD_ENTERLIST_REQ = 4222,//请求公会入会列表
		SCID_GUILD_ENTERLIST_ACK = 4223,//入会列表返回
		CSID_GUILD_ENTER_ACCEPT_REQ = 4224,//请求入会允许
		SCID_GUILD_ENTER_ACCEPT_ACK = 4225,//入会允许返回
		CSID_GUILD_ENTER_CLEAR_REQ = 4226,//请求入会拒绝
		SCID_GUILD_ENTER_CLEAR_ACK = 4227,//入会拒绝返回
		CSID_GUILD_SEARCH_REQ= 4228,//请求公会玩家搜索
		SCID_GUILD_SEARCH_ACK = 4229,//公会玩家搜索返回
		CSID_GUILD_SET_POSITION_REQ = 4230,   //请求公会设定职位
		SCID_GUILD_SET_POSITION_ACK = 4231,   //设定职位返回
		CSID_GUILD_KICKOUT_REQ = 4232,   //请求公会剔除
		SCID_GUILD_KICKOUT_ACK = 4233,   //剔除返回
		CSID_GUILD_PRESIDENT_IMPEACH_REQ = 4234,   //请求会长弹劾
		SCID_GUILD_PRESIDENT_IMPEACH_ACK = 4235,   //会长弹劾返回
		CSID_GUILD_QUICKADD_REQ = 4236,  // 请求快速入会(取前N人)
		SCID_GUILD_QUICKADD_ACK = 4237,
		/// <summary>
		/// 4238 and 4239 reverse the usual prefixes. Per the comment, 4238 asks the server to take
		/// members.
		/// </summary>
		SCID_GUILD_QUICKADD_REQ = 4238, // (通知服务器取人)
		CSID_GUILD_QUICKADD_ACK = 4239,

		CSID_GUILD_PRAY_INFO_REQ = 4240, // 请求公会祈祷信息
		SCID_GUILD_PRAY_INFO_ACK = 4241,
		CSID_GUILD_PRAY_REQ = 4242,   // 请求公会祈祷
		SCID_GUILD_PRAY_ACK = 4243,   // 返回公会祈祷
		SCID_GUILD_SELF_INFO = 4250,   // 玩家的公会信息(下发)

		CSID_GUILD_DAY_ACTIVITY_REQ = 4253,//公会每日活动信息请求
		SCID_GUILD_DAY_ACTIVITY_ACK = 4254,//公会每日活动信息返回
		CSID_GUILD_DAY_ACTIVITY_GIFT_REQ = 4255,//公会每日活动领取绑定请求
		SCID_GUILD_DAY_ACTIVITY_GIFT_ACK = 4256,//公会每日活动领取绑定返回

		/// <summary>
		/// 4261 opens the UI and clears the red point. It has no reply member.
		/// </summary>
		SCID_REDPOINT_NTF = 4260, // 公会主页红点信息
		CSID_REDPOINT_OPEN = 4261, // 请求红点消除(打开界面)

		CSID_GUILD_TECH_REQ = 4270,//请求公会技能
		SCID_GUILD_TECH_ACK = 4271,//公会技能返回
		CSID_GUILD_TECH_UP_REQ = 4272,//请求公会技能升级
		SCID_GUILD_TECH_UP_ACK = 4273,//公会技能升级返回

		CSID_GUILD_SKILL_REQ = 4275, // 用户技能信息请求
		SCID_GUILD_SKILL_ACK = 4276, // 用户技能信息返回

		CSID_GUILD_SKILL_UP_REQ = 4277, // 用户技能升级请求
		SCID_GUILD_SKILL_UP_ACK = 4278, // 用户技能升级返回

		SCID_GUILD_SKILL_NTF = 4279, // 技能信息推送

		CSID_ROLE_INF_REQ = 4280, // 查看用户信息请求
		SCID_ROLE_INF_ACK = 4281, // 查看用户信息响应

		SCID_GUILD_PARTIES_NTF = 4282, // 公会派对信息通知
		SCID_GUILD_PARTY_NTF = 4283, // 公会派对通知
		CSID_GUILD_PARTY_OPEN_REQ = 4284, // 请求开启公会派对(娱乐)
		SCID_GUILD_PARTY_OPEN_ACK = 4285,
		CSID_GUILD_PARTY_ENTER_REQ = 4286, // 请求进入公会派对(娱乐)
		SCID_GUILD_PARTY_ENTER_ACK = 4287,
		CSID_GUILD_PARTY_ADDSAUCE_REQ = 4288, // 请求加酱油
		SCID_GUILD_PARTY_ADDSAUCE_ACK = 4289,

		CSID_GUILD_BOSS_GET_GIFT_REQ = 4290, // 请求领取挑战boss奖励
		SCID_GUILD_BOSS_GET_GIFT_ACK = 4291,
		SCID_GUILD_BOSSES_NTF = 4292, // 公会 BossNPC列表通知
		SCID_GUILD_BOSS_NTF = 4293, // 单个公会 BossNPC列表单个item通知
		CSID_GUILD_BOSS_OPEN_REQ = 4294, // 公会 BossNPC开启请求(需tid)
		SCID_GUILD_BOSS_OPEN_ACK = 4295,
		CSID_GUILD_BOSS_ENTER_REQ = 4296, // 公会 BossNPC进入请求(需id)
		SCID_GUILD_BOSS_ENTER_ACK = 4297,
		CSID_GUILD_BOSS_RESULT_REQ = 4298, // 公会 BossNPC结果请求(需id)
		SCID_GUILD_BOSS_RESULT_ACK = 4299,
		
		CSID_CHAOS_BUY_TIMES_REQ = 4300,//购买战场挑战次数请求
		SCID_CHAOS_BUY_TIMES_ACK = 4301,//购买战场挑战次数回复

		CSID_CHAOS_INFO_REQ = 4302,//战场详细信息请求
		SCID_CHAOS_INFO_ACK = 4303,//战场详细信息回复

		CSID_CHAOS_APPLY_REQ = 4304,//开始匹配请求
		SCID_CHAOS_APPLY_ACK = 4305,//开始匹配回复

		CSID_CHAOS_CANCLE_APPLY_REQ = 4306,//退出排队请求
		/// <summary>
		/// Two spellings are used here: CANCLE in the request and CALCLE in the reply. Refer to
		/// them as written.
		/// </summary>
		SCID_CHAOS_CALCLE_APPLY_ACK = 4307,//退出排队回复

		CSID_CHAOS_RELIVE_REQ = 4308,//战场重生请求
		SCID_CHAOS_RELIVE_ACK = 4309,//战场重生回复

		SCID_CHAOS_RESULT_NTF = 4310,	//战场结果通知
		SCID_CHAOS_BATTLE_DATA_NTF = 4311,//战场数据通知

        SCID_CHAOS_START_NTF = 4312,//战场一开始通知
        SCID_CHAOS_KILL_NTF = 4313,//战场杀人通知
        SCID_CHAOS_ROBOT_NTF = 4314, // 机器人通知

		SCID_CHAOS_FRESH_BUFF_NTF = 4315, // 战场刷新的buff通知
		CSID_CHAOS_EAT_BUFF_REQ = 4316,
		SCID_CHAOS_EAT_BUFF_ACK = 4317,
		SCID_CHAOS_APPLY_TEAM_INFO_NTF = 4318, // 战场状态通知
		SCID_CHAOS_TIME_INFO_NTF = 4319, // 战场结束时间点通知

        //野外
        SCID_FRESH_BUFF_NTF = 4320, // 野外刷新的buff通知
		CSID_EAT_BUFF_REQ = 4321,
		SCID_EAT_BUFF_ACK = 4322,

		/// <summary>
		/// 4323 carries the SCID prefix while its comment names a client request.
		/// </summary>
		SCID_CHAOS_CLIENT_INFO_REQ = 4323, // 客户端请求小地图信息

		/// <summary>
		/// 4324 carries the CSID prefix while its comment names battle data from the server.
		/// </summary>
		CSID_CHAOS_POSITION_NTF = 4324, // 战场数据通知(同一队伍的,位置信息)

		SCID_CHAOS_CAMP_NTF = 4330, // 战场阵营独立属性通知

		CSID_SUMMON_APPEAR = 4331, // 请求召唤物体出现
		SCID_SUMMON_APPEAR = 4332, // 召唤物体出现

		/// <summary>
		/// 4333 is a client report of a death judged on the client side.
		/// </summary>
		CSID_CLIENT_OBJ_KILLED_NTF = 4333, // 客户端判定某个obj死掉了

		//封魔塔
		CSID_FMTOWER_INFO_REQ = 4400,	//封魔塔信息请求
		SCID_FMTOWER_INFO_ACK = 4401,	//封魔塔信息回复
		CSID_FMTOWER_OPENLEVEL_REQ= 4402,	//封魔塔进入关卡请求，隐藏NPC等关卡界面操作请求
		SCID_FMTOWER_OPENLEVEL_ACK = 4403,	//封魔塔进入关卡请求，隐藏NPC等关卡界面操作回复
		CSID_FMTOWER_ENTERLEVEL_REQ= 4404,	//封魔塔进入关卡请求，创建副本
		SCID_FMTOWER_ENTERLEVEL_ACK = 4405,	//封魔塔进入关卡请求，创建副本
		CSID_FMTOWER_RESULT_REQ = 4406,	//封魔塔关卡挑战结果请求
		SCID_FMTOWER_RESULT_ACK = 4407,	//封魔塔关卡挑战结果回复
		CSID_FMTOWER_FRESH_REQ = 4408,		//封魔塔刷新关卡请求
		SCID_FMTOWER_FRESH_ACK = 4409,		//封魔塔刷新关卡回复
		CSID_FMTOWER_BUY_TIME_REQ= 4410,    //封魔塔日常申请请求
		SCID_FMTOWER_BUY_TIME_ACK = 4411,	//封魔塔日挑战购买次数回复
		CSID_FMTOWER_STEP_NEXT_REQ= 4412,	//点击箭头，跳转请求
		SCID_FMTOWER_STEP_NEXT_ACK = 4413,	//点击箭头，跳转回复
		CSID_FMTOWER_UNLOCK_REQ = 4414,	    //封魔塔解锁
		SCID_FMTOWER_UNLOCK_ACK = 4415,	    //封魔塔解锁

		/// <summary>
		/// Common shop starts at 4500 and jumps to 4510 and 4520. 4520 has no reply member.
		/// </summary>
		SCID_COMMON_SHOP_NTF = 4500,		//商店信息通知
		CSID_COMMON_SHOP_GOODS_REQ = 4510,	//商品信息请求
		SCID_COMMON_SHOP_GOODS_ACK = 4511,	//商品信息回复
		CSID_COMMON_SHOP_BUY_REQ = 4512,	//购买商品请求
		SCID_COMMON_SHOP_BUY_ACK = 4513,	//购买物品回复
		CSID_COMMON_SHOP_REFRESH_REQ = 4520,	//商店刷新请求

		//队伍处理函数
		SCID_TEAM_BROADCAST_NTF = 4600,		//队伍信息通知
		SCID_TEAM_ENTER_NTF = 4601,		//进入队伍通知
		SCID_TEAM_LEAVE_NTF = 4602,		//离开队伍通知

        CSID_TEAM_CREATE_REQ = 4603,        //创建队伍请求
        CSID_TEAM_ENTER_REQ = 4604,		//进入队伍请求
        CSID_TEAM_LEAVE_REQ = 4605,		//离开队伍请求
		CSID_TEAM_STARTGAME_REQ = 4606,		//组队开始请求
		SCID_TEAM_STARTGAME_NTF = 4607,		//组队开始通知
		SCID_TEAM_ENGGAME_NTF = 4608,		//组队结束通知

		CSID_TEAM_INVITE_REQ = 4609,		//队伍邀请请求
		SCID_TEAM_INVITE_NTF = 4610,		//队伍邀请通知

		CSID_TEAM_QUICK_ENTER_REQ = 4611,		//队伍快速进入请求
		SCID_TEAM_QUICK_ENTER_ACK = 4612,		//队伍快速进入回复
		CSID_TEAM_QUICK_LEAVE_REQ = 4613,		//队伍快速退出请求
		SCID_TEAM_QUICK_LEAVE_ACK = 4614,		//队伍快速退出回复

		CSID_TEAM_PULL_REQ = 4615,				//玩家进入战区时，队长拉人进入战区请求
		SCID_TEAM_PULL_ACK = 4616,				//玩家进入战区时，队长拉人进入战区回复
		SCID_TEAM_ENGGAME_DROP_NTF = 4617,		//队伍中掉失玩家
		SCID_TEAM_SELF_NTF = 4618,				//玩家自己的队伍信息
		
		SCID_TEAM_KILL_NTF = 4619, // 队伍击杀信息通知

		CSID_TEAM_RELIVE_REQ = 4620, // 重生点的请求（学cat的，起义军·阴为复活点的三倍）
		SCID_TEAM_RELIVE_ACK = 4621, // 重生点的返回（坐标和指定的重生点）

		CSID_TEAM_INVITE_RPT = 4622, // 组队邀请请求

		SCID_TEAM_INVITE_ACK = 4623, // 组队邀请体能不足回包

		SCID_CAMP_MATCH_NTF = 4624, // 阵营战开始通知

		CSID_TEAM_CANCELGAME_REQ = 4625, // 取消匹配请求
		SCID_TEAM_STARTMATCH_NTF = 4626, // 通知队伍员开始匹配
		SCID_TEAM_CREATE_ACK = 4627,			//创建队伍回复

		/// <summary>
		/// 4650 is a report with no reply member.
		/// </summary>
		CSID_TEAM_KICK_RPT = 4650, // 踢掉队伍里的玩家

		CSID_TEAM2_LIST_REQ = 4651, // 请求公开的组队内容
		SCID_TEAM2_LIST_ACK = 4652, // 回复 公开的组队内容
		SCID_TEAM_MATCH_NTF = 4653, // 组队攻城战中(用于开启结束按钮等)

		/// <summary>
		/// 4705 has no member. The solo result is 4706.
		/// </summary>
		CSID_SOLO_APPLY_REQ = 4700,	//请求solo战
		SCID_SOLO_APPLY_ACK = 4701,	//solo战申请回复
		SCID_SOLO_APPLY_NTF = 4702, //solo申请通知
		CSID_SOLO_REPLY_REQ = 4703,	//回复solo战请求
		SCID_SOLO_REPLY_NTF = 4704,	//solo应答通知
		SCID_SOLO_RESULT_NTF = 4706, //solo战结果通知
		CSID_SOLO_SHARE_REQ = 4707, //solo战分享请求
		
		/// <summary>
		/// The 1v1 names are used for the team arena matching queue, as the comments state.
		/// </summary>
		CSID_1V1_APPLY_REQ = 4750,   // solo申请(表示进入组队竞技场匹配队列)
		SCID_1V1_APPLY_ACK = 4751,   // solo申请返回

		SCID_1V1_RESULT_NTF = 4752, // 竞技场战斗结束通知
		CSID_1V1_INFO_REQ = 4753,   // 主动获取组队竞技场战绩信息
		SCID_1V1_INFO_ACK = 4754,

		CSID_1V1_REWARD_REQ = 4755,   // 主动获取组队竞技场奖励战绩信息
		SCID_1V1_REWARD_ACK = 4756,

		CSID_1V1_CANCEL_REQ = 4757, // 取消匹配请求(退出排队队列)
		SCID_1V1_CANCEL_ACK = 4758,   // 取消匹配返回
		CSID_1V1_LEAVE_GAME_REQ = 4759,   // 退出游戏
		SCID_1V1_LEAVE_GAME_ACK = 4760,   // 退出游戏返回

		SCID_1V1_MATCH_NTF = 4761,   // 匹配到了(匹配不到时会不定时的通知，匹配到了就不会)
  
		/// <summary>
		/// The 3V3 names are described as 15v15 in their comments. Their values are distinct from
		/// the 6950 block.
		/// </summary>
		SCID_3V3_RESULT_NTF = 4800, // 15v15战斗结束通知
		CSID_3V3_INFO_REQ = 4801, //主动获取15v15战绩信息
		SCID_3V3_INFO_ACK = 4802,
		CSID_3V3_REWARD_REQ = 4803, //主动获取15v15奖励战绩信息
		SCID_3V3_REWARD_ACK = 4804,
		CSID_3V3_BUY_TIMES_REQ = 4805,	//请求购买15v15挑战次数请求
		SCID_3V3_BUY_TIMES_ACK = 4806,	//请求购买15v15挑战次数回复

		SCID_LEAVE_CHAOS_SCENE_NTF = 4807, // 离开战场场景

		CSID_5V5_GET_FLAG_REQ = 4850, // 5V5竞技场请求拿旗子
		SCID_5V5_GET_FLAG_ACK = 4851, // 5V5竞技场回复拿旗子
		SCID_5V5_CAMP_FLAG_NTF = 4852, // 5V5阵营挂旗信息
		SCID_5V5_RESULT_NTF = 4853,		// 5V5战斗结果
		SCID_5V5_DATA_NTF = 4854,		// 5v5的战斗数据
		SCID_5V5_EVENT_NTF = 4855,		// 5v5事件信息

		CSID_PET_PUSH_BOOK_REQ = 4900,//宠物推塔图鉴请求
		SCID_PET_PUSH_BOOK_ACK = 4901,//宠物推塔图鉴公告
		CSID_PET_POP_BOOK_REQ = 4902,//宠物推塔图鉴结果请求
		SCID_PET_POP_BOOK_ACK = 4903,//宠物推塔图鉴公告

		CSID_TENCENT_SDKTOKEN_NTF=5000,			//腾讯SDK校验信息
		SCID_SHOP_PRODUCTLIST_NTF= 5001,        //更新5001商店底层接口
		CSID_TENCENT_ORDER_NTF=5002,            //腾讯充值订单
		SCID_TENCENT_ORDER_NTF=5003,            //腾讯充值订单

		SCID_BONUS_DATA_NTF = 5200,		// 红包(全服数据)
		SCID_BONUS_DATA_ENTER_NTF = 5201,// 红包改变通知
		SCID_BONUS_DATA_LEAVE_NTF = 5202,// 红包删除通知
		CSID_BONUS_FETCH_REQ = 5203,	// 请求抢红包
		SCID_BONUS_FETCH_BEGIN_NTF = 5204,// 开始抢红包通知
		SCID_BONUS_FETCH_END_NTF = 5205,// 结束抢红包通知

		CSID_SMELT_ROLE_RPT = 5250,		// 角色熔炼请求
		SCID_SMELT_START_NTF = 5251,		// 开始角色熔炼通知
		SCID_SMELT_END_NTF = 5252,		// 结束角色熔炼通知
		CSID_SMELT_BUY_REQ = 5253,		// 宝石熔炼线下捡漏

		CSID_SMELT_ROLE_RPT2 = 5255,		// 角色熔炼请求2
		SCID_SMELT_BUY_START = 5256,		// 线下捡漏开始
		SCID_SMELT_BUY_END = 5257,		// 线下捡漏结束

		/// <summary>
		/// This block is declared after 5257 but its values are 5100 to 5102. Declaration order
		/// does not affect the values.
		/// </summary>
		CSID_FUND_BUY_FUND_REQ = 5100,   // 投资基金  -- 5100
		SCID_FUND_BUY_FUND_ACK = 5101,
		SCID_FUND_FUND_LIST_NTF = 5102,

		/// <summary>
		/// 5300 to 5303 carry no comments. Their meaning rests on their handlers.
		/// </summary>
		CSID_OL_GET_REWARD_REQ = 5300,
		SCID_OL_GET_REWARD_ACK = 5301,

		CSID_OL_REWARD_INFO_REQ = 5302,
		SCID_OL_REWARD_INFO_ACK = 5303,

		// 寻宝玩法
		CSID_PT_TREASURE_INFO_REQ = 5400,   // 随机治疗(寻宝)数据请求
		SCID_PT_TREASURE_INFO_ACK = 5401,
		CSID_PT_TREASURE_START_REQ = 5402,   // 随机治疗(寻宝)开始
		SCID_PT_TREASURE_START_ACK = 5403,
		CSID_PT_TREASURE_RESULT_REQ = 5404,   // 随机治疗(寻宝)结束
		SCID_PT_TREASURE_RESULT_ACK = 5405,
		CSID_PT_TREASURE_GET_FORTUNE_REQ = 5406,   // 随机治疗(寻宝)领取福袋
		SCID_PT_TREASURE_GET_FORTUNE_ACK = 5407,
		
	 	//称号系统
 		CSID_TITLE_TITLE_LIST_REQ = 5500,    	//玩家称号列表请求
		SCID_TITLE_TITLE_LIST_NTF = 5501,    	//玩家称号列表请求回复
		SCID_TITLE_UPDATE_NTF = 5502,	     	//玩家称号更新通知
		CSID_TITLE_INSTALL_REQ = 5503,	     	//玩家称号装备请求
		SCID_TITLE_INSTALL_ACK = 5504,	     	//玩家称号装备（装备不成功只返回错误信息）
		SCID_TITLE_BROADCAST_NTF = 5505, 		//玩家称号广播
		CSID_TITLE_REFRESH_REQ = 5506,           //玩家称号软刷请求

		// 服务器向客户端下发一些信息
		SCID_SYNC_DATA_NTF = 5600, // 界面数据同步指令(支持玩家删除)

		CSID_GMOPERATE_LIST_REQ = 5700,  // GM后台操作列表请求
		SCID_GMOPERATE_LIST_NTF = 5701,  // GM操作列表通知
		SCID_GMOPERATE_UPDATE_NTF = 5702, // GM操作更新通知

		// 公会 BOSS战war 和 during 合并
		CSID_GUILD_WB_INFO_REFRESH_REQ = 5800,
		SCID_GUILD_WB_INFO_REFRESH_ACK = 5801,
		CSID_GUILD_WB_ADD_BUF_REQ = 5802,
		SCID_GUILD_WB_ADD_BUF_ACK = 5803,
		SCID_GUILD_WB_KILLED_NTF = 5804,
		SCID_GUILD_WB_RUN_NTF = 5805, // 跑马灯通知(公告通知)
		CSID_GUILD_WB_ENTER_REQ = 5806,
		SCID_GUILD_WB_ENTER_ACK = 5807,
		CSID_GUILD_WB_RESULT_REQ = 5808,
		SCID_GUILD_WB_RESULT_ACK = 5809,
		CSID_GUILD_WB_GUILD_ATKLIST_REQ = 5810, // 公会当前占领城市的数据(前端所有公会的城市占领情况)
		SCID_GUILD_WB_GUILD_ATKLIST_ACK = 5811,

		// 对接平台五级内的传送相关
		CSID_AVATAR_TRANSFER_REQ = 5900, // 角色跳转请求
		SCID_AVATAR_TRANSFER_ACK = 5901, // 角色跳转应答
		/// <summary>
		/// 5902 has no member.
		/// </summary>
		CSID_AVATAR_TRANSFER_CANCEL_REQ = 5903, // 跳转回调->角色跳转请求
		SCID_AVATAR_TRANSFER_CANCEL_ACK = 5904, // 角色跳转应答

	   CSID_GUILD_MINE_LIST_REQ = 6000, //公会简易矿藏信息请求
	   SCID_GUILD_MINE_LIST_NTF = 6001, //公会简易矿藏信息通知
	   CSID_GUILD_PICK_MINE_REQ = 6002, //开始挖矿请求
	   SCID_GUILD_PICK_MINE_ACK = 6003, //公会挖矿返回
	   CSID_GUILD_GAIN_MINE_REQ = 6004, //收获矿藏请求
	   SCID_GUILD_GAIN_MINE_ACK = 6005, // 收获矿藏回复
	   CSID_GUILD_TROOP_PET_REQ = 6006, //派宠物请求
	   SCID_GUILD_TROOP_PET_ACK = 6007, //派宠物请求返回
	   CSID_GUILD_RETREAT_PET_REQ = 6008, //撤回宠物请求
	   SCID_GUILD_RETREAT_PET_ACK = 6009, //撤宠物请求返回
	   CSID_GUILD_SEARCH_ENEMY_REQ = 6010, //寻找对手请求
	   SCID_GUILD_SEARCH_ENEMY_ACK = 6011, //寻找对手请求返回
	   CSID_GUILD_PIRATE_MINE_REQ = 6012, //掠夺矿藏请求
	   SCID_GUILD_PIRATE_MINE_ACK = 6013, //掠夺矿藏请求返回
	   CSID_GUILD_PIRATE_MINE_RESULE_REQ = 6014, //掠夺矿藏战斗请求
	   SCID_GUILD_PIRATE_MINE_RESULT_NTF = 6015, //掠夺矿藏战结果通知
	   CSID_GUILD_PIRATE_MINE_BUY_TIMES_REQ = 6016, //购买掠夺矿藏次数请求
	   SCID_GUILD_PIRATE_MINE_BUY_TIMES_ACK = 6017, //购买掠夺矿藏次数返回
	   CSID_GUILD_GET_MINE_LOG_REQ = 6018, //获取战斗记录请求
	   SCID_GUILD_GET_MINE_LOG_NTF = 6019, //获取战斗记录返回
	   SCID_GUILD_MINE_UPDATE_NTF = 6020, // 公会采矿信息更新通知
	   SCID_GUILD_MAP_BUY_TIMES_NTF = 6021, //购买掠夺矿藏次数通知
	   CSID_GUILD_MINE_BLACK_LIST_REQ = 6022, //拉黑名单列表请求
	   SCID_GUILD_MINE_BLACK_LIST_ACK = 6023, //拉黑名单列表返回
	   CSID_GUILD_MINE_DETAIL_REQ = 6024, //获取矿藏详细请求
	   SCID_GUILD_MINE_DETAIL_ACK = 6025, //获取矿藏详细返回

	   //因为一种冲突进行的物品操作调整
	   CSID_ROLE_ITEM_ARTIFACT_REFRESH_REQ = 6100, //进行神器洗灵请求
	   CSID_ROLE_ITEM_ARTIFACT_MERGE_REQ = 6101, //进行神器炼化请求
	   SCID_ROLE_ITEM_ARTIFACT_REFRESH_ACK = 6102, //进行神器洗灵返回
	   SCID_ROLE_ITEM_ARTIFACT_MERGE_ACK = 6103, //进行神器炼化返回

	    /// <summary>
	    /// The fund reward pairs at 6300 to 6311 each use an even request and the next odd reply.
	    /// </summary>
	    CSID_OL_GET_FREEREWARDS_REQ = 6300, // 豆芽基金 领取-1天奖励(已领取补偿经验)
	    SCID_OL_GET_FREEREWARDS_ACK = 6301,

	    CSID_OL_GET_ALLREWARDS_REQ = 6302, // 豆芽基金 领取30天和60天并且领取
	    SCID_OL_GET_ALLREWARDS_ACK = 6303,

	    CSID_OL_GET_PVPBUYREWARDS_REQ = 6304, // 天成基金 领取30天
	    SCID_OL_GET_PVPBUYREWARDS_ACK = 6305,

	    CSID_OL_GET_PTBUYREWARDS_REQ = 6306, // 杭州基金 领取30天和60天并未领时的经验补偿
	    SCID_OL_GET_PTBUYREWARDS_ACK = 6307,

	    CSID_OL_REWARDS_INFO_REQ = 6308, // 豆芽基金 领取请求信息
	    SCID_OL_REWARDS_INFO_ACK = 6309,

	    CSID_OL_GET_REWARDS_REQ = 6310, // 天成基金 领取30天奖励
	    SCID_OL_GET_REWARDS_ACK = 6311,

		// PVE职业变更
		CSID_JOBCHANGE_REQ = 6500, //  职业变更请求
		SCID_JOBCHANGE_NTF = 6501, //  职业变更通知
		CSID_JOBCHANGE_RPT = 6502, //  职业变更上报
		SCID_JOBCHANGE_REFRESH_NTF = 6503, // 职业激活状态通知
		SCID_JOBLIST = 6504,	//职业列表(任务解锁计算同步)
		CSID_ROLE_REFRESH_RPT = 6505,

		// 推荐实现
		CSID_RECOMMEND_INFO_REQ = 6600, // 请求发送绑定码
		SCID_RECOMMEND_INFO_ACK = 6601, // 发送绑定码响应
		// 无需回包
		CSID_RECOMMEND_BIND_REQ = 6602, // 请求绑定

		CSID_RECOMMEND_QUERY_ROLE_REQ = 6603, // 请求拉取已关联的玩家
		SCID_RECOMMEND_QUERY_ROLE_ACK = 6604, // 响应拉取已关联的玩家

		SCID_RECOMMEND_TASK_UPDATE_NTF = 6605, // 推荐任务更新通知

        /// <summary>
        /// Star messages place requests at 6650 to 6657 and most replies at 6660 to 6666. 6654 and
        /// 6659 have no member. Pair them by name.
        /// </summary>
        CSID_LEARN_STAR_HOLE_REQ= 6650, // 请求学习初始化
        CSID_REPLACE_STAR_SAP_REQ = 6651, // 替换 
        CSID_REFRESH_STAR_SAP_REQ = 6652, // 刷新
        CSID_PUSH_PET2STAR_REQ= 6653, // 请求把宠物放上去
        CSID_OPEN_STAR_REQ = 6655, // 请求开启 一个孔! 
        CSID_OPEN_STAR_HOLE_REQ = 6656, // 请求开启所有孔
        CSID_SET_STAR_REQ = 6657, // 请求切换装备
        /// <summary>
        /// 6658 is the only reply that directly follows its request in this block.
        /// </summary>
        SCID_SET_STAR_ACK = 6658, // 切换装备请求回包

        SCID_LEARN_STAR_HOLE_ACK = 6660, // 回复 学习初始化
        SCID_REPLACE_STAR_SAP_ACK = 6661, // 回复 替换
        SCID_REFRESH_STAR_SAP_ACK = 6662, // 回复
        SCID_PUSH_PET2STAR_ACK = 6663, // 回复 把宠物放上去
		/// <summary>
		/// 6664 is a list notice with no request member.
		/// </summary>
		SCID_STAR_LIST_NTF = 6664, 
		SCID_OPEN_STAR_ACK = 6665, // 回复开启一个孔
		SCID_OPEN_STAR_HOLE_ACK = 6666, // 回复开启孔

		// 神炬 蓝药匹配
		CSID_USE_PETDRUG_REQ = 6670, // 神炬请求
		SCID_USE_PETDRUG_ACK = 6671, // 简单的ACK
		SCID_USE_PETDRUG_NTF = 6672, // 神炬通知

		CSID_SET_PETDRUG_REQ = 6673, // 设置回复类型使用蓝药还是红药
		SCID_SET_PETDRUG_ACK = 6674,

		// 集市
		CSID_MARKET_ITEM_INFO_REQ = 6700, // 请求集市物品信息
		SCID_MARKET_ITEM_INFO_ACK = 6701,
		CSID_MARKET_ITEM_SELL_REQ = 6702, // 请求出售物品
		SCID_MARKET_ITEM_SELL_ACK = 6703,
		CSID_MARKET_ITEM_BUY_REQ = 6704, // 请求购买物品
		SCID_MARKET_ITEM_BUY_ACK = 6705, 
		CSID_MARKET_ITEM_SELL_INFO_REQ = 6706, // 请求集市出售记录信息
		SCID_MARKET_ITEM_SELL_INFO_ACK = 6707, 
		CSID_MARKET_ITEM_DETAIL_REQ = 6708, // 请求集市物品详情
		SCID_MARKET_ITEM_DETAIL_ACK = 6709, 
		CSID_MARKET_GET_OUTDATE_ITEM_REQ = 6710, // 请求提取过期物品
		SCID_MARKET_GET_OUTDATE_ITEM_ACK = 6711, 
		CSID_BLACK_MARKET_ITEM_INFO_REQ = 6712, // 请求黑市物品信息
		SCID_BLACK_MARKET_ITEM_INFO_ACK = 6713,
		CSID_BLACK_MARKET_BIDDING_REQ = 6714, // 请求黑市投标
		SCID_BLACK_MARKET_BIDDING_ACK = 6715,
		CSID_GET_ACTIVITY_STATUS_REQ = 6716, // 请求黑市活动状态
		SCID_GET_ACTIVITY_STATUS_ACK = 6717,
		CSID_MARKET_ITEM_COUNT_REQ = 6718, // 请求集市物品列表
		SCID_MARKET_ITEM_COUNT_ACK = 6719,
		CSID_MARKET_TIME_REQ = 6720, // 获取黑市开始结束时间
		SCID_MARKET_TIME_ACK = 6721,

		CSID_TEAM_CH_RANK_REQ = 6800,	//组队战场排行榜请求
		SCID_TEAM_CH_RANK_ACK = 6801,	//组队战场排行榜回复
		CSID_TEAM_CH_INFO_REQ = 6802,	//组队战场状态信息请求(购买记录等等更新)
		SCID_TEAM_CH_INFO_ACK = 6803,	//组队战场状态信息回复
		CSID_TEAM_CH_BUY_TIME_REQ = 6804,   //组队战场挑战次数购买请求
		SCID_TEAM_CH_BUY_TIME_ACK = 6805,   //组队战场挑战次数购买回复
		CSID_TEAM_CH_BUY_BUFF_REQ = 6806,   //组队战场增益次数购买请求
		SCID_TEAM_CH_BUY_BUFF_ACK = 6807,   //组队战场增益次数购买回复
		SCID_TEAM_CH_BUY_TIME_NTF = 6808,   //组队战场次数购买通知
		SCID_TEAM_CH_BUY_BUFF_NTF = 6809,   //组队战场增益次数购买通知
		/// <summary>
		/// 6810 reuses the comment of 6809, but it is a different message.
		/// </summary>
		SCID_TEAM_CH_BOSS_KILL_NTF = 6810,  //组队战场增益次数购买通知

		CSID_LUCKY_WHEEL_REQ = 6900, //角色幸运转盘请求
		SCID_LUCKY_WHEEL_ACK = 6901, //幸运转盘回复
		CSID_LUCKY_WHEEL_REFRESH_REQ= 6902, //请求幸运转盘手动刷新
		SCID_LUCKY_WHEEL_REFRESH_ACK = 6903, //幸运转盘手动刷新回复
		SCID_LUCKY_WHEEL_NTF = 6904, //幸运转盘自动刷新通知
		CSID_LUCKY_WHEEL_ROLL_REQ = 6905, //幸运转盘抽取请求
		SCID_LUCKY_WHEEL_ROLL_ACK = 6906, //幸运转盘抽取回复
		
		//组队15v15竞技场
		CSID_15V15_APPLY_REQ = 6950, // 15v15竞技场加入匹配队列请求
		SCID_15V15_APPLY_ACK = 6951, // 15v15竞技场加入匹配队列回复
		CSID_15V15_CANCEL_REQ = 6952, // 15v15竞技场取消匹配请求
		SCID_15V15_CANCEL_ACK = 6953, // 15v15竞技场取消匹配回复
		CSID_15V15_INFO_REQ = 6954, // 15v15竞技场战绩信息请求
		SCID_15V15_INFO_ACK = 6955, // 15v15竞技场战绩信息回复
		/// <summary>
		/// 6956 is described as a notice to the game server, though it has the SCID prefix.
		/// </summary>
		SCID_15V15_MATCH_NTF = 6956, // 15v15竞技场匹配成功的时，通知gameserver
		CSID_15V15_REWARD_REQ = 6957, // 15v15竞技场奖励请求
		SCID_15V15_REWARD_ACK = 6958, // 15v15竞技场奖励回复

		SCID_15V15_RESOURCE_INFO_NTF = 6970, // 15v15竞技场资源信息
		SCID_15V15_KILL_RESOURCE_NTF = 6971, // 15v15竞技场击杀资源信息
		CSID_15V15_RELIVE_REQ = 6972, // 15v15竞技场复活请求
		SCID_15V15_RELIVE_ACK = 6973, // 15v15竞技场复活响应

		SCID_15V15_RESULT_NTF = 6974, // 战斗结束通知
		CSID_15V15_BUY_BUFF_REQ = 6975,	//15v15竞技场购买buff请求
		SCID_15V15_BUY_BUFF_ACK = 6976,	//15v15竞技场购买buff回复
		/// <summary>
		/// This is the last member and has no trailing comma. Add one before appending a new
		/// member.
		/// </summary>
		SCID_15V15_BUY_BUFF_NTF = 6977	//15v15竞技场购买buff通知
	}

}
