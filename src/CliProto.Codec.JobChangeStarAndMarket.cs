/*
 * Converts game protocol messages to and from a CNetData buffer, covering job change,
 * recommendation, star holes and saps, pet drugs, and market items. Each message type has its own
 * Encode and Decode methods. Encode casts the CMessage to its concrete type, appends the fields
 * one at a time with Add or AddString, and returns GetDataLen(), or -1 at the first failed write.
 * Decode builds a fresh instance, reads the same fields in the same order with Del or DelString,
 * and returns null at the first failed read. Nested structures are handed to the matching
 * HeaderProto encoder or decoder, which works on the same buffer in turn.
 */
using System;

/* CS_OL_GET_REWARDS_REQ */
public sealed partial class CliProto
{
   /// <summary>
   /// The body of this request is the single m_Type field. A -1 from Del means the read failed, so
   /// the method returns null rather than a half-filled request.
   /// </summary>
   public static CMessage DecodeCS_OL_GET_REWARDS_REQ(ref CNetData poNetData)
   {
       CS_OL_GET_REWARDS_REQ oRe = new CS_OL_GET_REWARDS_REQ();
       if (poNetData.Del(ref oRe.m_Type) == -1) return null;

       return oRe;
   }
}
/* CS_OL_GET_REWARDS_REQ */
/* SC_OL_GET_REWARDS_ACK */
public sealed partial class CliProto
{
   /// <summary>
   /// Writes m_Type and then m_Result, and DecodeSC_OL_GET_REWARDS_ACK reads them back in that
   /// order. If one side is reordered without the other, the fields are read into the wrong
   /// members.
   /// </summary>
   public static Int32 EncodeSC_OL_GET_REWARDS_ACK(CMessage msg, ref CNetData poNetData)
   {
       SC_OL_GET_REWARDS_ACK oRe = (SC_OL_GET_REWARDS_ACK)msg;
       if (poNetData.Add(oRe.m_Type) == -1) return -1;
       if (poNetData.Add(oRe.m_Result) == -1) return -1;
       // On success the result is the buffer's GetDataLen() after both writes. It is not a count
       // of the bytes this method added.
       return poNetData.GetDataLen();
   }
   public static CMessage DecodeSC_OL_GET_REWARDS_ACK(ref CNetData poNetData)
   {
       SC_OL_GET_REWARDS_ACK oRe = new SC_OL_GET_REWARDS_ACK();
       // A failure here returns null before m_Result is read, so the caller never receives a
       // partly decoded acknowledgement.
       if (poNetData.Del(ref oRe.m_Type) == -1) return null;
       if (poNetData.Del(ref oRe.m_Result) == -1) return null;
       return oRe;
   }
}
/* SC_OL_GET_REWARDS_ACK */
/* CS_JOBCHANGE_REQ */
public sealed partial class CliProto
{public static int EncodeCS_JOBCHANGE_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The cast throws InvalidCastException if msg is a different CMessage subtype, so each
		// message must be routed to its own encoder.
		CS_JOBCHANGE_REQ oRe = (CS_JOBCHANGE_REQ)msg;
		// The wire layout is m_FromJob followed by m_ToJob. DecodeCS_JOBCHANGE_REQ reads the two
		// fields in exactly this order.
		if(poNetData.Add(oRe.m_FromJob) == -1) return -1;
		if(poNetData.Add(oRe.m_ToJob) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_JOBCHANGE_REQ(ref CNetData poNetData)
	{
		CS_JOBCHANGE_REQ oRe = new CS_JOBCHANGE_REQ();
		if(poNetData.Del(ref oRe.m_FromJob) == -1) return null;
		if(poNetData.Del(ref oRe.m_ToJob) == -1) return null;
		return oRe;
	}
}
/* CS_JOBCHANGE_REQ */
/* SC_JOBCHANGE_NTF */
public sealed partial class CliProto
{public static int EncodeSC_JOBCHANGE_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_JOBCHANGE_NTF oRe = (SC_JOBCHANGE_NTF)msg;
		// The five fields are written in this fixed order: from job, to job, m_Enable, m_ItemID,
		// m_ItemCount. The decoder below relies on the same sequence.
		if(poNetData.Add(oRe.m_FromJob) == -1) return -1;
		if(poNetData.Add(oRe.m_ToJob) == -1) return -1;
		if(poNetData.Add(oRe.m_Enable) == -1) return -1;
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		if(poNetData.Add(oRe.m_ItemCount) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_JOBCHANGE_NTF(ref CNetData poNetData)
	{
		SC_JOBCHANGE_NTF oRe = new SC_JOBCHANGE_NTF();
		// Reads mirror the encoder one for one. If the read of m_ItemID fails, for example, the
		// earlier fields have already been consumed, but the whole message is discarded as null.
		if(poNetData.Del(ref oRe.m_FromJob) == -1) return null;
		if(poNetData.Del(ref oRe.m_ToJob) == -1) return null;
		if(poNetData.Del(ref oRe.m_Enable) == -1) return null;
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		if(poNetData.Del(ref oRe.m_ItemCount) == -1) return null;
		return oRe;
	}
}
/* SC_JOBCHANGE_NTF */
/* CS_JOBCHANGE_RPT */
public sealed partial class CliProto
{public static int EncodeCS_JOBCHANGE_RPT(CMessage msg, ref CNetData poNetData)
	{
		CS_JOBCHANGE_RPT oRe = (CS_JOBCHANGE_RPT)msg;
		// This report has the same two-field layout as CS_JOBCHANGE_REQ, but it has its own
		// methods, so the two can diverge independently.
		if(poNetData.Add(oRe.m_FromJob) == -1) return -1;
		if(poNetData.Add(oRe.m_ToJob) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_JOBCHANGE_RPT(ref CNetData poNetData)
	{
		CS_JOBCHANGE_RPT oRe = new CS_JOBCHANGE_RPT();
		if(poNetData.Del(ref oRe.m_FromJob) == -1) return null;
		if(poNetData.Del(ref oRe.m_ToJob) == -1) return null;
		return oRe;
	}
}
/* CS_JOBCHANGE_RPT */
/* SC_JOBCHANGE_REFRESH_NTF */
public sealed partial class CliProto
{public static int EncodeSC_JOBCHANGE_REFRESH_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_JOBCHANGE_REFRESH_NTF oRe = (SC_JOBCHANGE_REFRESH_NTF)msg;
		// This is the same from-job, to-job layout again, kept in separate methods for this
		// notification.
		if(poNetData.Add(oRe.m_FromJob) == -1) return -1;
		if(poNetData.Add(oRe.m_ToJob) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_JOBCHANGE_REFRESH_NTF(ref CNetData poNetData)
	{
		SC_JOBCHANGE_REFRESH_NTF oRe = new SC_JOBCHANGE_REFRESH_NTF();
		if(poNetData.Del(ref oRe.m_FromJob) == -1) return null;
		if(poNetData.Del(ref oRe.m_ToJob) == -1) return null;
		return oRe;
	}
}
/* SC_JOBCHANGE_REFRESH_NTF */
/* SC_JOBLIST */
public sealed partial class CliProto
{public static int EncodeSC_JOBLIST(CMessage msg, ref CNetData poNetData)
	{
		SC_JOBLIST oRe = (SC_JOBLIST)msg;
		// The element count goes on the wire first, and the decoder uses it to know how many list
		// entries follow.
		if(poNetData.Add(oRe.m_Count) == -1) return -1;
		// Valid counts run from 0 to 13. Any other value makes the encoder return -1, but only
		// after m_Count has already been appended by the line above.
		if(oRe.m_Count > 13 || oRe.m_Count < 0) return -1;
		// The loop is capped at 13 slots and breaks once i reaches m_Count. With m_Count = 3,
		// entries 0, 1 and 2 are written and it stops at i = 3. With m_Count = 0, only the count
		// itself is sent.
		for(Int32 i = 0; i < 13; i++)
		{
		    if(i >= oRe.m_Count) break;
		   // Each job entry is written individually, and any failed Add aborts the whole message
		   // with -1.
		   if(poNetData.Add(oRe.m_JobList[i]) == -1) return -1;

		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_JOBLIST(ref CNetData poNetData)
	{
		SC_JOBLIST oRe = new SC_JOBLIST();
		if(poNetData.Del(ref oRe.m_Count) == -1) return null;
		// The count is checked before any element is read, so a decoded count of 14 or -1 yields
		// null and never drives reads beyond the 13 slots.
		if(oRe.m_Count > 13 || oRe.m_Count < 0) return null;
		for(Int32 i = 0; i < 13; i++)
		{
		    if(i >= oRe.m_Count) break;
		    // Entries are read straight into existing slots of m_JobList. Slots at or beyond
		    // m_Count keep whatever the new instance was constructed with.
		    if(poNetData.Del(ref oRe.m_JobList[i]) == -1) return null;

		}
		return oRe;
	}
}
/* SC_JOBLIST */
/* CS_ROLE_REFRESH_RPT */
public sealed partial class CliProto
{public static int EncodeCS_ROLE_REFRESH_RPT(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_REFRESH_RPT oRe = (CS_ROLE_REFRESH_RPT)msg;
		// This report has no fields, so nothing is written and the result is simply the buffer's
		// current length.
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_ROLE_REFRESH_RPT(ref CNetData poNetData)
	{
		CS_ROLE_REFRESH_RPT oRe = new CS_ROLE_REFRESH_RPT();
		// Nothing is consumed from the buffer, and decoding an empty-body message cannot fail.
		return oRe;
	}
}
/* CS_ROLE_REFRESH_RPT */
/* CS_RECOMMEND_INFO_REQ */
public sealed partial class CliProto
{public static int EncodeCS_RECOMMEND_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_RECOMMEND_INFO_REQ oRe = (CS_RECOMMEND_INFO_REQ)msg;
		// This is an empty-body request as well: no writes, and the current length is returned.
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_RECOMMEND_INFO_REQ(ref CNetData poNetData)
	{
		CS_RECOMMEND_INFO_REQ oRe = new CS_RECOMMEND_INFO_REQ();
		// There is no data to read, so a new empty request is returned as is.
		return oRe;
	}
}
/* CS_RECOMMEND_INFO_REQ */
/* SC_RECOMMEND_INFO_ACK */
public sealed partial class CliProto
{
    public static int EncodeSC_RECOMMEND_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_RECOMMEND_INFO_ACK oRe = (SC_RECOMMEND_INFO_ACK)msg;
        // The whole body is delegated to HeaderProto.EncodeSRecommendInfo. The length returned
        // comes from GetDataLen(), not from the nested encoder's return value.
        HeaderProto.EncodeSRecommendInfo(oRe.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_RECOMMEND_INFO_ACK(ref CNetData poNetData)
    {
        SC_RECOMMEND_INFO_ACK oRe = new SC_RECOMMEND_INFO_ACK();
        // The object returned by the HeaderProto decoder is cast to SRecommendInfo and stored as
        // m_Info. No null check happens here.
        oRe.m_Info =     (HeaderProto.SRecommendInfo)HeaderProto.DecodeSRecommendInfo(ref poNetData);
        return oRe;
    }
}
/* SC_RECOMMEND_INFO_ACK */
/* CS_RECOMMEND_BIND_REQ */
public sealed partial class CliProto
{public static int EncodeCS_RECOMMEND_BIND_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_RECOMMEND_BIND_REQ oRe = (CS_RECOMMEND_BIND_REQ)msg;
		// The bind request carries only m_DBIdx.
		if(poNetData.Add(oRe.m_DBIdx) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_RECOMMEND_BIND_REQ(ref CNetData poNetData)
	{
		CS_RECOMMEND_BIND_REQ oRe = new CS_RECOMMEND_BIND_REQ();
		if(poNetData.Del(ref oRe.m_DBIdx) == -1) return null;
		return oRe;
	}
}
/* CS_RECOMMEND_BIND_REQ */
/* CS_RECOMMEND_QUERY_ROLE_REQ */
public sealed partial class CliProto
{
  public static int EncodeCS_RECOMMEND_QUERY_ROLE_REQ(CMessage msg, ref CNetData poNetData)
  {
      CS_RECOMMEND_QUERY_ROLE_REQ oRe = (CS_RECOMMEND_QUERY_ROLE_REQ)msg;
      // The request body is entirely the SRecommendQueryRoleReq structure, written by HeaderProto.
      HeaderProto.EncodeSRecommendQueryRoleReq(oRe.m_Req, ref poNetData);
      return poNetData.GetDataLen();
  }
  public static CMessage DecodeCS_RECOMMEND_QUERY_ROLE_REQ(ref CNetData poNetData)
  {
      CS_RECOMMEND_QUERY_ROLE_REQ oRe = new CS_RECOMMEND_QUERY_ROLE_REQ();
      // The decode side relies on HeaderProto to read the same structure back in the same order.
      oRe.m_Req = (HeaderProto.SRecommendQueryRoleReq)HeaderProto.DecodeSRecommendQueryRoleReq(ref poNetData);
      return oRe;
  }
}
/* CS_RECOMMEND_QUERY_ROLE_REQ */
/* SC_RECOMMEND_QUERY_ROLE_ACK */
public sealed partial class CliProto
{
    public static int EncodeSC_RECOMMEND_QUERY_ROLE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_RECOMMEND_QUERY_ROLE_ACK oRe = (SC_RECOMMEND_QUERY_ROLE_ACK)msg;
        // The acknowledgement body is the SRoleRsServerInfo structure, encoded by HeaderProto into
        // the same buffer.
        HeaderProto.EncodeSRoleRsServerInfo(oRe.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_RECOMMEND_QUERY_ROLE_ACK(ref CNetData poNetData)
    {
        SC_RECOMMEND_QUERY_ROLE_ACK oRe = new SC_RECOMMEND_QUERY_ROLE_ACK();
        oRe.m_Info =     (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        return oRe;
    }
}
/* SC_RECOMMEND_QUERY_ROLE_ACK */
/* SC_RECOMMEND_TASK_UPDATE_NTF */
public sealed partial class CliProto
{
    public static int EncodeSC_RECOMMEND_TASK_UPDATE_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_RECOMMEND_TASK_UPDATE_NTF oRe = (SC_RECOMMEND_TASK_UPDATE_NTF)msg;
        // The task update body is delegated wholesale to HeaderProto.EncodeSRecommendTaskUpdate.
        HeaderProto.EncodeSRecommendTaskUpdate(oRe.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_RECOMMEND_TASK_UPDATE_NTF(ref CNetData poNetData)
    {
        SC_RECOMMEND_TASK_UPDATE_NTF oRe = new SC_RECOMMEND_TASK_UPDATE_NTF();
        oRe.m_Info =     (HeaderProto.SRecommendTaskUpdate)HeaderProto.DecodeSRecommendTaskUpdate(ref poNetData);
        return oRe;
    }
}
/* SC_RECOMMEND_TASK_UPDATE_NTF */
/* CS_LEARN_STAR_HOLE_REQ */
public sealed partial class CliProto
{public static int EncodeCS_LEARN_STAR_HOLE_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_LEARN_STAR_HOLE_REQ oRe = (CS_LEARN_STAR_HOLE_REQ)msg;
		// The star ID is written first and the hole ID second. SC_LEARN_STAR_HOLE_ACK echoes the
		// same two fields in the same order.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_LEARN_STAR_HOLE_REQ(ref CNetData poNetData)
	{
		CS_LEARN_STAR_HOLE_REQ oRe = new CS_LEARN_STAR_HOLE_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		return oRe;
	}
}
/* CS_LEARN_STAR_HOLE_REQ */
/* CS_REPLACE_STAR_SAP_REQ */
public sealed partial class CliProto
{public static int EncodeCS_REPLACE_STAR_SAP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_REPLACE_STAR_SAP_REQ oRe = (CS_REPLACE_STAR_SAP_REQ)msg;
		// The star ID is followed by m_SapIndex, which matches the layout of
		// SC_REPLACE_STAR_SAP_ACK.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_SapIndex) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_REPLACE_STAR_SAP_REQ(ref CNetData poNetData)
	{
		CS_REPLACE_STAR_SAP_REQ oRe = new CS_REPLACE_STAR_SAP_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_SapIndex) == -1) return null;
		return oRe;
	}
}
/* CS_REPLACE_STAR_SAP_REQ */
/* CS_REFRESH_STAR_SAP_REQ */
public sealed partial class CliProto
{public static int EncodeCS_REFRESH_STAR_SAP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_REFRESH_STAR_SAP_REQ oRe = (CS_REFRESH_STAR_SAP_REQ)msg;
		// Only the star ID is sent to refresh its saps.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_REFRESH_STAR_SAP_REQ(ref CNetData poNetData)
	{
		CS_REFRESH_STAR_SAP_REQ oRe = new CS_REFRESH_STAR_SAP_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* CS_REFRESH_STAR_SAP_REQ */
/* CS_PUSH_PET2STAR_REQ */
public sealed partial class CliProto
{public static int EncodeCS_PUSH_PET2STAR_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_PUSH_PET2STAR_REQ oRe = (CS_PUSH_PET2STAR_REQ)msg;
		// The four fields are written as star, hole, m_TID, then m_UUID. SC_PUSH_PET2STAR_ACK uses
		// the identical order.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		if(poNetData.Add(oRe.m_TID) == -1) return -1;
		if(poNetData.Add(oRe.m_UUID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_PUSH_PET2STAR_REQ(ref CNetData poNetData)
	{
		CS_PUSH_PET2STAR_REQ oRe = new CS_PUSH_PET2STAR_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		// m_TID must be read before m_UUID, because the fields are positional with no tags on the
		// wire.
		if(poNetData.Del(ref oRe.m_TID) == -1) return null;
		if(poNetData.Del(ref oRe.m_UUID) == -1) return null;
		return oRe;
	}
}
/* CS_PUSH_PET2STAR_REQ */
/* CS_SET_STAR_REQ */
public sealed partial class CliProto
{public static int EncodeCS_SET_STAR_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SET_STAR_REQ oRe = (CS_SET_STAR_REQ)msg;
		// Setting the active star carries just m_StarID, and SC_SET_STAR_ACK returns the same
		// single field.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_SET_STAR_REQ(ref CNetData poNetData)
	{
		CS_SET_STAR_REQ oRe = new CS_SET_STAR_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* CS_SET_STAR_REQ */
/* SC_SET_STAR_ACK */
public sealed partial class CliProto
{public static int EncodeSC_SET_STAR_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_SET_STAR_ACK oRe = (SC_SET_STAR_ACK)msg;
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SET_STAR_ACK(ref CNetData poNetData)
	{
		SC_SET_STAR_ACK oRe = new SC_SET_STAR_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* SC_SET_STAR_ACK */
/* CS_OPEN_STAR_REQ */
public sealed partial class CliProto
{public static int EncodeCS_OPEN_STAR_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_OPEN_STAR_REQ oRe = (CS_OPEN_STAR_REQ)msg;
		// Opening a star likewise sends only its ID.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_OPEN_STAR_REQ(ref CNetData poNetData)
	{
		CS_OPEN_STAR_REQ oRe = new CS_OPEN_STAR_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* CS_OPEN_STAR_REQ */
/* SC_OPEN_STAR_ACK */
public sealed partial class CliProto
{public static int EncodeSC_OPEN_STAR_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_OPEN_STAR_ACK oRe = (SC_OPEN_STAR_ACK)msg;
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_OPEN_STAR_ACK(ref CNetData poNetData)
	{
		SC_OPEN_STAR_ACK oRe = new SC_OPEN_STAR_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* SC_OPEN_STAR_ACK */
/* CS_OPEN_STAR_HOLE_REQ */
public sealed partial class CliProto
{public static int EncodeCS_OPEN_STAR_HOLE_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_OPEN_STAR_HOLE_REQ oRe = (CS_OPEN_STAR_HOLE_REQ)msg;
		// Opening a hole identifies it by star ID and then hole ID.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_OPEN_STAR_HOLE_REQ(ref CNetData poNetData)
	{
		CS_OPEN_STAR_HOLE_REQ oRe = new CS_OPEN_STAR_HOLE_REQ();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		return oRe;
	}
}
/* CS_OPEN_STAR_HOLE_REQ */
/* SC_OPEN_STAR_HOLE_ACK */
public sealed partial class CliProto
{public static int EncodeSC_OPEN_STAR_HOLE_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_OPEN_STAR_HOLE_ACK oRe = (SC_OPEN_STAR_HOLE_ACK)msg;
		// The acknowledgement repeats the star and hole pair from the request in the same order.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_OPEN_STAR_HOLE_ACK(ref CNetData poNetData)
	{
		SC_OPEN_STAR_HOLE_ACK oRe = new SC_OPEN_STAR_HOLE_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		return oRe;
	}
}
/* SC_OPEN_STAR_HOLE_ACK */
/* SC_LEARN_STAR_HOLE_ACK */
public sealed partial class CliProto
{public static int EncodeSC_LEARN_STAR_HOLE_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_LEARN_STAR_HOLE_ACK oRe = (SC_LEARN_STAR_HOLE_ACK)msg;
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_LEARN_STAR_HOLE_ACK(ref CNetData poNetData)
	{
		SC_LEARN_STAR_HOLE_ACK oRe = new SC_LEARN_STAR_HOLE_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		return oRe;
	}
}
/* SC_LEARN_STAR_HOLE_ACK */
/* SC_REPLACE_STAR_SAP_ACK */
public sealed partial class CliProto
{public static int EncodeSC_REPLACE_STAR_SAP_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_REPLACE_STAR_SAP_ACK oRe = (SC_REPLACE_STAR_SAP_ACK)msg;
		// The replace acknowledgement echoes m_StarID and m_SapIndex in request order.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_SapIndex) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_REPLACE_STAR_SAP_ACK(ref CNetData poNetData)
	{
		SC_REPLACE_STAR_SAP_ACK oRe = new SC_REPLACE_STAR_SAP_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_SapIndex) == -1) return null;
		return oRe;
	}
}
/* SC_REPLACE_STAR_SAP_ACK */
/* SC_REFRESH_STAR_SAP_ACK */
public sealed partial class CliProto
{public static int EncodeSC_REFRESH_STAR_SAP_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_REFRESH_STAR_SAP_ACK oRe = (SC_REFRESH_STAR_SAP_ACK)msg;
		// The refresh acknowledgement carries only the star ID.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_REFRESH_STAR_SAP_ACK(ref CNetData poNetData)
	{
		SC_REFRESH_STAR_SAP_ACK oRe = new SC_REFRESH_STAR_SAP_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		return oRe;
	}
}
/* SC_REFRESH_STAR_SAP_ACK */
/* SC_PUSH_PET2STAR_ACK */
public sealed partial class CliProto
{public static int EncodeSC_PUSH_PET2STAR_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_PUSH_PET2STAR_ACK oRe = (SC_PUSH_PET2STAR_ACK)msg;
		// The four echoed fields must stay in the same order as in CS_PUSH_PET2STAR_REQ.
		if(poNetData.Add(oRe.m_StarID) == -1) return -1;
		if(poNetData.Add(oRe.m_HoleID) == -1) return -1;
		if(poNetData.Add(oRe.m_TID) == -1) return -1;
		if(poNetData.Add(oRe.m_UUID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_PUSH_PET2STAR_ACK(ref CNetData poNetData)
	{
		SC_PUSH_PET2STAR_ACK oRe = new SC_PUSH_PET2STAR_ACK();
		if(poNetData.Del(ref oRe.m_StarID) == -1) return null;
		if(poNetData.Del(ref oRe.m_HoleID) == -1) return null;
		if(poNetData.Del(ref oRe.m_TID) == -1) return null;
		if(poNetData.Del(ref oRe.m_UUID) == -1) return null;
		return oRe;
	}
}
/* SC_PUSH_PET2STAR_ACK */
/* SC_STAR_LIST_NTF */
public sealed partial class CliProto
{
    public static int EncodeSC_STAR_LIST_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_STAR_LIST_NTF oRe = (SC_STAR_LIST_NTF)msg;
        // The entire star list is one HDSSTARINFO structure, encoded by HeaderProto.
        HeaderProto.EncodeHDSSTARINFO(oRe.m_StarInfo, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_STAR_LIST_NTF(ref CNetData poNetData)
    {
        SC_STAR_LIST_NTF oRe = new SC_STAR_LIST_NTF();
        // The result of the nested decoder is cast to HDSSTARINFO and stored without a further
        // check.
        oRe.m_StarInfo =     (HeaderProto.HDSSTARINFO)HeaderProto.DecodeHDSSTARINFO(ref poNetData);
        return oRe;
    }
}
/* SC_STAR_LIST_NTF */
/* CS_USE_PETDRUG_REQ */
public sealed partial class CliProto
{public static int EncodeCS_USE_PETDRUG_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_USE_PETDRUG_REQ oRe = (CS_USE_PETDRUG_REQ)msg;
		// Using a pet drug sends only the item ID.
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_USE_PETDRUG_REQ(ref CNetData poNetData)
	{
		CS_USE_PETDRUG_REQ oRe = new CS_USE_PETDRUG_REQ();
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		return oRe;
	}
}
/* CS_USE_PETDRUG_REQ */
/* SC_USE_PETDRUG_ACK */
public sealed partial class CliProto
{public static int EncodeSC_USE_PETDRUG_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_USE_PETDRUG_ACK oRe = (SC_USE_PETDRUG_ACK)msg;
		// m_Error comes first and m_ItemID second, and the decoder expects the same order.
		if(poNetData.Add(oRe.m_Error) == -1) return -1;
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_USE_PETDRUG_ACK(ref CNetData poNetData)
	{
		SC_USE_PETDRUG_ACK oRe = new SC_USE_PETDRUG_ACK();
		if(poNetData.Del(ref oRe.m_Error) == -1) return null;
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		return oRe;
	}
}
/* SC_USE_PETDRUG_ACK */
/* SC_USE_PETDRUG_NTF */
public sealed partial class CliProto
{public static int EncodeSC_USE_PETDRUG_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_USE_PETDRUG_NTF oRe = (SC_USE_PETDRUG_NTF)msg;
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		if(poNetData.Add(oRe.m_DBID) == -1) return -1;
		// The role name sits between two fixed fields, so AddString and DelString must keep their
		// position for m_MilitaryLevel to line up.
		if(poNetData.AddString(oRe.m_RoleName) == -1) return -1;
		if(poNetData.Add(oRe.m_MilitaryLevel) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_USE_PETDRUG_NTF(ref CNetData poNetData)
	{
		SC_USE_PETDRUG_NTF oRe = new SC_USE_PETDRUG_NTF();
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		if(poNetData.Del(ref oRe.m_DBID) == -1) return null;
		// A failed string read returns null before m_MilitaryLevel is read.
		if(poNetData.DelString(ref oRe.m_RoleName) == -1) return null;
		if(poNetData.Del(ref oRe.m_MilitaryLevel) == -1) return null;
		return oRe;
	}
}
/* SC_USE_PETDRUG_NTF */
/* CS_SET_PETDRUG_REQ */
public sealed partial class CliProto
{public static int EncodeCS_SET_PETDRUG_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SET_PETDRUG_REQ oRe = (CS_SET_PETDRUG_REQ)msg;
		// This request also carries just the item ID.
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_SET_PETDRUG_REQ(ref CNetData poNetData)
	{
		CS_SET_PETDRUG_REQ oRe = new CS_SET_PETDRUG_REQ();
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		return oRe;
	}
}
/* CS_SET_PETDRUG_REQ */
/* SC_SET_PETDRUG_ACK */
public sealed partial class CliProto
{public static int EncodeSC_SET_PETDRUG_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_SET_PETDRUG_ACK oRe = (SC_SET_PETDRUG_ACK)msg;
		// The acknowledgement echoes the single item ID.
		if(poNetData.Add(oRe.m_ItemID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SET_PETDRUG_ACK(ref CNetData poNetData)
	{
		SC_SET_PETDRUG_ACK oRe = new SC_SET_PETDRUG_ACK();
		if(poNetData.Del(ref oRe.m_ItemID) == -1) return null;
		return oRe;
	}
}
/* SC_SET_PETDRUG_ACK */
/* CS_MARKET_ITEM_INFO_REQ */
public sealed partial class CliProto
{
  public static int EncodeCS_MARKET_ITEM_INFO_REQ(CMessage msg, ref CNetData poNetData)
  {
      CS_MARKET_ITEM_INFO_REQ oRe = (CS_MARKET_ITEM_INFO_REQ)msg;
      // The market query body is the SMarketInfoReq structure, written by HeaderProto.
      HeaderProto.EncodeSMarketInfoReq(oRe.m_Req, ref poNetData);
      return poNetData.GetDataLen();
  }
  public static CMessage DecodeCS_MARKET_ITEM_INFO_REQ(ref CNetData poNetData)
  {
      CS_MARKET_ITEM_INFO_REQ oRe = new CS_MARKET_ITEM_INFO_REQ();
      oRe.m_Req = (HeaderProto.SMarketInfoReq)HeaderProto.DecodeSMarketInfoReq(ref poNetData);
      return oRe;
  }
}
/* CS_MARKET_ITEM_INFO_REQ */
/* SC_MARKET_ITEM_INFO_ACK */
public sealed partial class CliProto
{
    public static int EncodeSC_MARKET_ITEM_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_INFO_ACK oRe = (SC_MARKET_ITEM_INFO_ACK)msg;
        // The item list in the reply is encoded by HeaderProto.EncodeSMarketItems, the same nested
        // encoder the sell acknowledgement uses.
        HeaderProto.EncodeSMarketItems(oRe.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MARKET_ITEM_INFO_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_INFO_ACK oRe = new SC_MARKET_ITEM_INFO_ACK();
        oRe.m_Info =     (HeaderProto.SMarketItems)HeaderProto.DecodeSMarketItems(ref poNetData);
        return oRe;
    }
}
/* SC_MARKET_ITEM_INFO_ACK */
/* CS_MARKET_ITEM_SELL_REQ */
public sealed partial class CliProto
{public static int EncodeCS_MARKET_ITEM_SELL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_MARKET_ITEM_SELL_REQ oRe = (CS_MARKET_ITEM_SELL_REQ)msg;
		// The sell request lays out m_UID, m_Price, m_PType and m_Count in that order, and the
		// decoder reads them back in the same sequence.
		if(poNetData.Add(oRe.m_UID) == -1) return -1;
		if(poNetData.Add(oRe.m_Price) == -1) return -1;
		if(poNetData.Add(oRe.m_PType) == -1) return -1;
		if(poNetData.Add(oRe.m_Count) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_MARKET_ITEM_SELL_REQ(ref CNetData poNetData)
	{
		CS_MARKET_ITEM_SELL_REQ oRe = new CS_MARKET_ITEM_SELL_REQ();
		if(poNetData.Del(ref oRe.m_UID) == -1) return null;
		if(poNetData.Del(ref oRe.m_Price) == -1) return null;
		if(poNetData.Del(ref oRe.m_PType) == -1) return null;
		if(poNetData.Del(ref oRe.m_Count) == -1) return null;
		return oRe;
	}
}
/* CS_MARKET_ITEM_SELL_REQ */
/* SC_MARKET_ITEM_SELL_ACK */
public sealed partial class CliProto
{
    public static int EncodeSC_MARKET_ITEM_SELL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_SELL_ACK oRe = (SC_MARKET_ITEM_SELL_ACK)msg;
          // m_Result is written before the nested item list, and the decoder reads it first.
          if(poNetData.Add(oRe.m_Result) == -1) return -1;
        HeaderProto.EncodeSMarketItems(oRe.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MARKET_ITEM_SELL_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_SELL_ACK oRe = new SC_MARKET_ITEM_SELL_ACK();
        // If m_Result cannot be read, the method returns null without attempting to decode the
        // nested SMarketItems.
        if (poNetData.Del(ref oRe.m_Result) == -1) return null;
        oRe.m_Info =     (HeaderProto.SMarketItems)HeaderProto.DecodeSMarketItems(ref poNetData);
        return oRe;
    }
}
/* SC_MARKET_ITEM_SELL_ACK */
