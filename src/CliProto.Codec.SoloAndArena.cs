/*
 * Converts arena, battlefield and pet-book messages between CliProto message objects and the byte
 * stream held in a CNetData. Most message types have an Encode method that appends fields and a
 * Decode method that consumes them. Each pair must read fields in exactly the order they are
 * written, because the buffer carries no field tags, so reordering one side shifts every later
 * field on the other. Encoders stop at the first failed Add and return -1; otherwise they return
 * GetDataLen of the buffer. Decoders stop at the first failed Del and return null, and nested
 * structures are handed to HeaderProto or to the camp-flag and flag-data helpers here, all working
 * on the same buffer passed by ref.
 */
using System.Net.Sockets;

public partial class CliProto
{
	// 公平竞技场个人申请应答
	public static CMessage DecodeSC_SOLO_APPLY_ACK(ref CNetData poNetData)
	{
		// The result is read before the opponent id; whoever writes this message must use the same
		// order, or the two integers arrive swapped with no error.
		CliProto.SC_SOLO_APPLY_ACK oInfo = new CliProto.SC_SOLO_APPLY_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			// A failed read abandons the partly filled object, so callers see only null and cannot
			// tell which field could not be read.
			return null;	
		}

		// 读取对手 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			// The opponent DBID read is the last step; a buffer that ends right after the result
			// still yields null here.
			return null;	
		}

		return oInfo;
	}

	// 公平竞技场个人申请通知
	public static int EncodeSC_SOLO_APPLY_NTF(CMessage msg, ref CNetData poNetData)
	{
		// The explicit cast throws if msg is some other message type, so each message has to reach
		// its own encoder.
		CliProto.SC_SOLO_APPLY_NTF stInfo = (CliProto.SC_SOLO_APPLY_NTF)msg;
		// 写入申请者名称 得到写入长度并检查  32 STRING
		if (poNetData.AddString(stInfo.m_RoleName) == -1)
		{
			// A failed write returns -1 at once; nothing in this method removes bytes that earlier
			// Adds already appended.
			return -1;
		}

		// 写入角色db id 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID) == -1)
		{
			return -1;
		}

		// 写入等级 4 INT
		if (poNetData.Add(stInfo.m_Level) == -1)
		{
			return -1;
		}

		// 写入攻击数值 4 INT
		if (poNetData.Add(stInfo.m_Atk) == -1)
		{
			return -1;
		}

		// 写入军衔等级 4 INT
		if (poNetData.Add(stInfo.m_MiliLvl) == -1)
		{
			return -1;
		}
		// By the sizes in the field comments this body is 48 bytes: a 32-byte name then four
		// 4-byte integers. The value returned comes from GetDataLen on the shared buffer, not from
		// counting these fields.
		return poNetData.GetDataLen();
	}

	// 公平竞技场个人申请通知
	public static CMessage DecodeSC_SOLO_APPLY_NTF(ref CNetData poNetData)
	{
		// The name string comes first here, unlike the reply and result messages where integers
		// lead, so their layouts cannot be shared.
		CliProto.SC_SOLO_APPLY_NTF oInfo = new CliProto.SC_SOLO_APPLY_NTF();

		// 读取申请者名称 32 STRING
		if (poNetData.DelString(ref oInfo.m_RoleName) == -1)
		{
			return null;	
		}

		// 读取角色db id 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			return null;	
		}

		// 读取等级 4 INT
		if (poNetData.Del(ref oInfo.m_Level) == -1)
		{
			// Level, attack and military rank are consecutive integers of the same width, so
			// swapping two of these reads would go unnoticed at decode time.
			return null;	
		}

		// 读取攻击数值 4 INT
		if (poNetData.Del(ref oInfo.m_Atk) == -1)
		{
			return null;	
		}

		// 读取军衔等级 4 INT
		if (poNetData.Del(ref oInfo.m_MiliLvl) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 请求通知翻牌应答
	public static int EncodeCS_SOLO_REPLY_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The cast is the only check on msg; a null or foreign message throws here or at the first
		// field access instead of returning -1.
		CliProto.CS_SOLO_REPLY_REQ stInfo = (CliProto.CS_SOLO_REPLY_REQ)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入对手 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID) == -1)
		{
			return -1;
		}
		// By the noted sizes the two integers make an 8-byte body.
		return poNetData.GetDataLen();
	}

	// 请求通知翻牌应答
	public static CMessage DecodeCS_SOLO_REPLY_REQ(ref CNetData poNetData)
	{
		// Same two-integer layout as SC_SOLO_APPLY_ACK above: result, then opponent DBID.
		CliProto.CS_SOLO_REPLY_REQ oInfo = new CliProto.CS_SOLO_REPLY_REQ();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取对手 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 请求通知翻牌通知
	public static int EncodeSC_SOLO_REPLY_NTF(CMessage msg, ref CNetData poNetData)
	{
		// The role id precedes the name in this layout, the reverse of SC_SOLO_APPLY_NTF; each
		// decoder mirrors only its own encoder, so both orders must stay as they are.
		CliProto.SC_SOLO_REPLY_NTF stInfo = (CliProto.SC_SOLO_REPLY_NTF)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入对方的角色id 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID) == -1)
		{
			return -1;
		}

		// 写入对方的角色名称 长度31字节 32 STRING
		if (poNetData.AddString(stInfo.m_RoleName) == -1)
		{
			return -1;
		}

		// 写入对手排名 4 INT
		if (poNetData.Add(stInfo.m_Position) == -1)
		{
			return -1;
		}
		// By the noted sizes: 4 + 4 + 32 + 4 = 44 bytes for this message.
		return poNetData.GetDataLen();
	}

	// 请求通知翻牌通知
	public static CMessage DecodeSC_SOLO_REPLY_NTF(ref CNetData poNetData)
	{
		// Reads in the encoder's order: result, id, name, then position.
		CliProto.SC_SOLO_REPLY_NTF oInfo = new CliProto.SC_SOLO_REPLY_NTF();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取对方的角色id 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			return null;	
		}

		// 读取对方的角色名称 长度31字节 32 STRING
		if (poNetData.DelString(ref oInfo.m_RoleName) == -1)
		{
			return null;	
		}

		// 读取对手排名 4 INT
		if (poNetData.Del(ref oInfo.m_Position) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 结果通知
	public static int EncodeSC_SOLO_RESULT_NTF(CMessage msg, ref CNetData poNetData)
	{
		// Winner and loser blocks have the same shape (id, name, level) and are written winner
		// first; swapping the blocks on one side would silently swap the roles on the other.
		CliProto.SC_SOLO_RESULT_NTF stInfo = (CliProto.SC_SOLO_RESULT_NTF)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入胜利者角色ID 4 INT
		if (poNetData.Add(stInfo.m_WinnerRoleDBID) == -1)
		{
			return -1;
		}

		// 写入胜利者角色名称 长度31字节 32 STRING
		if (poNetData.AddString(stInfo.m_WinnerRoleName) == -1)
		{
			return -1;
		}

		// 写入胜利者等级 4 INT
		if (poNetData.Add(stInfo.m_WinnerRoleLevel) == -1)
		{
			return -1;
		}

		// 写入失败者角色ID 4 INT
		if (poNetData.Add(stInfo.m_LoserRoleDBID) == -1)
		{
			return -1;
		}

		// 写入失败者角色名称 长度31字节 32 STRING
		if (poNetData.AddString(stInfo.m_LoserRoleName) == -1)
		{
			return -1;
		}

		// 写入失败者等级 4 INT
		if (poNetData.Add(stInfo.m_LoserRoleLevel) == -1)
		{
			return -1;
		}
		// Noted sizes total 4 + (4 + 32 + 4) × 2 = 84 bytes.
		return poNetData.GetDataLen();
	}

	// 结果通知
	public static CMessage DecodeSC_SOLO_RESULT_NTF(ref CNetData poNetData)
	{
		// Any failed read, including the second string, discards everything decoded so far and
		// yields null.
		CliProto.SC_SOLO_RESULT_NTF oInfo = new CliProto.SC_SOLO_RESULT_NTF();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取胜利者角色ID 4 INT
		if (poNetData.Del(ref oInfo.m_WinnerRoleDBID) == -1)
		{
			return null;	
		}

		// 读取胜利者角色名称 长度31字节 32 STRING
		if (poNetData.DelString(ref oInfo.m_WinnerRoleName) == -1)
		{
			return null;	
		}

		// 读取胜利者等级 4 INT
		if (poNetData.Del(ref oInfo.m_WinnerRoleLevel) == -1)
		{
			return null;	
		}

		// 读取失败者角色ID 4 INT
		if (poNetData.Del(ref oInfo.m_LoserRoleDBID) == -1)
		{
			return null;	
		}

		// 读取失败者角色名称 长度31字节 32 STRING
		if (poNetData.DelString(ref oInfo.m_LoserRoleName) == -1)
		{
			return null;	
		}

		// 读取失败者等级 4 INT
		if (poNetData.Del(ref oInfo.m_LoserRoleLevel) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 公平竞技场分享请求（发布到世界聊天）
	public static int EncodeCS_SOLO_SHARE_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The enemy name and level are written whatever m_Type holds, so the layout stays at three
		// fields even when they carry no meaning.
		CliProto.CS_SOLO_SHARE_REQ stInfo = (CliProto.CS_SOLO_SHARE_REQ)msg;
		// 写入分享类型 0表示挑战失败，1表示挑战胜利 4 INT
		if (poNetData.Add(stInfo.m_Type) == -1)
		{
			return -1;
		}

		// 写入挑战者名称 如果挑战类型是0此数据无意义 32 STRING
		if (poNetData.AddString(stInfo.m_EnemyName) == -1)
		{
			return -1;
		}

		// 写入对手等级 如果挑战类型是0此数据无意义 4 INT
		if (poNetData.Add(stInfo.m_EnemyLevel) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 公平竞技场分享请求（发布到世界聊天）
	public static CMessage DecodeCS_SOLO_SHARE_REQ(ref CNetData poNetData)
	{
		// All three fields are read regardless of m_Type; skipping the name or level for type 0 on
		// either side would desynchronize the stream.
		CliProto.CS_SOLO_SHARE_REQ oInfo = new CliProto.CS_SOLO_SHARE_REQ();

		// 读取分享类型 0表示挑战失败，1表示挑战胜利 4 INT
		if (poNetData.Del(ref oInfo.m_Type) == -1)
		{
			return null;	
		}

		// 读取挑战者名称 如果挑战类型是0此数据无意义 32 STRING
		if (poNetData.DelString(ref oInfo.m_EnemyName) == -1)
		{
			return null;	
		}

		// 读取对手等级 如果挑战类型是0此数据无意义 4 INT
		if (poNetData.Del(ref oInfo.m_EnemyLevel) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 匹配对手请求
	public static int EncodeCS_1V1_APPLY_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The request has no fields, so nothing is appended and the result is just the buffer's
		// current length.
		CliProto.CS_1V1_APPLY_REQ stInfo = (CliProto.CS_1V1_APPLY_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 匹配对手请求
	public static CMessage DecodeCS_1V1_APPLY_REQ(ref CNetData poNetData)
	{
		// Consumes no bytes; the returned object only identifies the message type.
		CliProto.CS_1V1_APPLY_REQ oInfo = new CliProto.CS_1V1_APPLY_REQ();

		return oInfo;
	}

	// 匹配对手应答
	public static int EncodeSC_1V1_APPLY_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_1V1_APPLY_ACK stInfo = (CliProto.SC_1V1_APPLY_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 匹配对手应答
	public static CMessage DecodeSC_1V1_APPLY_ACK(ref CNetData poNetData)
	{
		CliProto.SC_1V1_APPLY_ACK oInfo = new CliProto.SC_1V1_APPLY_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 取消匹配请求
	public static int EncodeCS_1V1_CANCEL_REQ(CMessage msg, ref CNetData poNetData)
	{
		// No payload, as with the apply request; the cast still rejects a mismatched message.
		CliProto.CS_1V1_CANCEL_REQ stInfo = (CliProto.CS_1V1_CANCEL_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 取消匹配请求
	public static CMessage DecodeCS_1V1_CANCEL_REQ(ref CNetData poNetData)
	{
		CliProto.CS_1V1_CANCEL_REQ oInfo = new CliProto.CS_1V1_CANCEL_REQ();

		return oInfo;
	}

	// 取消匹配应答
	public static int EncodeSC_1V1_CANCEL_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_1V1_CANCEL_ACK stInfo = (CliProto.SC_1V1_CANCEL_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 取消匹配应答
	public static CMessage DecodeSC_1V1_CANCEL_ACK(ref CNetData poNetData)
	{
		CliProto.SC_1V1_CANCEL_ACK oInfo = new CliProto.SC_1V1_CANCEL_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 结果通知
	public static int EncodeSC_1V1_RESULT_NTF(CMessage msg, ref CNetData poNetData)
	{
		// Only the point write can produce -1; the role-info write that follows has its return
		// value dropped, so the result otherwise depends on GetDataLen alone.
		CliProto.SC_1V1_RESULT_NTF stInfo = (CliProto.SC_1V1_RESULT_NTF)msg;
		// 写入新的积分 4 INT
		if (poNetData.Add(stInfo.m_Point) == -1)
		{
			return -1;
		}

		// 1v1角色信息 9 S1V1RoleInfo
        HeaderProto.EncodeS1V1RoleInfo(stInfo.m_RoleInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 结果通知
	public static CMessage DecodeSC_1V1_RESULT_NTF(ref CNetData poNetData)
	{
		// After the point is read, the nested role info is decoded from the same buffer and cast
		// to S1V1RoleInfo; oInfo is returned without testing that value.
		CliProto.SC_1V1_RESULT_NTF oInfo = new CliProto.SC_1V1_RESULT_NTF();

		// 读取新的积分 4 INT
		if (poNetData.Del(ref oInfo.m_Point) == -1)
		{
			return null;	
		}

		// 读取1v1角色信息 9 S1V1RoleInfo
		oInfo.m_RoleInfo = (HeaderProto.S1V1RoleInfo)HeaderProto.DecodeS1V1RoleInfo(ref poNetData);

		return oInfo;
	}

	// 竞技场基本信息请求
	public static int EncodeCS_1V1_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_1V1_INFO_REQ stInfo = (CliProto.CS_1V1_INFO_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 竞技场基本信息请求
	public static CMessage DecodeCS_1V1_INFO_REQ(ref CNetData poNetData)
	{
		CliProto.CS_1V1_INFO_REQ oInfo = new CliProto.CS_1V1_INFO_REQ();

		return oInfo;
	}

	// 竞技场基本信息应答
	public static int EncodeSC_1V1_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		// The body is only the nested role info, so this message's layout is defined entirely by
		// HeaderProto.EncodeS1V1RoleInfo.
		CliProto.SC_1V1_INFO_ACK stInfo = (CliProto.SC_1V1_INFO_ACK)msg;
		// 1v1角色信息 9 S1V1RoleInfo
        HeaderProto.EncodeS1V1RoleInfo(stInfo.m_RoleInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 竞技场基本信息应答
	public static CMessage DecodeSC_1V1_INFO_ACK(ref CNetData poNetData)
	{
		// No read's outcome is tested here, so this decoder never returns null itself; the nested
		// decoder alone decides what m_RoleInfo holds.
		CliProto.SC_1V1_INFO_ACK oInfo = new CliProto.SC_1V1_INFO_ACK();

		// 读取1v1角色信息 9 S1V1RoleInfo
		oInfo.m_RoleInfo = (HeaderProto.S1V1RoleInfo)HeaderProto.DecodeS1V1RoleInfo(ref poNetData);

		return oInfo;
	}

	// 竞技场领取宝箱请求
	public static int EncodeCS_1V1_REWARD_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_1V1_REWARD_REQ stInfo = (CliProto.CS_1V1_REWARD_REQ)msg;
		// 写入奖励配置ID 4 INT
		if (poNetData.Add(stInfo.m_RewardId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 竞技场领取宝箱请求
	public static CMessage DecodeCS_1V1_REWARD_REQ(ref CNetData poNetData)
	{
		CliProto.CS_1V1_REWARD_REQ oInfo = new CliProto.CS_1V1_REWARD_REQ();

		// 读取奖励配置ID 4 INT
		if (poNetData.Del(ref oInfo.m_RewardId) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 竞技场领取宝箱应答
	public static int EncodeSC_1V1_REWARD_ACK(CMessage msg, ref CNetData poNetData)
	{
		// Result and flag are plain integers; the item list after them goes to
		// HeaderProto.EncodeSXITEMS, whose outcome does not reach the -1 path.
		CliProto.SC_1V1_REWARD_ACK stInfo = (CliProto.SC_1V1_REWARD_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入领取次数 N表示第N等级 4 INT
		if (poNetData.Add(stInfo.m_RewardFlag) == -1)
		{
			return -1;
		}

		// 奖励物品 800 SXItems
        HeaderProto.EncodeSXITEMS(stInfo.m_Items, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 竞技场领取宝箱应答
	public static CMessage DecodeSC_1V1_REWARD_ACK(ref CNetData poNetData)
	{
		// The two integers must be read before the item block, matching the encoder, because the
		// item decoder starts from where these reads left off.
		CliProto.SC_1V1_REWARD_ACK oInfo = new CliProto.SC_1V1_REWARD_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取领取次数 N表示第N等级 4 INT
		if (poNetData.Del(ref oInfo.m_RewardFlag) == -1)
		{
			return null;	
		}

		// 读取奖励物品 800 SXItems
		oInfo.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);

		return oInfo;
	}

	// 取消游戏请求
	public static int EncodeCS_1V1_LEAVE_GAME_REQ(CMessage msg, ref CNetData poNetData)
	{
		// No fields are written for this request.
		CliProto.CS_1V1_LEAVE_GAME_REQ stInfo = (CliProto.CS_1V1_LEAVE_GAME_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 取消游戏请求
	public static CMessage DecodeCS_1V1_LEAVE_GAME_REQ(ref CNetData poNetData)
	{
		CliProto.CS_1V1_LEAVE_GAME_REQ oInfo = new CliProto.CS_1V1_LEAVE_GAME_REQ();

		return oInfo;
	}

	// 取消游戏应答
	public static int EncodeSC_1V1_LEAVE_GAME_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_1V1_LEAVE_GAME_ACK stInfo = (CliProto.SC_1V1_LEAVE_GAME_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 取消游戏应答
	public static CMessage DecodeSC_1V1_LEAVE_GAME_ACK(ref CNetData poNetData)
	{
		CliProto.SC_1V1_LEAVE_GAME_ACK oInfo = new CliProto.SC_1V1_LEAVE_GAME_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 匹配对手通知
	public static int EncodeSC_1V1_MATCH_NTF(CMessage msg, ref CNetData poNetData)
	{
		// After the result, the opponent block is written by HeaderProto.EncodeSRoleRsServerInfo;
		// at the noted 329 bytes it dominates the message.
		CliProto.SC_1V1_MATCH_NTF stInfo = (CliProto.SC_1V1_MATCH_NTF)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 对手信息 329 SRoleRsServerInfo
        HeaderProto.EncodeSRoleRsServerInfo(stInfo.m_Enemy, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 匹配对手通知
	public static CMessage DecodeSC_1V1_MATCH_NTF(ref CNetData poNetData)
	{
		// m_Enemy is decoded whatever value m_Result holds; the layout does not depend on the
		// result.
		CliProto.SC_1V1_MATCH_NTF oInfo = new CliProto.SC_1V1_MATCH_NTF();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取对手信息 329 SRoleRsServerInfo
		oInfo.m_Enemy = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);

		return oInfo;
	}

	// 结果通知
	public static int EncodeSC_3V3_RESULT_NTF(CMessage msg, ref CNetData poNetData)
	{
		// The cross-server flag and point precede the role block; the flag's value does not change
		// which fields follow.
		CliProto.SC_3V3_RESULT_NTF stInfo = (CliProto.SC_3V3_RESULT_NTF)msg;
		// 写入是否跨服标记 0:本服 1:跨服 4 INT
		if (poNetData.Add(stInfo.m_IsCross) == -1)
		{
			return -1;
		}

		// 写入新的积分 4 INT
		if (poNetData.Add(stInfo.m_Point) == -1)
		{
			return -1;
		}

		// 本服角色信息 9 SCross3V3RoleInfo
        HeaderProto.EncodeS3V3RoleInfo(stInfo.m_RoleInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 结果通知
	public static CMessage DecodeSC_3V3_RESULT_NTF(ref CNetData poNetData)
	{
		// Same three-part order as the encoder: flag, point, then S3V3RoleInfo from HeaderProto.
		CliProto.SC_3V3_RESULT_NTF oInfo = new CliProto.SC_3V3_RESULT_NTF();

		// 读取是否跨服标记 0:本服 1:跨服 4 INT
		if (poNetData.Del(ref oInfo.m_IsCross) == -1)
		{
			return null;	
		}

		// 读取新的积分 4 INT
		if (poNetData.Del(ref oInfo.m_Point) == -1)
		{
			return null;	
		}

		// 读取本服角色信息 9 SCross3V3RoleInfo
		oInfo.m_RoleInfo = (HeaderProto.S3V3RoleInfo)HeaderProto.DecodeS3V3RoleInfo(ref poNetData);

		return oInfo;
	}

	// 竞技场基本信息请求
	public static int EncodeCS_3V3_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		// Carries no fields; encoding appends nothing.
		CliProto.CS_3V3_INFO_REQ stInfo = (CliProto.CS_3V3_INFO_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 竞技场基本信息请求
	public static CMessage DecodeCS_3V3_INFO_REQ(ref CNetData poNetData)
	{
		CliProto.CS_3V3_INFO_REQ oInfo = new CliProto.CS_3V3_INFO_REQ();

		return oInfo;
	}

	// 竞技场基本信息应答
	public static int EncodeSC_3V3_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_3V3_INFO_ACK stInfo = (CliProto.SC_3V3_INFO_ACK)msg;
		// 角色信息 9 SCross3V3RoleInfo
        HeaderProto.EncodeS3V3RoleInfo(stInfo.m_RoleInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 竞技场基本信息应答
	public static CMessage DecodeSC_3V3_INFO_ACK(ref CNetData poNetData)
	{
		CliProto.SC_3V3_INFO_ACK oInfo = new CliProto.SC_3V3_INFO_ACK();

		// 读取角色信息 9 SCross3V3RoleInfo
		oInfo.m_RoleInfo = (HeaderProto.S3V3RoleInfo)HeaderProto.DecodeS3V3RoleInfo(ref poNetData);

		return oInfo;
	}

	// 竞技场领取宝箱请求
	public static int EncodeCS_3V3_REWARD_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_3V3_REWARD_REQ stInfo = (CliProto.CS_3V3_REWARD_REQ)msg;
		// 写入奖励配置ID 4 INT
		if (poNetData.Add(stInfo.m_RewardId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 竞技场领取宝箱请求
	public static CMessage DecodeCS_3V3_REWARD_REQ(ref CNetData poNetData)
	{
		CliProto.CS_3V3_REWARD_REQ oInfo = new CliProto.CS_3V3_REWARD_REQ();

		// 读取奖励配置ID 4 INT
		if (poNetData.Del(ref oInfo.m_RewardId) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 竞技场领取宝箱应答
	public static int EncodeSC_3V3_REWARD_ACK(CMessage msg, ref CNetData poNetData)
	{
		// The layout matches the 1v1 reward acknowledgement field for field (result, flag, items);
		// only the meaning of m_RewardFlag differs, as the field comments describe.
		CliProto.SC_3V3_REWARD_ACK stInfo = (CliProto.SC_3V3_REWARD_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入领取标记 指具体奖励配置ID的位 4 INT
		if (poNetData.Add(stInfo.m_RewardFlag) == -1)
		{
			return -1;
		}

		// 奖励物品 800 SXItems
        HeaderProto.EncodeSXITEMS(stInfo.m_Items, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 竞技场领取宝箱应答
	public static CMessage DecodeSC_3V3_REWARD_ACK(ref CNetData poNetData)
	{
		CliProto.SC_3V3_REWARD_ACK oInfo = new CliProto.SC_3V3_REWARD_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取领取标记 指具体奖励配置ID的位 4 INT
		if (poNetData.Del(ref oInfo.m_RewardFlag) == -1)
		{
			return null;	
		}

		// 读取奖励物品 800 SXItems
		oInfo.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);

		return oInfo;
	}

	// 竞技场购买次数请求
	public static int EncodeCS_3V3_BUY_TIMES_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_3V3_BUY_TIMES_REQ stInfo = (CliProto.CS_3V3_BUY_TIMES_REQ)msg;
		// 写入购买次数 4 INT
		if (poNetData.Add(stInfo.m_BuyTimes) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 竞技场购买次数请求
	public static CMessage DecodeCS_3V3_BUY_TIMES_REQ(ref CNetData poNetData)
	{
		CliProto.CS_3V3_BUY_TIMES_REQ oInfo = new CliProto.CS_3V3_BUY_TIMES_REQ();

		// 读取购买次数 4 INT
		if (poNetData.Del(ref oInfo.m_BuyTimes) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 竞技场购买次数应答
	public static int EncodeSC_3V3_BUY_TIMES_ACK(CMessage msg, ref CNetData poNetData)
	{
		// Three integers in the order result, remaining challenges, purchased count, 12 bytes by
		// the noted sizes.
		CliProto.SC_3V3_BUY_TIMES_ACK stInfo = (CliProto.SC_3V3_BUY_TIMES_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 写入可挑战次数 4 INT
		if (poNetData.Add(stInfo.m_Times) == -1)
		{
			return -1;
		}

		// 写入已购买次数 4 INT
		if (poNetData.Add(stInfo.m_Buys) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 竞技场购买次数应答
	public static CMessage DecodeSC_3V3_BUY_TIMES_ACK(ref CNetData poNetData)
	{
		// Reads the three integers in the encoder's order; a short buffer fails at the first one
		// it cannot supply.
		CliProto.SC_3V3_BUY_TIMES_ACK oInfo = new CliProto.SC_3V3_BUY_TIMES_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取可挑战次数 4 INT
		if (poNetData.Del(ref oInfo.m_Times) == -1)
		{
			return null;	
		}

		// 读取已购买次数 4 INT
		if (poNetData.Del(ref oInfo.m_Buys) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 离开十大混乱场景通知
	public static int EncodeSC_LEAVE_CHAOS_SCENE_NTF(CMessage msg, ref CNetData poNetData)
	{
		// An empty notification: the message carries no fields to write.
		CliProto.SC_LEAVE_CHAOS_SCENE_NTF stInfo = (CliProto.SC_LEAVE_CHAOS_SCENE_NTF)msg;		
		return poNetData.GetDataLen();
	}

	// 离开十大混乱场景通知
	public static CMessage DecodeSC_LEAVE_CHAOS_SCENE_NTF(ref CNetData poNetData)
	{
		CliProto.SC_LEAVE_CHAOS_SCENE_NTF oInfo = new CliProto.SC_LEAVE_CHAOS_SCENE_NTF();

		return oInfo;
	}

	// 获取旗帜请求
	public static int EncodeCS_5V5_GET_FLAG_REQ(CMessage msg, ref CNetData poNetData)
	{
		// No payload for this request.
		CliProto.CS_5V5_GET_FLAG_REQ stInfo = (CliProto.CS_5V5_GET_FLAG_REQ)msg;		
		return poNetData.GetDataLen();
	}

	// 获取旗帜请求
	public static CMessage DecodeCS_5V5_GET_FLAG_REQ(ref CNetData poNetData)
	{
		CliProto.CS_5V5_GET_FLAG_REQ oInfo = new CliProto.CS_5V5_GET_FLAG_REQ();

		return oInfo;
	}

	// 获取旗帜应答
	public static int EncodeSC_5V5_GET_FLAG_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_5V5_GET_FLAG_ACK stInfo = (CliProto.SC_5V5_GET_FLAG_ACK)msg;
		// 写入结果 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 获取旗帜应答
	public static CMessage DecodeSC_5V5_GET_FLAG_ACK(ref CNetData poNetData)
	{
		CliProto.SC_5V5_GET_FLAG_ACK oInfo = new CliProto.SC_5V5_GET_FLAG_ACK();

		// 读取结果 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 5v5阵营旗子信息
	public static int EncodeS5V5CampFlag(CMessage msg, ref CNetData poNetData)
	{
		// Used on its own and also once per element by EncodeSC_5V5_CAMP_FLAG_NTF, which ignores
		// its return value; each element is 8 bytes by the noted sizes.
		CliProto.S5V5CampFlag stInfo = (CliProto.S5V5CampFlag)msg;
		// 写入角色DBID 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID) == -1)
		{
			return -1;
		}

		// 写入旗子buff id 4 INT
		if (poNetData.Add(stInfo.m_FlagBuffId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 5v5阵营旗子信息
	public static CMessage DecodeS5V5CampFlag(ref CNetData poNetData)
	{
		// Each call consumes one DBID and one buff id; the list decoder calls it once per counted
		// element.
		CliProto.S5V5CampFlag oInfo = new CliProto.S5V5CampFlag();

		// 读取角色DBID 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			return null;	
		}

		// 读取旗子buff id 4 INT
		if (poNetData.Del(ref oInfo.m_FlagBuffId) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 5v5阵营旗子信息通知
	public static int EncodeSC_5V5_CAMP_FLAG_NTF(CMessage msg, ref CNetData poNetData)
	{
		// The layout is the count followed by that many 8-byte flag entries; for m_Count = 3 the
		// entries add 24 bytes after the 4-byte count, 28 in all by the noted sizes.
		CliProto.SC_5V5_CAMP_FLAG_NTF stInfo = (CliProto.SC_5V5_CAMP_FLAG_NTF)msg;
		// 写入数量 4 INT
		if (poNetData.Add(stInfo.m_Count) == -1)
		{
			return -1;
		}

		// 校验
		if (stInfo.m_Count > 10 || stInfo.m_Count < 0)
		{
			// Counts outside 0..10 are rejected here, after the count has already been passed to
			// Add.
			return -1;
		}



		// 循环S5V5CampFlag结构 8Byte
		for (int i = 0; i < 10; i++)
		{
			// The loop runs at most 10 times, the bound the check above enforces, and stops once i
			// reaches m_Count; a count of 0 writes no entries.
			if (i >= stInfo.m_Count)
				break;
			// Entries below m_Count are dereferenced inside EncodeS5V5CampFlag, so a null entry
			// there throws; each element's return value is dropped.
			EncodeS5V5CampFlag(stInfo.m_CampFlags[i], ref poNetData);
		}
return poNetData.GetDataLen();
	}

	// 5v5阵营旗子信息通知
	public static CMessage DecodeSC_5V5_CAMP_FLAG_NTF(ref CNetData poNetData)
	{
		// Mirrors the encoder: the count first, then up to 10 entries.
		CliProto.SC_5V5_CAMP_FLAG_NTF oInfo = new CliProto.SC_5V5_CAMP_FLAG_NTF();

		// 读取数量 4 INT
		if (poNetData.Del(ref oInfo.m_Count) == -1)
		{
			return null;	
		}

		// 校验
		if (oInfo.m_Count > 10 || oInfo.m_Count < 0)
		{
			// A count above 10 or below 0 makes the whole message null before any entry is read.
			return null;
		}


		// 循环S5V5CampFlag结构 MAX:10
		for (int i = 0; i < 10; i++)
		{
			if (i >= oInfo.m_Count)
				break;
			// Fills existing m_CampFlags slots in order; the loop does not test each entry's
			// decode result before moving on.
			oInfo.m_CampFlags[i] = (CliProto.S5V5CampFlag)DecodeS5V5CampFlag(ref poNetData);
		}

		return oInfo;
	}

	// 结果通知
	public static int EncodeSC_5V5_RESULT_NTF(CMessage msg, ref CNetData poNetData)
	{
		// Two integers, then two S5V5RoleResults blocks with self before enemy; HeaderProto writes
		// both and their return values are dropped.
		CliProto.SC_5V5_RESULT_NTF stInfo = (CliProto.SC_5V5_RESULT_NTF)msg;
		// 写入是否跨服 4 INT
		if (poNetData.Add(stInfo.m_IsCross) == -1)
		{
			return -1;
		}

		// 写入结果 0:负 1:胜 4 INT
		if (poNetData.Add(stInfo.m_Result) == -1)
		{
			return -1;
		}

		// 自己信息 9 S5V5RoleResults
        HeaderProto.EncodeS5V5RoleResults(stInfo.m_Self, ref poNetData);

		// 对手信息 9 S5V5RoleResults
        HeaderProto.EncodeS5V5RoleResults(stInfo.m_Enemy, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 结果通知
	public static CMessage DecodeSC_5V5_RESULT_NTF(ref CNetData poNetData)
	{
		// Self is decoded before enemy, matching the encoder; swapping them would show each side
		// the other's results without any error.
		CliProto.SC_5V5_RESULT_NTF oInfo = new CliProto.SC_5V5_RESULT_NTF();

		// 读取是否跨服 4 INT
		if (poNetData.Del(ref oInfo.m_IsCross) == -1)
		{
			return null;	
		}

		// 读取结果 0:负 1:胜 4 INT
		if (poNetData.Del(ref oInfo.m_Result) == -1)
		{
			return null;	
		}

		// 读取自己信息 9 S5V5RoleResults
		oInfo.m_Self = (HeaderProto.S5V5RoleResults)HeaderProto.DecodeS5V5RoleResults(ref poNetData);

		// 读取对手信息 9 S5V5RoleResults
		oInfo.m_Enemy = (HeaderProto.S5V5RoleResults)HeaderProto.DecodeS5V5RoleResults(ref poNetData);

		return oInfo;
	}

	// 阵营旗帜信息
	public static int EncodeS5V5FlagData(CMessage msg, ref CNetData poNetData)
	{
		// The single integer is the whole structure, 4 bytes by the noted size.
		CliProto.S5V5FlagData stInfo = (CliProto.S5V5FlagData)msg;
		// 写入旗帜数 4 INT
		if (poNetData.Add(stInfo.m_Flags) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 阵营旗帜信息
	public static CMessage DecodeS5V5FlagData(ref CNetData poNetData)
	{
		// Called twice in a row by DecodeSC_5V5_FLAG_DATA_NTF, once per camp.
		CliProto.S5V5FlagData oInfo = new CliProto.S5V5FlagData();

		// 读取旗帜数 4 INT
		if (poNetData.Del(ref oInfo.m_Flags) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 旗帜数据通知
	public static int EncodeSC_5V5_FLAG_DATA_NTF(CMessage msg, ref CNetData poNetData)
	{
		// Camp0 is written before Camp1; each helper's return value is ignored, so a failed write
		// inside them does not become -1 here.
		CliProto.SC_5V5_FLAG_DATA_NTF stInfo = (CliProto.SC_5V5_FLAG_DATA_NTF)msg;
		// 阵营1信息 4
        EncodeS5V5FlagData(stInfo.m_Camp0, ref poNetData);

		// 阵营2信息 4
        EncodeS5V5FlagData(stInfo.m_Camp1, ref poNetData);
		return poNetData.GetDataLen();
	}

	// 旗帜数据通知
	public static CMessage DecodeSC_5V5_FLAG_DATA_NTF(ref CNetData poNetData)
	{
		// Both camp decodes run and the message is returned without testing either result.
		CliProto.SC_5V5_FLAG_DATA_NTF oInfo = new CliProto.SC_5V5_FLAG_DATA_NTF();

		// 读取阵营1信息 4
		oInfo.m_Camp0 = (CliProto.S5V5FlagData)DecodeS5V5FlagData(ref poNetData);

		// 读取阵营2信息 4
		oInfo.m_Camp1 = (CliProto.S5V5FlagData)DecodeS5V5FlagData(ref poNetData);

		return oInfo;
	}

	// 战场事件通知
	public static int EncodeSC_5V5_EVENT_NTF(CMessage msg, ref CNetData poNetData)
	{
		// Type plus two role DBIDs; the second id is written whatever the event type, keeping
		// every event at 12 bytes by the noted sizes.
		CliProto.SC_5V5_EVENT_NTF stInfo = (CliProto.SC_5V5_EVENT_NTF)msg;
		// 写入类型 4 INT
		if (poNetData.Add(stInfo.m_Type) == -1)
		{
			return -1;
		}

		// 写入角色DBID 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID) == -1)
		{
			return -1;
		}

		// 写入角色DBID2 4 INT
		if (poNetData.Add(stInfo.m_RoleDBID2) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 战场事件通知
	public static CMessage DecodeSC_5V5_EVENT_NTF(ref CNetData poNetData)
	{
		// All three integers are read for every event type.
		CliProto.SC_5V5_EVENT_NTF oInfo = new CliProto.SC_5V5_EVENT_NTF();

		// 读取类型 4 INT
		if (poNetData.Del(ref oInfo.m_Type) == -1)
		{
			return null;	
		}

		// 读取角色DBID 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID) == -1)
		{
			return null;	
		}

		// 读取角色DBID2 4 INT
		if (poNetData.Del(ref oInfo.m_RoleDBID2) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 灵兽放入对应的图鉴请求
	public static int EncodeCS_PET_PUSH_BOOK_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The two fields have different noted widths (8 and 4 bytes), so their types must match on
		// both ends for the decoder to read the same bytes; 12 bytes in all by the noted sizes.
		CliProto.CS_PET_PUSH_BOOK_REQ stInfo = (CliProto.CS_PET_PUSH_BOOK_REQ)msg;
		// 写入灵兽道具ID 8 INT64
		if (poNetData.Add(stInfo.m_PetUUID) == -1)
		{
			return -1;
		}

		// 写入图鉴道具ID 4 INT
		if (poNetData.Add(stInfo.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 灵兽放入对应的图鉴请求
	public static CMessage DecodeCS_PET_PUSH_BOOK_REQ(ref CNetData poNetData)
	{
		// Reads the 8-byte pet id before the 4-byte item id; reading them in the other order would
		// split the 64-bit value.
		CliProto.CS_PET_PUSH_BOOK_REQ oInfo = new CliProto.CS_PET_PUSH_BOOK_REQ();

		// 读取灵兽道具ID 8 INT64
		if (poNetData.Del(ref oInfo.m_PetUUID) == -1)
		{
			return null;	
		}

		// 读取图鉴道具ID 4 INT
		if (poNetData.Del(ref oInfo.m_ItemUUID) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 灵兽放入对应的图鉴应答
	public static int EncodeSC_PET_PUSH_BOOK_ACK(CMessage msg, ref CNetData poNetData)
	{
		// The acknowledgement carries only the pet id.
		CliProto.SC_PET_PUSH_BOOK_ACK stInfo = (CliProto.SC_PET_PUSH_BOOK_ACK)msg;
		// 写入灵兽道具ID 8 INT64
		if (poNetData.Add(stInfo.m_PetUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 灵兽放入对应的图鉴应答
	public static CMessage DecodeSC_PET_PUSH_BOOK_ACK(ref CNetData poNetData)
	{
		CliProto.SC_PET_PUSH_BOOK_ACK oInfo = new CliProto.SC_PET_PUSH_BOOK_ACK();

		// 读取灵兽道具ID 8 INT64
		if (poNetData.Del(ref oInfo.m_PetUUID) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 灵兽从对应的图鉴弹出请求
	public static int EncodeCS_PET_POP_BOOK_REQ(CMessage msg, ref CNetData poNetData)
	{
		// Same field order and noted widths as the push request, but the second field is a book id
		// rather than an item id.
		CliProto.CS_PET_POP_BOOK_REQ stInfo = (CliProto.CS_PET_POP_BOOK_REQ)msg;
		// 写入灵兽道具ID 8 INT64
		if (poNetData.Add(stInfo.m_PetUUID) == -1)
		{
			return -1;
		}

		// 写入图鉴ID 4 INT
		if (poNetData.Add(stInfo.m_BookID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 灵兽从对应的图鉴弹出请求
	public static CMessage DecodeCS_PET_POP_BOOK_REQ(ref CNetData poNetData)
	{
		CliProto.CS_PET_POP_BOOK_REQ oInfo = new CliProto.CS_PET_POP_BOOK_REQ();

		// 读取灵兽道具ID 8 INT64
		if (poNetData.Del(ref oInfo.m_PetUUID) == -1)
		{
			return null;	
		}

		// 读取图鉴ID 4 INT
		if (poNetData.Del(ref oInfo.m_BookID) == -1)
		{
			return null;	
		}

		return oInfo;
	}

	// 灵兽从对应的图鉴弹出应答
	public static int EncodeSC_PET_POP_BOOK_ACK(CMessage msg, ref CNetData poNetData)
	{
		// Mirrors the pop request's layout: 8-byte pet id, then 4-byte book id, 12 bytes by the
		// noted sizes.
		CliProto.SC_PET_POP_BOOK_ACK stInfo = (CliProto.SC_PET_POP_BOOK_ACK)msg;
		// 写入灵兽道具ID 8 INT64
		if (poNetData.Add(stInfo.m_PetUUID) == -1)
		{
			return -1;
		}

		// 写入图鉴ID 4 INT
		if (poNetData.Add(stInfo.m_BookID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	// 灵兽从对应的图鉴弹出应答
	public static CMessage DecodeSC_PET_POP_BOOK_ACK(ref CNetData poNetData)
	{
		// Reads in that same order; a buffer holding only the pet id yields null at the book id.
		CliProto.SC_PET_POP_BOOK_ACK oInfo = new CliProto.SC_PET_POP_BOOK_ACK();

		// 读取灵兽道具ID 8 INT64
		if (poNetData.Del(ref oInfo.m_PetUUID) == -1)
		{
			return null;	
		}

		// 读取图鉴ID 4 INT
		if (poNetData.Del(ref oInfo.m_BookID) == -1)
		{
			return null;	
		}

		return oInfo;
	}


}
