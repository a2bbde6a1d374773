using UnityEngine;

    /// <summary>
    /// 玩法ID
    /// </summary>
    public enum enumActID
    {
        /// <summary>
        /// IDs are explicit and run without gaps from 1001 to 1029, so the next free one is 1030.
        /// No member is 0, so default(enumActID) names no activity.
        /// </summary>
        Act_ID_LapBoss = 1001,	        //首领
        Act_ID_WorldBoss = 1002,//世界首领
        Act_ID_PetTrain = 1003,//时空训练
        Act_ID_MoneyDungeon = 1004,//极速
        Act_ID_EquipTrain = 1005,//装备副本
        Act_ID_Chaos = 1006,//混沌
        Act_ID_FMTower = 1007,//斗魔塔
        Act_ID_Team = 1008,//组队
        Act_ID_SkyRank = 1009, //天梯对战
        Act_ID_PVP = 1010,
        Act_ID_SOLO = 1011,//巅峰对决
        Act_ID_TEAMPVP = 1012,//组队竞技
        Act_ID_NewSrvAward = 1013,//新服基金
        Act_ID_Fund = 1014,//基金总投资
        Act_ID_FirstCharge = 1015,//首充奖励
        Act_ID_OfflineAward = 1016, //离线奖励
        Act_ID_PetFindAward = 1017, //宠物追回斗币
        Act_ID_Smelt = 1018, //熔炼炉
        Act_ID_CallItem = 1019, //征用
        Act_ID_GoldBox = 1020, //金宝箱
        Act_ID_SliverBox = 1021,//银宝箱
        Act_ID_WoodBox = 1022,//木宝箱
        Act_ID_MysteryShop = 1023,	//神秘商店
        Act_ID_DuelPVP = 1024,	    //决斗
        Act_ID_GuildWar = 1025,	    //公会战
        Act_ID_ReferSys = 1026,     //拉新活动
        Act_ID_TradeRing = 1027,    //装备投资     
        Act_ID_WheelofFortune = 1028,  //幸运转盘
        Act_ID_PVP15V15 = 1029,     // 15V15公会战
    }

    /// <summary>
    /// 自动进行类型
    /// </summary>
    public enum enumAutoType
    {
        /// <summary>
        /// enAT_Stop is 0, so an unset auto type is paused. Move is 1 and WaitMove is 2.
        /// </summary>
        enAT_Stop,      //暂停
        enAT_Move,      //移动到指定位置
        enAT_WaitMove,  //寻路成功后等待几秒的进入自动战斗状态
    }
