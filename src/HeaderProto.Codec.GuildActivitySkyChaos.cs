/*
 * Copies each message's fields, in a fixed order, into or out of a CNetData buffer through
 * Add/AddString and Del/DelString. Each encoder casts the incoming CMessage to its concrete type
 * and appends the fields. It returns -1 as soon as an append reports -1, and otherwise returns the
 * buffer's GetDataLen. Each decoder builds a new message, reads the same fields in the same order,
 * and returns null on the first -1. Composite messages call the element encoders and decoders on
 * the same buffer, so element bytes sit inline after the parent's leading fields. Some lists stop
 * at a validated count, while others always write or read every slot of a fixed-size array.
 */
using UnityEngine;

public partial class HeaderProto  {

	/// <summary>
	/// Reads nine fields in sequence. Nothing but the order of the calls tells the fields apart, so
	/// this order must match the sender's field for field, or every later value lands in the wrong
	/// member.
	/// </summary>
	public static CMessage DecodeSGuildCache( ref CNetData poNetData )
	{
		HeaderProto.SGuildCache loMsg = new HeaderProto.SGuildCache();

		// Any read that returns -1 abandons the partly filled message and yields null, so callers
		// must check for null before casting or using the result.
		if ( poNetData.Del( ref loMsg.m_GuildDBId ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildId ) == -1 )
		{
			return null;
		}
		// The name is the only text field here and goes through DelString; the numeric fields
		// around it use Del.
		if ( poNetData.DelString( ref loMsg.m_GuildName ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildDayActivity ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildContribution ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildCoin1 ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildPVPLevel ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_IsOnline ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_JoinTM ) == -1 )
		{
			return null;
		}
		
		return loMsg;

	}

	/// <summary>
	/// Writes m_UID, m_GiftReceived and m_NeedActivity, then m_Count, then only the first m_Count
	/// entries of m_GiftItems. A receiver therefore learns how many items follow from the count it
	/// has just read.
	/// </summary>
	public static int EncodeSGuildDayActivityGift( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGift loMsg = ( HeaderProto.SGuildDayActivityGift ) msg;

		if ( poNetData.Add( loMsg.m_UID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_GiftReceived ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_NeedActivity ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}

		// Accepts counts from 0 to 3, matching the loop bound. A count of 4 or -1 returns -1
		// before any item is appended.
		if ( loMsg.m_Count > 3 
			|| loMsg.m_Count < 0 )
		{
			return -1;
		}

		// The loop runs up to the three-slot limit but breaks at m_Count. For example, m_Count 2
		// encodes items 0 and 1 directly after the count, and a count of 0 writes no items at all.
		for ( int i = 0; i < 3; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			// The item encoder appends to the same buffer, so its bytes follow this message's
			// scalar fields without any separator.
			HeaderProto.EncodeSBaseItemInfo( loMsg.m_GiftItems[i], ref poNetData );
		}

		// The result is whatever length the buffer reports after all appends. When this method is
		// called for a nested gift, the parent encoder does not use this return value.
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Mirrors EncodeSGuildDayActivityGift. It reads the three scalars and the count, then reads
	/// exactly m_Count items.
	/// </summary>
	public static CMessage DecodeSGuildDayActivityGift( ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGift loMsg = new HeaderProto.SGuildDayActivityGift();

		if ( poNetData.Del( ref loMsg.m_UID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GiftReceived ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_NeedActivity ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}

		// Uses the same 0 to 3 range as the encoder. A count outside it from the wire yields null
		// instead of reading items, which keeps the index inside the three slots the loop can
		// touch.
		if ( loMsg.m_Count > 3 
			|| loMsg.m_Count < 0 )
		{
			return null;
		}
		
		for ( int i = 0; i < 3; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			// Stores into the existing m_GiftItems array, so a new message must already hold at
			// least three slots. Slots at or beyond m_Count keep whatever the constructor placed
			// there.
			loMsg.m_GiftItems[ i ] = ( HeaderProto.SBaseItemInfo ) HeaderProto.DecodeSBaseItemInfo( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// The request carries no fields. Nothing is appended and the buffer's current length is
	/// returned, though the cast still throws if msg is another message type.
	/// </summary>
	public static int EncodeSGuildDayActivityReq( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityReq loMsg = ( HeaderProto.SGuildDayActivityReq ) msg;


		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Consumes nothing from the buffer and always returns a new empty request, never null.
	/// </summary>
	public static CMessage DecodeSGuildDayActivityReq( ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityReq loMsg = new HeaderProto.SGuildDayActivityReq();

		
		return loMsg;

	}

	/// <summary>
	/// Writes m_Result, m_GuildDayActivity and m_Count, then all sixteen gift slots. Each slot in
	/// m_GiftList must therefore hold a gift object for the nested encoder to read.
	/// </summary>
	public static int EncodeSGuildDayActivityAck( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityAck loMsg = ( HeaderProto.SGuildDayActivityAck ) msg;

		if ( poNetData.Add( loMsg.m_Result ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_GuildDayActivity ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}
		
		// Here m_Count does not limit the loop. Exactly sixteen gifts always follow, and the
		// decoder reads sixteen back whatever the count says.
		for ( int i = 0; i < 16; i++ )
		{	
			HeaderProto.EncodeSGuildDayActivityGift( loMsg.m_GiftList[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the three leading fields, then sixteen gift records in the same positions the encoder
	/// wrote them.
	/// </summary>
	public static CMessage DecodeSGuildDayActivityAck( ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityAck loMsg = new HeaderProto.SGuildDayActivityAck();

	
		if ( poNetData.Del( ref loMsg.m_Result ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_GuildDayActivity ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}
		
		// The number of gifts is fixed, but each gift carries its own inner count of 0 to 3 items.
		// For example, gifts holding 0 and 3 items take different numbers of bytes, yet both are
		// read in turn.
		for ( int i = 0; i < 16; i++ )
		{	
			loMsg.m_GiftList[ i ] = ( HeaderProto.SGuildDayActivityGift ) HeaderProto.DecodeSGuildDayActivityGift( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Sends a single m_UID field. DecodeSGuildDayActivityGiftReq reads that one field back.
	/// </summary>
	public static int EncodeSGuildDayActivityGiftReq( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGiftReq loMsg = ( HeaderProto.SGuildDayActivityGiftReq ) msg;

		if ( poNetData.Add( loMsg.m_UID ) == -1 )
		{
			return -1;
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Returns null if the only field, m_UID, cannot be read.
	/// </summary>
	public static CMessage DecodeSGuildDayActivityGiftReq( ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGiftReq loMsg = new HeaderProto.SGuildDayActivityGiftReq();

		if ( poNetData.Del( ref loMsg.m_UID ) == -1 )
		{
			return null;
		}
		
		return loMsg;

	}
	
	/// <summary>
	/// Writes m_Result, then one full gift record inline. No count or presence marker comes between
	/// them, so the decoder always expects a gift after the result.
	/// </summary>
	public static int EncodeSGuildDayActivityGiftAck( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGiftAck loMsg = ( HeaderProto.SGuildDayActivityGiftAck ) msg;

		if ( poNetData.Add( loMsg.m_Result ) == -1 )
		{
			return -1;
		}

		HeaderProto.EncodeSGuildDayActivityGift( loMsg.m_NewGiftInfo, ref poNetData );

		return poNetData.GetDataLen();

	}

	public static CMessage DecodeSGuildDayActivityGiftAck( ref CNetData poNetData )
	{
		HeaderProto.SGuildDayActivityGiftAck loMsg = new HeaderProto.SGuildDayActivityGiftAck();

		if ( poNetData.Del( ref loMsg.m_Result ) == -1 )
		{
			return null;
		}
		
		// If the nested decoder returns null, the cast keeps it null. m_NewGiftInfo is then null,
		// while the ack is still returned with its result filled in.
		loMsg.m_NewGiftInfo = ( HeaderProto.SGuildDayActivityGift ) HeaderProto.DecodeSGuildDayActivityGift( ref poNetData );

		return loMsg;

	}

	/// <summary>
	/// One field, m_Type, makes up the whole payload.
	/// </summary>
	public static int EncodeSRedPointNtf( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SRedPointNtf loMsg = ( HeaderProto.SRedPointNtf ) msg;

		if ( poNetData.Add( loMsg.m_Type ) == -1 )
		{
			return -1;
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads back the single m_Type field, or returns null if that read fails.
	/// </summary>
	public static CMessage DecodeSRedPointNtf( ref CNetData poNetData )
	{
		HeaderProto.SRedPointNtf loMsg = new HeaderProto.SRedPointNtf();

		if ( poNetData.Del( ref loMsg.m_Type ) == -1 )
		{
			return null;
		}
		
		return loMsg;

	}

	/// <summary>
	/// Uses the same one-field layout as SRedPointNtf, so the bytes alone do not show which of the
	/// two messages was sent.
	/// </summary>
	public static int EncodeSRedPointOpen( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SRedPointOpen loMsg = ( HeaderProto.SRedPointOpen ) msg;

		if ( poNetData.Add( loMsg.m_Type ) == -1 )
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
		
	}
	
	/// <summary>
	/// Reads m_Type back, returning null on a failed read.
	/// </summary>
	public static CMessage DecodeSRedPointOpen( ref CNetData poNetData )
	{
		HeaderProto.SRedPointOpen loMsg = new HeaderProto.SRedPointOpen();

		if ( poNetData.Del( ref loMsg.m_Type ) == -1 )
		{
			return null;
		}
		
		return loMsg;
		
	}

	/// <summary>
	/// Appends m_Seq, m_RoleDBID, m_ClientID and m_CheckID in that order. DecodeSGMInfo reads them
	/// back in the same order.
	/// </summary>
	public static int EncodeSGMInfo( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SGMInfo loMsg = ( HeaderProto.SGMInfo ) msg;

		if ( poNetData.Add( loMsg.m_Seq ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_RoleDBID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_ClientID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_CheckID ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Returns null at the first of the four reads that fails. Otherwise every field is filled.
	/// </summary>
	public static CMessage DecodeSGMInfo( ref CNetData poNetData )
	{
		HeaderProto.SGMInfo loMsg = new HeaderProto.SGMInfo();

		if ( poNetData.Del( ref loMsg.m_Seq ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_RoleDBID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_ClientID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_CheckID ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes one SKYRANK record: m_DBID, m_Name as a string, then five numeric fields.
	/// EncodeSKYRANKS calls this once per listed entry.
	/// </summary>
	public static int EncodeSKYRANK( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYRANK loMsg = ( HeaderProto.SKYRANK ) msg;

		if ( poNetData.Add( loMsg.m_DBID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.AddString(loMsg.m_Name) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_WarType ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_WarResult ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_WarTime ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Revenge ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the same seven fields. m_Name is second, so a failed string read stops decoding before
	/// any war fields are filled.
	/// </summary>
	public static CMessage DecodeSKYRANK( ref CNetData poNetData )
	{
		HeaderProto.SKYRANK loMsg = new HeaderProto.SKYRANK();

		if ( poNetData.Del( ref loMsg.m_DBID ) == -1 )
		{
			return null;
		}
		if ( poNetData.DelString(ref loMsg.m_Name) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_WarType ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_WarResult ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_WarTime ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Revenge ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes the two-field SKYWORSHIP element that SKYWORSHIPS repeats up to three times.
	/// </summary>
	public static int EncodeSKYWORSHIP( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYWORSHIP loMsg = ( HeaderProto.SKYWORSHIP ) msg;

		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_CanWorship ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads m_Rank and m_CanWorship back, returning null if either read fails.
	/// </summary>
	public static CMessage DecodeSKYWORSHIP( ref CNetData poNetData )
	{
		HeaderProto.SKYWORSHIP loMsg = new HeaderProto.SKYWORSHIP();

		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_CanWorship ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes m_Count and then that many SKYWORSHIP elements, up to three.
	/// </summary>
	public static int EncodeSKYWORSHIPS( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYWORSHIPS loMsg = ( HeaderProto.SKYWORSHIPS ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}

		// Allows counts from 0 to 3. Anything else returns -1 before any element is appended.
		if ( loMsg.m_Count > 3 
			|| loMsg.m_Count < 0 )
		{
			return -1;
		}

		for ( int i = 0; i < 3; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			HeaderProto.EncodeSKYWORSHIP( loMsg.m_Worships[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the count, rejects values outside 0 to 3 with null, then fills m_Worships from index 0
	/// up to the count.
	/// </summary>
	public static CMessage DecodeSKYWORSHIPS( ref CNetData poNetData )
	{
		HeaderProto.SKYWORSHIPS loMsg = new HeaderProto.SKYWORSHIPS();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}

		if ( loMsg.m_Count > 3 
			|| loMsg.m_Count < 0 )
		{
			return null;
		}
		
		for ( int i = 0; i < 3; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			loMsg.m_Worships[ i ] = ( HeaderProto.SKYWORSHIP ) HeaderProto.DecodeSKYWORSHIP( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Writes the two-field SKYSHOP element, m_SID then m_CanBuy, used by SKYSHOPS.
	/// </summary>
	public static int EncodeSKYSHOP( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYSHOP loMsg = ( HeaderProto.SKYSHOP ) msg;

		if ( poNetData.Add( loMsg.m_SID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_CanBuy ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads m_SID and m_CanBuy back, returning null if either read fails.
	/// </summary>
	public static CMessage DecodeSKYSHOP( ref CNetData poNetData )
	{
		HeaderProto.SKYSHOP loMsg = new HeaderProto.SKYSHOP();

		if ( poNetData.Del( ref loMsg.m_SID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_CanBuy ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes a shop list of up to thirty entries, preceded by its count.
	/// </summary>
	public static int EncodeSKYSHOPS( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYSHOPS loMsg = ( HeaderProto.SKYSHOPS ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}

		// The limit here is 30, so a count of 30 passes and encodes all thirty slots, while a
		// count of 31 returns -1.
		if ( loMsg.m_Count > 30 
			|| loMsg.m_Count < 0 )
		{
			return -1;
		}

		for ( int i = 0; i < 30; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			HeaderProto.EncodeSKYSHOP( loMsg.m_Shops[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Applies the same 0 to 30 range, so m_Shops is never indexed past slot 29.
	/// </summary>
	public static CMessage DecodeSKYSHOPS( ref CNetData poNetData )
	{
		HeaderProto.SKYSHOPS loMsg = new HeaderProto.SKYSHOPS();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}

		if ( loMsg.m_Count > 30 
			|| loMsg.m_Count < 0 )
		{
			return null;
		}
		
		for ( int i = 0; i < 30; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			loMsg.m_Shops[ i ] = ( HeaderProto.SKYSHOP ) HeaderProto.DecodeSKYSHOP( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Writes a rank list of up to twenty SKYRANK entries, preceded by its count.
	/// </summary>
	public static int EncodeSKYRANKS( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYRANKS loMsg = ( HeaderProto.SKYRANKS ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}

		// Counts from 0 to 20 pass. Because each SKYRANK contains a string, the byte size still
		// varies with the names.
		if ( loMsg.m_Count > 20 
			|| loMsg.m_Count < 0 )
		{
			return -1;
		}

		for ( int i = 0; i < 20; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			HeaderProto.EncodeSKYRANK( loMsg.m_Sky[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Rejects counts above 20 or below 0 with null, then decodes that many SKYRANK records into
	/// m_Sky.
	/// </summary>
	public static CMessage DecodeSKYRANKS( ref CNetData poNetData )
	{
		HeaderProto.SKYRANKS loMsg = new HeaderProto.SKYRANKS();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}

		if ( loMsg.m_Count > 20 
			|| loMsg.m_Count < 0 )
		{
			return null;
		}
		
		for ( int i = 0; i < 20; i++ )
		{	
			if ( i >= loMsg.m_Count ){ break; }
			loMsg.m_Sky[ i ] = ( HeaderProto.SKYRANK ) HeaderProto.DecodeSKYRANK( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Writes the single m_Result field.
	/// </summary>
	public static int EncodeSKYWAR_RESULT( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYWAR_RESULT loMsg = ( HeaderProto.SKYWAR_RESULT ) msg;

		if ( poNetData.Add( loMsg.m_Result ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads m_Result back, returning null if the read fails.
	/// </summary>
	public static CMessage DecodeSKYWAR_RESULT( ref CNetData poNetData )
	{
		HeaderProto.SKYWAR_RESULT loMsg = new HeaderProto.SKYWAR_RESULT();

		if ( poNetData.Del( ref loMsg.m_Result ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes four counters in order: m_Count, m_MaxCount, m_BuyCount and m_CurBuyCount. Despite
	/// its name, m_Count here is a plain value and does not drive any loop.
	/// </summary>
	public static int EncodeSKYWAR( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SKYWAR loMsg = ( HeaderProto.SKYWAR ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_MaxCount ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_BuyCount ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_CurBuyCount ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the four counters in the order the encoder wrote them.
	/// </summary>
	public static CMessage DecodeSKYWAR( ref CNetData poNetData )
	{
		HeaderProto.SKYWAR loMsg = new HeaderProto.SKYWAR();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_MaxCount ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_BuyCount ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_CurBuyCount ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes six fields, from m_Rank through m_AvaBuyTimes, in a fixed order the decoder repeats.
	/// </summary>
	public static int EncodeSChaosAllData( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SChaosAllData loMsg = ( HeaderProto.SChaosAllData ) msg;

		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_TotalKill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_MaxCombolKill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_MaxPoint ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaTimes ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaBuyTimes ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the six fields back, returning null at the first read that fails.
	/// </summary>
	public static CMessage DecodeSChaosAllData( ref CNetData poNetData )
	{
		HeaderProto.SChaosAllData loMsg = new HeaderProto.SChaosAllData();

		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_TotalKill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_MaxCombolKill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_MaxPoint ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaTimes ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaBuyTimes ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes five fields, from m_Rank through m_StopTime.
	/// </summary>
	public static int EncodeSChaosBattleData( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SChaosBattleData loMsg = ( HeaderProto.SChaosBattleData ) msg;

		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Kill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_CombolKill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Point ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_StopTime ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the same five fields in the same order.
	/// </summary>
	public static CMessage DecodeSChaosBattleData( ref CNetData poNetData )
	{
		HeaderProto.SChaosBattleData loMsg = new HeaderProto.SChaosBattleData();

		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Kill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_CombolKill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Point ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_StopTime ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes fourteen fields, with m_Name second as the only string. Moving any field would shift
	/// everything after it for the decoder.
	/// </summary>
	public static int EncodeSChaosResultData( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SChaosResultData loMsg = ( HeaderProto.SChaosResultData ) msg;

		if ( poNetData.Add( loMsg.m_RoleId ) == -1 )
		{
			return -1;
		}
		if ( poNetData.AddString(loMsg.m_Name) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Level ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Job ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Sex ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_HairStyle ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_HairColor ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_MiliLvl ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Kill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Killed ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_MaxCombolKill ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Point ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_VIPLevel ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the fourteen fields in encoder order. A failure partway through returns null rather
	/// than a partly filled record.
	/// </summary>
	public static CMessage DecodeSChaosResultData( ref CNetData poNetData )
	{
		HeaderProto.SChaosResultData loMsg = new HeaderProto.SChaosResultData();

		if ( poNetData.Del( ref loMsg.m_RoleId ) == -1 )
		{
			return null;
		}
		if ( poNetData.DelString(ref loMsg.m_Name) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Level ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Job ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Sex ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_HairStyle ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_HairColor ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_MiliLvl ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Kill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Killed ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_MaxCombolKill ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Point ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_VIPLevel ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes m_Name first, then m_Damage, so the string's length decides where m_Damage starts.
	/// </summary>
	public static int EncodeSWBBulletScreen( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SWBBulletScreen loMsg = ( HeaderProto.SWBBulletScreen ) msg;

		if ( poNetData.AddString(loMsg.m_Name) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Damage ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the name string, then m_Damage, returning null if either read fails.
	/// </summary>
	public static CMessage DecodeSWBBulletScreen( ref CNetData poNetData )
	{
		HeaderProto.SWBBulletScreen loMsg = new HeaderProto.SWBBulletScreen();

		if ( poNetData.DelString(ref loMsg.m_Name) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Damage ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes m_Count, then every one of the fifty m_BulletScreens slots.
	/// </summary>
	public static int EncodeSWBBulletScreens( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SWBBulletScreens loMsg = ( HeaderProto.SWBBulletScreens ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}
		
		// All fifty slots go out whatever m_Count holds, each with its own name string. For
		// example, a count of 3 still writes fifty records, so every slot must be populated.
		for ( int i = 0; i < 50; i++ )
		{	
			HeaderProto.EncodeSWBBulletScreen( loMsg.m_BulletScreens[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the count, then exactly fifty entries, matching the encoder's fixed loop rather than
	/// the count.
	/// </summary>
	public static CMessage DecodeSWBBulletScreens( ref CNetData poNetData )
	{
		HeaderProto.SWBBulletScreens loMsg = new HeaderProto.SWBBulletScreens();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}
		
		for ( int i = 0; i < 50; i++ )
		{	
			loMsg.m_BulletScreens[ i ] = ( HeaderProto.SWBBulletScreen ) HeaderProto.DecodeSWBBulletScreen( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Writes m_RoleDBID, then m_RoleName as a string.
	/// </summary>
	public static int EncodeSFMTowerRole( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SFMTowerRole loMsg = ( HeaderProto.SFMTowerRole ) msg;

		if ( poNetData.Add( loMsg.m_RoleDBID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.AddString(loMsg.m_RoleName) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the id, then the name, returning null if either read fails.
	/// </summary>
	public static CMessage DecodeSFMTowerRole( ref CNetData poNetData )
	{
		HeaderProto.SFMTowerRole loMsg = new HeaderProto.SFMTowerRole();

		if ( poNetData.Del( ref loMsg.m_RoleDBID ) == -1 )
		{
			return null;
		}
		if ( poNetData.DelString(ref loMsg.m_RoleName) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes the tower header fields, three embedded role records, then m_Count, m_Time, m_Passed
	/// and m_LK.
	/// </summary>
	public static int EncodeSFMTowerBattleInfo( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.SFMTowerBattleInfo loMsg = ( HeaderProto.SFMTowerBattleInfo ) msg;

		if ( poNetData.Add( loMsg.m_TowerID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_BattleType ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_BattleRoleCount ) == -1 )
		{
			return -1;
		}

		// Three roles are written whatever m_BattleRoleCount says. They sit between the role count
		// and m_Count, so reordering this block would move every later field on the wire.
		for ( int i = 0; i < 3; i++ )
		{	
			HeaderProto.EncodeSFMTowerRole( loMsg.m_BattleRoles[i], ref poNetData );
		}

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Time ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Passed ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_LK ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Decodes in the encoder's interleaved order: three header fields, three roles, then four
	/// trailing fields.
	/// </summary>
	public static CMessage DecodeSFMTowerBattleInfo( ref CNetData poNetData )
	{
		HeaderProto.SFMTowerBattleInfo loMsg = new HeaderProto.SFMTowerBattleInfo();

		if ( poNetData.Del( ref loMsg.m_TowerID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_BattleType ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_BattleRoleCount ) == -1 )
		{
			return null;
		}
		
		// Reads exactly three roles before m_Count, matching the encoder's fixed loop.
		for ( int i = 0; i < 3; i++ )
		{	
			loMsg.m_BattleRoles[ i ] = ( HeaderProto.SFMTowerRole ) HeaderProto.DecodeSFMTowerRole( ref poNetData );
		}

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Time ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Passed ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_LK ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes nine fields, from m_RoleDBID through m_RewardFlag. S3V3RoleInfos repeats this record
	/// six times.
	/// </summary>
	public static int EncodeS3V3RoleInfo( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.S3V3RoleInfo loMsg = ( HeaderProto.S3V3RoleInfo ) msg;

		if ( poNetData.Add( loMsg.m_RoleDBID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Point ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Win ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Lose ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Tie ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaTimes ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaBuyTimes ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_RewardFlag ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the nine fields back, returning null at the first read that fails.
	/// </summary>
	public static CMessage DecodeS3V3RoleInfo( ref CNetData poNetData )
	{
		HeaderProto.S3V3RoleInfo loMsg = new HeaderProto.S3V3RoleInfo();

		if ( poNetData.Del( ref loMsg.m_RoleDBID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Point ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Win ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Lose ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Tie ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaTimes ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaBuyTimes ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_RewardFlag ) == -1 )
		{
			return null;
		}
		return loMsg;

	}

	/// <summary>
	/// Writes m_Count, then all six m_Roles slots regardless of the count. Every slot must
	/// therefore hold a role object.
	/// </summary>
	public static int EncodeS3V3RoleInfos( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.S3V3RoleInfos loMsg = ( HeaderProto.S3V3RoleInfos ) msg;

		if ( poNetData.Add( loMsg.m_Count ) == -1 )
		{
			return -1;
		}
		
		for ( int i = 0; i < 6; i++ )
		{	
			HeaderProto.EncodeS3V3RoleInfo( loMsg.m_Roles[i], ref poNetData );
		}

		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads the count, then exactly six role records, mirroring the encoder's fixed loop.
	/// </summary>
	public static CMessage DecodeS3V3RoleInfos( ref CNetData poNetData )
	{
		HeaderProto.S3V3RoleInfos loMsg = new HeaderProto.S3V3RoleInfos();

		if ( poNetData.Del( ref loMsg.m_Count ) == -1 )
		{
			return null;
		}
		
		for ( int i = 0; i < 6; i++ )
		{	
			loMsg.m_Roles[ i ] = ( HeaderProto.S3V3RoleInfo ) HeaderProto.DecodeS3V3RoleInfo( ref poNetData );
		}

		return loMsg;

	}

	/// <summary>
	/// Same layout as S3V3RoleInfo, with one extra field, m_TotalTime, placed after m_Tie.
	/// </summary>
	public static int EncodeS1V1RoleInfo( CMessage msg, ref CNetData poNetData )
	{
		HeaderProto.S1V1RoleInfo loMsg = ( HeaderProto.S1V1RoleInfo ) msg;

		if ( poNetData.Add( loMsg.m_RoleDBID ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Rank ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Point ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Win ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Lose ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_Tie ) == -1 )
		{
			return -1;
		}
		// m_TotalTime is the field that sets this layout apart from the three-versus-three record.
		// The decoder reads it at the same position.
		if ( poNetData.Add( loMsg.m_TotalTime ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaTimes ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_AvaBuyTimes ) == -1 )
		{
			return -1;
		}
		if ( poNetData.Add( loMsg.m_RewardFlag ) == -1 )
		{
			return -1;
		}
		return poNetData.GetDataLen();

	}

	/// <summary>
	/// Reads ten fields in encoder order, including m_TotalTime between m_Tie and m_AvaTimes.
	/// </summary>
	public static CMessage DecodeS1V1RoleInfo( ref CNetData poNetData )
	{
		HeaderProto.S1V1RoleInfo loMsg = new HeaderProto.S1V1RoleInfo();

		if ( poNetData.Del( ref loMsg.m_RoleDBID ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Rank ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Point ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Win ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Lose ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_Tie ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_TotalTime ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaTimes ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_AvaBuyTimes ) == -1 )
		{
			return null;
		}
		if ( poNetData.Del( ref loMsg.m_RewardFlag ) == -1 )
		{
			return null;
		}
		return loMsg;

	}
}
