public partial class CliProto
{
    public const int LG_SIG_LEN = 32;
    /// <summary>
    /// These public const ints are compile-time constants, so C# copies their values into any code
    /// that reads them when that code is built. Changing one here only reaches code in other
    /// assemblies after those assemblies are rebuilt. None of the constants from here to
    /// MAX_INITIAL_BUFF_COUNT is read inside AddEncode_Decode below.
    /// </summary>
    public const int LG_USERNAME_LEN = 64;
    public const int MAX_DYNCODE_LEN = 256;
    public const int MAX_ERROR_STRING_LEN = 256;
    public const int MAX_PATH_LEN = 260;
    /// <summary>
    /// Count limits kept alongside the length limits above. Like the lengths, they are const, so a
    /// new value only reaches readers in other assemblies after those assemblies are rebuilt.
    /// </summary>
    public const int MAX_MONSTER_IN_LEVEL = 100;
    public const int GS_MAX_SYNC_PET_COUNT = 20;
    public const int MAX_GM_OPERATE_COUNT = 50;
    public const int MAX_SMELT_DATA_COUNT = 10;
    public const int MAX_GATHER_ITEM_COUNT = 20;
    public const int MAX_INITIAL_BUFF_COUNT = 10;
    public const int CSPROTO_BEGIN = 2000;
    public const int CLIPROTO_MSGID_RANGE = 6977;

    /// <summary>
    /// Registers the message codec table. It makes 792 calls in a fixed order, one per line from 20
    /// to 811. Each call passes an integer id plus an Encode and a Decode method group. C# turns
    /// each method group into a new delegate of the parameter type on every call. No id is passed
    /// twice in this method. A second call to this method passes every id again, and the result
    /// depends on AddEncode_Decode.
    /// </summary>
    public static void AddEncode_Decode()
    {
        // Ids 1 through 9 are filled without gaps by the first nine calls. They cover the LOGIN,
        // LOGOUT, ROLELIST, CREATEROLE and DELROLE pairs. The Encode and Decode methods on one
        // line name the same message, so one id maps to the writer and the reader of a single
        // layout.
        SGDP.GetInstance().AddEncode_Decode(1, EncodeCG_LOGIN, DecodeCG_LOGIN);
        SGDP.GetInstance().AddEncode_Decode(2, EncodeGC_LOGIN, DecodeGC_LOGIN);
        SGDP.GetInstance().AddEncode_Decode(3, EncodeCG_LOGOUT, DecodeCG_LOGOUT);
        SGDP.GetInstance().AddEncode_Decode(4, EncodeGC_LOGOUT, DecodeGC_LOGOUT);
        SGDP.GetInstance().AddEncode_Decode(5, EncodeGC_ROLELIST, DecodeGC_ROLELIST);
        SGDP.GetInstance().AddEncode_Decode(6, EncodeCG_CREATEROLE, DecodeCG_CREATEROLE);
        SGDP.GetInstance().AddEncode_Decode(7, EncodeGC_CREATEROLE, DecodeGC_CREATEROLE);
        SGDP.GetInstance().AddEncode_Decode(8, EncodeCG_DELROLE, DecodeCG_DELROLE);
        SGDP.GetInstance().AddEncode_Decode(9, EncodeGC_DELROLE, DecodeGC_DELROLE);
        // Ids 10 to 13 are skipped, so this method registers nothing for them. The SELECTROLE pair
        // sits at 14 and 15. To add a message, choose an id that no line here uses, and supply
        // matching Encode and Decode methods.
        SGDP.GetInstance().AddEncode_Decode(14, EncodeCG_SELECTROLE, DecodeCG_SELECTROLE);
        SGDP.GetInstance().AddEncode_Decode(15, EncodeGC_SELECTROLE, DecodeGC_SELECTROLE);
        // Sparse ids 21, 26, 28 and 30 come next; the numbers between them have no pair here. The
        // following line continues the sequence with a named constant rather than a literal.
        SGDP.GetInstance().AddEncode_Decode(21, EncodeGC_QUEUE_INFO, DecodeGC_QUEUE_INFO);
        SGDP.GetInstance().AddEncode_Decode(26, EncodeGC_GPK_CLT_DYN_CODE, DecodeGC_GPK_CLT_DYN_CODE);
        SGDP.GetInstance().AddEncode_Decode(28, EncodeCG_GPK_CLT_NEGLECT, DecodeCG_GPK_CLT_NEGLECT);
        SGDP.GetInstance().AddEncode_Decode(30, EncodeGC_GPK_CAL_ORIGIN, DecodeGC_GPK_CAL_ORIGIN);
        // The id here is LG_SIG_LEN, which is 32, rather than a written number. Editing that
        // constant moves this registration. Searching this method for the literal 32 will not find
        // it.
        SGDP.GetInstance().AddEncode_Decode(LG_SIG_LEN, EncodeCG_GPK_CAL_RESULT, DecodeCG_GPK_CAL_RESULT);
        // Ids 100 to 107 form an unbroken run of eight. It holds the ERROR, ERRORSTRING,
        // HEART_BEAT, PUBLIC_STRING and line-info pairs. GC_HEART_BEAT_ACK at 107 comes after the
        // line-info pair at 105 and 106, not beside the other heart-beat ids.
        SGDP.GetInstance().AddEncode_Decode(100, EncodeGC_ERROR, DecodeGC_ERROR);
        SGDP.GetInstance().AddEncode_Decode(101, EncodeGC_ERRORSTRING, DecodeGC_ERRORSTRING);
        SGDP.GetInstance().AddEncode_Decode(102, EncodeCG_HEART_BEAT, DecodeCG_HEART_BEAT);
        SGDP.GetInstance().AddEncode_Decode(103, EncodeGC_HEART_BEAT, DecodeGC_HEART_BEAT);
        SGDP.GetInstance().AddEncode_Decode(104, EncodeGC_PUBLIC_STRING, DecodeGC_PUBLIC_STRING);
        SGDP.GetInstance().AddEncode_Decode(105, EncodeCG_GET_LINE_INFO_REQ, DecodeCG_GET_LINE_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(106, EncodeGC_GET_LINE_INFO_ACK, DecodeGC_GET_LINE_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(107, EncodeGC_HEART_BEAT_ACK, DecodeGC_HEART_BEAT_ACK);
        // Only 1001 and 1003 are used in the 1000s; 1002 is left empty. The two pairs share the
        // LGPKG_ prefix.
        SGDP.GetInstance().AddEncode_Decode(1001, EncodeLGPKG_LOGIN_REQ, DecodeLGPKG_LOGIN_REQ);
        SGDP.GetInstance().AddEncode_Decode(1003, EncodeLGPKG_LOGIN_ACK, DecodeLGPKG_LOGIN_ACK);
        // The sixteen calls from 1100 to 1252 are spread over several sub-ranges: 1100, 1110, 1211
        // and 1212, 1221 and 1222, 1231 and 1232, 1242, and then 1246 through 1252 with no gaps.
        // The last of these, 1252, uses a GSGT_ prefix instead of GSPKG_.
        SGDP.GetInstance().AddEncode_Decode(1100, EncodeGSPKG_SERVERINFO_RPT, DecodeGSPKG_SERVERINFO_RPT);
        SGDP.GetInstance().AddEncode_Decode(1110, EncodeGSPKG_SERVER_GROUP_DESC_RPT, DecodeGSPKG_SERVER_GROUP_DESC_RPT);
        SGDP.GetInstance().AddEncode_Decode(1211, EncodeGSPKG_ENTERGAME_REQ, DecodeGSPKG_ENTERGAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(1212, EncodeGSPKG_ENTERGAME_ACK, DecodeGSPKG_ENTERGAME_ACK);
        SGDP.GetInstance().AddEncode_Decode(1221, EncodeGSPKG_LEAVEGAME_REQ, DecodeGSPKG_LEAVEGAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(1222, EncodeGSPKG_LEAVEGAME_ACK, DecodeGSPKG_LEAVEGAME_ACK);
        SGDP.GetInstance().AddEncode_Decode(1231, EncodeGSPKG_KICKOUT_NTF, DecodeGSPKG_KICKOUT_NTF);
        SGDP.GetInstance().AddEncode_Decode(1232, EncodeGSPKG_MSG_BROADCAST, DecodeGSPKG_MSG_BROADCAST);
        SGDP.GetInstance().AddEncode_Decode(1242, EncodeGSPKG_LOAD_GSDATA_NTF, DecodeGSPKG_LOAD_GSDATA_NTF);
        SGDP.GetInstance().AddEncode_Decode(1246, EncodeGSPKG_UPDATEGMLEVEL_NTF, DecodeGSPKG_UPDATEGMLEVEL_NTF);
        SGDP.GetInstance().AddEncode_Decode(1247, EncodeGSPKG_SWITCHSCENE_REQ, DecodeGSPKG_SWITCHSCENE_REQ);
        SGDP.GetInstance().AddEncode_Decode(1248, EncodeGSPKG_SWITCHSCENE_ACK, DecodeGSPKG_SWITCHSCENE_ACK);
        SGDP.GetInstance().AddEncode_Decode(1249, EncodeGSPKG_CHANGEROLENAME_REQ, DecodeGSPKG_CHANGEROLENAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(1250, EncodeGSPKG_CHANGEROLENAME_ACK, DecodeGSPKG_CHANGEROLENAME_ACK);
        SGDP.GetInstance().AddEncode_Decode(1251, EncodeGSPKG_CHANGEROLENAME_NTF, DecodeGSPKG_CHANGEROLENAME_NTF);
        SGDP.GetInstance().AddEncode_Decode(1252, EncodeGSGT_GAMESERVER_TYPE_NTF, DecodeGSGT_GAMESERVER_TYPE_NTF);
        // A single request and acknowledgement pair takes 1300 and 1301.
        SGDP.GetInstance().AddEncode_Decode(1300, EncodeGTGRS_QUERY_SCENE_REQ, DecodeGTGRS_QUERY_SCENE_REQ);
        SGDP.GetInstance().AddEncode_Decode(1301, EncodeGTGRS_QUERY_SCENE_ACK, DecodeGTGRS_QUERY_SCENE_ACK);
        // Fifteen MS_CROSS_ pairs fill 1400 through 1414 with no gaps. After 1414 the ids jump to
        // 1420, leaving 1415 to 1419 unregistered.
        SGDP.GetInstance().AddEncode_Decode(1400, EncodeMS_CROSS_STARTMATCH_REQ, DecodeMS_CROSS_STARTMATCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(1401, EncodeMS_CROSS_STARTMATCH_NTF, DecodeMS_CROSS_STARTMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(1402, EncodeMS_CROSS_CANCELMATCH_REQ, DecodeMS_CROSS_CANCELMATCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(1403, EncodeMS_CROSS_CANCELMATCH_NTF, DecodeMS_CROSS_CANCELMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(1404, EncodeMS_CROSS_MATCHRESULT_NTF, DecodeMS_CROSS_MATCHRESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(1405, EncodeMS_CROSS_SYNCTEAM_NTF, DecodeMS_CROSS_SYNCTEAM_NTF);
        SGDP.GetInstance().AddEncode_Decode(1406, EncodeMS_CROSS_ROLE_RANK_REQ, DecodeMS_CROSS_ROLE_RANK_REQ);
        SGDP.GetInstance().AddEncode_Decode(1407, EncodeMS_CROSS_ROLE_RANK_ACK, DecodeMS_CROSS_ROLE_RANK_ACK);
        SGDP.GetInstance().AddEncode_Decode(1408, EncodeMS_CROSS_CHAOS_START_NTF, DecodeMS_CROSS_CHAOS_START_NTF);
        SGDP.GetInstance().AddEncode_Decode(1409, EncodeMS_CROSS_CHAOS_CAMP_NTF, DecodeMS_CROSS_CHAOS_CAMP_NTF);
        SGDP.GetInstance().AddEncode_Decode(1410, EncodeMS_CROSS_SEND_MAIL_REQ, DecodeMS_CROSS_SEND_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(1411, EncodeMS_CROSS_PVPINFO_REQ, DecodeMS_CROSS_PVPINFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(1412, EncodeMS_CROSS_PVPINFO_ACK, DecodeMS_CROSS_PVPINFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(1413, EncodeMS_CROSS_GUILD_RANK_ACK, DecodeMS_CROSS_GUILD_RANK_ACK);
        SGDP.GetInstance().AddEncode_Decode(1414, EncodeMS_CROSS_PVP_REWARDS_NTF, DecodeMS_CROSS_PVP_REWARDS_NTF);
        // These nine ids, 1420 to 1428, continue the cross entries. The 1420 entry is named
        // SC_CROSS_PVPRESULT_NTF. The 1421 to 1428 entries carry the 15V15 name.
        SGDP.GetInstance().AddEncode_Decode(1420, EncodeSC_CROSS_PVPRESULT_NTF, DecodeSC_CROSS_PVPRESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(1421, EncodeMS_CROSS_15V15_STARTMATCH_REQ, DecodeMS_CROSS_15V15_STARTMATCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(1422, EncodeMS_CROSS_15V15_STARTMATCH_NTF, DecodeMS_CROSS_15V15_STARTMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(1423, EncodeMS_CROSS_15V15_CANCELMATCH_REQ, DecodeMS_CROSS_15V15_CANCELMATCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(1424, EncodeMS_CROSS_15V15_CANCELMATCH_ACK, DecodeMS_CROSS_15V15_CANCELMATCH_ACK);
        SGDP.GetInstance().AddEncode_Decode(1425, EncodeMS_CROSS_15V15_ALL_CANCELMATCH_NTF, DecodeMS_CROSS_15V15_ALL_CANCELMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(1426, EncodeMS_CROSS_15V15_SYNC_STARTMATCH_NTF, DecodeMS_CROSS_15V15_SYNC_STARTMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(1427, EncodeMS_CROSS_15V15_SYNC_QUITGAME_NTF, DecodeMS_CROSS_15V15_SYNC_QUITGAME_NTF);
        SGDP.GetInstance().AddEncode_Decode(1428, EncodeMS_CROSS_15V15_SYNC_ENDGAME_NTF, DecodeMS_CROSS_15V15_SYNC_ENDGAME_NTF);
        SGDP.GetInstance().AddEncode_Decode(CSPROTO_BEGIN, EncodeSC_SELF_LOADSCENE, DecodeSC_SELF_LOADSCENE);
        // The 2001 to 2007 entries alternate between CS_ and SC_ names. Because the id numbers are
        // set by hand, inserting a new pair in this run means renumbering later lines or using a
        // free id elsewhere.
        SGDP.GetInstance().AddEncode_Decode(2001, EncodeCS_ENTERSCENE, DecodeCS_ENTERSCENE);
        SGDP.GetInstance().AddEncode_Decode(2002, EncodeSC_SELF_ENTERSCENE, DecodeSC_SELF_ENTERSCENE);
        SGDP.GetInstance().AddEncode_Decode(2003, EncodeSC_SELF_DATA_END, DecodeSC_SELF_DATA_END);
        SGDP.GetInstance().AddEncode_Decode(2004, EncodeSC_SELF_APPEAR, DecodeSC_SELF_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(2005, EncodeSC_SELF_BASE_PRO, DecodeSC_SELF_BASE_PRO);
        SGDP.GetInstance().AddEncode_Decode(2006, EncodeCS_LEVEL_REQ, DecodeCS_LEVEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2007, EncodeSC_LEVEL_ACK, DecodeSC_LEVEL_ACK);
        // Ids 2008 and 2009 are left empty. From 2010 to 2019 the ten level, chest, battle-box,
        // star and reset pairs follow one another with no gaps.
        SGDP.GetInstance().AddEncode_Decode(2010, EncodeCS_LEVEL_RESULT_NTF, DecodeCS_LEVEL_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2011, EncodeSC_TREASURE_CHEST_NTF, DecodeSC_TREASURE_CHEST_NTF);
        SGDP.GetInstance().AddEncode_Decode(2012, EncodeCS_OPEN_TREASURE_CHEST_REQ, DecodeCS_OPEN_TREASURE_CHEST_REQ);
        SGDP.GetInstance().AddEncode_Decode(2013, EncodeSC_OPEN_TREASURE_CHEST_ACK, DecodeSC_OPEN_TREASURE_CHEST_ACK);
        SGDP.GetInstance().AddEncode_Decode(2014, EncodeSC_LEVEL_INFO, DecodeSC_LEVEL_INFO);
        SGDP.GetInstance().AddEncode_Decode(2015, EncodeCS_GET_BATTLE_BOX_REQ, DecodeCS_GET_BATTLE_BOX_REQ);
        SGDP.GetInstance().AddEncode_Decode(2016, EncodeSC_GET_BATTLE_BOX_ACK, DecodeSC_GET_BATTLE_BOX_ACK);
        SGDP.GetInstance().AddEncode_Decode(2017, EncodeSC_BATTLE_GOT_STAR_NTF, DecodeSC_BATTLE_GOT_STAR_NTF);
        SGDP.GetInstance().AddEncode_Decode(2018, EncodeCS_RESET_LEVEL_REQ, DecodeCS_RESET_LEVEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2019, EncodeSC_RESET_LEVEL_ACK, DecodeSC_RESET_LEVEL_ACK);
        // These five ids are spaced out: 2030, then 2040 and 2041, then 2050 and 2051. The numbers
        // in between have nothing registered by this method.
        SGDP.GetInstance().AddEncode_Decode(2030, EncodeSC_SELF_VOLATILE_PRO, DecodeSC_SELF_VOLATILE_PRO);
        SGDP.GetInstance().AddEncode_Decode(2040, EncodeSC_CLIENT_CONFIG_NTF, DecodeSC_CLIENT_CONFIG_NTF);
        SGDP.GetInstance().AddEncode_Decode(2041, EncodeCS_CLIENT_CONFIG_UPDATE, DecodeCS_CLIENT_CONFIG_UPDATE);
        SGDP.GetInstance().AddEncode_Decode(2050, EncodeSC_ERROR_NTF, DecodeSC_ERROR_NTF);
        SGDP.GetInstance().AddEncode_Decode(2051, EncodeSC_RESOURCE_VERSION_NTF, DecodeSC_RESOURCE_VERSION_NTF);
        // Ids 2100 to 2102 hold the self-item notification and the move-item request and
        // acknowledgement pair. Nothing is registered from 2103 to 2109.
        SGDP.GetInstance().AddEncode_Decode(2100, EncodeSC_SELF_ITEM_NTF, DecodeSC_SELF_ITEM_NTF);
        SGDP.GetInstance().AddEncode_Decode(2101, EncodeCS_MOVE_ITEM_REQ, DecodeCS_MOVE_ITEM_REQ);
        SGDP.GetInstance().AddEncode_Decode(2102, EncodeSC_MOVE_ITEM_ACK, DecodeSC_MOVE_ITEM_ACK);
        // A gap-free run of twenty-two ids, 2110 to 2131, covers the bag, equip, item-up, suit and
        // HOLE_ entries. Each HOLE_ request is followed directly by its acknowledgement, one id
        // higher, as with 2122 and 2123.
        SGDP.GetInstance().AddEncode_Decode(2110, EncodeSC_ROLE_BAG_NTF, DecodeSC_ROLE_BAG_NTF);
        SGDP.GetInstance().AddEncode_Decode(2111, EncodeSC_ROLE_EQUIP_NTF, DecodeSC_ROLE_EQUIP_NTF);
        SGDP.GetInstance().AddEncode_Decode(2112, EncodeCS_ROLE_EQUIP_REQ, DecodeCS_ROLE_EQUIP_REQ);
        SGDP.GetInstance().AddEncode_Decode(2113, EncodeCS_ROLE_EVENT_REQ, DecodeCS_ROLE_EVENT_REQ);
        SGDP.GetInstance().AddEncode_Decode(2114, EncodeSC_ROLE_BAG_SINGLE_LEAVE_NTF, DecodeSC_ROLE_BAG_SINGLE_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2115, EncodeSC_ROLE_BAG_SINGLE_ENTER_NTF, DecodeSC_ROLE_BAG_SINGLE_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2116, EncodeSC_ROLE_EQUIP_SINGLE_LEAVE_NTF, DecodeSC_ROLE_EQUIP_SINGLE_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2117, EncodeSC_ROLE_EQUIP_SINGLE_ENTER_NTF, DecodeSC_ROLE_EQUIP_SINGLE_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2118, EncodeCS_ROLE_ITEMUP_RPT, DecodeCS_ROLE_ITEMUP_RPT);
        SGDP.GetInstance().AddEncode_Decode(2119, EncodeSC_ROLE_ITEMUP_NTF, DecodeSC_ROLE_ITEMUP_NTF);
        SGDP.GetInstance().AddEncode_Decode(2120, EncodeSC_ROLE_ITEMUP_ACK, DecodeSC_ROLE_ITEMUP_ACK);
        SGDP.GetInstance().AddEncode_Decode(2121, EncodeSC_ROLE_SUIT_NTF, DecodeSC_ROLE_SUIT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2122, EncodeCS_ROLE_HOLE_ON_REQ, DecodeCS_ROLE_HOLE_ON_REQ);
        SGDP.GetInstance().AddEncode_Decode(2123, EncodeSC_ROLE_HOLE_ON_ACK, DecodeSC_ROLE_HOLE_ON_ACK);
        SGDP.GetInstance().AddEncode_Decode(2124, EncodeCS_ROLE_HOLE_OFF_REQ, DecodeCS_ROLE_HOLE_OFF_REQ);
        SGDP.GetInstance().AddEncode_Decode(2125, EncodeSC_ROLE_HOLE_OFF_ACK, DecodeSC_ROLE_HOLE_OFF_ACK);
        SGDP.GetInstance().AddEncode_Decode(2126, EncodeCS_ROLE_HOLE_REFRESH_REQ, DecodeCS_ROLE_HOLE_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(2127, EncodeSC_ROLE_HOLE_REFRESH_ACK, DecodeSC_ROLE_HOLE_REFRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(2128, EncodeCS_ROLE_HOLE_MERGE_REQ, DecodeCS_ROLE_HOLE_MERGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(2129, EncodeSC_ROLE_HOLE_MERGE_ACK, DecodeSC_ROLE_HOLE_MERGE_ACK);
        SGDP.GetInstance().AddEncode_Decode(2130, EncodeCS_ROLE_HOLE_MERGE2_REQ, DecodeCS_ROLE_HOLE_MERGE2_REQ);
        SGDP.GetInstance().AddEncode_Decode(2131, EncodeSC_ROLE_HOLE_MERGE2_ACK, DecodeSC_ROLE_HOLE_MERGE2_ACK);
        // Ids 2140, 2141 and 2143 to 2145 are registered, with 2142 left out. The ROLE_USEITEM_REQ
        // at 2141 has no acknowledgement at the next id. The USEITEM start and end
        // acknowledgements sit at 2160 and 2161.
        SGDP.GetInstance().AddEncode_Decode(2140, EncodeCS_LOCK_RPT, DecodeCS_LOCK_RPT);
        SGDP.GetInstance().AddEncode_Decode(2141, EncodeCS_ROLE_USEITEM_REQ, DecodeCS_ROLE_USEITEM_REQ);
        SGDP.GetInstance().AddEncode_Decode(2143, EncodeCS_PET_USEITEM_REQ, DecodeCS_PET_USEITEM_REQ);
        SGDP.GetInstance().AddEncode_Decode(2144, EncodeSC_PET_USEITEM_ACK, DecodeSC_PET_USEITEM_ACK);
        SGDP.GetInstance().AddEncode_Decode(2145, EncodeSC_ROLE_LIMIT_NTF, DecodeSC_ROLE_LIMIT_NTF);
        // The GATHER and PROD entries use 2150 and 2152 through 2157, skipping 2151. This call
        // registers the merge request, and its acknowledgement is two ids later, at 2152.
        SGDP.GetInstance().AddEncode_Decode(2150, EncodeCS_GATHER_ITEM_MERGE_REQ, DecodeCS_GATHER_ITEM_MERGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(2152, EncodeSC_GATHER_ITEM_MERGE_ACK, DecodeSC_GATHER_ITEM_MERGE_ACK);
        SGDP.GetInstance().AddEncode_Decode(2153, EncodeSC_GATHER_INFO_NTF, DecodeSC_GATHER_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2154, EncodeSC_GATHER_SINGLE_ENTER_NTF, DecodeSC_GATHER_SINGLE_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2155, EncodeSC_GATHER_SINGLE_LEAVE_NTF, DecodeSC_GATHER_SINGLE_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2156, EncodeCS_ROLE_PROD_REQ, DecodeCS_ROLE_PROD_REQ);
        SGDP.GetInstance().AddEncode_Decode(2157, EncodeSC_ROLE_PROD_ACK, DecodeSC_ROLE_PROD_ACK);
        // From 2160 to 2163 come four start and end acknowledgements for USEITEM and SELLITEM.
        // Then 2170 holds the ROLE_EVENT acknowledgement, whose request was registered at 2113.
        SGDP.GetInstance().AddEncode_Decode(2160, EncodeSC_ROLE_USEITEM_START_ACK, DecodeSC_ROLE_USEITEM_START_ACK);
        SGDP.GetInstance().AddEncode_Decode(2161, EncodeSC_ROLE_USEITEM_END_ACK, DecodeSC_ROLE_USEITEM_END_ACK);
        SGDP.GetInstance().AddEncode_Decode(2162, EncodeSC_ROLE_SELLITEM_START_ACK, DecodeSC_ROLE_SELLITEM_START_ACK);
        SGDP.GetInstance().AddEncode_Decode(2163, EncodeSC_ROLE_SELLITEM_END_ACK, DecodeSC_ROLE_SELLITEM_END_ACK);
        SGDP.GetInstance().AddEncode_Decode(2170, EncodeSC_ROLE_EVENT_ACK, DecodeSC_ROLE_EVENT_ACK);
        // Eight ids, 2180 to 2187, are arranged as request and acknowledgement pairs: HAT,
        // AVATAR_MERGE, AVATAR and AVATAR_SEAL. Each request has an even id, and its
        // acknowledgement has the odd id that follows.
        SGDP.GetInstance().AddEncode_Decode(2180, EncodeCS_SET_HAT_REQ, DecodeCS_SET_HAT_REQ);
        SGDP.GetInstance().AddEncode_Decode(2181, EncodeSC_SET_HAT_ACK, DecodeSC_SET_HAT_ACK);
        SGDP.GetInstance().AddEncode_Decode(2182, EncodeCS_ROLE_AVATAR_MERGE_REQ, DecodeCS_ROLE_AVATAR_MERGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(2183, EncodeSC_ROLE_AVATAR_MERGE_ACK, DecodeSC_ROLE_AVATAR_MERGE_ACK);
        SGDP.GetInstance().AddEncode_Decode(2184, EncodeCS_SET_AVATAR_REQ, DecodeCS_SET_AVATAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(2185, EncodeSC_SET_AVATAR_ACK, DecodeSC_SET_AVATAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(2186, EncodeCS_ROLE_AVATAR_SEAL_REQ, DecodeCS_ROLE_AVATAR_SEAL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2187, EncodeSC_ROLE_AVATAR_SEAL_ACK, DecodeSC_ROLE_AVATAR_SEAL_ACK);
        // The skill entries run from 2200 to 2210 without gaps, eleven in all. The even and odd
        // pairing starts at 2207, where the request ids are odd and the acknowledgements even.
        SGDP.GetInstance().AddEncode_Decode(2200, EncodeSC_USER_SKILLS_NTF, DecodeSC_USER_SKILLS_NTF);
        SGDP.GetInstance().AddEncode_Decode(2201, EncodeCS_LEARN_SKILL, DecodeCS_LEARN_SKILL);
        SGDP.GetInstance().AddEncode_Decode(2202, EncodeSC_SKILL_INFO_NTF, DecodeSC_SKILL_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2203, EncodeSC_REMOVE_SKILL_NTF, DecodeSC_REMOVE_SKILL_NTF);
        SGDP.GetInstance().AddEncode_Decode(2204, EncodeSC_SKILL_POINT_NTF, DecodeSC_SKILL_POINT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2205, EncodeCS_SKILL_RESET_ALL_REQ, DecodeCS_SKILL_RESET_ALL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2206, EncodeSC_ARCAN_ECRYSTAL_NTF, DecodeSC_ARCAN_ECRYSTAL_NTF);
        SGDP.GetInstance().AddEncode_Decode(2207, EncodeCS_SET_CUR_EXPERT_SKILL_REQ, DecodeCS_SET_CUR_EXPERT_SKILL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2208, EncodeSC_SET_CUR_EXPERT_SKILL_ACK, DecodeSC_SET_CUR_EXPERT_SKILL_ACK);
        SGDP.GetInstance().AddEncode_Decode(2209, EncodeCS_RESET_ARCAN_SKILL_REQ, DecodeCS_RESET_ARCAN_SKILL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2210, EncodeSC_RESET_ARCAN_SKILL_ACK, DecodeSC_RESET_ARCAN_SKILL_ACK);
        // The MAIN_TASK group takes 2250 to 2254. SC_USE_SKILL_NTF follows at 2255, so 2255 is not
        // free for a further task message.
        SGDP.GetInstance().AddEncode_Decode(2250, EncodeSC_MAIN_TASK_LIST_NTF, DecodeSC_MAIN_TASK_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(2251, EncodeSC_GET_MAIN_TASK_NTF, DecodeSC_GET_MAIN_TASK_NTF);
        SGDP.GetInstance().AddEncode_Decode(2252, EncodeCS_GET_MAIN_TASK_REWARD_REQ, DecodeCS_GET_MAIN_TASK_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(2253, EncodeSC_MAIN_TASK_INFO_NTF, DecodeSC_MAIN_TASK_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2254, EncodeSC_REMOVE_MAIN_TASK_NTF, DecodeSC_REMOVE_MAIN_TASK_NTF);
        SGDP.GetInstance().AddEncode_Decode(2255, EncodeSC_USE_SKILL_NTF, DecodeSC_USE_SKILL_NTF);
        // The pet block starts at 2300. It has four ids from 2300 to 2303, then eight from 2310 to
        // 2317, for twelve registrations. Ids 2304 to 2309 and 2318 to 2329 are empty.
        SGDP.GetInstance().AddEncode_Decode(2300, EncodeSC_USER_PETS_NTF, DecodeSC_USER_PETS_NTF);
        SGDP.GetInstance().AddEncode_Decode(2301, EncodeSC_PET_INFO_NTF, DecodeSC_PET_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2302, EncodeCS_SET_BATTLE_PET_REQ, DecodeCS_SET_BATTLE_PET_REQ);
        SGDP.GetInstance().AddEncode_Decode(2303, EncodeSC_SET_BATTLE_PET_NTF, DecodeSC_SET_BATTLE_PET_NTF);
        SGDP.GetInstance().AddEncode_Decode(2310, EncodeCS_PET_GET_EXP_RPT, DecodeCS_PET_GET_EXP_RPT);
        SGDP.GetInstance().AddEncode_Decode(2311, EncodeSC_PET_LEVEL_NTF, DecodeSC_PET_LEVEL_NTF);
        SGDP.GetInstance().AddEncode_Decode(2312, EncodeCS_PET_UP_REQ, DecodeCS_PET_UP_REQ);
        SGDP.GetInstance().AddEncode_Decode(2313, EncodeSC_PET_UP_ACK, DecodeSC_PET_UP_ACK);
        SGDP.GetInstance().AddEncode_Decode(2314, EncodeCS_PET_MERGE_REQ, DecodeCS_PET_MERGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(2315, EncodeSC_PET_ADD_NTF, DecodeSC_PET_ADD_NTF);
        SGDP.GetInstance().AddEncode_Decode(2316, EncodeSC_PETS_RECORD_NTF, DecodeSC_PETS_RECORD_NTF);
        SGDP.GetInstance().AddEncode_Decode(2317, EncodeSC_PET_BAG_NTF, DecodeSC_PET_BAG_NTF);
        // Nine pet equip, event, bag, team, experience and enter/leave entries occupy 2330 to 2338
        // with no gaps.
        SGDP.GetInstance().AddEncode_Decode(2330, EncodeCS_PET_EQUIP_REQ, DecodeCS_PET_EQUIP_REQ);
        SGDP.GetInstance().AddEncode_Decode(2331, EncodeCS_PET_EVENT_REQ, DecodeCS_PET_EVENT_REQ);
        SGDP.GetInstance().AddEncode_Decode(2332, EncodeSC_PET_BAG_SINGLE_LEAVE_NTF, DecodeSC_PET_BAG_SINGLE_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2333, EncodeSC_PET_BAG_SINGLE_ENTER_NTF, DecodeSC_PET_BAG_SINGLE_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2334, EncodeCS_PET_TEAM_RPT, DecodeCS_PET_TEAM_RPT);
        SGDP.GetInstance().AddEncode_Decode(2335, EncodeSC_PET_TEAM_NTF, DecodeSC_PET_TEAM_NTF);
        SGDP.GetInstance().AddEncode_Decode(2336, EncodeSC_PET_GET_EXP_ACK, DecodeSC_PET_GET_EXP_ACK);
        SGDP.GetInstance().AddEncode_Decode(2337, EncodeSC_PET_SINGLE_ENTER_NTF, DecodeSC_PET_SINGLE_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2338, EncodeSC_PET_SINGLE_LEAVE_NTF, DecodeSC_PET_SINGLE_LEAVE_NTF);
        // Four ids from 2350 to 2353 are followed by fourteen from 2360 to 2373, eighteen lines in
        // total. The 2364 and 2365 pair for server time sits in the middle of the pet request and
        // acknowledgement run.
        SGDP.GetInstance().AddEncode_Decode(2350, EncodeSC_PET_EVENT_ACK, DecodeSC_PET_EVENT_ACK);
        SGDP.GetInstance().AddEncode_Decode(2351, EncodeCS_PET_USE_EXP_RPT, DecodeCS_PET_USE_EXP_RPT);
        SGDP.GetInstance().AddEncode_Decode(2352, EncodeCS_PET_BR_REQ, DecodeCS_PET_BR_REQ);
        SGDP.GetInstance().AddEncode_Decode(2353, EncodeSC_PET_BR_ACK, DecodeSC_PET_BR_ACK);
        SGDP.GetInstance().AddEncode_Decode(2360, EncodeCS_PET_UP2_REQ, DecodeCS_PET_UP2_REQ);
        SGDP.GetInstance().AddEncode_Decode(2361, EncodeSC_PET_UP2_ACK, DecodeSC_PET_UP2_ACK);
        SGDP.GetInstance().AddEncode_Decode(2362, EncodeCS_PET_LEARN_SKILL_REQ, DecodeCS_PET_LEARN_SKILL_REQ);
        SGDP.GetInstance().AddEncode_Decode(2363, EncodeSC_PET_LEARN_SKILL_ACK, DecodeSC_PET_LEARN_SKILL_ACK);
        SGDP.GetInstance().AddEncode_Decode(2364, EncodeSC_GET_SERVER_TIME_REQ, DecodeSC_GET_SERVER_TIME_REQ);
        SGDP.GetInstance().AddEncode_Decode(2365, EncodeSC_GET_SERVER_TIME_ACK, DecodeSC_GET_SERVER_TIME_ACK);
        SGDP.GetInstance().AddEncode_Decode(2366, EncodeCS_PET_TRAIN_REQ, DecodeCS_PET_TRAIN_REQ);
        SGDP.GetInstance().AddEncode_Decode(2367, EncodeSC_PET_TRAIN_ACK, DecodeSC_PET_TRAIN_ACK);
        SGDP.GetInstance().AddEncode_Decode(2368, EncodeCS_PET_ACCEPT_TRAIN_REQ, DecodeCS_PET_ACCEPT_TRAIN_REQ);
        SGDP.GetInstance().AddEncode_Decode(2369, EncodeSC_PET_ACCEPT_TRAIN_ACK, DecodeSC_PET_ACCEPT_TRAIN_ACK);
        SGDP.GetInstance().AddEncode_Decode(2370, EncodeCS_PET_ABANDON_TRAIN_REQ, DecodeCS_PET_ABANDON_TRAIN_REQ);
        SGDP.GetInstance().AddEncode_Decode(2371, EncodeSC_PET_ABANDON_TRAIN_ACK, DecodeSC_PET_ABANDON_TRAIN_ACK);
        SGDP.GetInstance().AddEncode_Decode(2372, EncodeCS_PET_USE_POTENTIAL_FOOD_REQ, DecodeCS_PET_USE_POTENTIAL_FOOD_REQ);
        SGDP.GetInstance().AddEncode_Decode(2373, EncodeSC_PET_USE_POTENTIAL_FOOD_ACK, DecodeSC_PET_USE_POTENTIAL_FOOD_ACK);
        // Appearance and current-property entries fill 2395 to 2399. This run ends directly below
        // 2400, so the two blocks meet with no free id between them.
        SGDP.GetInstance().AddEncode_Decode(2395, EncodeCS_PET_APPEAR, DecodeCS_PET_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(2396, EncodeSC_PET_APPEAR, DecodeSC_PET_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(2397, EncodeSC_MONSTER_APPEAR, DecodeSC_MONSTER_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(2398, EncodeCS_SELF_CUR_PRO_NTF, DecodeCS_SELF_CUR_PRO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2399, EncodeSC_SELF_CUR_PRO_CAL_RESULT_ACK, DecodeSC_SELF_CUR_PRO_CAL_RESULT_ACK);
        // Twenty-five calls cover 2400 to 2424 without gaps. They include the OTHER_ appear,
        // update and disappear entries and the move-sync pair. The remaining ids belong to the
        // CHAOS_ and disappear-flag entries.
        SGDP.GetInstance().AddEncode_Decode(2400, EncodeSC_OTHER_APPEAR, DecodeSC_OTHER_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(2401, EncodeSC_OTHER_UPDATE, DecodeSC_OTHER_UPDATE);
        SGDP.GetInstance().AddEncode_Decode(2402, EncodeSC_OTHER_DISAPPEAR, DecodeSC_OTHER_DISAPPEAR);
        SGDP.GetInstance().AddEncode_Decode(2403, EncodeCS_MOVE_SYNC_NTF, DecodeCS_MOVE_SYNC_NTF);
        SGDP.GetInstance().AddEncode_Decode(2404, EncodeSC_MOVE_SYNC_NTF, DecodeSC_MOVE_SYNC_NTF);
        // The CSSC_CHAOS_ pairs start here and run up to 2419. Only two other entries interrupt
        // this naming: 2420 and 2421 carry SC_ and CS_ prefixes. At 2422 the CSSC_ prefix returns.
        SGDP.GetInstance().AddEncode_Decode(2405, EncodeCSSC_CHAOS_OBJ_PRO_CHANGE_NTF, DecodeCSSC_CHAOS_OBJ_PRO_CHANGE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2406, EncodeCSSC_CHAOS_PLAY_ANIMATION_NTF, DecodeCSSC_CHAOS_PLAY_ANIMATION_NTF);
        SGDP.GetInstance().AddEncode_Decode(2407, EncodeCSSC_CHAOS_STOP_ANIMATION_NTF, DecodeCSSC_CHAOS_STOP_ANIMATION_NTF);
        SGDP.GetInstance().AddEncode_Decode(2408, EncodeCSSC_CHAOS_PLAY_EFFECT_NTF, DecodeCSSC_CHAOS_PLAY_EFFECT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2409, EncodeCSSC_CHAOS_PLAY_HIT_EFFECT_NTF, DecodeCSSC_CHAOS_PLAY_HIT_EFFECT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2410, EncodeCSSC_CHAOS_PLAY_BUFF_EFFECT_NTF, DecodeCSSC_CHAOS_PLAY_BUFF_EFFECT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2411, EncodeCSSC_CHAOS_PLAY_AUDIO_NTF, DecodeCSSC_CHAOS_PLAY_AUDIO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2412, EncodeCSSC_CHAOS_SUMMON_BORN_NTF, DecodeCSSC_CHAOS_SUMMON_BORN_NTF);
        SGDP.GetInstance().AddEncode_Decode(2413, EncodeCSSC_CHAOS_SUMMON_DEAD_NTF, DecodeCSSC_CHAOS_SUMMON_DEAD_NTF);
        SGDP.GetInstance().AddEncode_Decode(2414, EncodeCSSC_CHAOS_TELEPORT_NTF, DecodeCSSC_CHAOS_TELEPORT_NTF);
        SGDP.GetInstance().AddEncode_Decode(2415, EncodeCSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF, DecodeCSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF);
        SGDP.GetInstance().AddEncode_Decode(2416, EncodeCSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF, DecodeCSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF);
        SGDP.GetInstance().AddEncode_Decode(2417, EncodeCSSC_CHAOS_DAMAGE_NTF, DecodeCSSC_CHAOS_DAMAGE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2418, EncodeCSSC_CHAOS_BASE_PRO_NTF, DecodeCSSC_CHAOS_BASE_PRO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2419, EncodeCSSC_CHAOS_OPT_STATE_NTF, DecodeCSSC_CHAOS_OPT_STATE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2420, EncodeSC_OBJ_DISAPPEAR_FLAG_NTF, DecodeSC_OBJ_DISAPPEAR_FLAG_NTF);
        SGDP.GetInstance().AddEncode_Decode(2421, EncodeCS_DISAPPEAR_FLAG_NTF, DecodeCS_DISAPPEAR_FLAG_NTF);
        SGDP.GetInstance().AddEncode_Decode(2422, EncodeCSSC_CHAOS_REBIRTH_SUMMON_NTF, DecodeCSSC_CHAOS_REBIRTH_SUMMON_NTF);
        SGDP.GetInstance().AddEncode_Decode(2423, EncodeSC_CHAOS_POS_NTF, DecodeSC_CHAOS_POS_NTF);
        SGDP.GetInstance().AddEncode_Decode(2424, EncodeSC_CHAOS_RECONNECT_NTF, DecodeSC_CHAOS_RECONNECT_NTF);
        // Chat uses three ids, 2600 to 2602. Nothing from 2425 to 2599 is registered.
        SGDP.GetInstance().AddEncode_Decode(2600, EncodeCS_CHAT, DecodeCS_CHAT);
        SGDP.GetInstance().AddEncode_Decode(2601, EncodeSC_CHAT, DecodeSC_CHAT);
        SGDP.GetInstance().AddEncode_Decode(2602, EncodeSC_CHAT_ACK, DecodeSC_CHAT_ACK);
        // The friend group takes twenty-two consecutive ids, 2800 to 2821. Its list request is at
        // 2821, the last id in the group, while the list notification is at 2800, the first.
        SGDP.GetInstance().AddEncode_Decode(2800, EncodeSC_FRIENDS_LIST_NTF, DecodeSC_FRIENDS_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(2801, EncodeCS_QUERY_ROLE_REQ, DecodeCS_QUERY_ROLE_REQ);
        SGDP.GetInstance().AddEncode_Decode(2802, EncodeSC_QUERY_ROLE_ACK, DecodeSC_QUERY_ROLE_ACK);
        SGDP.GetInstance().AddEncode_Decode(2803, EncodeCS_ADD_FRIEND_REQ, DecodeCS_ADD_FRIEND_REQ);
        SGDP.GetInstance().AddEncode_Decode(2804, EncodeSC_ADD_FRIEND_ACK, DecodeSC_ADD_FRIEND_ACK);
        SGDP.GetInstance().AddEncode_Decode(2805, EncodeCS_REMOVE_FRIEND_REQ, DecodeCS_REMOVE_FRIEND_REQ);
        SGDP.GetInstance().AddEncode_Decode(2806, EncodeSC_REMOVE_FRIEND_ACK, DecodeSC_REMOVE_FRIEND_ACK);
        SGDP.GetInstance().AddEncode_Decode(2807, EncodeCS_DONATE_ACTION_POINT_REQ, DecodeCS_DONATE_ACTION_POINT_REQ);
        SGDP.GetInstance().AddEncode_Decode(2808, EncodeSC_DONATE_ACTION_POINT_ACK, DecodeSC_DONATE_ACTION_POINT_ACK);
        SGDP.GetInstance().AddEncode_Decode(2809, EncodeSC_DONATE_ACTION_POINT_OTHER_NTF, DecodeSC_DONATE_ACTION_POINT_OTHER_NTF);
        SGDP.GetInstance().AddEncode_Decode(2810, EncodeCS_RECEIVE_ACTION_POINT_REQ, DecodeCS_RECEIVE_ACTION_POINT_REQ);
        SGDP.GetInstance().AddEncode_Decode(2811, EncodeSC_RECEIVE_ACTION_POINT_ACK, DecodeSC_RECEIVE_ACTION_POINT_ACK);
        SGDP.GetInstance().AddEncode_Decode(2812, EncodeCS_RESPONSE_ADD_FRIEND_REQ, DecodeCS_RESPONSE_ADD_FRIEND_REQ);
        SGDP.GetInstance().AddEncode_Decode(2813, EncodeSC_REQUEST_ADD_FRIEND_NTF, DecodeSC_REQUEST_ADD_FRIEND_NTF);
        SGDP.GetInstance().AddEncode_Decode(2814, EncodeSC_FRIEND_INFO_CHANGE_NTF, DecodeSC_FRIEND_INFO_CHANGE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2815, EncodeSC_FRIEND_REMOVE_INVITE_NTF, DecodeSC_FRIEND_REMOVE_INVITE_NTF);
        SGDP.GetInstance().AddEncode_Decode(2816, EncodeCS_FRIEND_ASSIST_LIST_REQ, DecodeCS_FRIEND_ASSIST_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(2817, EncodeSC_FRIEND_ASSIST_LIST_ACK, DecodeSC_FRIEND_ASSIST_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(2818, EncodeCS_SELECT_FRIEND_ASSIST_REQ, DecodeCS_SELECT_FRIEND_ASSIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(2819, EncodeSC_SELECT_FRIEND_ASSIST_ACK, DecodeSC_SELECT_FRIEND_ASSIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(2820, EncodeSC_FRIEND_EPINFO_NTF, DecodeSC_FRIEND_EPINFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(2821, EncodeCS_FRIENDS_LIST_REQ, DecodeCS_FRIENDS_LIST_REQ);
        // The ABYSS_ entries occupy 3000 to 3009, and then only 3011 and 3016. The ABYSS_ENTER
        // acknowledgement at 3011 and the run notification at 3016 have no request registered
        // beside them in this range.
        SGDP.GetInstance().AddEncode_Decode(3000, EncodeSC_ABYSS_TRIGGER_ACK, DecodeSC_ABYSS_TRIGGER_ACK);
        SGDP.GetInstance().AddEncode_Decode(3001, EncodeCS_ABYSS_OPEN_REQ, DecodeCS_ABYSS_OPEN_REQ);
        SGDP.GetInstance().AddEncode_Decode(3002, EncodeSC_ABYSS_OPEN_ACK, DecodeSC_ABYSS_OPEN_ACK);
        SGDP.GetInstance().AddEncode_Decode(3003, EncodeSC_ABYSS_OPEN_NTF, DecodeSC_ABYSS_OPEN_NTF);
        SGDP.GetInstance().AddEncode_Decode(3004, EncodeCS_GET_ABYSS_TRIGGER_LIST_REQ, DecodeCS_GET_ABYSS_TRIGGER_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(3005, EncodeSC_GET_ABYSS_TRIGGER_LIST_ACK, DecodeSC_GET_ABYSS_TRIGGER_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(3006, EncodeCS_GET_ABYSS_OPEN_LIST_REQ, DecodeCS_GET_ABYSS_OPEN_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(3007, EncodeSC_GET_ABYSS_OPEN_LIST_ACK, DecodeSC_GET_ABYSS_OPEN_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(3008, EncodeCS_GET_ABYSS_OPEN_REC_REQ, DecodeCS_GET_ABYSS_OPEN_REC_REQ);
        SGDP.GetInstance().AddEncode_Decode(3009, EncodeSC_GET_ABYSS_OPEN_REC_ACK, DecodeSC_GET_ABYSS_OPEN_REC_ACK);
        SGDP.GetInstance().AddEncode_Decode(3011, EncodeSC_ENTER_ABYSS_ACK, DecodeSC_ENTER_ABYSS_ACK);
        SGDP.GetInstance().AddEncode_Decode(3016, EncodeSC_ABYSS_RUN_NTF, DecodeSC_ABYSS_RUN_NTF);
        // Ids 3030 to 3035 hold three request and acknowledgement pairs, each with an even request
        // id. They cover DIANJIN, DIANJIN_INFO and ACTIVITY_TIMES_INFO.
        SGDP.GetInstance().AddEncode_Decode(3030, EncodeCS_DIANJIN_REQ, DecodeCS_DIANJIN_REQ);
        SGDP.GetInstance().AddEncode_Decode(3031, EncodeSC_DIANJIN_ACK, DecodeSC_DIANJIN_ACK);
        SGDP.GetInstance().AddEncode_Decode(3032, EncodeCS_DIANJIN_INFO_REQ, DecodeCS_DIANJIN_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3033, EncodeSC_DIANJIN_INFO_ACK, DecodeSC_DIANJIN_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3034, EncodeCS_ACTIVITY_TIMES_INFO_REQ, DecodeCS_ACTIVITY_TIMES_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3035, EncodeSC_ACTIVITY_TIMES_INFO_ACK, DecodeSC_ACTIVITY_TIMES_INFO_ACK);
        // The mail entries fill 3200 to 3209 with no gaps. The item and money retrieval requests
        // at 3203 and 3204 have no acknowledgement registered between them.
        SGDP.GetInstance().AddEncode_Decode(3200, EncodeSC_MAIL_LIST_NTF, DecodeSC_MAIL_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(3201, EncodeCS_SEND_MAIL_REQ, DecodeCS_SEND_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(3202, EncodeSC_SEND_MAIL_ACK, DecodeSC_SEND_MAIL_ACK);
        SGDP.GetInstance().AddEncode_Decode(3203, EncodeCS_GET_ITEM_FROM_MAIL_REQ, DecodeCS_GET_ITEM_FROM_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(3204, EncodeCS_GET_MONEY_FROM_MAIL_REQ, DecodeCS_GET_MONEY_FROM_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(3205, EncodeCS_READ_MAIL_REQ, DecodeCS_READ_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(3206, EncodeSC_READ_MAIL_ACK, DecodeSC_READ_MAIL_ACK);
        SGDP.GetInstance().AddEncode_Decode(3207, EncodeCS_DELETE_MAIL_REQ, DecodeCS_DELETE_MAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(3208, EncodeSC_DELETE_MAIL_ACK, DecodeSC_DELETE_MAIL_ACK);
        SGDP.GetInstance().AddEncode_Decode(3209, EncodeSC_UPDATE_MAIL_NTF, DecodeSC_UPDATE_MAIL_NTF);
        // These fifteen calls are split into three runs: 3300 to 3304, 3310 to 3313 and 3320 to
        // 3325. At 3325 an acknowledgement is registered under a CS_ name,
        // CS_SHOP_BUY_PET_PAY_INFO_ACK, and its Encode and Decode methods use that same name.
        SGDP.GetInstance().AddEncode_Decode(3300, EncodeSC_SHOP_ACTION_POINT_BOUGHT_NTF, DecodeSC_SHOP_ACTION_POINT_BOUGHT_NTF);
        SGDP.GetInstance().AddEncode_Decode(3301, EncodeCS_SHOP_BUY_ACTION_POINT_REQ, DecodeCS_SHOP_BUY_ACTION_POINT_REQ);
        SGDP.GetInstance().AddEncode_Decode(3302, EncodeSC_SHOP_BUY_ACTION_POINT_ACK, DecodeSC_SHOP_BUY_ACTION_POINT_ACK);
        SGDP.GetInstance().AddEncode_Decode(3303, EncodeCS_SHOP_EP_REMAINTIME_REQ, DecodeCS_SHOP_EP_REMAINTIME_REQ);
        SGDP.GetInstance().AddEncode_Decode(3304, EncodeSC_SHOP_EP_REMAINTIME_ACK, DecodeSC_SHOP_EP_REMAINTIME_ACK);
        SGDP.GetInstance().AddEncode_Decode(3310, EncodeSC_SHOP_BUY_PET_INFO_CHEAP_NTF, DecodeSC_SHOP_BUY_PET_INFO_CHEAP_NTF);
        SGDP.GetInstance().AddEncode_Decode(3311, EncodeSC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF, DecodeSC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(3312, EncodeCS_SHOP_BUY_PET_REQ, DecodeCS_SHOP_BUY_PET_REQ);
        SGDP.GetInstance().AddEncode_Decode(3313, EncodeSC_SHOP_BUY_PET_ACK, DecodeSC_SHOP_BUY_PET_ACK);
        SGDP.GetInstance().AddEncode_Decode(3320, EncodeCS_SHOP_GET_GOODSLIST_REQ, DecodeCS_SHOP_GET_GOODSLIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(3321, EncodeSC_SHOP_GET_GOODSLIST_ACK, DecodeSC_SHOP_GET_GOODSLIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(3322, EncodeCS_SHOP_BUY_GOODS_REQ, DecodeCS_SHOP_BUY_GOODS_REQ);
        SGDP.GetInstance().AddEncode_Decode(3323, EncodeSC_SHOP_BUY_GOODS_ACK, DecodeSC_SHOP_BUY_GOODS_ACK);
        SGDP.GetInstance().AddEncode_Decode(3324, EncodeCS_SHOP_BUY_PET_PAY_INFO_REQ, DecodeCS_SHOP_BUY_PET_PAY_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3325, EncodeCS_SHOP_BUY_PET_PAY_INFO_ACK, DecodeCS_SHOP_BUY_PET_PAY_INFO_ACK);
        // The SHOP_SECRET_ entries are spread at steps of ten: 3350 and 3351, 3360 and 3361, then
        // single ids 3370 and 3380. The refresh request at 3370 has no acknowledgement at 3371.
        SGDP.GetInstance().AddEncode_Decode(3350, EncodeCS_SHOP_SECRET_GOODS_REQ, DecodeCS_SHOP_SECRET_GOODS_REQ);
        SGDP.GetInstance().AddEncode_Decode(3351, EncodeSC_SHOP_SECRET_GOODS_ACK, DecodeSC_SHOP_SECRET_GOODS_ACK);
        SGDP.GetInstance().AddEncode_Decode(3360, EncodeCS_SHOP_SECRET_BUY_REQ, DecodeCS_SHOP_SECRET_BUY_REQ);
        SGDP.GetInstance().AddEncode_Decode(3361, EncodeSC_SHOP_SECRET_BUY_ACK, DecodeSC_SHOP_SECRET_BUY_ACK);
        SGDP.GetInstance().AddEncode_Decode(3370, EncodeCS_SHOP_SECRET_REFRESH_REQ, DecodeCS_SHOP_SECRET_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(3380, EncodeSC_SHOP_SECRET_NTF, DecodeSC_SHOP_SECRET_NTF);
        // Twenty-two ids from 3400 to 3421 make up the PVP group. Requests sit on even ids and
        // acknowledgements on the odd id after each, as far as 3415. At 3416 the time notification
        // moves the pattern by one, so from 3417 to 3421 the requests are on odd ids.
        SGDP.GetInstance().AddEncode_Decode(3400, EncodeCS_SELF_PVP_PRO_REQ, DecodeCS_SELF_PVP_PRO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3401, EncodeSC_SELF_PVP_PRO_ACK, DecodeSC_SELF_PVP_PRO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3402, EncodeCS_GET_PVP_MATCH_REQ, DecodeCS_GET_PVP_MATCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(3403, EncodeSC_GET_PVP_MATCH_ACK, DecodeSC_GET_PVP_MATCH_ACK);
        SGDP.GetInstance().AddEncode_Decode(3404, EncodeCS_ENTER_PVP_REQ, DecodeCS_ENTER_PVP_REQ);
        SGDP.GetInstance().AddEncode_Decode(3405, EncodeSC_ENTER_PVP_ACK, DecodeSC_ENTER_PVP_ACK);
        SGDP.GetInstance().AddEncode_Decode(3406, EncodeCS_PVP_RETULT_REQ, DecodeCS_PVP_RETULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(3407, EncodeSC_PVP_RETULT_ACK, DecodeSC_PVP_RETULT_ACK);
        SGDP.GetInstance().AddEncode_Decode(3408, EncodeCS_GET_RANK_LIST_REQ, DecodeCS_GET_RANK_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(3409, EncodeSC_GET_RANK_LIST_ACK, DecodeSC_GET_RANK_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(3410, EncodeCS_GET_PVP_MILITARY_REWARD_REQ, DecodeCS_GET_PVP_MILITARY_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(3411, EncodeSC_GET_PVP_MILITARY_REWARD_ACK, DecodeSC_GET_PVP_MILITARY_REWARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(3412, EncodeCS_GET_PVP_REPUTE_REWARD_REQ, DecodeCS_GET_PVP_REPUTE_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(3413, EncodeSC_GET_PVP_REPUTE_REWARD_ACK, DecodeSC_GET_PVP_REPUTE_REWARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(3414, EncodeCS_PVP_BUY_CHALLENGE_TIMES_REQ, DecodeCS_PVP_BUY_CHALLENGE_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(3415, EncodeSC_PVP_BUY_CHALLENGE_TIMES_ACK, DecodeSC_PVP_BUY_CHALLENGE_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(3416, EncodeSC_PVP_TIME_NTF, DecodeSC_PVP_TIME_NTF);
        SGDP.GetInstance().AddEncode_Decode(3417, EncodeCS_GET_PVP_ROLE_INFO_REQ, DecodeCS_GET_PVP_ROLE_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3418, EncodeSC_GET_PVP_ROLE_INFO_ACK, DecodeSC_GET_PVP_ROLE_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3419, EncodeSC_PVP_CARD_NTF, DecodeSC_PVP_CARD_NTF);
        SGDP.GetInstance().AddEncode_Decode(3420, EncodeCS_PVP_OPEN_CARD_REQ, DecodeCS_PVP_OPEN_CARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(3421, EncodeSC_PVP_OPEN_CARD_ACK, DecodeSC_PVP_OPEN_CARD_ACK);
        // VIP entries take fifteen ids in five clusters: 3500 and 3501, then 3520 to 3522, 3530 to
        // 3533, 3540 to 3543, and 3550 and 3551.
        SGDP.GetInstance().AddEncode_Decode(3500, EncodeSC_VIP_INFO_NTF, DecodeSC_VIP_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(3501, EncodeSC_VIP_RMBINFO_NTF, DecodeSC_VIP_RMBINFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(3520, EncodeSC_VIP_MONTHCARD_NTF, DecodeSC_VIP_MONTHCARD_NTF);
        SGDP.GetInstance().AddEncode_Decode(3521, EncodeCS_VIP_MONTHCARD_GETITEM_REQ, DecodeCS_VIP_MONTHCARD_GETITEM_REQ);
        SGDP.GetInstance().AddEncode_Decode(3522, EncodeSC_VIP_MONTHCARD_GETITEM_ACK, DecodeSC_VIP_MONTHCARD_GETITEM_ACK);
        SGDP.GetInstance().AddEncode_Decode(3530, EncodeCS_VIP_FIRST_PAY_GIFT_REQ, DecodeCS_VIP_FIRST_PAY_GIFT_REQ);
        SGDP.GetInstance().AddEncode_Decode(3531, EncodeSC_VIP_FIRST_PAY_GIFT_ACK, DecodeSC_VIP_FIRST_PAY_GIFT_ACK);
        SGDP.GetInstance().AddEncode_Decode(3532, EncodeSC_VIP_FIRST_PAY_GIFT_NTF, DecodeSC_VIP_FIRST_PAY_GIFT_NTF);
        SGDP.GetInstance().AddEncode_Decode(3533, EncodeSC_VIP_PAY_NTF, DecodeSC_VIP_PAY_NTF);
        SGDP.GetInstance().AddEncode_Decode(3540, EncodeCS_VIP_HONGBAO_REQ, DecodeCS_VIP_HONGBAO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3541, EncodeSC_VIP_HONGBAO_NTF, DecodeSC_VIP_HONGBAO_NTF);
        SGDP.GetInstance().AddEncode_Decode(3542, EncodeCS_VIP_HONGBAO_RECEIVE_REQ, DecodeCS_VIP_HONGBAO_RECEIVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(3543, EncodeSC_VIP_HONGBAO_RECEIVE_ACK, DecodeSC_VIP_HONGBAO_RECEIVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(3550, EncodeCS_VIP_PAYINFO_REQ, DecodeCS_VIP_PAYINFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3551, EncodeSC_VIP_PAYINFO_ACK, DecodeSC_VIP_PAYINFO_ACK);
        // The GIFT_ and DP_ entries take twenty-two ids across six clusters. Those clusters are
        // 3600 to 3602, 3610 and 3611, 3620 to 3625, 3660 and 3661, 3670 to 3673, and 3680 to
        // 3684. Ids 3626 to 3659 are unregistered.
        SGDP.GetInstance().AddEncode_Decode(3600, EncodeSC_GIFT_SIGN_NTF, DecodeSC_GIFT_SIGN_NTF);
        SGDP.GetInstance().AddEncode_Decode(3601, EncodeCS_GIFT_SIGN_REQ, DecodeCS_GIFT_SIGN_REQ);
        SGDP.GetInstance().AddEncode_Decode(3602, EncodeSC_GIFT_SIGN_ACK, DecodeSC_GIFT_SIGN_ACK);
        SGDP.GetInstance().AddEncode_Decode(3610, EncodeSC_GIFT_LEVEL_NTF, DecodeSC_GIFT_LEVEL_NTF);
        SGDP.GetInstance().AddEncode_Decode(3611, EncodeCS_GIFT_LEVEL, DecodeCS_GIFT_LEVEL);
        SGDP.GetInstance().AddEncode_Decode(3620, EncodeSC_GIFT_DAY_NTF, DecodeSC_GIFT_DAY_NTF);
        SGDP.GetInstance().AddEncode_Decode(3621, EncodeSC_GIFT_DAY_UPD, DecodeSC_GIFT_DAY_UPD);
        SGDP.GetInstance().AddEncode_Decode(3622, EncodeCS_GIFT_DAY_SCORE_REQ, DecodeCS_GIFT_DAY_SCORE_REQ);
        SGDP.GetInstance().AddEncode_Decode(3623, EncodeCS_GIFT_DAY_BOX_REQ, DecodeCS_GIFT_DAY_BOX_REQ);
        SGDP.GetInstance().AddEncode_Decode(3624, EncodeSC_GIFT_DAY_BOX_ACK, DecodeSC_GIFT_DAY_BOX_ACK);
        SGDP.GetInstance().AddEncode_Decode(3625, EncodeSC_GIFT_DAY_BOX_NTF, DecodeSC_GIFT_DAY_BOX_NTF);
        SGDP.GetInstance().AddEncode_Decode(3660, EncodeCS_GIFT_JIHUOMA_REQ, DecodeCS_GIFT_JIHUOMA_REQ);
        SGDP.GetInstance().AddEncode_Decode(3661, EncodeSC_GIFT_JIHUOMA_ACK, DecodeSC_GIFT_JIHUOMA_ACK);
        SGDP.GetInstance().AddEncode_Decode(3670, EncodeCS_GIFT_EP_INFO_REQ, DecodeCS_GIFT_EP_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3671, EncodeSC_GIFT_EP_INFO_ACK, DecodeSC_GIFT_EP_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3672, EncodeCS_GIFT_RECEIVE_EP_REQ, DecodeCS_GIFT_RECEIVE_EP_REQ);
        SGDP.GetInstance().AddEncode_Decode(3673, EncodeSC_GIFT_RECEIVE_EP_ACK, DecodeSC_GIFT_RECEIVE_EP_ACK);
        SGDP.GetInstance().AddEncode_Decode(3680, EncodeCS_GIFT_RECEIVE_DP_REQ, DecodeCS_GIFT_RECEIVE_DP_REQ);
        SGDP.GetInstance().AddEncode_Decode(3681, EncodeSC_GIFT_RECEIVE_DP_ACK, DecodeSC_GIFT_RECEIVE_DP_ACK);
        SGDP.GetInstance().AddEncode_Decode(3682, EncodeCS_DP_ALL_INFO_REQ, DecodeCS_DP_ALL_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3683, EncodeSC_DP_ALL_INFO_ACK, DecodeSC_DP_ALL_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3684, EncodeSC_DP_CHANGE_NTF, DecodeSC_DP_CHANGE_NTF);
        // Twelve WB_ entries run from 3700 to 3711 without gaps. The BULLET_SCREEN pair at 3720
        // and 3721 completes the block.
        SGDP.GetInstance().AddEncode_Decode(3700, EncodeCS_WB_INFO_REFRESH_REQ, DecodeCS_WB_INFO_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(3701, EncodeSC_WB_INFO_REFRESH_ACK, DecodeSC_WB_INFO_REFRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(3702, EncodeCS_WB_ADD_BUF_REQ, DecodeCS_WB_ADD_BUF_REQ);
        SGDP.GetInstance().AddEncode_Decode(3703, EncodeSC_WB_ADD_BUF_ACK, DecodeSC_WB_ADD_BUF_ACK);
        SGDP.GetInstance().AddEncode_Decode(3704, EncodeCS_WB_RELIVE_REQ, DecodeCS_WB_RELIVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(3705, EncodeSC_WB_RELIVE_ACK, DecodeSC_WB_RELIVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(3706, EncodeSC_WB_KILLED_NTF, DecodeSC_WB_KILLED_NTF);
        SGDP.GetInstance().AddEncode_Decode(3707, EncodeSC_WB_RUN_NTF, DecodeSC_WB_RUN_NTF);
        SGDP.GetInstance().AddEncode_Decode(3708, EncodeCS_WB_ENTER_REQ, DecodeCS_WB_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(3709, EncodeSC_WB_ENTER_ACK, DecodeSC_WB_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(3710, EncodeCS_WB_RESULT_REQ, DecodeCS_WB_RESULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(3711, EncodeSC_WB_RESULT_ACK, DecodeSC_WB_RESULT_ACK);
        SGDP.GetInstance().AddEncode_Decode(3720, EncodeCS_WB_BULLET_SCREEN_REQ, DecodeCS_WB_BULLET_SCREEN_REQ);
        SGDP.GetInstance().AddEncode_Decode(3721, EncodeSC_WB_BULLET_SCREEN_ACK, DecodeSC_WB_BULLET_SCREEN_ACK);
        // Three rank entries take 3800 to 3802. The role request at 3800 is answered by two
        // acknowledgement names: a role acknowledgement at 3801 and a guild acknowledgement at
        // 3802.
        SGDP.GetInstance().AddEncode_Decode(3800, EncodeCS_ROLE_RANK_REQ, DecodeCS_ROLE_RANK_REQ);
        SGDP.GetInstance().AddEncode_Decode(3801, EncodeSC_ROLE_RANK_ACK, DecodeSC_ROLE_RANK_ACK);
        SGDP.GetInstance().AddEncode_Decode(3802, EncodeSC_GUILD_RANK_ACK, DecodeSC_GUILD_RANK_ACK);
        // The SKY_ entries are split into 3850 to 3855, 3860 to 3862 and 3864 to 3871, seventeen
        // lines in all, with 3863 skipped. At 3866 an acknowledgement is registered under a CS_
        // name.
        SGDP.GetInstance().AddEncode_Decode(3850, EncodeCS_SKY_RANK_RECORD_REQ, DecodeCS_SKY_RANK_RECORD_REQ);
        SGDP.GetInstance().AddEncode_Decode(3851, EncodeSC_SKY_RANK_RECORD_NTF, DecodeSC_SKY_RANK_RECORD_NTF);
        SGDP.GetInstance().AddEncode_Decode(3852, EncodeCS_SKY_RANK_SELF_NTF, DecodeCS_SKY_RANK_SELF_NTF);
        SGDP.GetInstance().AddEncode_Decode(3853, EncodeCS_SKY_RANK_WAR_REQ, DecodeCS_SKY_RANK_WAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(3854, EncodeSC_SKY_RANK_WAR_ACK, DecodeSC_SKY_RANK_WAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(3855, EncodeCS_SKY_RANK_WAR_RESULT_RPT, DecodeCS_SKY_RANK_WAR_RESULT_RPT);
        SGDP.GetInstance().AddEncode_Decode(3860, EncodeCS_SKY_RANK_REVENGE_REQ, DecodeCS_SKY_RANK_REVENGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(3861, EncodeSC_SKY_RANK_REVENGE_ACK, DecodeSC_SKY_RANK_REVENGE_ACK);
        SGDP.GetInstance().AddEncode_Decode(3862, EncodeCS_SKY_RANK_REVENGE_RESULT_RPT, DecodeCS_SKY_RANK_REVENGE_RESULT_RPT);
        SGDP.GetInstance().AddEncode_Decode(3864, EncodeCS_SKY_RANK_WORSHIP_RPT, DecodeCS_SKY_RANK_WORSHIP_RPT);
        SGDP.GetInstance().AddEncode_Decode(3865, EncodeCS_SKY_RANK_BUY_RPT, DecodeCS_SKY_RANK_BUY_RPT);
        SGDP.GetInstance().AddEncode_Decode(3866, EncodeCS_SKY_RANK_BUY_ACK, DecodeCS_SKY_RANK_BUY_ACK);
        SGDP.GetInstance().AddEncode_Decode(3867, EncodeSC_SKY_CARD_NTF, DecodeSC_SKY_CARD_NTF);
        SGDP.GetInstance().AddEncode_Decode(3868, EncodeCS_SKY_OPEN_CARD_REQ, DecodeCS_SKY_OPEN_CARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(3869, EncodeSC_SKY_OPEN_CARD_ACK, DecodeSC_SKY_OPEN_CARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(3870, EncodeCS_SKY_WAR_BUY_REQ, DecodeCS_SKY_WAR_BUY_REQ);
        SGDP.GetInstance().AddEncode_Decode(3871, EncodeSC_SKY_WAR_BUY_ACK, DecodeSC_SKY_WAR_BUY_ACK);
        // Three blocks in a row have the same shape: four ids each at 3900, 4000 and 4100. Each
        // block holds a base-info request and acknowledgement, followed by a times-purchase
        // request and acknowledgement.
        SGDP.GetInstance().AddEncode_Decode(3900, EncodeCS_GET_PT_BASEINFO_REQ, DecodeCS_GET_PT_BASEINFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(3901, EncodeSC_GET_PT_BASEINFO_ACK, DecodeSC_GET_PT_BASEINFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(3902, EncodeCS_BUY_PT_TIMES_REQ, DecodeCS_BUY_PT_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(3903, EncodeSC_BUY_PT_TIMES_ACK, DecodeSC_BUY_PT_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(4000, EncodeCS_GET_MD_BASEINFO_REQ, DecodeCS_GET_MD_BASEINFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4001, EncodeSC_GET_MD_BASEINFO_ACK, DecodeSC_GET_MD_BASEINFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4002, EncodeCS_BUY_MD_TIMES_REQ, DecodeCS_BUY_MD_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(4003, EncodeSC_BUY_MD_TIMES_ACK, DecodeSC_BUY_MD_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(4100, EncodeCS_GET_FD_BASEINFO_REQ, DecodeCS_GET_FD_BASEINFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4101, EncodeSC_GET_FD_BASEINFO_ACK, DecodeSC_GET_FD_BASEINFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4102, EncodeCS_BUY_FD_TIMES_REQ, DecodeCS_BUY_FD_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(4103, EncodeSC_BUY_FD_TIMES_ACK, DecodeSC_BUY_FD_TIMES_ACK);
        // The guild group is the largest run here, forty lines. It covers 4200 to 4208, 4210 to
        // 4216, and 4220 to 4243 with no gaps, leaving 4209 and 4217 to 4219 unregistered. The
        // guild info request at 4200 has no acknowledgement at 4201; that id is taken by the list
        // request.
        SGDP.GetInstance().AddEncode_Decode(4200, EncodeCS_GUILD_INFO_REQ, DecodeCS_GUILD_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4201, EncodeCS_GUILD_LIST_REQ, DecodeCS_GUILD_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(4202, EncodeSC_GUILD_LIST_ACK, DecodeSC_GUILD_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(4203, EncodeCS_GUILD_ENTER_REQ, DecodeCS_GUILD_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(4204, EncodeSC_GUILD_ENTER_ACK, DecodeSC_GUILD_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(4205, EncodeCS_GUILD_CREATE_REQ, DecodeCS_GUILD_CREATE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4206, EncodeSC_GUILD_CREATE_ACK, DecodeSC_GUILD_CREATE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4207, EncodeCS_GUILD_LEAVE_REQ, DecodeCS_GUILD_LEAVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4208, EncodeSC_GUILD_LEAVE_ACK, DecodeSC_GUILD_LEAVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4210, EncodeSC_GUILD_BASEINFO_ACK, DecodeSC_GUILD_BASEINFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4211, EncodeCS_GUILD_LOG_REQ, DecodeCS_GUILD_LOG_REQ);
        SGDP.GetInstance().AddEncode_Decode(4212, EncodeSC_GUILD_LOG_ACK, DecodeSC_GUILD_LOG_ACK);
        SGDP.GetInstance().AddEncode_Decode(4213, EncodeCS_GUILD_CHANGE_NOTICE_REQ, DecodeCS_GUILD_CHANGE_NOTICE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4214, EncodeSC_GUILD_CHANGE_NOTICE_ACK, DecodeSC_GUILD_CHANGE_NOTICE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4215, EncodeCS_GUILD_CHANGE_AIM_REQ, DecodeCS_GUILD_CHANGE_AIM_REQ);
        SGDP.GetInstance().AddEncode_Decode(4216, EncodeSC_GUILD_CHANGE_AIM_ACK, DecodeSC_GUILD_CHANGE_AIM_ACK);
        SGDP.GetInstance().AddEncode_Decode(4220, EncodeCS_GUILD_DETAIL_REQ, DecodeCS_GUILD_DETAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4221, EncodeSC_GUILD_DETAIL_ACK, DecodeSC_GUILD_DETAIL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4222, EncodeCS_GUILD_ENTERLIST_REQ, DecodeCS_GUILD_ENTERLIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(4223, EncodeSC_GUILD_ENTERLIST_ACK, DecodeSC_GUILD_ENTERLIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(4224, EncodeCS_GUILD_ENTER_ACCEPT_REQ, DecodeCS_GUILD_ENTER_ACCEPT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4225, EncodeSC_GUILD_ENTER_ACCEPT_ACK, DecodeSC_GUILD_ENTER_ACCEPT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4226, EncodeCS_GUILD_ENTER_CLEAR_REQ, DecodeCS_GUILD_ENTER_CLEAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(4227, EncodeSC_GUILD_ENTER_CLEAR_ACK, DecodeSC_GUILD_ENTER_CLEAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(4228, EncodeCS_GUILD_SEARCH_REQ, DecodeCS_GUILD_SEARCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(4229, EncodeSC_GUILD_SEARCH_ACK, DecodeSC_GUILD_SEARCH_ACK);
        SGDP.GetInstance().AddEncode_Decode(4230, EncodeCS_GUILD_SET_POSITION_REQ, DecodeCS_GUILD_SET_POSITION_REQ);
        SGDP.GetInstance().AddEncode_Decode(4231, EncodeSC_GUILD_SET_POSITION_ACK, DecodeSC_GUILD_SET_POSITION_ACK);
        SGDP.GetInstance().AddEncode_Decode(4232, EncodeCS_GUILD_KICKOUT_REQ, DecodeCS_GUILD_KICKOUT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4233, EncodeSC_GUILD_KICKOUT_ACK, DecodeSC_GUILD_KICKOUT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4234, EncodeCS_GUILD_PRESIDENT_IMPEACH_REQ, DecodeCS_GUILD_PRESIDENT_IMPEACH_REQ);
        SGDP.GetInstance().AddEncode_Decode(4235, EncodeSC_GUILD_PRESIDENT_IMPEACH_ACK, DecodeSC_GUILD_PRESIDENT_IMPEACH_ACK);
        SGDP.GetInstance().AddEncode_Decode(4236, EncodeCS_GUILD_QUICKADD_REQ, DecodeCS_GUILD_QUICKADD_REQ);
        SGDP.GetInstance().AddEncode_Decode(4237, EncodeSC_GUILD_QUICKADD_ACK, DecodeSC_GUILD_QUICKADD_ACK);
        // At 4238 and 4239 the prefixes of the QUICKADD pair are swapped compared with 4236 and
        // 4237: an SC_ request comes before a CS_ acknowledgement. The ids still follow one after
        // the other.
        SGDP.GetInstance().AddEncode_Decode(4238, EncodeSC_GUILD_QUICKADD_REQ, DecodeSC_GUILD_QUICKADD_REQ);
        SGDP.GetInstance().AddEncode_Decode(4239, EncodeCS_GUILD_QUICKADD_ACK, DecodeCS_GUILD_QUICKADD_ACK);
        SGDP.GetInstance().AddEncode_Decode(4240, EncodeCS_GUILD_PRAY_INFO_REQ, DecodeCS_GUILD_PRAY_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4241, EncodeSC_GUILD_PRAY_INFO_ACK, DecodeSC_GUILD_PRAY_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4242, EncodeCS_GUILD_PRAY_REQ, DecodeCS_GUILD_PRAY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4243, EncodeSC_GUILD_PRAY_ACK, DecodeSC_GUILD_PRAY_ACK);
        // Seven ids are scattered here: 4250, 4253 to 4256, 4260 and 4261. The guild self-info at
        // 4250 and the two REDPOINT entries stand alone in their spans.
        SGDP.GetInstance().AddEncode_Decode(4250, EncodeSC_GUILD_SELF_INFO, DecodeSC_GUILD_SELF_INFO);
        SGDP.GetInstance().AddEncode_Decode(4253, EncodeCS_GUILD_DAY_ACTIVITY_REQ, DecodeCS_GUILD_DAY_ACTIVITY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4254, EncodeSC_GUILD_DAY_ACTIVITY_ACK, DecodeSC_GUILD_DAY_ACTIVITY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4255, EncodeCS_GUILD_DAY_ACTIVITY_GIFT_REQ, DecodeCS_GUILD_DAY_ACTIVITY_GIFT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4256, EncodeSC_GUILD_DAY_ACTIVITY_GIFT_ACK, DecodeSC_GUILD_DAY_ACTIVITY_GIFT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4260, EncodeSC_REDPOINT_NTF, DecodeSC_REDPOINT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4261, EncodeCS_REDPOINT_OPEN, DecodeCS_REDPOINT_OPEN);
        // Twenty-nine calls cover 4270 to 4273 and then 4275 to 4299, skipping 4274. They run
        // through guild tech, skill, role info, party and boss entries. The skill notification at
        // 4279 is followed by the role-info pair at 4280 and 4281.
        SGDP.GetInstance().AddEncode_Decode(4270, EncodeCS_GUILD_TECH_REQ, DecodeCS_GUILD_TECH_REQ);
        SGDP.GetInstance().AddEncode_Decode(4271, EncodeSC_GUILD_TECH_ACK, DecodeSC_GUILD_TECH_ACK);
        SGDP.GetInstance().AddEncode_Decode(4272, EncodeCS_GUILD_TECH_UP_REQ, DecodeCS_GUILD_TECH_UP_REQ);
        SGDP.GetInstance().AddEncode_Decode(4273, EncodeSC_GUILD_TECH_UP_ACK, DecodeSC_GUILD_TECH_UP_ACK);
        SGDP.GetInstance().AddEncode_Decode(4275, EncodeCS_GUILD_SKILL_REQ, DecodeCS_GUILD_SKILL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4276, EncodeSC_GUILD_SKILL_ACK, DecodeSC_GUILD_SKILL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4277, EncodeCS_GUILD_SKILL_UP_REQ, DecodeCS_GUILD_SKILL_UP_REQ);
        SGDP.GetInstance().AddEncode_Decode(4278, EncodeSC_GUILD_SKILL_UP_ACK, DecodeSC_GUILD_SKILL_UP_ACK);
        SGDP.GetInstance().AddEncode_Decode(4279, EncodeSC_GUILD_SKILL_NTF, DecodeSC_GUILD_SKILL_NTF);
        SGDP.GetInstance().AddEncode_Decode(4280, EncodeCS_ROLE_INF_REQ, DecodeCS_ROLE_INF_REQ);
        SGDP.GetInstance().AddEncode_Decode(4281, EncodeSC_ROLE_INF_ACK, DecodeSC_ROLE_INF_ACK);
        SGDP.GetInstance().AddEncode_Decode(4282, EncodeSC_GUILD_PARTIES_NTF, DecodeSC_GUILD_PARTIES_NTF);
        SGDP.GetInstance().AddEncode_Decode(4283, EncodeSC_GUILD_PARTY_NTF, DecodeSC_GUILD_PARTY_NTF);
        SGDP.GetInstance().AddEncode_Decode(4284, EncodeCS_GUILD_PARTY_OPEN_REQ, DecodeCS_GUILD_PARTY_OPEN_REQ);
        SGDP.GetInstance().AddEncode_Decode(4285, EncodeSC_GUILD_PARTY_OPEN_ACK, DecodeSC_GUILD_PARTY_OPEN_ACK);
        SGDP.GetInstance().AddEncode_Decode(4286, EncodeCS_GUILD_PARTY_ENTER_REQ, DecodeCS_GUILD_PARTY_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(4287, EncodeSC_GUILD_PARTY_ENTER_ACK, DecodeSC_GUILD_PARTY_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(4288, EncodeCS_GUILD_PARTY_ADDSAUCE_REQ, DecodeCS_GUILD_PARTY_ADDSAUCE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4289, EncodeSC_GUILD_PARTY_ADDSAUCE_ACK, DecodeSC_GUILD_PARTY_ADDSAUCE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4290, EncodeCS_GUILD_BOSS_GET_GIFT_REQ, DecodeCS_GUILD_BOSS_GET_GIFT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4291, EncodeSC_GUILD_BOSS_GET_GIFT_ACK, DecodeSC_GUILD_BOSS_GET_GIFT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4292, EncodeSC_GUILD_BOSSES_NTF, DecodeSC_GUILD_BOSSES_NTF);
        SGDP.GetInstance().AddEncode_Decode(4293, EncodeSC_GUILD_BOSS_NTF, DecodeSC_GUILD_BOSS_NTF);
        SGDP.GetInstance().AddEncode_Decode(4294, EncodeCS_GUILD_BOSS_OPEN_REQ, DecodeCS_GUILD_BOSS_OPEN_REQ);
        SGDP.GetInstance().AddEncode_Decode(4295, EncodeSC_GUILD_BOSS_OPEN_ACK, DecodeSC_GUILD_BOSS_OPEN_ACK);
        SGDP.GetInstance().AddEncode_Decode(4296, EncodeCS_GUILD_BOSS_ENTER_REQ, DecodeCS_GUILD_BOSS_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(4297, EncodeSC_GUILD_BOSS_ENTER_ACK, DecodeSC_GUILD_BOSS_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(4298, EncodeCS_GUILD_BOSS_RESULT_REQ, DecodeCS_GUILD_BOSS_RESULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4299, EncodeSC_GUILD_BOSS_RESULT_ACK, DecodeSC_GUILD_BOSS_RESULT_ACK);
        // The chaos group uses 4300 to 4324 with no gaps and then 4330 to 4333, twenty-nine calls
        // in total. The eat-buff entries appear twice: 4316 to 4317 carry CHAOS_ in the name, and
        // 4320 to 4322 do not.
        SGDP.GetInstance().AddEncode_Decode(4300, EncodeCS_CHAOS_BUY_TIMES_REQ, DecodeCS_CHAOS_BUY_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(4301, EncodeSC_CHAOS_BUY_TIMES_ACK, DecodeSC_CHAOS_BUY_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(4302, EncodeCS_CHAOS_INFO_REQ, DecodeCS_CHAOS_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4303, EncodeSC_CHAOS_INFO_ACK, DecodeSC_CHAOS_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4304, EncodeCS_CHAOS_APPLY_REQ, DecodeCS_CHAOS_APPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4305, EncodeSC_CHAOS_APPLY_ACK, DecodeSC_CHAOS_APPLY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4306, EncodeCS_CHAOS_CANCLE_APPLY_REQ, DecodeCS_CHAOS_CANCLE_APPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4307, EncodeSC_CHAOS_CANCLE_APPLY_ACK, DecodeSC_CHAOS_CANCLE_APPLY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4308, EncodeCS_CHAOS_RELIVE_REQ, DecodeCS_CHAOS_RELIVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4309, EncodeSC_CHAOS_RELIVE_ACK, DecodeSC_CHAOS_RELIVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4310, EncodeSC_CHAOS_RESULT_NTF, DecodeSC_CHAOS_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4311, EncodeSC_CHAOS_BATTLE_DATA_NTF, DecodeSC_CHAOS_BATTLE_DATA_NTF);
        SGDP.GetInstance().AddEncode_Decode(4312, EncodeSC_CHAOS_START_NTF, DecodeSC_CHAOS_START_NTF);
        SGDP.GetInstance().AddEncode_Decode(4313, EncodeSC_CHAOS_KILL_NTF, DecodeSC_CHAOS_KILL_NTF);
        SGDP.GetInstance().AddEncode_Decode(4314, EncodeSC_CHAOS_ROBOT_NTF, DecodeSC_CHAOS_ROBOT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4315, EncodeSC_CHAOS_FRESH_BUFF_NTF, DecodeSC_CHAOS_FRESH_BUFF_NTF);
        SGDP.GetInstance().AddEncode_Decode(4316, EncodeCS_CHAOS_EAT_BUFF_REQ, DecodeCS_CHAOS_EAT_BUFF_REQ);
        SGDP.GetInstance().AddEncode_Decode(4317, EncodeSC_CHAOS_EAT_BUFF_ACK, DecodeSC_CHAOS_EAT_BUFF_ACK);
        SGDP.GetInstance().AddEncode_Decode(4318, EncodeSC_CHAOS_APPLY_TEAM_INFO_NTF, DecodeSC_CHAOS_APPLY_TEAM_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(4319, EncodeSC_CHAOS_TIME_INFO_NTF, DecodeSC_CHAOS_TIME_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(4320, EncodeSC_FRESH_BUFF_NTF, DecodeSC_FRESH_BUFF_NTF);
        SGDP.GetInstance().AddEncode_Decode(4321, EncodeCS_EAT_BUFF_REQ, DecodeCS_EAT_BUFF_REQ);
        SGDP.GetInstance().AddEncode_Decode(4322, EncodeSC_EAT_BUFF_ACK, DecodeSC_EAT_BUFF_ACK);
        SGDP.GetInstance().AddEncode_Decode(4323, EncodeSC_CHAOS_CLIENT_INFO_REQ, DecodeSC_CHAOS_CLIENT_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4324, EncodeCS_CHAOS_POSITION_NTF, DecodeCS_CHAOS_POSITION_NTF);
        SGDP.GetInstance().AddEncode_Decode(4330, EncodeSC_CHAOS_CAMP_NTF, DecodeSC_CHAOS_CAMP_NTF);
        SGDP.GetInstance().AddEncode_Decode(4331, EncodeCS_SUMMON_APPEAR, DecodeCS_SUMMON_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(4332, EncodeSC_SUMMON_APPEAR, DecodeSC_SUMMON_APPEAR);
        SGDP.GetInstance().AddEncode_Decode(4333, EncodeCS_CLIENT_OBJ_KILLED_NTF, DecodeCS_CLIENT_OBJ_KILLED_NTF);
        // Sixteen FMTOWER_ ids, 4400 to 4415, alternate request and acknowledgement on consecutive
        // numbers. Every even id in this run is a CS_ request and every odd id an SC_
        // acknowledgement.
        SGDP.GetInstance().AddEncode_Decode(4400, EncodeCS_FMTOWER_INFO_REQ, DecodeCS_FMTOWER_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4401, EncodeSC_FMTOWER_INFO_ACK, DecodeSC_FMTOWER_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4402, EncodeCS_FMTOWER_OPENLEVEL_REQ, DecodeCS_FMTOWER_OPENLEVEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4403, EncodeSC_FMTOWER_OPENLEVEL_ACK, DecodeSC_FMTOWER_OPENLEVEL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4404, EncodeCS_FMTOWER_ENTERLEVEL_REQ, DecodeCS_FMTOWER_ENTERLEVEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4405, EncodeSC_FMTOWER_ENTERLEVEL_ACK, DecodeSC_FMTOWER_ENTERLEVEL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4406, EncodeCS_FMTOWER_RESULT_REQ, DecodeCS_FMTOWER_RESULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4407, EncodeSC_FMTOWER_RESULT_ACK, DecodeSC_FMTOWER_RESULT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4408, EncodeCS_FMTOWER_FRESH_REQ, DecodeCS_FMTOWER_FRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(4409, EncodeSC_FMTOWER_FRESH_ACK, DecodeSC_FMTOWER_FRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(4410, EncodeCS_FMTOWER_BUY_TIME_REQ, DecodeCS_FMTOWER_BUY_TIME_REQ);
        SGDP.GetInstance().AddEncode_Decode(4411, EncodeSC_FMTOWER_BUY_TIME_ACK, DecodeSC_FMTOWER_BUY_TIME_ACK);
        SGDP.GetInstance().AddEncode_Decode(4412, EncodeCS_FMTOWER_STEP_NEXT_REQ, DecodeCS_FMTOWER_STEP_NEXT_REQ);
        SGDP.GetInstance().AddEncode_Decode(4413, EncodeSC_FMTOWER_STEP_NEXT_ACK, DecodeSC_FMTOWER_STEP_NEXT_ACK);
        SGDP.GetInstance().AddEncode_Decode(4414, EncodeCS_FMTOWER_UNLOCK_REQ, DecodeCS_FMTOWER_UNLOCK_REQ);
        SGDP.GetInstance().AddEncode_Decode(4415, EncodeSC_FMTOWER_UNLOCK_ACK, DecodeSC_FMTOWER_UNLOCK_ACK);
        // The common shop uses 4500, 4510 to 4513 and 4520. The refresh request at 4520 has no
        // acknowledgement registered next to it.
        SGDP.GetInstance().AddEncode_Decode(4500, EncodeSC_COMMON_SHOP_NTF, DecodeSC_COMMON_SHOP_NTF);
        SGDP.GetInstance().AddEncode_Decode(4510, EncodeCS_COMMON_SHOP_GOODS_REQ, DecodeCS_COMMON_SHOP_GOODS_REQ);
        SGDP.GetInstance().AddEncode_Decode(4511, EncodeSC_COMMON_SHOP_GOODS_ACK, DecodeSC_COMMON_SHOP_GOODS_ACK);
        SGDP.GetInstance().AddEncode_Decode(4512, EncodeCS_COMMON_SHOP_BUY_REQ, DecodeCS_COMMON_SHOP_BUY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4513, EncodeSC_COMMON_SHOP_BUY_ACK, DecodeSC_COMMON_SHOP_BUY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4520, EncodeCS_COMMON_SHOP_REFRESH_REQ, DecodeCS_COMMON_SHOP_REFRESH_REQ);
        // Team entries fill 4600 to 4627 with no gaps and then 4650 to 4653, thirty-two calls. In
        // the first run, CS_ and SC_ names do not strictly alternate; several notifications come
        // together from 4617 to 4619.
        SGDP.GetInstance().AddEncode_Decode(4600, EncodeSC_TEAM_BROADCAST_NTF, DecodeSC_TEAM_BROADCAST_NTF);
        SGDP.GetInstance().AddEncode_Decode(4601, EncodeSC_TEAM_ENTER_NTF, DecodeSC_TEAM_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(4602, EncodeSC_TEAM_LEAVE_NTF, DecodeSC_TEAM_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(4603, EncodeCS_TEAM_CREATE_REQ, DecodeCS_TEAM_CREATE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4604, EncodeCS_TEAM_ENTER_REQ, DecodeCS_TEAM_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(4605, EncodeCS_TEAM_LEAVE_REQ, DecodeCS_TEAM_LEAVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4606, EncodeCS_TEAM_STARTGAME_REQ, DecodeCS_TEAM_STARTGAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(4607, EncodeSC_TEAM_STARTGAME_NTF, DecodeSC_TEAM_STARTGAME_NTF);
        SGDP.GetInstance().AddEncode_Decode(4608, EncodeSC_TEAM_ENGGAME_NTF, DecodeSC_TEAM_ENGGAME_NTF);
        SGDP.GetInstance().AddEncode_Decode(4609, EncodeCS_TEAM_INVITE_REQ, DecodeCS_TEAM_INVITE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4610, EncodeSC_TEAM_INVITE_NTF, DecodeSC_TEAM_INVITE_NTF);
        SGDP.GetInstance().AddEncode_Decode(4611, EncodeCS_TEAM_QUICK_ENTER_REQ, DecodeCS_TEAM_QUICK_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(4612, EncodeSC_TEAM_QUICK_ENTER_ACK, DecodeSC_TEAM_QUICK_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(4613, EncodeCS_TEAM_QUICK_LEAVE_REQ, DecodeCS_TEAM_QUICK_LEAVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4614, EncodeSC_TEAM_QUICK_LEAVE_ACK, DecodeSC_TEAM_QUICK_LEAVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4615, EncodeCS_TEAM_PULL_REQ, DecodeCS_TEAM_PULL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4616, EncodeSC_TEAM_PULL_ACK, DecodeSC_TEAM_PULL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4617, EncodeSC_TEAM_ENGGAME_DROP_NTF, DecodeSC_TEAM_ENGGAME_DROP_NTF);
        SGDP.GetInstance().AddEncode_Decode(4618, EncodeSC_TEAM_SELF_NTF, DecodeSC_TEAM_SELF_NTF);
        SGDP.GetInstance().AddEncode_Decode(4619, EncodeSC_TEAM_KILL_NTF, DecodeSC_TEAM_KILL_NTF);
        SGDP.GetInstance().AddEncode_Decode(4620, EncodeCS_TEAM_RELIVE_REQ, DecodeCS_TEAM_RELIVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(4621, EncodeSC_TEAM_RELIVE_ACK, DecodeSC_TEAM_RELIVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4622, EncodeCS_TEAM_INVITE_RPT, DecodeCS_TEAM_INVITE_RPT);
        SGDP.GetInstance().AddEncode_Decode(4623, EncodeSC_TEAM_INVITE_ACK, DecodeSC_TEAM_INVITE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4624, EncodeSC_CAMP_MATCH_NTF, DecodeSC_CAMP_MATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(4625, EncodeCS_TEAM_CANCELGAME_REQ, DecodeCS_TEAM_CANCELGAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(4626, EncodeSC_TEAM_STARTMATCH_NTF, DecodeSC_TEAM_STARTMATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(4627, EncodeSC_TEAM_CREATE_ACK, DecodeSC_TEAM_CREATE_ACK);
        SGDP.GetInstance().AddEncode_Decode(4650, EncodeCS_TEAM_KICK_RPT, DecodeCS_TEAM_KICK_RPT);
        SGDP.GetInstance().AddEncode_Decode(4651, EncodeCS_TEAM2_LIST_REQ, DecodeCS_TEAM2_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(4652, EncodeSC_TEAM2_LIST_ACK, DecodeSC_TEAM2_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(4653, EncodeSC_TEAM_MATCH_NTF, DecodeSC_TEAM_MATCH_NTF);
        // The SOLO_ entries take 4700 to 4704 and then 4706 and 4707, leaving 4705 empty.
        SGDP.GetInstance().AddEncode_Decode(4700, EncodeCS_SOLO_APPLY_REQ, DecodeCS_SOLO_APPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4701, EncodeSC_SOLO_APPLY_ACK, DecodeSC_SOLO_APPLY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4702, EncodeSC_SOLO_APPLY_NTF, DecodeSC_SOLO_APPLY_NTF);
        SGDP.GetInstance().AddEncode_Decode(4703, EncodeCS_SOLO_REPLY_REQ, DecodeCS_SOLO_REPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4704, EncodeSC_SOLO_REPLY_NTF, DecodeSC_SOLO_REPLY_NTF);
        SGDP.GetInstance().AddEncode_Decode(4706, EncodeSC_SOLO_RESULT_NTF, DecodeSC_SOLO_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4707, EncodeCS_SOLO_SHARE_REQ, DecodeCS_SOLO_SHARE_REQ);
        // Twelve consecutive ids, 4750 to 4761, hold the 1V1 entries. The apply, info, reward,
        // cancel and leave-game requests each sit on an even id with the acknowledgement on the
        // next odd id.
        SGDP.GetInstance().AddEncode_Decode(4750, EncodeCS_1V1_APPLY_REQ, DecodeCS_1V1_APPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(4751, EncodeSC_1V1_APPLY_ACK, DecodeSC_1V1_APPLY_ACK);
        SGDP.GetInstance().AddEncode_Decode(4752, EncodeSC_1V1_RESULT_NTF, DecodeSC_1V1_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4753, EncodeCS_1V1_INFO_REQ, DecodeCS_1V1_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4754, EncodeSC_1V1_INFO_ACK, DecodeSC_1V1_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4755, EncodeCS_1V1_REWARD_REQ, DecodeCS_1V1_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(4756, EncodeSC_1V1_REWARD_ACK, DecodeSC_1V1_REWARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(4757, EncodeCS_1V1_CANCEL_REQ, DecodeCS_1V1_CANCEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(4758, EncodeSC_1V1_CANCEL_ACK, DecodeSC_1V1_CANCEL_ACK);
        SGDP.GetInstance().AddEncode_Decode(4759, EncodeCS_1V1_LEAVE_GAME_REQ, DecodeCS_1V1_LEAVE_GAME_REQ);
        SGDP.GetInstance().AddEncode_Decode(4760, EncodeSC_1V1_LEAVE_GAME_ACK, DecodeSC_1V1_LEAVE_GAME_ACK);
        SGDP.GetInstance().AddEncode_Decode(4761, EncodeSC_1V1_MATCH_NTF, DecodeSC_1V1_MATCH_NTF);
        // The 3V3 entries use 4800 to 4806. The chaos-scene leave notification takes 4807, the
        // last id of this run.
        SGDP.GetInstance().AddEncode_Decode(4800, EncodeSC_3V3_RESULT_NTF, DecodeSC_3V3_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4801, EncodeCS_3V3_INFO_REQ, DecodeCS_3V3_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(4802, EncodeSC_3V3_INFO_ACK, DecodeSC_3V3_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(4803, EncodeCS_3V3_REWARD_REQ, DecodeCS_3V3_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(4804, EncodeSC_3V3_REWARD_ACK, DecodeSC_3V3_REWARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(4805, EncodeCS_3V3_BUY_TIMES_REQ, DecodeCS_3V3_BUY_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(4806, EncodeSC_3V3_BUY_TIMES_ACK, DecodeSC_3V3_BUY_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(4807, EncodeSC_LEAVE_CHAOS_SCENE_NTF, DecodeSC_LEAVE_CHAOS_SCENE_NTF);
        // Six consecutive 5V5 ids from 4850 to 4855 start with one request and acknowledgement
        // pair and continue with four notifications.
        SGDP.GetInstance().AddEncode_Decode(4850, EncodeCS_5V5_GET_FLAG_REQ, DecodeCS_5V5_GET_FLAG_REQ);
        SGDP.GetInstance().AddEncode_Decode(4851, EncodeSC_5V5_GET_FLAG_ACK, DecodeSC_5V5_GET_FLAG_ACK);
        SGDP.GetInstance().AddEncode_Decode(4852, EncodeSC_5V5_CAMP_FLAG_NTF, DecodeSC_5V5_CAMP_FLAG_NTF);
        SGDP.GetInstance().AddEncode_Decode(4853, EncodeSC_5V5_RESULT_NTF, DecodeSC_5V5_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(4854, EncodeSC_5V5_FLAG_DATA_NTF, DecodeSC_5V5_FLAG_DATA_NTF);
        SGDP.GetInstance().AddEncode_Decode(4855, EncodeSC_5V5_EVENT_NTF, DecodeSC_5V5_EVENT_NTF);
        // Four pet book ids, 4900 to 4903, form two request and acknowledgement pairs.
        SGDP.GetInstance().AddEncode_Decode(4900, EncodeCS_PET_PUSH_BOOK_REQ, DecodeCS_PET_PUSH_BOOK_REQ);
        SGDP.GetInstance().AddEncode_Decode(4901, EncodeSC_PET_PUSH_BOOK_ACK, DecodeSC_PET_PUSH_BOOK_ACK);
        SGDP.GetInstance().AddEncode_Decode(4902, EncodeCS_PET_POP_BOOK_REQ, DecodeCS_PET_POP_BOOK_REQ);
        SGDP.GetInstance().AddEncode_Decode(4903, EncodeSC_PET_POP_BOOK_ACK, DecodeSC_PET_POP_BOOK_ACK);
        // Ids 5000 to 5003 pair CS_ and SC_ notifications. The names for 5000, 5002 and 5003
        // include a service name, and they are used here exactly as written.
        SGDP.GetInstance().AddEncode_Decode(5000, EncodeCS_TENCENT_SDKTOKEN_NTF, DecodeCS_TENCENT_SDKTOKEN_NTF);
        SGDP.GetInstance().AddEncode_Decode(5001, EncodeSC_SHOP_PRODUCTLIST_NTF, DecodeSC_SHOP_PRODUCTLIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(5002, EncodeCS_TENCENT_ORDER_NTF, DecodeCS_TENCENT_ORDER_NTF);
        SGDP.GetInstance().AddEncode_Decode(5003, EncodeSC_TENCENT_ORDER_NTF, DecodeSC_TENCENT_ORDER_NTF);
        // Six BONUS_ entries fill 5200 to 5205 with no gaps.
        SGDP.GetInstance().AddEncode_Decode(5200, EncodeSC_BONUS_DATA_NTF, DecodeSC_BONUS_DATA_NTF);
        SGDP.GetInstance().AddEncode_Decode(5201, EncodeSC_BONUS_DATA_ENTER_NTF, DecodeSC_BONUS_DATA_ENTER_NTF);
        SGDP.GetInstance().AddEncode_Decode(5202, EncodeSC_BONUS_DATA_LEAVE_NTF, DecodeSC_BONUS_DATA_LEAVE_NTF);
        SGDP.GetInstance().AddEncode_Decode(5203, EncodeCS_BONUS_FETCH_REQ, DecodeCS_BONUS_FETCH_REQ);
        SGDP.GetInstance().AddEncode_Decode(5204, EncodeSC_BONUS_FETCH_BEGIN_NTF, DecodeSC_BONUS_FETCH_BEGIN_NTF);
        SGDP.GetInstance().AddEncode_Decode(5205, EncodeSC_BONUS_FETCH_END_NTF, DecodeSC_BONUS_FETCH_END_NTF);
        // SMELT_ entries take 5250 to 5253 and 5255 to 5257, seven calls, skipping 5254. They come
        // before the 5100 block, so the calls are not in ascending id order from here on.
        SGDP.GetInstance().AddEncode_Decode(5250, EncodeCS_SMELT_ROLE_RPT, DecodeCS_SMELT_ROLE_RPT);
        SGDP.GetInstance().AddEncode_Decode(5251, EncodeSC_SMELT_START_NTF, DecodeSC_SMELT_START_NTF);
        SGDP.GetInstance().AddEncode_Decode(5252, EncodeSC_SMELT_END_NTF, DecodeSC_SMELT_END_NTF);
        SGDP.GetInstance().AddEncode_Decode(5253, EncodeCS_SMELT_BUY_REQ, DecodeCS_SMELT_BUY_REQ);
        SGDP.GetInstance().AddEncode_Decode(5255, EncodeCS_SMELT_ROLE_RPT2, DecodeCS_SMELT_ROLE_RPT2);
        SGDP.GetInstance().AddEncode_Decode(5256, EncodeSC_SMELT_BUY_START, DecodeSC_SMELT_BUY_START);
        SGDP.GetInstance().AddEncode_Decode(5257, EncodeSC_SMELT_BUY_END, DecodeSC_SMELT_BUY_END);
        // This run, 5100 to 5102, is numbered lower than the SMELT_ ids registered just above it.
        // The shown code does not need ids to be in ascending order, and no other line uses these
        // ids.
        SGDP.GetInstance().AddEncode_Decode(5100, EncodeCS_FUND_BUY_FUND_REQ, DecodeCS_FUND_BUY_FUND_REQ);
        SGDP.GetInstance().AddEncode_Decode(5101, EncodeSC_FUND_BUY_FUND_ACK, DecodeSC_FUND_BUY_FUND_ACK);
        SGDP.GetInstance().AddEncode_Decode(5102, EncodeSC_FUND_FUND_LIST_NTF, DecodeSC_FUND_FUND_LIST_NTF);
        // Ids 5300 to 5303 form two OL_ reward request and acknowledgement pairs. The same prefix
        // is used again later in the 6300 run.
        SGDP.GetInstance().AddEncode_Decode(5300, EncodeCS_OL_GET_REWARD_REQ, DecodeCS_OL_GET_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(5301, EncodeSC_OL_GET_REWARD_ACK, DecodeSC_OL_GET_REWARD_ACK);
        SGDP.GetInstance().AddEncode_Decode(5302, EncodeCS_OL_REWARD_INFO_REQ, DecodeCS_OL_REWARD_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(5303, EncodeSC_OL_REWARD_INFO_ACK, DecodeSC_OL_REWARD_INFO_ACK);
        // Eight PT_TREASURE_ ids from 5400 to 5407 form four request and acknowledgement pairs,
        // each request on an even id.
        SGDP.GetInstance().AddEncode_Decode(5400, EncodeCS_PT_TREASURE_INFO_REQ, DecodeCS_PT_TREASURE_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(5401, EncodeSC_PT_TREASURE_INFO_ACK, DecodeSC_PT_TREASURE_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(5402, EncodeCS_PT_TREASURE_START_REQ, DecodeCS_PT_TREASURE_START_REQ);
        SGDP.GetInstance().AddEncode_Decode(5403, EncodeSC_PT_TREASURE_START_ACK, DecodeSC_PT_TREASURE_START_ACK);
        SGDP.GetInstance().AddEncode_Decode(5404, EncodeCS_PT_TREASURE_RESULT_REQ, DecodeCS_PT_TREASURE_RESULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(5405, EncodeSC_PT_TREASURE_RESULT_ACK, DecodeSC_PT_TREASURE_RESULT_ACK);
        SGDP.GetInstance().AddEncode_Decode(5406, EncodeCS_PT_TREASURE_GET_FORTUNE_REQ, DecodeCS_PT_TREASURE_GET_FORTUNE_REQ);
        SGDP.GetInstance().AddEncode_Decode(5407, EncodeSC_PT_TREASURE_GET_FORTUNE_ACK, DecodeSC_PT_TREASURE_GET_FORTUNE_ACK);
        // The TITLE_ entries run from 5500 to 5506. The refresh request at 5506 has no
        // acknowledgement at 5507.
        SGDP.GetInstance().AddEncode_Decode(5500, EncodeCS_TITLE_TITLE_LIST_REQ, DecodeCS_TITLE_TITLE_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(5501, EncodeSC_TITLE_TITLE_LIST_NTF, DecodeSC_TITLE_TITLE_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(5502, EncodeSC_TITLE_UPDATE_NTF, DecodeSC_TITLE_UPDATE_NTF);
        SGDP.GetInstance().AddEncode_Decode(5503, EncodeCS_TITLE_INSTALL_REQ, DecodeCS_TITLE_INSTALL_REQ);
        SGDP.GetInstance().AddEncode_Decode(5504, EncodeSC_TITLE_INSTALL_ACK, DecodeSC_TITLE_INSTALL_ACK);
        SGDP.GetInstance().AddEncode_Decode(5505, EncodeSC_TITLE_BROADCAST_NTF, DecodeSC_TITLE_BROADCAST_NTF);
        SGDP.GetInstance().AddEncode_Decode(5506, EncodeCS_TITLE_REFRESH_REQ, DecodeCS_TITLE_REFRESH_REQ);
        // One sync-data notification is the only id registered in the 5600s.
        SGDP.GetInstance().AddEncode_Decode(5600, EncodeSC_SYNC_DATA_NTF, DecodeSC_SYNC_DATA_NTF);
        // Ids 5700 to 5702 hold one GM operate list request and two notifications, and no
        // acknowledgement.
        SGDP.GetInstance().AddEncode_Decode(5700, EncodeCS_GMOPERATE_LIST_REQ, DecodeCS_GMOPERATE_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(5701, EncodeSC_GMOPERATE_LIST_NTF, DecodeSC_GMOPERATE_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(5702, EncodeSC_GMOPERATE_UPDATE_NTF, DecodeSC_GMOPERATE_UPDATE_NTF);
        // Twelve GUILD_WB_ entries run from 5800 to 5811 without gaps. They mirror the WB_ block
        // at 3700 in naming, but with different ids.
        SGDP.GetInstance().AddEncode_Decode(5800, EncodeCS_GUILD_WB_INFO_REFRESH_REQ, DecodeCS_GUILD_WB_INFO_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(5801, EncodeSC_GUILD_WB_INFO_REFRESH_ACK, DecodeSC_GUILD_WB_INFO_REFRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(5802, EncodeCS_GUILD_WB_ADD_BUF_REQ, DecodeCS_GUILD_WB_ADD_BUF_REQ);
        SGDP.GetInstance().AddEncode_Decode(5803, EncodeSC_GUILD_WB_ADD_BUF_ACK, DecodeSC_GUILD_WB_ADD_BUF_ACK);
        SGDP.GetInstance().AddEncode_Decode(5804, EncodeSC_GUILD_WB_KILLED_NTF, DecodeSC_GUILD_WB_KILLED_NTF);
        SGDP.GetInstance().AddEncode_Decode(5805, EncodeSC_GUILD_WB_RUN_NTF, DecodeSC_GUILD_WB_RUN_NTF);
        SGDP.GetInstance().AddEncode_Decode(5806, EncodeCS_GUILD_WB_ENTER_REQ, DecodeCS_GUILD_WB_ENTER_REQ);
        SGDP.GetInstance().AddEncode_Decode(5807, EncodeSC_GUILD_WB_ENTER_ACK, DecodeSC_GUILD_WB_ENTER_ACK);
        SGDP.GetInstance().AddEncode_Decode(5808, EncodeCS_GUILD_WB_RESULT_REQ, DecodeCS_GUILD_WB_RESULT_REQ);
        SGDP.GetInstance().AddEncode_Decode(5809, EncodeSC_GUILD_WB_RESULT_ACK, DecodeSC_GUILD_WB_RESULT_ACK);
        SGDP.GetInstance().AddEncode_Decode(5810, EncodeCS_GUILD_WB_GUILD_ATKLIST_REQ, DecodeCS_GUILD_WB_GUILD_ATKLIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(5811, EncodeSC_GUILD_WB_GUILD_ATKLIST_ACK, DecodeSC_GUILD_WB_GUILD_ATKLIST_ACK);
        // AVATAR_TRANSFER uses 5900, 5901, 5903 and 5904, skipping 5902.
        SGDP.GetInstance().AddEncode_Decode(5900, EncodeCS_AVATAR_TRANSFER_REQ, DecodeCS_AVATAR_TRANSFER_REQ);
        SGDP.GetInstance().AddEncode_Decode(5901, EncodeSC_AVATAR_TRANSFER_ACK, DecodeSC_AVATAR_TRANSFER_ACK);
        SGDP.GetInstance().AddEncode_Decode(5903, EncodeCS_AVATAR_TRANSFER_CANCEL_REQ, DecodeCS_AVATAR_TRANSFER_CANCEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(5904, EncodeSC_AVATAR_TRANSFER_CANCEL_ACK, DecodeSC_AVATAR_TRANSFER_CANCEL_ACK);
        // Twenty-six guild mine ids fill 6000 to 6025 with no gaps. The spelling RESULE at 6014 is
        // part of the method names, and its result notification sits at 6015.
        SGDP.GetInstance().AddEncode_Decode(6000, EncodeCS_GUILD_MINE_LIST_REQ, DecodeCS_GUILD_MINE_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(6001, EncodeSC_GUILD_MINE_LIST_NTF, DecodeSC_GUILD_MINE_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(6002, EncodeCS_GUILD_PICK_MINE_REQ, DecodeCS_GUILD_PICK_MINE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6003, EncodeSC_GUILD_PICK_MINE_ACK, DecodeSC_GUILD_PICK_MINE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6004, EncodeCS_GUILD_GAIN_MINE_REQ, DecodeCS_GUILD_GAIN_MINE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6005, EncodeSC_GUILD_GAIN_MINE_ACK, DecodeSC_GUILD_GAIN_MINE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6006, EncodeCS_GUILD_TROOP_PET_REQ, DecodeCS_GUILD_TROOP_PET_REQ);
        SGDP.GetInstance().AddEncode_Decode(6007, EncodeSC_GUILD_TROOP_PET_ACK, DecodeSC_GUILD_TROOP_PET_ACK);
        SGDP.GetInstance().AddEncode_Decode(6008, EncodeCS_GUILD_RETREAT_PET_REQ, DecodeCS_GUILD_RETREAT_PET_REQ);
        SGDP.GetInstance().AddEncode_Decode(6009, EncodeSC_GUILD_RETREAT_PET_ACK, DecodeSC_GUILD_RETREAT_PET_ACK);
        SGDP.GetInstance().AddEncode_Decode(6010, EncodeCS_GUILD_SEARCH_ENEMY_REQ, DecodeCS_GUILD_SEARCH_ENEMY_REQ);
        SGDP.GetInstance().AddEncode_Decode(6011, EncodeSC_GUILD_SEARCH_ENEMY_ACK, DecodeSC_GUILD_SEARCH_ENEMY_ACK);
        SGDP.GetInstance().AddEncode_Decode(6012, EncodeCS_GUILD_PIRATE_MINE_REQ, DecodeCS_GUILD_PIRATE_MINE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6013, EncodeSC_GUILD_PIRATE_MINE_ACK, DecodeSC_GUILD_PIRATE_MINE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6014, EncodeCS_GUILD_PIRATE_MINE_RESULE_REQ, DecodeCS_GUILD_PIRATE_MINE_RESULE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6015, EncodeSC_GUILD_PIRATE_MINE_RESULT_NTF, DecodeSC_GUILD_PIRATE_MINE_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(6016, EncodeCS_GUILD_PIRATE_MINE_BUY_TIMES_REQ, DecodeCS_GUILD_PIRATE_MINE_BUY_TIMES_REQ);
        SGDP.GetInstance().AddEncode_Decode(6017, EncodeSC_GUILD_PIRATE_MINE_BUY_TIMES_ACK, DecodeSC_GUILD_PIRATE_MINE_BUY_TIMES_ACK);
        SGDP.GetInstance().AddEncode_Decode(6018, EncodeCS_GUILD_GET_MINE_LOG_REQ, DecodeCS_GUILD_GET_MINE_LOG_REQ);
        SGDP.GetInstance().AddEncode_Decode(6019, EncodeSC_GUILD_GET_MINE_LOG_NTF, DecodeSC_GUILD_GET_MINE_LOG_NTF);
        SGDP.GetInstance().AddEncode_Decode(6020, EncodeSC_GUILD_MINE_UPDATE_NTF, DecodeSC_GUILD_MINE_UPDATE_NTF);
        SGDP.GetInstance().AddEncode_Decode(6021, EncodeSC_GUILD_MAP_BUY_TIMES_NTF, DecodeSC_GUILD_MAP_BUY_TIMES_NTF);
        SGDP.GetInstance().AddEncode_Decode(6022, EncodeCS_GUILD_MINE_BLACK_LIST_REQ, DecodeCS_GUILD_MINE_BLACK_LIST_REQ);
        SGDP.GetInstance().AddEncode_Decode(6023, EncodeSC_GUILD_MINE_BLACK_LIST_ACK, DecodeSC_GUILD_MINE_BLACK_LIST_ACK);
        SGDP.GetInstance().AddEncode_Decode(6024, EncodeCS_GUILD_MINE_DETAIL_REQ, DecodeCS_GUILD_MINE_DETAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6025, EncodeSC_GUILD_MINE_DETAIL_ACK, DecodeSC_GUILD_MINE_DETAIL_ACK);
        // The artifact entries, 6100 to 6103, put both requests first and both acknowledgements
        // after them, rather than alternating.
        SGDP.GetInstance().AddEncode_Decode(6100, EncodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ, DecodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(6101, EncodeCS_ROLE_ITEM_ARTIFACT_MERGE_REQ, DecodeCS_ROLE_ITEM_ARTIFACT_MERGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6102, EncodeSC_ROLE_ITEM_ARTIFACT_REFRESH_ACK, DecodeSC_ROLE_ITEM_ARTIFACT_REFRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(6103, EncodeSC_ROLE_ITEM_ARTIFACT_MERGE_ACK, DecodeSC_ROLE_ITEM_ARTIFACT_MERGE_ACK);
        // Twelve OL_ rewards ids, 6300 to 6311, alternate request and acknowledgement, with each
        // request on an even id.
        SGDP.GetInstance().AddEncode_Decode(6300, EncodeCS_OL_GET_FREEREWARDS_REQ, DecodeCS_OL_GET_FREEREWARDS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6301, EncodeSC_OL_GET_FREEREWARDS_ACK, DecodeSC_OL_GET_FREEREWARDS_ACK);
        SGDP.GetInstance().AddEncode_Decode(6302, EncodeCS_OL_GET_ALLREWARDS_REQ, DecodeCS_OL_GET_ALLREWARDS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6303, EncodeSC_OL_GET_ALLREWARDS_ACK, DecodeSC_OL_GET_ALLREWARDS_ACK);
        SGDP.GetInstance().AddEncode_Decode(6304, EncodeCS_OL_GET_PVPBUYREWARDS_REQ, DecodeCS_OL_GET_PVPBUYREWARDS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6305, EncodeSC_OL_GET_PVPBUYREWARDS_ACK, DecodeSC_OL_GET_PVPBUYREWARDS_ACK);
        SGDP.GetInstance().AddEncode_Decode(6306, EncodeCS_OL_GET_PTBUYREWARDS_REQ, DecodeCS_OL_GET_PTBUYREWARDS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6307, EncodeSC_OL_GET_PTBUYREWARDS_ACK, DecodeSC_OL_GET_PTBUYREWARDS_ACK);
        SGDP.GetInstance().AddEncode_Decode(6308, EncodeCS_OL_REWARDS_INFO_REQ, DecodeCS_OL_REWARDS_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6309, EncodeSC_OL_REWARDS_INFO_ACK, DecodeSC_OL_REWARDS_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6310, EncodeCS_OL_GET_REWARDS_REQ, DecodeCS_OL_GET_REWARDS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6311, EncodeSC_OL_GET_REWARDS_ACK, DecodeSC_OL_GET_REWARDS_ACK);
        // JOBCHANGE and related entries use 6500 to 6505 with no gaps. They mix requests, reports
        // and notifications, and none is an acknowledgement.
        SGDP.GetInstance().AddEncode_Decode(6500, EncodeCS_JOBCHANGE_REQ, DecodeCS_JOBCHANGE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6501, EncodeSC_JOBCHANGE_NTF, DecodeSC_JOBCHANGE_NTF);
        SGDP.GetInstance().AddEncode_Decode(6502, EncodeCS_JOBCHANGE_RPT, DecodeCS_JOBCHANGE_RPT);
        SGDP.GetInstance().AddEncode_Decode(6503, EncodeSC_JOBCHANGE_REFRESH_NTF, DecodeSC_JOBCHANGE_REFRESH_NTF);
        SGDP.GetInstance().AddEncode_Decode(6504, EncodeSC_JOBLIST, DecodeSC_JOBLIST);
        SGDP.GetInstance().AddEncode_Decode(6505, EncodeCS_ROLE_REFRESH_RPT, DecodeCS_ROLE_REFRESH_RPT);
        // Ids 6600 to 6605 cover RECOMMEND_ entries. The bind request at 6602 has no
        // acknowledgement registered.
        SGDP.GetInstance().AddEncode_Decode(6600, EncodeCS_RECOMMEND_INFO_REQ, DecodeCS_RECOMMEND_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6601, EncodeSC_RECOMMEND_INFO_ACK, DecodeSC_RECOMMEND_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6602, EncodeCS_RECOMMEND_BIND_REQ, DecodeCS_RECOMMEND_BIND_REQ);
        SGDP.GetInstance().AddEncode_Decode(6603, EncodeCS_RECOMMEND_QUERY_ROLE_REQ, DecodeCS_RECOMMEND_QUERY_ROLE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6604, EncodeSC_RECOMMEND_QUERY_ROLE_ACK, DecodeSC_RECOMMEND_QUERY_ROLE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6605, EncodeSC_RECOMMEND_TASK_UPDATE_NTF, DecodeSC_RECOMMEND_TASK_UPDATE_NTF);
        // Fifteen star and hole entries take 6650 to 6653, 6655 to 6658 and 6660 to 6666. Most
        // requests come first, and their acknowledgements are grouped later in the 6660s. For
        // example, the learn request at 6650 is answered at 6660.
        SGDP.GetInstance().AddEncode_Decode(6650, EncodeCS_LEARN_STAR_HOLE_REQ, DecodeCS_LEARN_STAR_HOLE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6651, EncodeCS_REPLACE_STAR_SAP_REQ, DecodeCS_REPLACE_STAR_SAP_REQ);
        SGDP.GetInstance().AddEncode_Decode(6652, EncodeCS_REFRESH_STAR_SAP_REQ, DecodeCS_REFRESH_STAR_SAP_REQ);
        SGDP.GetInstance().AddEncode_Decode(6653, EncodeCS_PUSH_PET2STAR_REQ, DecodeCS_PUSH_PET2STAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(6655, EncodeCS_OPEN_STAR_REQ, DecodeCS_OPEN_STAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(6656, EncodeCS_OPEN_STAR_HOLE_REQ, DecodeCS_OPEN_STAR_HOLE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6657, EncodeCS_SET_STAR_REQ, DecodeCS_SET_STAR_REQ);
        SGDP.GetInstance().AddEncode_Decode(6658, EncodeSC_SET_STAR_ACK, DecodeSC_SET_STAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(6660, EncodeSC_LEARN_STAR_HOLE_ACK, DecodeSC_LEARN_STAR_HOLE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6661, EncodeSC_REPLACE_STAR_SAP_ACK, DecodeSC_REPLACE_STAR_SAP_ACK);
        SGDP.GetInstance().AddEncode_Decode(6662, EncodeSC_REFRESH_STAR_SAP_ACK, DecodeSC_REFRESH_STAR_SAP_ACK);
        SGDP.GetInstance().AddEncode_Decode(6663, EncodeSC_PUSH_PET2STAR_ACK, DecodeSC_PUSH_PET2STAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(6664, EncodeSC_STAR_LIST_NTF, DecodeSC_STAR_LIST_NTF);
        SGDP.GetInstance().AddEncode_Decode(6665, EncodeSC_OPEN_STAR_ACK, DecodeSC_OPEN_STAR_ACK);
        SGDP.GetInstance().AddEncode_Decode(6666, EncodeSC_OPEN_STAR_HOLE_ACK, DecodeSC_OPEN_STAR_HOLE_ACK);
        // Five pet drug ids, 6670 to 6674, include a use request, its acknowledgement and
        // notification, and then a set request and acknowledgement.
        SGDP.GetInstance().AddEncode_Decode(6670, EncodeCS_USE_PETDRUG_REQ, DecodeCS_USE_PETDRUG_REQ);
        SGDP.GetInstance().AddEncode_Decode(6671, EncodeSC_USE_PETDRUG_ACK, DecodeSC_USE_PETDRUG_ACK);
        SGDP.GetInstance().AddEncode_Decode(6672, EncodeSC_USE_PETDRUG_NTF, DecodeSC_USE_PETDRUG_NTF);
        SGDP.GetInstance().AddEncode_Decode(6673, EncodeCS_SET_PETDRUG_REQ, DecodeCS_SET_PETDRUG_REQ);
        SGDP.GetInstance().AddEncode_Decode(6674, EncodeSC_SET_PETDRUG_ACK, DecodeSC_SET_PETDRUG_ACK);
        // Twenty-two market ids, 6700 to 6721, alternate requests on even ids with
        // acknowledgements on the following odd ids. The activity-status pair at 6716 and 6717
        // falls inside this run.
        SGDP.GetInstance().AddEncode_Decode(6700, EncodeCS_MARKET_ITEM_INFO_REQ, DecodeCS_MARKET_ITEM_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6701, EncodeSC_MARKET_ITEM_INFO_ACK, DecodeSC_MARKET_ITEM_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6702, EncodeCS_MARKET_ITEM_SELL_REQ, DecodeCS_MARKET_ITEM_SELL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6703, EncodeSC_MARKET_ITEM_SELL_ACK, DecodeSC_MARKET_ITEM_SELL_ACK);
        SGDP.GetInstance().AddEncode_Decode(6704, EncodeCS_MARKET_ITEM_BUY_REQ, DecodeCS_MARKET_ITEM_BUY_REQ);
        SGDP.GetInstance().AddEncode_Decode(6705, EncodeSC_MARKET_ITEM_BUY_ACK, DecodeSC_MARKET_ITEM_BUY_ACK);
        SGDP.GetInstance().AddEncode_Decode(6706, EncodeCS_MARKET_ITEM_SELL_INFO_REQ, DecodeCS_MARKET_ITEM_SELL_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6707, EncodeSC_MARKET_ITEM_SELL_INFO_ACK, DecodeSC_MARKET_ITEM_SELL_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6708, EncodeCS_MARKET_ITEM_DETAIL_REQ, DecodeCS_MARKET_ITEM_DETAIL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6709, EncodeSC_MARKET_ITEM_DETAIL_ACK, DecodeSC_MARKET_ITEM_DETAIL_ACK);
        SGDP.GetInstance().AddEncode_Decode(6710, EncodeCS_MARKET_GET_OUTDATE_ITEM_REQ, DecodeCS_MARKET_GET_OUTDATE_ITEM_REQ);
        SGDP.GetInstance().AddEncode_Decode(6711, EncodeSC_MARKET_GET_OUTDATE_ITEM_ACK, DecodeSC_MARKET_GET_OUTDATE_ITEM_ACK);
        SGDP.GetInstance().AddEncode_Decode(6712, EncodeCS_BLACK_MARKET_ITEM_INFO_REQ, DecodeCS_BLACK_MARKET_ITEM_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6713, EncodeSC_BLACK_MARKET_ITEM_INFO_ACK, DecodeSC_BLACK_MARKET_ITEM_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6714, EncodeCS_BLACK_MARKET_BIDDING_REQ, DecodeCS_BLACK_MARKET_BIDDING_REQ);
        SGDP.GetInstance().AddEncode_Decode(6715, EncodeSC_BLACK_MARKET_BIDDING_ACK, DecodeSC_BLACK_MARKET_BIDDING_ACK);
        SGDP.GetInstance().AddEncode_Decode(6716, EncodeCS_GET_ACTIVITY_STATUS_REQ, DecodeCS_GET_ACTIVITY_STATUS_REQ);
        SGDP.GetInstance().AddEncode_Decode(6717, EncodeSC_GET_ACTIVITY_STATUS_ACK, DecodeSC_GET_ACTIVITY_STATUS_ACK);
        SGDP.GetInstance().AddEncode_Decode(6718, EncodeCS_MARKET_ITEM_COUNT_REQ, DecodeCS_MARKET_ITEM_COUNT_REQ);
        SGDP.GetInstance().AddEncode_Decode(6719, EncodeSC_MARKET_ITEM_COUNT_ACK, DecodeSC_MARKET_ITEM_COUNT_ACK);
        SGDP.GetInstance().AddEncode_Decode(6720, EncodeCS_MARKET_TIME_REQ, DecodeCS_MARKET_TIME_REQ);
        SGDP.GetInstance().AddEncode_Decode(6721, EncodeSC_MARKET_TIME_ACK, DecodeSC_MARKET_TIME_ACK);
        // The TEAM_CH_ entries run from 6800 to 6810. Requests and acknowledgements alternate up
        // to 6807, and three notifications come after them.
        SGDP.GetInstance().AddEncode_Decode(6800, EncodeCS_TEAM_CH_RANK_REQ, DecodeCS_TEAM_CH_RANK_REQ);
        SGDP.GetInstance().AddEncode_Decode(6801, EncodeSC_TEAM_CH_RANK_ACK, DecodeSC_TEAM_CH_RANK_ACK);
        SGDP.GetInstance().AddEncode_Decode(6802, EncodeCS_TEAM_CH_INFO_REQ, DecodeCS_TEAM_CH_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6803, EncodeSC_TEAM_CH_INFO_ACK, DecodeSC_TEAM_CH_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6804, EncodeCS_TEAM_CH_BUY_TIME_REQ, DecodeCS_TEAM_CH_BUY_TIME_REQ);
        SGDP.GetInstance().AddEncode_Decode(6805, EncodeSC_TEAM_CH_BUY_TIME_ACK, DecodeSC_TEAM_CH_BUY_TIME_ACK);
        SGDP.GetInstance().AddEncode_Decode(6806, EncodeCS_TEAM_CH_BUY_BUFF_REQ, DecodeCS_TEAM_CH_BUY_BUFF_REQ);
        SGDP.GetInstance().AddEncode_Decode(6807, EncodeSC_TEAM_CH_BUY_BUFF_ACK, DecodeSC_TEAM_CH_BUY_BUFF_ACK);
        SGDP.GetInstance().AddEncode_Decode(6808, EncodeSC_TEAM_CH_BUY_TIME_NTF, DecodeSC_TEAM_CH_BUY_TIME_NTF);
        SGDP.GetInstance().AddEncode_Decode(6809, EncodeSC_TEAM_CH_BUY_BUFF_NTF, DecodeSC_TEAM_CH_BUY_BUFF_NTF);
        SGDP.GetInstance().AddEncode_Decode(6810, EncodeSC_TEAM_CH_BOSS_KILL_NTF, DecodeSC_TEAM_CH_BOSS_KILL_NTF);
        // LUCKY_WHEEL_ takes 6900 to 6906. The notification at 6904 lies between the refresh pair
        // and the roll pair.
        SGDP.GetInstance().AddEncode_Decode(6900, EncodeCS_LUCKY_WHEEL_REQ, DecodeCS_LUCKY_WHEEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6901, EncodeSC_LUCKY_WHEEL_ACK, DecodeSC_LUCKY_WHEEL_ACK);
        SGDP.GetInstance().AddEncode_Decode(6902, EncodeCS_LUCKY_WHEEL_REFRESH_REQ, DecodeCS_LUCKY_WHEEL_REFRESH_REQ);
        SGDP.GetInstance().AddEncode_Decode(6903, EncodeSC_LUCKY_WHEEL_REFRESH_ACK, DecodeSC_LUCKY_WHEEL_REFRESH_ACK);
        SGDP.GetInstance().AddEncode_Decode(6904, EncodeSC_LUCKY_WHEEL_NTF, DecodeSC_LUCKY_WHEEL_NTF);
        SGDP.GetInstance().AddEncode_Decode(6905, EncodeCS_LUCKY_WHEEL_ROLL_REQ, DecodeCS_LUCKY_WHEEL_ROLL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6906, EncodeSC_LUCKY_WHEEL_ROLL_ACK, DecodeSC_LUCKY_WHEEL_ROLL_ACK);
        // The 15V15 entries start at 6950 and fill 6950 to 6958 with no gaps. The match
        // notification at 6956 lies between the info pair and the reward pair.
        SGDP.GetInstance().AddEncode_Decode(6950, EncodeCS_15V15_APPLY_REQ, DecodeCS_15V15_APPLY_REQ);
        SGDP.GetInstance().AddEncode_Decode(6951, EncodeSC_15V15_APPLY_ACK, DecodeSC_15V15_APPLY_ACK);
        SGDP.GetInstance().AddEncode_Decode(6952, EncodeCS_15V15_CANCEL_REQ, DecodeCS_15V15_CANCEL_REQ);
        SGDP.GetInstance().AddEncode_Decode(6953, EncodeSC_15V15_CANCEL_ACK, DecodeSC_15V15_CANCEL_ACK);
        SGDP.GetInstance().AddEncode_Decode(6954, EncodeCS_15V15_INFO_REQ, DecodeCS_15V15_INFO_REQ);
        SGDP.GetInstance().AddEncode_Decode(6955, EncodeSC_15V15_INFO_ACK, DecodeSC_15V15_INFO_ACK);
        SGDP.GetInstance().AddEncode_Decode(6956, EncodeSC_15V15_MATCH_NTF, DecodeSC_15V15_MATCH_NTF);
        SGDP.GetInstance().AddEncode_Decode(6957, EncodeCS_15V15_REWARD_REQ, DecodeCS_15V15_REWARD_REQ);
        SGDP.GetInstance().AddEncode_Decode(6958, EncodeSC_15V15_REWARD_ACK, DecodeSC_15V15_REWARD_ACK);
        // The final run, 6970 to 6977, holds the 15V15 resource, relive, result and buff-purchase
        // entries. Its last id comes from a named constant rather than a literal.
        SGDP.GetInstance().AddEncode_Decode(6970, EncodeSC_15V15_RESOURCE_INFO_NTF, DecodeSC_15V15_RESOURCE_INFO_NTF);
        SGDP.GetInstance().AddEncode_Decode(6971, EncodeSC_15V15_KILL_RESOURCE_NTF, DecodeSC_15V15_KILL_RESOURCE_NTF);
        SGDP.GetInstance().AddEncode_Decode(6972, EncodeCS_15V15_RELIVE_REQ, DecodeCS_15V15_RELIVE_REQ);
        SGDP.GetInstance().AddEncode_Decode(6973, EncodeSC_15V15_RELIVE_ACK, DecodeSC_15V15_RELIVE_ACK);
        SGDP.GetInstance().AddEncode_Decode(6974, EncodeSC_15V15_RESULT_NTF, DecodeSC_15V15_RESULT_NTF);
        SGDP.GetInstance().AddEncode_Decode(6975, EncodeCS_15V15_BUY_BUFF_REQ, DecodeCS_15V15_BUY_BUFF_REQ);
        SGDP.GetInstance().AddEncode_Decode(6976, EncodeSC_15V15_BUY_BUFF_ACK, DecodeSC_15V15_BUY_BUFF_ACK);
        // The id is CLIPROTO_MSGID_RANGE, so this line and that constant must change together. A
        // new message given id 6978 or higher would be larger than the constant's current value,
        // 6977.
        SGDP.GetInstance().AddEncode_Decode(CLIPROTO_MSGID_RANGE, EncodeSC_15V15_BUY_BUFF_NTF, DecodeSC_15V15_BUY_BUFF_NTF);
    }
}
