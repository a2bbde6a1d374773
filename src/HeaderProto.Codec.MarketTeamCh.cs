/*
 * Serializes and deserializes market, black-market, team-challenge and resource-area messages to
 * and from a CNetData buffer. Each EncodeX casts the incoming CMessage to its concrete type,
 * appends fields with Add or AddString in a fixed order, and stops with -1 at the first failed
 * append. Each DecodeX builds a new instance and reads the same fields back in the same order with
 * Del or DelString, returning null at the first failed read. Composite messages call the nested
 * encoders and decoders in place, and repeated members are written as a count followed by that
 * many elements, so encoder and decoder must list fields identically. SError instead describes its
 * own layout through GetDesc and GetMemberValue.
 */
using System;
using System.Net.Sockets;

public partial class HeaderProto
{
   
    /// <summary>
    /// Message whose layout is given by a member table rather than by an Encode/Decode pair in this
    /// file: an int followed by a fixed 4096-byte buffer.
    /// </summary>
    public class SError:CMessage
    {
            /// <summary>
            /// Described as entry 0 of GetDesc: an int of size 4 with count 0, which here marks a
            /// single value rather than an array.
            /// </summary>
            public int m_Type;
            /// <summary>
            /// Allocated at construction with exactly 4096 bytes, matching the count that GetDesc
            /// reports for entry 1; resizing this array without updating that count would make the
            /// table disagree with the data.
            /// </summary>
            public byte[] m_Error = new byte[4096];


	    /// <summary>
	    /// Builds a new two-entry table on every call, in the same index order that GetMemberValue
	    /// uses, so index 0 is Type and index 1 is Error.
	    /// </summary>
	    public override sMemberInfo[] GetDesc()
	    {
	         sMemberInfo[] sMInfo = new sMemberInfo[2];
                        
		  	 sMInfo[0].name = "Type";
	  		 sMInfo[0].type = sMemberInfo.MIType.eInt;
		  	 sMInfo[0].size = 4;
		  	 // Count 0 is used for the scalar field, while the array field below gives its element
		  	 // count, so size times count gives 4096 bytes for Error.
		  	 sMInfo[0].count= 0;
		  
		  	 sMInfo[1].name = "Error";
	  		 sMInfo[1].type = sMemberInfo.MIType.eByte;
		  	 sMInfo[1].size = 1;
		  	 sMInfo[1].count= 4096;
		  
	         return sMInfo;
	     } // end of GetDesc()
    
	     /// <summary>
	     /// Maps a table index to the live field value, boxing m_Type as an int and returning the
	     /// m_Error array itself rather than a copy.
	     /// </summary>
	     public override object GetMemberValue(int idx)
	    {
	        switch(idx)
	        {
			  	case 0:
				     return m_Type;
			  	case 1:
				     return m_Error;
		    }
	        // Any index other than 0 or 1 yields a boxed int 0, which a caller cannot tell apart
	        // from m_Type being 0.
	        return 0;
	     }

    }


    /// <summary>
    /// Writes only m_Class, and returns the value of GetDataLen after the write, or -1 if the
    /// append fails.
    /// </summary>
    public static int EncodeSMarketInfoReq( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		// A direct cast, so passing a message of any other type throws InvalidCastException
		// instead of returning -1.
		HeaderProto.SMarketInfoReq pDataFrom = (HeaderProto.SMarketInfoReq)  ( tmpMsg );

	   if (  poNetData.Add( pDataFrom.m_Class ) == -1 ) 
	   { 
                return -1; 
       }
       // This is GetDataLen on the shared buffer after the write, so when several messages go into
       // one buffer it reflects everything added so far, not just this message.
       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Mirror of EncodeSMarketInfoReq: one Del into m_Class, null if the read fails.
    /// </summary>
    public static CMessage DecodeSMarketInfoReq( ref CNetData poNetData )
    {
		    HeaderProto.SMarketInfoReq pData = new HeaderProto.SMarketInfoReq();

	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    return pData;
    }
	 
    /// <summary>
    /// Appends eleven scalar fields in this exact order: UID, Type, TID, Count, UP, Class, Price,
    /// PType, Start, Seller, Status. DecodeSMarketItem reads them in the same sequence, so a
    /// reordering here must be made there too.
    /// </summary>
    public static int EncodeSMarketItem( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SMarketItem pDataFrom = (HeaderProto.SMarketItem)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_UID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Type ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_TID ) == -1 )
        {
            return -1;
	    }

	  if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_UP ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Class ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Price ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_PType ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Start ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Seller ) == -1 )
        {
            return -1;
	    }

	    if (  poNetData.Add( pDataFrom.m_Status ) == -1 )
        {
            return -1;
	    }
       // Only reached after all eleven appends succeed; any earlier failure leaves the fields
       // written so far in poNetData and returns -1.
       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the eleven fields of EncodeSMarketItem back in the same order; the first failed Del
    /// returns null and discards the partly filled instance.
    /// </summary>
    public static CMessage DecodeSMarketItem( ref CNetData poNetData )
    {
		HeaderProto.SMarketItem pData = new HeaderProto.SMarketItem();

	    if(  poNetData.Del(ref pData.m_UID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Type ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_TID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_UP ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Price ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_PType ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Start ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Seller ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Status ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// List of up to 200 market items: the count goes first, then each item is written by
    /// EncodeSMarketItem.
    /// </summary>
    public static int EncodeSMarketItems( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.SMarketItems pDataFrom = (HeaderProto.SMarketItems)  ( tmpMsg );

	    // The count is appended before it is range-checked, so a -1 from the check below leaves
	    // the count already in poNetData.
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // Accepts 0 through 200 inclusive; anything else stops encoding with -1 and no items
	    // written.
	    if ( pDataFrom.m_Count > 200 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    // The fixed bound of 200 and the break together write exactly m_Count items; for m_Count 3
	    // the loop writes items 0, 1 and 2 and stops at i 3, and for m_Count 0 it writes nothing
	    // after the count.
	    for(int i = 0; i<200; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
		    EncodeSMarketItem( pDataFrom.m_Items[i], ref poNetData);
	    }
       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the count, rejects it outside 0 to 200 with null, then decodes that many SMarketItem
    /// records into m_Items from index 0.
    /// </summary>
    public static CMessage DecodeSMarketItems( ref CNetData poNetData )
    {
	    HeaderProto.SMarketItems pData = new HeaderProto.SMarketItems();

	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_Count > 200 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    // Same bounded loop as the encoder, so the decoder consumes exactly as many item records
	    // as the count says and leaves any later bytes for the next reader.
	    for(int i = 0; i<200; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_Items[i] = (HeaderProto.SMarketItem) DecodeSMarketItem(ref poNetData);
    	}
	    return pData;
    }
	 
    /// <summary>
    /// Writes an item offered for sale: UID, the embedded SXITEM, then Price, PType, Class, the
    /// Name string and CoolTime, in that order.
    /// </summary>
    public static int EncodeSSellMarketItem( CMessage msg, ref CNetData poNetData)
    {
		    CMessage tmpMsg = msg;
		    HeaderProto.SSellMarketItem pDataFrom = (HeaderProto.SSellMarketItem)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_UID ) == -1 )
        {
            return -1;
	    }
        // The nested SXITEM is written in place between m_UID and m_Price, so its encoding length
        // sets where the following fields land in the buffer.
        EncodeSXITEM( pDataFrom.m_Item, ref poNetData);

	    if (  poNetData.Add( pDataFrom.m_Price ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_PType ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Class ) == -1 )
        {
            return -1;
	    }

	    // The only string field in this message, written with AddString; DecodeSSellMarketItem
	    // reads it back with DelString at the same position.
	    if (  poNetData.AddString( pDataFrom.m_Name ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_CoolTime ) == -1 )
        {
            return -1;
	    }
       return poNetData.GetDataLen(); 
    }

    /// <summary>
    /// Reads m_UID, then the nested SXITEM through DecodeSXITEM, then the remaining scalars and the
    /// name, in the same order EncodeSSellMarketItem writes them.
    /// </summary>
    public static CMessage DecodeSSellMarketItem( ref CNetData poNetData )
    {
	    HeaderProto.SSellMarketItem pData = new HeaderProto.SSellMarketItem();

	    if(  poNetData.Del(ref pData.m_UID ) == -1 )
	    {
               return null;
	    }
	    // The result of DecodeSXITEM is cast and stored as is before reading m_Price.
	    pData.m_Item = ((HeaderProto.SXITEM)DecodeSXITEM( ref poNetData));

	    if(  poNetData.Del(ref pData.m_Price ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_PType ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.DelString(ref pData.m_Name ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_CoolTime ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Same count-then-items layout as EncodeSMarketItems with a cap of 200, but each element is an
    /// SSellMarketItem.
    /// </summary>
    public static int EncodeSSellMarketItems( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SSellMarketItems pDataFrom = (HeaderProto.SSellMarketItems)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // Checked after the count is appended; the accepted range is 0 to 200 inclusive.
	    if ( pDataFrom.m_Count > 200 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<200; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
		    EncodeSSellMarketItem( pDataFrom.m_Items[i], ref poNetData);
	    }

       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Rejects a count outside 0 to 200 with null, then decodes exactly that many SSellMarketItem
    /// records into m_Items.
    /// </summary>
    public static CMessage DecodeSSellMarketItems( ref CNetData poNetData )
    {
	    HeaderProto.SSellMarketItems pData = new HeaderProto.SSellMarketItems();

	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_Count > 200 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<200; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_Items[i] = (HeaderProto.SSellMarketItem) DecodeSSellMarketItem(ref poNetData);
        }	    

	    return pData;
    }
	 
    /// <summary>
    /// Five scalar fields in fixed order: DBID, Money, Cash, NonCash, TM. This record is also
    /// embedded inside SBlackMarketItem and SMarketItemDetail, so changing it changes their layout
    /// too.
    /// </summary>
    public static int EncodeSMarketBuyerInfo( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.SMarketBuyerInfo pDataFrom = (HeaderProto.SMarketBuyerInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_DBID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Money ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Cash ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_NonCash ) == -1 )
        {
            return -1;
	    }

	    if (  poNetData.Add( pDataFrom.m_TM ) == -1 )
        {
            return -1;
	    }
       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads DBID, Money, Cash, NonCash and TM in the encoder's order; any failed read returns
    /// null.
    /// </summary>
    public static CMessage DecodeSMarketBuyerInfo( ref CNetData poNetData )
    {
	    HeaderProto.SMarketBuyerInfo pData = new HeaderProto.SMarketBuyerInfo();

	    if(  poNetData.Del(ref pData.m_DBID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Money ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Cash ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_NonCash ) == -1 )
	    {
               return null;
	    }

	    if(  poNetData.Del(ref pData.m_TM ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// A single m_UID field; it is embedded in SMarketItemDetail as m_BInfo.
    /// </summary>
    public static int EncodeSMarketBlackItemInfo( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.SMarketBlackItemInfo pDataFrom = (HeaderProto.SMarketBlackItemInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_UID ) == -1 )
        {
            return -1;
	    }
       return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the single m_UID field, returning null if that read fails.
    /// </summary>
    public static CMessage DecodeSMarketBlackItemInfo( ref CNetData poNetData )
    {
	    HeaderProto.SMarketBlackItemInfo pData = new HeaderProto.SMarketBlackItemInfo();

	    if(  poNetData.Del(ref pData.m_UID ) == -1 )
	    {
               return null;
	    }
	    return pData;
    }
	 
    /// <summary>
    /// Ten scalars, then the current-bid SMarketBuyerInfo record, then m_IsBidding, so the buyer
    /// record sits between m_RoleCT and m_IsBidding on the wire.
    /// </summary>
    public static int EncodeSBlackMarketItem( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SBlackMarketItem pDataFrom = (HeaderProto.SBlackMarketItem)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_UID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Type ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_ItemUID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_UP ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Class ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Price ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_PType ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Start ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Status ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_RoleCT ) == -1 )
        {
            return -1;
	    }

        // The nested buyer record is written here, after the tenth scalar; DecodeSBlackMarketItem
        // reads it at the same point.
        EncodeSMarketBuyerInfo( pDataFrom.m_CurBidding, ref poNetData);

	    if (  poNetData.Add( pDataFrom.m_IsBidding ) == -1 )
        {
            return -1;
	    }
       return poNetData.GetDataLen( ); 
    }


    	 
    /// <summary>
    /// Reads ten scalars, the nested buyer record and then m_IsBidding, in the same order
    /// EncodeSBlackMarketItem writes them.
    /// </summary>
    public static CMessage DecodeSBlackMarketItem( ref CNetData poNetData )
    {
		HeaderProto.SBlackMarketItem pData = new HeaderProto.SBlackMarketItem();

	    if(  poNetData.Del(ref pData.m_UID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Type ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_ItemUID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_UP ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Price ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_PType ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Start ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Status ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_RoleCT ) == -1 )
	    {
               return null;
	    }

	    // The nested decoder's result is cast and assigned to m_CurBidding before m_IsBidding is
	    // read.
	    pData.m_CurBidding = ((HeaderProto.SMarketBuyerInfo)DecodeSMarketBuyerInfo( ref poNetData));
	    if(  poNetData.Del(ref pData.m_IsBidding ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Unlike the other list encoders, m_Count is written but not range-checked and not used to
    /// limit the loop.
    /// </summary>
    public static int EncodeSBlackMarketItems( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SBlackMarketItems pDataFrom = (HeaderProto.SBlackMarketItems)  ( tmpMsg );
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }

        // All 200 entries of m_Items are always encoded, whatever m_Count holds, so this message's
        // layout is the count followed by exactly 200 black-market items.
        for(int i = 0; i<200; ++i)
	    {
		    EncodeSBlackMarketItem( pDataFrom.m_Items[i], ref poNetData);
	    }
	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Mirrors EncodeSBlackMarketItems: reads the count and then always decodes 200 items, without
    /// comparing them to m_Count.
    /// </summary>
    public static CMessage DecodeSBlackMarketItems( ref CNetData poNetData )
    {
	    HeaderProto.SBlackMarketItems pData = new HeaderProto.SBlackMarketItems();

	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
        // Consumes exactly 200 item records regardless of the count read above, matching the fixed
        // 200 that the encoder writes.
        for(int i = 0; i<200; ++i)
	    {
	        pData.m_Items[i] = (HeaderProto.SBlackMarketItem) DecodeSBlackMarketItem(ref poNetData);
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Full detail for one listing: nine scalars, the embedded SXITEM, BTotalCount, the black-item
    /// info, the current bid, and then a counted list of up to 1000 bids.
    /// </summary>
    public static int EncodeSMarketItemDetail( CMessage msg, ref CNetData poNetData)
    {

	   CMessage tmpMsg = msg;
	   HeaderProto.SMarketItemDetail pDataFrom = (HeaderProto.SMarketItemDetail)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_UID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Type ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_ItemUID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_TID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Class ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Price ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_PType ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Start ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Status ) == -1 )
        {
            return -1;
	    }


        // The nested SXITEM follows m_Status; its encoding decides where m_BTotalCount starts.
        EncodeSXITEM( pDataFrom.m_Info, ref poNetData);

	    if (  poNetData.Add( pDataFrom.m_BTotalCount ) == -1 )
        {
            return -1;
	    }

        // The single-UID black-item record and the current-bid buyer record are written back to
        // back, ahead of m_BCount.
        EncodeSMarketBlackItemInfo( pDataFrom.m_BInfo, ref poNetData);

        EncodeSMarketBuyerInfo( pDataFrom.m_CurBidding, ref poNetData);

	    if (  poNetData.Add( pDataFrom.m_BCount ) == -1 )
        {
            return -1;
	    }
	    // m_BCount is appended first and then checked against 0 to 1000 inclusive; outside that
	    // range encoding stops with -1 after the count has already been written.
	    if ( pDataFrom.m_BCount > 1000 || pDataFrom.m_BCount < 0) 
	    {
	         return -1;
	    }
	    // Writes m_Biddings[0] through m_Biddings[m_BCount - 1]; for m_BCount 2 that is two buyer
	    // records of five fields each.
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pDataFrom.m_BCount)  break; 
		    EncodeSMarketBuyerInfo( pDataFrom.m_Biddings[i], ref poNetData);
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the detail back in EncodeSMarketItemDetail's order; the nested SXITEM, black-item info
    /// and current bid are each decoded in place between the scalar reads.
    /// </summary>
    public static CMessage DecodeSMarketItemDetail( ref CNetData poNetData )
    {
	    HeaderProto.SMarketItemDetail pData = new HeaderProto.SMarketItemDetail();

	    if(  poNetData.Del(ref pData.m_UID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Type ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_ItemUID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_TID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Price ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_PType ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Start ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Status ) == -1 )
	    {
               return null;
	    }

	    // Cast and stored before m_BTotalCount is read.
	    pData.m_Info = ((HeaderProto.SXITEM)DecodeSXITEM( ref poNetData));

	    if(  poNetData.Del(ref pData.m_BTotalCount ) == -1 )
	    {
               return null;
	    }

	    pData.m_BInfo = ((HeaderProto.SMarketBlackItemInfo)DecodeSMarketBlackItemInfo( ref poNetData));

	    pData.m_CurBidding = ((HeaderProto.SMarketBuyerInfo)DecodeSMarketBuyerInfo( ref poNetData));

	    if(  poNetData.Del(ref pData.m_BCount ) == -1 )
	    {
               return null;
	    }
	    // Same 0 to 1000 bound as the encoder; a count outside it returns null before any bid
	    // record is read.
	    if ( pData.m_BCount > 1000 || pData.m_BCount < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pData.m_BCount)  break; 
	        pData.m_Biddings[i] = (HeaderProto.SMarketBuyerInfo) DecodeSMarketBuyerInfo(ref poNetData);
	    }

	    return pData;
    }
	 
    /// <summary>
    /// A count followed by that many raw m_Classes values, written with Add rather than by a nested
    /// encoder.
    /// </summary>
    public static int EncodeSMarketItemCountReq( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SMarketItemCountReq pDataFrom = (HeaderProto.SMarketItemCountReq)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // The limit here is 1000, checked after the count has been appended.
	    if ( pDataFrom.m_Count > 1000 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 

		    // Each class value is checked on its own, so a failure partway returns -1 with the
		    // earlier values already in poNetData.
		    if (  poNetData.Add( pDataFrom.m_Classes[i] ) == -1 )
            {
                return -1;
		    }
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the count, rejects it outside 0 to 1000, then reads that many class values into
    /// m_Classes from index 0.
    /// </summary>
    public static CMessage DecodeSMarketItemCountReq( ref CNetData poNetData )
    {
	    HeaderProto.SMarketItemCountReq pData = new HeaderProto.SMarketItemCountReq();

	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
        if ( pData.m_Count > 1000 || pData.m_Count < 0) 
	    {
	        return null;
	    }
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        // The first failed read stops decoding and returns null, so a truncated list yields no
	        // partial result.
	        if(  poNetData.Del(ref pData.m_Classes[i] ) == -1 )
	        {
               return null;
		    }
	    }
	    return pData;
    }
	 
    /// <summary>
    /// Two scalars: m_Class, then m_Count. Here m_Count is a plain value, not the length of a list.
    /// </summary>
    public static int EncodeSMarketItemCountInfo( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SMarketItemCountInfo pDataFrom = (HeaderProto.SMarketItemCountInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Class ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen( ); 
    }

    /// <summary>
    /// Reads m_Class and then m_Count, returning null if either read fails.
    /// </summary>
    public static CMessage DecodeSMarketItemCountInfo( ref CNetData poNetData )
    {
		HeaderProto.SMarketItemCountInfo pData = new HeaderProto.SMarketItemCountInfo();

	    if(  poNetData.Del(ref pData.m_Class ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    return pData;
    }
	 
    /// <summary>
    /// A list of up to 1000 class/count pairs, each written by EncodeSMarketItemCountInfo after the
    /// list length.
    /// </summary>
    public static int EncodeSMarketItemCountInfos( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.SMarketItemCountInfos pDataFrom = (HeaderProto.SMarketItemCountInfos)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    if ( pDataFrom.m_Count > 1000 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
	        EncodeSMarketItemCountInfo( pDataFrom.m_Info[i], ref poNetData);
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Validates the list length against 0 to 1000, then decodes that many pairs into m_Info.
    /// </summary>
    public static CMessage DecodeSMarketItemCountInfos( ref CNetData poNetData )
    {
	    HeaderProto.SMarketItemCountInfos pData = new HeaderProto.SMarketItemCountInfos();

	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_Count > 1000 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<1000; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_Info[i] = (HeaderProto.SMarketItemCountInfo) DecodeSMarketItemCountInfo(ref poNetData);
	    }
	    return pData;
    }
	 

    /// <summary>
    /// Two scalars, m_SceneID then m_Level, with no nested data.
    /// </summary>
    public static int EncodeSTeamChRankReq( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChRankReq pDataFrom = (HeaderProto.STeamChRankReq)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_SceneID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Level ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen( ); 
    }

    /// <summary>
    /// Reads m_SceneID then m_Level, returning null on the first failed read.
    /// </summary>
    public static CMessage DecodeSTeamChRankReq( ref CNetData poNetData )
    {
	    HeaderProto.STeamChRankReq pData = new HeaderProto.STeamChRankReq();

	    if(  poNetData.Del(ref pData.m_SceneID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Level ) == -1 )
	    {
               return null;
	    }
	    return pData;
    }
	 
    /// <summary>
    /// Role ID followed by the role name string written with AddString.
    /// </summary>
    public static int EncodeSTeamChSceneRole( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.STeamChSceneRole pDataFrom = (HeaderProto.STeamChSceneRole)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_RID ) == -1 )
        {
            return -1;
	    }
	    // The string follows m_RID directly; DelString in the decoder must read it at the same
	    // position.
	    if (  poNetData.AddString( pDataFrom.m_RoleName ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads m_RID and then the role name with DelString; either failure returns null.
    /// </summary>
    public static CMessage DecodeSTeamChSceneRole( ref CNetData poNetData )
    {
	    HeaderProto.STeamChSceneRole pData = new HeaderProto.STeamChSceneRole();

	    if(  poNetData.Del(ref pData.m_RID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.DelString(ref pData.m_RoleName ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// TM, LV, then a count of up to 3 roles, each written by EncodeSTeamChSceneRole.
    /// </summary>
    public static int EncodeSTeamChSceneTime( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChSceneTime pDataFrom = (HeaderProto.STeamChSceneTime)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_TM ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_LV ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // The cap here is 3: a count of 0 to 3 is accepted, anything else returns -1 after the
	    // count is already written.
	    if ( pDataFrom.m_Count > 3 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<3; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
		    EncodeSTeamChSceneRole( pDataFrom.m_Roles[i], ref poNetData);
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads TM and LV, checks the role count is 0 to 3, then decodes that many role records into
    /// m_Roles.
    /// </summary>
    public static CMessage DecodeSTeamChSceneTime( ref CNetData poNetData )
    {
	    HeaderProto.STeamChSceneTime pData = new HeaderProto.STeamChSceneTime();

	    if(  poNetData.Del(ref pData.m_TM ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_LV ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_Count > 3 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<3; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_Roles[i] = (HeaderProto.STeamChSceneRole) DecodeSTeamChSceneRole(ref poNetData);
	    }

	    return pData;
    }
	 
    /// <summary>
    /// LV, then up to 50 scene-time records, each of which carries up to 3 roles, so one level can
    /// hold at most 50 × 3 = 150 role records.
    /// </summary>
    public static int EncodeSTeamChSceneLevel( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.STeamChSceneLevel pDataFrom = (HeaderProto.STeamChSceneLevel)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_LV ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // Accepts 0 to 50 entries for m_LVTM; the count is appended before this check.
	    if ( pDataFrom.m_Count > 50 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<50; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
		    EncodeSTeamChSceneTime( pDataFrom.m_LVTM[i], ref poNetData);
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads LV, rejects a count outside 0 to 50, then decodes that many scene-time records, each
    /// of which reads its own role list.
    /// </summary>
    public static CMessage DecodeSTeamChSceneLevel( ref CNetData poNetData )
    {
	    HeaderProto.STeamChSceneLevel pData = new HeaderProto.STeamChSceneLevel();

	    if(  poNetData.Del(ref pData.m_LV ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_Count > 50 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<50; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_LVTM[i] = (HeaderProto.STeamChSceneTime) DecodeSTeamChSceneTime(ref poNetData);
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Six scalars describing the requester's own result, followed by the nested per-level table
    /// written by EncodeSTeamChSceneLevel.
    /// </summary>
    public static int EncodeSTeamChRankAck( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChRankAck pDataFrom = (HeaderProto.STeamChRankAck)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Result ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_SceneID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_LV ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_SelfTM ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_SelfRank ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_SelfLv ) == -1 )
        {
            return -1;
	    }

        // The nested level table is the last part of this message, so its variable length does not
        // shift any field of this record.
        EncodeSTeamChSceneLevel( pDataFrom.m_LevelTM, ref poNetData);

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads the six scalars in encoder order, then decodes m_LevelTM.
    /// </summary>
    public static CMessage DecodeSTeamChRankAck( ref CNetData poNetData )
    {
	    HeaderProto.STeamChRankAck pData = new HeaderProto.STeamChRankAck();

	    if(  poNetData.Del(ref pData.m_Result ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_SceneID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_LV ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_SelfTM ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_SelfRank ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_SelfLv ) == -1 )
	    {
               return null;
	    }

	    // Last step: the nested decoder's result is cast and stored, and pData is returned after
	    // it.
	    pData.m_LevelTM = ((HeaderProto.STeamChSceneLevel)DecodeSTeamChSceneLevel( ref poNetData));

	    return pData;
    }
	 
    /// <summary>
    /// Two scalars, m_Level then m_TM; used as list elements of STeamChInfoAck.
    /// </summary>
    public static int EncodeSTeamChLevelTM( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.STeamChLevelTM pDataFrom = (HeaderProto.STeamChLevelTM)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Level ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_TM ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads m_Level and then m_TM, returning null if either read fails.
    /// </summary>
    public static CMessage DecodeSTeamChLevelTM( ref CNetData poNetData )
    {
	    HeaderProto.STeamChLevelTM pData = new HeaderProto.STeamChLevelTM();
	    if(  poNetData.Del(ref pData.m_Level ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_TM ) == -1 )
	    {
               return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Result and SceneID, then a count of up to 50 level/time pairs written by
    /// EncodeSTeamChLevelTM.
    /// </summary>
    public static int EncodeSTeamChInfoAck( CMessage msg, ref CNetData poNetData)
    {
		CMessage tmpMsg = msg;
		HeaderProto.STeamChInfoAck pDataFrom = (HeaderProto.STeamChInfoAck)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Result ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_SceneID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_LvCount ) == -1 )
        {
            return -1;
	    }
	    // m_LvCount must lie in 0 to 50 inclusive; it is checked only after being appended.
	    if ( pDataFrom.m_LvCount > 50 || pDataFrom.m_LvCount < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<50; ++i)
	    {
	        if ( i >= pDataFrom.m_LvCount)  break; 
		    EncodeSTeamChLevelTM( pDataFrom.m_Levels[i], ref poNetData);
	    }
	    return poNetData.GetDataLen( ); 
    }


    /// <summary>
    /// Reads Result and SceneID, validates m_LvCount against 0 to 50, then decodes that many
    /// level/time pairs into m_Levels.
    /// </summary>
    public static CMessage DecodeSTeamChInfoAck( ref CNetData poNetData )
    {
	    HeaderProto.STeamChInfoAck pData = new HeaderProto.STeamChInfoAck();

	    if(  poNetData.Del(ref pData.m_Result ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_SceneID ) == -1 )
	    {
               return null;
	    }
	    if(  poNetData.Del(ref pData.m_LvCount ) == -1 )
	    {
               return null;
	    }
	    if ( pData.m_LvCount > 50 || pData.m_LvCount < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<50; ++i)
	    {
	        if ( i >= pData.m_LvCount)  break; 
	        pData.m_Levels[i] = (HeaderProto.STeamChLevelTM) DecodeSTeamChLevelTM(ref poNetData);
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Two scalars, m_BuffID then m_TM; used as list elements of STeamChBuyBuffInfo.
    /// </summary>
    public static int EncodeSTeamChBuffInfo( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChBuffInfo pDataFrom = (HeaderProto.STeamChBuffInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_BuffID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_TM ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen(); 
    }

    /// <summary>
    /// Reads m_BuffID then m_TM, returning null on the first failed read.
    /// </summary>
    public static CMessage DecodeSTeamChBuffInfo( ref CNetData poNetData )
    {
	    HeaderProto.STeamChBuffInfo pData = new HeaderProto.STeamChBuffInfo();

	    if(  poNetData.Del(ref pData.m_BuffID ) == -1 )
	    {
            return null;
	    }
	    if(  poNetData.Del(ref pData.m_TM ) == -1 )
	    {
            return null;
	    }

	    return pData;
    }
	 
    /// <summary>
    /// Role DBID followed by a count of up to 10 buff records, each written with
    /// EncodeSTeamChBuffInfo.
    /// </summary>
    public static int EncodeSTeamChBuyBuffInfo( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChBuyBuffInfo pDataFrom = (HeaderProto.STeamChBuyBuffInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_RoleDBID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Count ) == -1 )
        {
            return -1;
	    }
	    // The cap for this list is 10; a count of 11, for example, returns -1 with the DBID and
	    // count already written.
	    if ( pDataFrom.m_Count > 10 || pDataFrom.m_Count < 0) 
	    {
	         return -1;
	    }
	    for(int i = 0; i<10; ++i)
	    {
	        if ( i >= pDataFrom.m_Count)  break; 
		    EncodeSTeamChBuffInfo( pDataFrom.m_Buffs[i], ref poNetData);
	    }

	    return poNetData.GetDataLen(); 
    }


    /// <summary>
    /// Reads the DBID, rejects a count outside 0 to 10 with null, then decodes that many buff
    /// records into m_Buffs.
    /// </summary>
    public static CMessage DecodeSTeamChBuyBuffInfo( ref CNetData poNetData )
    {
	    HeaderProto.STeamChBuyBuffInfo pData = new HeaderProto.STeamChBuyBuffInfo();

	    if(  poNetData.Del(ref pData.m_RoleDBID ) == -1 )
	    {
                return null;
	    }
	    if(  poNetData.Del(ref pData.m_Count ) == -1 )
	    {
                return null;
	    }
	    if ( pData.m_Count > 10 || pData.m_Count < 0) 
	    {
	          return null;
	    }
	    for(int i = 0; i<10; ++i)
	    {
	        if ( i >= pData.m_Count)  break; 
	        pData.m_Buffs[i] = (HeaderProto.STeamChBuffInfo) DecodeSTeamChBuffInfo(ref poNetData);
        }	    

	    return pData;
    }
	 
    /// <summary>
    /// Three scalars in fixed order: BossUID, BossLvl, TM.
    /// </summary>
    public static int EncodeSTeamChBossKillInfo( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.STeamChBossKillInfo pDataFrom = (HeaderProto.STeamChBossKillInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_BossUID ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_BossLvl ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_TM ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen(); 
    }


    /// <summary>
    /// Reads BossUID, BossLvl and TM in that order; any failed read returns null.
    /// </summary>
    public static CMessage DecodeSTeamChBossKillInfo( ref CNetData poNetData )
    {
	    HeaderProto.STeamChBossKillInfo pData = new HeaderProto.STeamChBossKillInfo();

	    if(  poNetData.Del(ref pData.m_BossUID ) == -1 )
	    {
                return null;
	    }
	    if(  poNetData.Del(ref pData.m_BossLvl ) == -1 )
	    {
                return null;
	    }
	    if(  poNetData.Del(ref pData.m_TM ) == -1 )
	    {
                return null;
	    }

	    return pData;
    }
	 

    /// <summary>
    /// Three scalars in fixed order: Res1, Res2, Process.
    /// </summary>
    public static int EncodeVS15ResourceAreaInfo( CMessage msg, ref CNetData poNetData)
    {
	    CMessage tmpMsg = msg;
	    HeaderProto.VS15ResourceAreaInfo pDataFrom = (HeaderProto.VS15ResourceAreaInfo)  ( tmpMsg );

	    if (  poNetData.Add( pDataFrom.m_Res1 ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Res2 ) == -1 )
        {
            return -1;
	    }
	    if (  poNetData.Add( pDataFrom.m_Process ) == -1 )
        {
            return -1;
	    }

	    return poNetData.GetDataLen(); 
    }


    /// <summary>
    /// Reads Res1, Res2 and Process back in the encoder's order, returning null if any read fails.
    /// </summary>
    public static CMessage DecodeVS15ResourceAreaInfo( ref CNetData poNetData )
    {
	    HeaderProto.VS15ResourceAreaInfo pData = new HeaderProto.VS15ResourceAreaInfo();

	    if(  poNetData.Del(ref pData.m_Res1 ) == -1 )
	    {
                return null;
	    }
	    if(  poNetData.Del(ref pData.m_Res2 ) == -1 )
	    {
                return null;
	    }
	    if(  poNetData.Del(ref pData.m_Process ) == -1 )
	    {
                return null;
	    }

	    return pData;
    }
}
