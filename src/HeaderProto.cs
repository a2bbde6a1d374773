public partial class HeaderProto
{
    /// <summary>
    /// Protocol-wide limits and identifiers, exposed as public constants. Within this class only
    /// MAX_BIGXML_LEN is read, by the SRoleDBInfo encoder and decoder. The list bounds 50, 100 and
    /// 5 in the list codecs below are literals, so editing a constant here does not move those
    /// bounds.
    /// </summary>
    public const int CUR_PROTO_VERSION = 2015060218;
    public const int MAX_STRING_COUNT = 256;
    public const int MAX_SKYRANK_COUNT = 20;
    public const int MAX_SKY_WORSHIP_RANK = 3;
    public const int MAX_SKY_SHOP_COUNT = 30;
    public const int MAX_RD_COUNT = 8;
    public const int MAX_AVATAR_RD_COUNT = 3;
    public const int MAX_TEAM_SCENE_COUNT = 100;
    public const int MAX_STARGROUP_COUNT = 20;
    public const int MAX_STARHOLE_COUNT = 10;
    public const int MAX_STARSAP_COUNT = 2;
    /// <summary>
    /// Has the same value as the literal 5 that bounds the use-item list in EncodeSUSEITEM and
    /// DecodeSUSEITEM, but those methods do not read it.
    /// </summary>
    public const int MAX_LEVEL_USE_ITEM = 5;
    public const int TEAM_SCENE_COST_ITEMID = 850;
    public const int TEAM_SCENE_HELP_ITEMID = 851;
    public const int TEAM2_SCENE_COST_ITEMID = 860;
    public const int ONCE_PAY = 1;
    public const int TOTAL_PAY = 2;
    public const int MAX_SCENE_LINE_COUNT = 200;
    public const int USE_ARC4_FLAG = 1;
    public const int MAX_PET_SKILL_COUNT = 5;
    public const int MAX_PET_BOOK_COUNT = 12;
    public const int MAX_PET_ALL_SKILL_COUNT = 12;
    public const int MAX_SKY_WAR_COUNT = 5;
    public const int MIN_SKY_WAR_LEVEL = 24;
    /// <summary>
    /// Has the same value as the literal 50 that bounds skill lists in EncodeSSkillInfos and
    /// DecodeSSkillInfos, but those methods do not read it.
    /// </summary>
    public const int MAX_TRANS_SKILL_NUM = 50;
    public const int MONSTER_DEFAULT_SKILL_ID = 1001;
    public const int MAX_ERROR_STRING = 4096;
    public const int MAX_PET_UP_LEVEL = 120;
    public const int MAX_GEM_COUNT = 3;
    public const int MAX_PAYINFO_LEN = 16000;
    public const int MAX_SUIT_ITEM_COUNT = 20;
    public const int MAX_ITEM_UP_USE_COUNT = 6;
    public const int MAX_PET_MT_ROLE_LEVEL = 0;
    public const int MONEY_ITEMID = 100;
    public const int MAX_ITEM_USE_COUNT = 100;
    public const int MAX_PROD_ITEM_COUNT = 5;
    public const int MAX_EP_COUNT = 1000;
    public const int MAX_MONEY = 1000000000;
    public const int MAX_ALLITEM_COUNT = 1000000000;
    public const int MAX_CASH = 500000000;
    public const int MAX_NONCASH = 500000000;
    public const int MAX_ALLCASH = 1000000000;
    public const int MAX_NEWCOIN1 = 1000000000;
    public const int MAX_NEWCOIN2 = 1000000000;
    public const int MAX_NEWCOIN3 = 1000000000;
    public const int MAX_NEWCOIN4 = 1000000000;
    public const int MAX_NEWCOIN5 = 1000000000;
    public const int INVALID_MSG_ID = 0;
    public const int SWIM_STATE_NEED_WATER_DEPTH = 1500;
    public const int MAX_WORSHIP_MONEY = 1000000;
    public const int MAX_DEFAULT_SKYRANK = 1000000;
    public const int ACCOUNT_LEN = 21;
    public const int PTID_LEN = 21;
    public const int ROLE_NAME_LEN = 32;
    public const int PASSWORD_LEN = 30;
    public const int ITEM_NAME_LEN = 61;
    public const int DESCRIPTION_LEN = 255;
    public const int MAX_SKILL_COOLDOWN_SIZE = 200;
    public const int MAX_ROLE_MAIN_TASK_COUNT = 200;
    public const int MAX_ROLE_COMPLETE_A_MAIN_TASK_COUNT = 1600;
    public const int MAX_SCENE_NAME_LEN = 12;
    public const int ACTIVE_ROLE_NUM = 4;
    public const int MAX_AVATAR_SLOT = 8;
    public const int AVATAR_LEN = 8;
    public const int ROLE_MALE = 0;
    public const int ROLE_FEMALE = 1;
    public const int MAX_INSTANCED_COUNT = 20;
    public const int MAX_GUILD_NAME_LEN = 21;
    public const int MAX_GUILD_LIST_PER_PAGE = 100;
    public const int MAX_GUILD_RANK_PER_PAGE = 50;
    public const int MAX_GUILD_AIM_LEN = 200;
    public const int MAX_GUILD_NOTICE_LEN = 200;
    public const int MAX_GUILD_LOG_COUNT = 100;
    public const int MAX_GUILD_MEMBER_COUNT = 100;
    public const int MAX_GUILD_ENTER_COUNT = 50;
    public const int MAX_GUILD_ROLE_APPLY_COUNT = 50;
    public const int MAX_GUILD_SHOP_ITEM_COUNT = 50;
    public const int MAX_GUILD_LOG_STRING_LEN = 50;
    public const int MAX_GUILD_SHOP_GOOD_COUNT = 8;
    public const int MAX_GUILD_SHOP_GOOD_CFG_COUNT = 1000;
    public const int MAX_GUILD_TECH_COUNT = 100;
    public const int MAX_GUILD_TECH_LEVEL = 100;
    public const int MAX_GUILD_SKILL_COUNT = 100;
    public const int MAX_GUILD_SKILL_LEVEL = 100;
    public const int MAX_GUILD_PARTY_COUNT = 4;
    public const int MAX_GUILD_PARTY_PARTICIPANT_COUNT = 16;
    public const int MAX_GUILD_DAYACTIVITY_GIFTITEM_COUNT = 3;
    public const int MAX_GUILD_DAY_ACTIVITY_GIFT_COUNT = 16;
    public const int MAX_GUILD_BOSS_COUNT = 16;
    public const int MAX_GUILD_BOSS_PARTICIPANT_COUNT = 100;
    public const int MAX_GUILD_BOSS_GIFT_COUNT = 100;
    public const int MAX_GUILD_TECHLEVLE_ID_COUNT = 1000;
    public const int MAX_GUILD_MINE_LOG_COUNT = 10;
    public const int MAX_GUILD_MINE_MAP_COUNT = 3;
    public const int MAX_GUILD_BLACK_LIST_COUNT = 10;
    public const int MAX_MESSAGE_LEN = 4096;
    public const int MAX_MSG_CONTENT_LEN = 4096;
    public const int MAX_LINK_SIZE = 4096;
    public const int MAX_XMLDATA_COUNT = 100000;
    public const int MAX_LEVEL_COUNT = 512;
    public const int MAX_BATTLE_COUNT = 128;
    public const int MAX_BATTLE_BOX_COUNT = 256;
    public const int MAX_LEVEL_SELECT_CARD_COUNT = 5;
    public const int QUICK_END_COST_ID = 106;
    public const int MAX_DAILY_RESET_TIME = 5;
    public const int MAX_XML_LEN = 40960;
    /// <summary>
    /// Passed as the length argument for m_XData in both EncodeSRoleDBInfo and DecodeSRoleDBInfo.
    /// Changing it here changes both directions of that field at once.
    /// </summary>
    public const int MAX_BIGXML_LEN = 300000;
    public const int MAX_MINXML_LEN = 65535;
    public const int MAX_SHOP_XML_LEN = 32000;
    public const int MAX_ACTIVITY_XML_LEN = 65535;
    public const int MAX_ITEM_HOLE_NUM = 3;
    public const int MAX_CHEST_LOOT_NUM = 5;
    public const int ITEM_EX_TYPE_EQUIP = 0;
    public const int ITEM_EX_TYPE_LOOT = 1;
    public const int MAX_EQUIP_HEAD = 8;
    public const int MOVE_RPT_TIME_WITH_GPRS = 5000;
    public const int ITEM_EX_TYPE_NULL = 101;
    public const int SQL_SELECT = 1;
    public const int SQL_UPDATE = 2;
    public const int SQL_UPDATE_NORSP = 3;
    public const int SQL_INSERT = 4;
    public const int SQL_DELETE = 5;
    public const int SQL_LOCK = 6;
    public const int SQL_UNLOCK = 7;
    public const int SQL_CHECK_ROLENAME = 8;
    public const int SQL_UPDATE_ROLENAME = 9;
    public const int OPT_BOTH = 0;
    public const int OPT_MEMORY = 1;
    public const int OPT_DB = 2;
    public const int MAX_BLOB_LEN = 4096;
    public const int MAX_BIGBLOB_LEN = 20480;
    public const int MAX_MEDIUMBLOB_LEN = 51200;
    public const int MAX_BIG_MORE_BLOB_LEN = 30720;
    public const int MAX_EXEBIGBLOB_LEN = 102400;
    public const int MAX_ITEM_COUNT = 600;
    public const int MAX_ROLE_ITEM_COUNT = 600;
    public const int MIN_ROLE_ITEM_COUNT = 600;
    public const int MAX_ROLE_ITEM_RUNE_COUNT = 200;
    public const int MAX_ROLE_ITEM_AVATAR_COUNT = 100;
    public const int MAX_ROLE_ITEM_ARTIFACT_COUNT = 100;
    public const int MAX_PET_ITEM_COUNT = 400;
    public const int MAX_PET_COUNT = 60;
    public const int MAX_PET_RECORD_COUNT = 1000;
    public const int MAX_PACKET_LEN = 2097152;
    public const int WORLD_CHAT_COOLDOWN_TIME_MS = 120000;
    public const int WORLD_CHAT_LEVEL_LIMIT = 5;
    public const int TS_BROADCAST_ID_COUNT = 4096;
    public const int TS_BROADCAST_LEFT_SIZE = 33792;
    public const int TS_BROADCAST_MSG_SIZE = 2063360;
    public const int MAX_FRIENDS_COUNT = 50;
    public const int MAX_FRIENDS_COUNT_PER_PAGE = 20;
    public const int MAX_FRIENDS_PET_COUNT = 4;
    public const int MAX_FRIENDS_INVITE_COUNT = 30;
    public const int MAX_FRIENDASSIST_COUNT = 30;
    public const int MAX_BATTLE_PET_COUNT = 4;
    public const int MAX_FRIEND_COUNT = 50;
    public const int MAX_ABYSS_OPEN_COUNT = 50;
    public const int MAX_XABYSS_RECORD_COUNT = 20;
    public const int MAX_ABYSS_NAME_STRING_COUNT = 1024;
    public const int MAX_ROLE_GET_BUFF_COUNT = 256;
    public const int MAX_MAIL_TITLE_LEN = 100;
    public const int MAX_MAIL_CONTENT_LEN = 400;
    public const int MAX_MAIL_ITEM_COUNT = 5;
    public const int MAX_MAIL_COUNT = 50;
    public const int MAX_RANK_ROLE_COUNT = 10000;
    public const int MAX_RANK_PAGE_COUNT = 20;
    public const int MAX_SERVER_DESC_LEN = 295;
    public const int MAX_SERVER_STATE_LEN = 196;
    public const int MAX_SHOP_BUY_PET_RESULT_COUNT = 100;
    public const int MAX_SHOP_BUY_PET_COUNT = 100;
    public const int MAX_SHOP_GOODS_COUNT = 100;
    public const int MAX_SHOP_BUY_ITEM_COUNT = 100;
    public const int MAX_SHOP_SECRET_ITEM_COUNT = 6;
    public const int MAX_COMMON_SHOP_ITEM_COUNT = 200;
    public const int MAX_COMMON_SHOP_BUY_RESULT_ITEM_COUNT = 3;
    public const int MAX_SHOP_BUY_ITEM_REQ_COUNT = 10000;
    public const int MAX_GIFT_VIP_COUNT = 31;
    public const int MAX_GIFT_LEVEL_COUNT = 100;
    public const int MAX_GIFT_LEVEL_ITEM_COUNT = 100;
    public const int MAX_DAY_QUEST_COUNT = 100;
    public const int MAX_DAY_QUEST_BOX_COUNT = 100;
    public const int MAX_JIHUOMA_LEN = 100;
    public const int MAX_FOODS_COUNT = 10;
    public const int MAX_QUEST_CONDITION_COUNT = 3;
    public const int MAX_MONTHCARD_COUNT = 100;
    public const int MAX_PAY_PRODUCT_LEN_LM = 50;
    public const int MAX_PAY_EXTEND_LEN_LM = 100;
    public const int MAX_PVP_MATCH_COUNT = 5;
    public const int MAX_PVP_RANK_LIST = 10;
    public const int MAX_PVP_RANK_COUNT = 1000;
    public const int MAX_PVP_ROLE_INFO_STRING_COUNT = 409600;
    public const int MAX_PVP_ROLE_INFO_BYTE_COUNT = 1048576;
    public const int MAX_WB_RANK_COUNT = 10;
    public const int MAX_WB_ATK_COUNT = 1000;
    public const int MAX_WB_ATK_TOTAL_COUNT = 10000;
    public const int MAX_WB_BULLET_SCREEN_COUNT = 50;
    public const int MAX_WB_BULLET_SCREEN_TOTAL_COUNT = 100;
    public const int MAX_GUILD_WB_COUNT = 1;
    public const int MAX_GUILD_IN_BOSS_COUNT = 1000;
    public const int MAX_PVP_ROBOT_BUFF_COUNT = 3;
    public const int MAX_PVP_ROBOT_SKILL_COUNT = 25;
    public const int MAX_CHAOS_TEAM_ROLE_COUNT = 50;
    public const int MIN_CHAOS_LEVEL = 33;
    public const int MAX_RANK_CHAOS_COUNT = 10000;
    public const int MAX_RANK_REWARD_ITEM_COUNT = 2;
    public const int MAX_CHAOS_RANK_DATA_COUNT = 20;
    public const int MAX_CHAOS_BUFF_COUNT = 4;
    public const int MAX_FRESH_BUFF_COUNT = 100;
    public const int MAX_FMTOWER_SHOP_COUNT = 50;
    public const int MAX_FMTOWER_LEVEL_COUNT = 50;
    public const int MAX_FMTOWER_BATTLE_ROLE_COUNT = 3;
    public const int MAX_3V3_ROLE_COUNT = 6;
    public const int MAX_1V1_ROLE_COUNT = 2;
    public const int MAX_15V15_ROLE_COUNT = 30;
    public const int MAX_15V15_REWARD_COUNT = 4;
    public const int MAX_BLACK_ROLE_COUNT = 40;
    public const int MAX_CAMP_COUNT = 10;
    public const int TEAM_ROLE_FULL = 3;
    public const int TEAM2_ROLE_FULL = 5;
    public const int MAX_TEAM_ROLE_FULL = 15;
    public const int MAX_TEAM2_LIST_COUNT = 20;
    public const int MAX_PT_TREASURE_COUNT = 32;
    public const int MAX_PT_TREASURE_PET_COUNT = 3;
    public const int MAX_PT_TREASURE_ITEM_COUNT = 8;
    public const int MAX_TENCENT_GIFT_COUNT = 200;
    public const int MAX_TENCENT_GIFT_COMPLETE_COUNT = 1000;
    public const int MAX_SOLO_ROLE_INFO_COUNT = 100;
    public const int MAX_HONGBAO_CFG_COUNT = 100;
    public const int MAX_HONGBAO_RECV_COUNT = 1000;
    public const int MAX_HONGBAO_COUNT = 1000;
    public const int MAX_TENCENT_TOKEN_LEN = 256;
    public const int MAX_SHOP_PRODUCT_COUNT = 50;
    public const int MAX_ROLE_FUND_COUNT = 10;
    /// <summary>
    /// Has the same value as the literal 100 that bounds title lists in EncodeSTitleInfos and
    /// DecodeSTitleInfos, but those methods do not read it.
    /// </summary>
    public const int MAX_ROLE_TITLE_COUNT = 100;
    public const int MAX_ROLE_RECOMMEND_COUNT = 100;
    public const int MAX_ROLE_RECOMMEND_TASK_COUNT = 100;
    public const int MAX_GUILD_PIRATE_MINE_COUNT = 150;
    public const int MAX_GUILD_PIRATE_PICKPET_COUNT = 4;
    public const int MAX_GUILD_PIRATE_TROOPPET_COUNT = 200;
    public const int MAX_GUILD_PIRATE_ENEMY_COUNT = 3;
    public const int MAX_GUILD_BLACK_LIST_DB_COUNT = 200;
    public const int MAX_PVP_RESULT_COUNT = 10;
    public const int MAX_MARKET_ROLE_SELL_COUNT = 200;
    public const int MAX_MARKET_ITEM_COUNT = 200;
    public const int MAX_MARKET_BIDDING_COUNT = 1000;
    public const int MAX_MARKET_ITEM_CLASS_COUNT = 1000;
    public const int MAX_TEAM_CH_SCENE_INFO_COUNT = 50;
    public const int MAX_TEAM_CH_SCENE_ROLE_COUNT = 3;
    public const int MAX_TEAM_CH_SCENE_LEVEL_COUNT = 50;
    public const int MAX_TEAM_CH_SCENE_LEVEL_ROLE_COUNT = 50;
    public const int MAX_TEAM_CH_SCENE_LEVEL_RANK_ROLE_COUNT = 10000;
    public const int MAX_TEAM_CH_BUY_BUFF_COUNT = 10;
    public const int MAX_15VS15_AREA_COUNT = 5;
    public const int MAX_15VS15_BUY_BUFF_COUNT = 5;
    public const int MAX_15VS15_BUY_BUFF_DB_COUNT = 10;
    public const int MAX_LUCKY_WHEEL_GRID_COUNT = 12;
    public const int MAX_LUCKY_WHEEL_LUCKY_ROLL_COUNT = 5;
    public const int HEADERPROTO_MSGID_RANGE = 1;
    public const int HEADERPROTO_MSGID_OFFSET = 0;

    public static void AddEncode_Decode()
    {
    }

    /// <summary>
    /// Writes an SError as its type value followed by its text. The write order is the wire layout:
    /// DecodeSError reads the same two fields in the same order, so reordering or adding a field
    /// here needs the same change there. The cast throws InvalidCastException if msg is another
    /// message type. The first Add that reports -1 ends the method with -1. Otherwise the result is
    /// whatever GetDataLen reports once both fields are in.
    /// </summary>
    public static int EncodeSError(CMessage msg, ref CNetData poNetData)
    {
        SError error = (SError) msg;
        if (poNetData.Add(error.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(error.m_Error) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Serialises the eleven SItemInfo fields in a fixed order that DecodeSItemInfo mirrors field
    /// for field, so the two methods together define the record layout. As in every encoder here, a
    /// -1 from any Add stops the sequence and is passed back, and no field after the failing one is
    /// attempted.
    /// </summary>
    public static int EncodeSItemInfo(CMessage msg, ref CNetData poNetData)
    {
        SItemInfo info = (SItemInfo) msg;
        if (poNetData.Add(info.m_Index) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Slot) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_ExInfoIndex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_MakerInfoIndex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_TimeInfoIndex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Count) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Flag) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_PersonalFlag) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_TemplateId) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_ObjId) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_ItemUUId) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes the position as X, Y, Z, then Orientation, the order DecodeSPosInfo reads it in. The
    /// Add overload that runs is chosen by each field's declared type, so changing a field's type
    /// can change which overload writes it.
    /// </summary>
    public static int EncodeSPosInfo(CMessage msg, ref CNetData poNetData)
    {
        SPosInfo info = (SPosInfo) msg;
        if (poNetData.Add(info.m_X) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Y) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Z) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Orientation) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes the five SRollItemData fields in the order m_Type, m_ID, m_Num, m_BroadcastFlag,
    /// m_Rare, stopping with -1 at the first failed Add.
    /// </summary>
    public static int EncodeSRollItemData(CMessage msg, ref CNetData poNetData)
    {
        SRollItemData data = (SRollItemData) msg;
        if (poNetData.Add(data.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(data.m_ID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(data.m_Num) == -1)
        {
            return -1;
        }
        if (poNetData.Add(data.m_BroadcastFlag) == -1)
        {
            return -1;
        }
        if (poNetData.Add(data.m_Rare) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes a role record in three parts: eleven scalar fields, then m_XData through the Add
    /// overload that takes a length, then five strings through AddString. DecodeSRoleDBInfo undoes
    /// it in the same sequence, pairing each Add with a Del of the same kind. Inserting or moving a
    /// field on one side only puts the two sides out of step for every field after it.
    /// </summary>
    public static int EncodeSRoleDBInfo(CMessage msg, ref CNetData poNetData)
    {
        SRoleDBInfo info = (SRoleDBInfo) msg;
        if (poNetData.Add(info.m_DBIndex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_HP) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_SP) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_EP) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_VipEP) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_AP) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Experience) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_NonMoney) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_NonCash) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Cash) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_LatestWorldChatTime) == -1)
        {
            return -1;
        }
        // m_XData goes through the overload that also takes MAX_BIGXML_LEN (300000) rather than
        // AddString. The decoder calls the matching Del overload with the same constant.
        if (poNetData.Add(info.m_XData, MAX_BIGXML_LEN) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(info.m_XData2) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(info.m_XData3) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(info.m_ActivityInfo) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(info.m_Shop) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(info.m_ClentCfg) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes one skill entry as m_SkillID then m_CooldownTime. EncodeSSkillInfos calls it once per
    /// listed skill, so this layout repeats inside that list.
    /// </summary>
    public static int EncodeSSkillInfo(CMessage msg, ref CNetData poNetData)
    {
        SSkillInfo info = (SSkillInfo) msg;
        if (poNetData.Add(info.m_SkillID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_CooldownTime) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes m_CurExpertSkillID, then m_Count, then m_Count skill entries back to back. The
    /// decoder learns how many SSkillInfo records to read only from that count. Example: m_Count 3
    /// writes the two header values and entries 0, 1 and 2, and the loop breaks at i = 3. m_Count 0
    /// writes only the header.
    /// </summary>
    public static int EncodeSSkillInfos(CMessage msg, ref CNetData poNetData)
    {
        SSkillInfos infos = (SSkillInfos) msg;
        if (poNetData.Add(infos.m_CurExpertSkillID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(infos.m_Count) == -1)
        {
            return -1;
        }
        // A count outside 0..50 returns -1, but only after the count has already gone through Add
        // above. On this path the count has been written and no entries have.
        if ((infos.m_Count > 50) || (infos.m_Count < 0))
        {
            return -1;
        }
        // The break, not the bound of 50, ends the loop, because m_Count has already been checked
        // to be at most 50. Array slots at index m_Count and above are never read.
        for (int i = 0; i < 50; i++)
        {
            if (i >= infos.m_Count)
            {
                break;
            }
            // Each element is passed as a CMessage and cast back to SSkillInfo inside
            // EncodeSSkillInfo.
            EncodeSSkillInfo(infos.m_SkillsInfo[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes the seven title fields in the order DecodeSTitleInfo reads them: m_TitleID, m_CD00,
    /// m_CD01, m_CD02, m_ExpireTime, m_BuffID, m_Status.
    /// </summary>
    public static int EncodeSTitleInfo(CMessage msg, ref CNetData poNetData)
    {
        STitleInfo info = (STitleInfo) msg;
        if (poNetData.Add(info.m_TitleID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_CD00) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_CD01) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_CD02) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_ExpireTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_BuffID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Status) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes the title count followed by that many STitleInfo records. Unlike the skill list, no
    /// field comes before the count. Example: m_Count 2 writes the count and then entries 0 and 1.
    /// </summary>
    public static int EncodeSTitleInfos(CMessage msg, ref CNetData poNetData)
    {
        STitleInfos infos = (STitleInfos) msg;
        if (poNetData.Add(infos.m_Count) == -1)
        {
            return -1;
        }
        // A count above 100 or below zero returns -1, after the count itself has already been
        // written.
        if ((infos.m_Count > 100) || (infos.m_Count < 0))
        {
            return -1;
        }
        for (int i = 0; i < 100; i++)
        {
            if (i >= infos.m_Count)
            {
                break;
            }
            EncodeSTitleInfo(infos.m_TitleInfo[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes m_UseItemCount and then that many SDropInfo records through EncodeSDropInfo. At most
    /// 5 entries are accepted, and a negative count is rejected.
    /// </summary>
    public static int EncodeSUSEITEM(CMessage msg, ref CNetData poNetData)
    {
        SUSEITEM suseitem = (SUSEITEM) msg;
        if (poNetData.Add(suseitem.m_UseItemCount) == -1)
        {
            return -1;
        }
        if ((suseitem.m_UseItemCount > 5) || (suseitem.m_UseItemCount < 0))
        {
            return -1;
        }
        for (int i = 0; i < 5; i++)
        {
            if (i >= suseitem.m_UseItemCount)
            {
                break;
            }
            EncodeSDropInfo(suseitem.m_UseItem[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Writes one drop entry as m_TemplateID then m_Count. It serves both as a standalone encoder
    /// and as the element writer for EncodeSUSEITEM.
    /// </summary>
    public static int EncodeSDropInfo(CMessage msg, ref CNetData poNetData)
    {
        SDropInfo info = (SDropInfo) msg;
        if (poNetData.Add(info.m_TemplateID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(info.m_Count) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Builds a fresh SError and fills the same two fields EncodeSError writes, in the same order.
    /// Each Del fills its field through ref. The first -1 returns null and the partly filled object
    /// is dropped, so callers get either a fully read record or null.
    /// </summary>
    public static CMessage DecodeSError(ref CNetData poNetData)
    {
        SError error = new SError();
        if (poNetData.Del(ref error.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref error.m_Error) == -1)
        {
            return null;
        }
        return error;
    }

    /// <summary>
    /// Reads the eleven SItemInfo fields back in encoder order. A -1 from any Del yields null, and
    /// the fields already read are discarded.
    /// </summary>
    public static CMessage DecodeSItemInfo(ref CNetData poNetData)
    {
        SItemInfo info = new SItemInfo();
        if (poNetData.Del(ref info.m_Index) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Slot) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_ExInfoIndex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_MakerInfoIndex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_TimeInfoIndex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Count) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Flag) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_PersonalFlag) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_TemplateId) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_ObjId) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_ItemUUId) == -1)
        {
            return null;
        }
        return info;
    }

    /// <summary>
    /// Reads X, Y, Z and Orientation in that order, returning null on the first failed read.
    /// </summary>
    public static CMessage DecodeSPosInfo(ref CNetData poNetData)
    {
        SPosInfo info = new SPosInfo();
        if (poNetData.Del(ref info.m_X) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Y) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Z) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Orientation) == -1)
        {
            return null;
        }
        return info;
    }

    /// <summary>
    /// Reads the role record in the sequence EncodeSRoleDBInfo writes it: eleven scalars, then
    /// m_XData through the Del overload that takes a length, then five strings. Any failure returns
    /// null, so the fields read so far never reach the caller.
    /// </summary>
    public static CMessage DecodeSRoleDBInfo(ref CNetData poNetData)
    {
        SRoleDBInfo info = new SRoleDBInfo();
        if (poNetData.Del(ref info.m_DBIndex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_HP) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_SP) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_EP) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_VipEP) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_AP) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Experience) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_NonMoney) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_NonCash) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Cash) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_LatestWorldChatTime) == -1)
        {
            return null;
        }
        // Pairs with the Add overload in the encoder, and both sides pass MAX_BIGXML_LEN.
        if (poNetData.Del(ref info.m_XData, MAX_BIGXML_LEN) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref info.m_XData2) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref info.m_XData3) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref info.m_ActivityInfo) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref info.m_Shop) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref info.m_ClentCfg) == -1)
        {
            return null;
        }
        return info;
    }

    /// <summary>
    /// Reads one skill entry as m_SkillID then m_CooldownTime. DecodeSSkillInfos also calls it once
    /// per element.
    /// </summary>
    public static CMessage DecodeSSkillInfo(ref CNetData poNetData)
    {
        SSkillInfo info = new SSkillInfo();
        if (poNetData.Del(ref info.m_SkillID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_CooldownTime) == -1)
        {
            return null;
        }
        return info;
    }

    /// <summary>
    /// Reads m_CurExpertSkillID and m_Count, returns null for counts outside 0..50, then reads
    /// exactly m_Count entries into m_SkillsInfo. This method writes no slot at index m_Count or
    /// above.
    /// </summary>
    public static CMessage DecodeSSkillInfos(ref CNetData poNetData)
    {
        SSkillInfos infos = new SSkillInfos();
        if (poNetData.Del(ref infos.m_CurExpertSkillID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref infos.m_Count) == -1)
        {
            return null;
        }
        // This check runs before any element is read, so a count from the stream above 50 never
        // indexes m_SkillsInfo past position 49.
        if ((infos.m_Count > 50) || (infos.m_Count < 0))
        {
            return null;
        }
        // Example: m_Count 2 reads entries 0 and 1 and breaks at i = 2. m_Count 0 breaks at once
        // and returns the object with only the two header fields set.
        for (int i = 0; i < 50; i++)
        {
            if (i >= infos.m_Count)
            {
                break;
            }
            // The result of the nested decode is cast and stored; a record that cannot be read
            // makes the whole decode return null.
            infos.m_SkillsInfo[i] = (SSkillInfo) DecodeSSkillInfo(ref poNetData);
            if (infos.m_SkillsInfo[i] == null)
            {
                return null;
            }
        }
        return infos;
    }

    /// <summary>
    /// Reads the seven title fields in the encoder's order, returning null at the first failed Del.
    /// </summary>
    public static CMessage DecodeSTitleInfo(ref CNetData poNetData)
    {
        STitleInfo info = new STitleInfo();
        if (poNetData.Del(ref info.m_TitleID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_CD00) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_CD01) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_CD02) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_ExpireTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_BuffID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Status) == -1)
        {
            return null;
        }
        return info;
    }

    /// <summary>
    /// Reads the count, returns null when it is above 100 or negative, then decodes that many
    /// STitleInfo records into m_TitleInfo. Unlike the skill list, no header field comes before the
    /// count.
    /// </summary>
    public static CMessage DecodeSTitleInfos(ref CNetData poNetData)
    {
        STitleInfos infos = new STitleInfos();
        if (poNetData.Del(ref infos.m_Count) == -1)
        {
            return null;
        }
        if ((infos.m_Count > 100) || (infos.m_Count < 0))
        {
            return null;
        }
        for (int i = 0; i < 100; i++)
        {
            if (i >= infos.m_Count)
            {
                break;
            }
            // DecodeSTitleInfo returns null on failure, and casting a null reference to STitleInfo
            // gives null rather than throwing, so the check below sees the failure.
            infos.m_TitleInfo[i] = (STitleInfo) DecodeSTitleInfo(ref poNetData);
            if (infos.m_TitleInfo[i] == null)
            {
                return null;
            }
        }
        return infos;
    }

    /// <summary>
    /// Reads the use-item count and then that many SDropInfo records, at most 5. The limit check
    /// runs before any element is read.
    /// </summary>
    public static CMessage DecodeSUSEITEM(ref CNetData poNetData)
    {
        SUSEITEM suseitem = new SUSEITEM();
        if (poNetData.Del(ref suseitem.m_UseItemCount) == -1)
        {
            return null;
        }
        if ((suseitem.m_UseItemCount > 5) || (suseitem.m_UseItemCount < 0))
        {
            return null;
        }
        // Example: a count of 4 reads entries 0 to 3 and breaks at i = 4. A count of 5 runs until
        // the for bound ends the loop.
        for (int i = 0; i < 5; i++)
        {
            if (i >= suseitem.m_UseItemCount)
            {
                break;
            }
            // As in the other lists, the cast of a null result stays null, and one unreadable
            // entry discards the whole SUSEITEM.
            suseitem.m_UseItem[i] = (SDropInfo) DecodeSDropInfo(ref poNetData);
            if (suseitem.m_UseItem[i] == null)
            {
                return null;
            }
        }
        return suseitem;
    }

    /// <summary>
    /// Reads m_TemplateID then m_Count. It also serves as the per-element reader for
    /// DecodeSUSEITEM.
    /// </summary>
    public static CMessage DecodeSDropInfo(ref CNetData poNetData)
    {
        SDropInfo info = new SDropInfo();
        if (poNetData.Del(ref info.m_TemplateID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref info.m_Count) == -1)
        {
            return null;
        }
        return info;
    }
}
