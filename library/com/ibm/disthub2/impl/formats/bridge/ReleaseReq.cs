using System;
using System.Collections;
using System.Text;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Client-to-Router control message that acknowledges reined-in messages
    /// that have been ordered for release, or directs the Router to discard
    /// them.  This control message is ignored for clients with a quality of
    /// service setting that does not indicate that either that their local
    /// acknowledgement is explicit or it is restorable.
    ///
    public sealed class ReleaseReq : ControlMessageBody
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// These are the cursor field indexes for this body. TIMETBLKEY and TIMETBLVAL are the column
	/// indexes within each release-time row.
	/// </summary>
	private const int RECONNECTION_ID_RELEASE = 85;
	private const int REPLY_EXPECTED_FLAG = 86;
	private const int RELSTOPTIMES_RELEASE = 87;
	private const int TIMETBLKEY = 0;
	private const int TIMETBLVAL = 1;

	private static DebugObject debug = new DebugObject("ReleaseReq");

	///
	/// Constructor for ReleaseReq control messages.
	///
	internal ReleaseReq(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

	/// 
	/// Gets the reconnId of this ReleaseReq.
	/// @return reconnId of this ReleaseReq.
	/// 
	public String getReconnId()  
	{ 
	    return this.cursor.getString(RECONNECTION_ID_RELEASE);
	} 

	/// 
	/// Sets the reconnId of this ReleaseReq.
	/// @param str reconnId of this ReleaseReq.
	/// 
	public void setReconnId(String str)  
	{ 
	    this.cursor.setString(RECONNECTION_ID_RELEASE, str); 
	}

	/// 
	/// Factory method for creating control message bodies of this type.
	/// 
	public static ReleaseReq create()  
        { 
	    throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Gets the replyExpected flag of this ReleaseReq.
	/// @return true/false
	/// 
	public bool getReplyExpected()  
	{ 
	    return this.cursor.getBoolean(REPLY_EXPECTED_FLAG);
	} 

	/// 
	/// Sets the replyExpected flag in this ReleaseReq.
	/// @param true/false for reply expected or not.
	/// 
	public void setReplyExpected(bool b)  
	{ 
	    // The bool is stored exactly as passed in; the round trip through an int does not change
	    // it.
	    int i = ((b == true) ? 1 : 0);
	    this.cursor.setBoolean(REPLY_EXPECTED_FLAG,(i == 1)); 
	}

        /// 
	/// Gets the releaseTime table.
	/// @return the releaseTime Hashtable.
	/// 
	public java.util.Hashtable getReleaseTime()  
	{ 

	    java.util.Hashtable rt = new java.util.Hashtable();
	    // Rows become Long-to-Long entries, and a repeated key keeps only the last row's value. An
	    // empty table gives an empty Hashtable.
	    MessageBodyHandle[] table = this.cursor.getTable(RELSTOPTIMES_RELEASE);
            for (int i = 0; i < table.Length; i++)
            {
	        long key = table[i].getLong(TIMETBLKEY);
	        long val = table[i].getLong(TIMETBLVAL);
	        rt.put(new java.lang.Long(key),new java.lang.Long(val));
	    }
	    return rt;
	} 

        /// 
	/// Sets the releaseTime table.
	/// @param a releaseTime hashtable.
	/// 
	public void setReleaseTime(java.util.Hashtable h)  
	{ 
	    // A null or empty hashtable stores a null table rather than a zero-length one.
	    MessageBodyHandle[] table = 
                ((h == null) || (h.size() == 0)) ? null : new MessageBodyHandle[h.size()];
	    if (h != null)
            {
                java.util.Enumeration enk = h.keys();
                // Row i takes the i-th key in the hashtable's enumeration order, so row order is
                // not meaningful.
                for (int i = 0; enk.hasMoreElements(); i++)
                {
                    java.lang.Long lngKey = (java.lang.Long) enk.nextElement();
                    long l = ((java.lang.Long)h.get(lngKey)).longValue();
                    table[i] = this.cursor.newTableRow(RELSTOPTIMES_RELEASE);
                    table[i].setLong(TIMETBLKEY,lngKey.longValue());
                    table[i].setLong(TIMETBLVAL,l);
                }
            }
	    this.cursor.setTable(RELSTOPTIMES_RELEASE,table); 
	}

	///  
	/// Prepares a printable String form for the object.
	///  
        public override String toString()  
	{ 
	    StringBuilder sb = new StringBuilder();

	    // The output is reconnId,replyExpected followed by the rows in brackets. For example, one
	    // row with key 5 and value 10 gives "abc,true([5,10])".
	    sb.Append(getReconnId() ?? "null").Append(",")
                .Append(getReplyExpected() ? "true" : "false").Append("(");

	    MessageBodyHandle[] table = this.cursor.getTable(RELSTOPTIMES_RELEASE);
            for (int i = 0; i < table.Length; i++)
            {
                long key = table[i].getLong(TIMETBLKEY);
	        long val = table[i].getLong(TIMETBLVAL);
		sb.Append("[").Append(key).Append(",")
                    .Append(val).Append("]");
            }

            sb.Append(")");
	    return sb.ToString();
	}


    }
}
