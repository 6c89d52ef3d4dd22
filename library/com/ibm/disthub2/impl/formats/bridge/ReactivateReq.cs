using System;
using System.Collections;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Client-to-Router control message that reconnects a durable subscriber to
    /// a Router.  Durable subscribers must provide the same topic and client
    /// identifiers as they provided when they first connected to the server.
    /// Unlike other client-to-router messages, this message is not sent in the
    /// context of a client-to-server connection.
    ///
    public sealed class ReactivateReq : ControlMessageBody
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// These are the cursor field indexes for this body.
	/// </summary>
	private const int RECONNECTION_ID = 75;
	private const int SUBJECT_REACTIVATE = 76;
	private const int QUERY_REACTIVATION = 77;
	private const int RELSTOPTIMES = 78;
	/// <summary>
	/// These are the column indexes within each RELSTOPTIMES row: the key is in column 0 and the
	/// value in column 1.
	/// </summary>
	private const int TIMETBLKEY = 0;
	private const int TIMETBLVAL = 1;

	private static DebugObject debug = new DebugObject("ReactivateReq");

	///
	/// Constructor for ReactivateReq control messages.
	///
	internal ReactivateReq(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

	/// 
	/// Factory method for creating control message bodies of this type.
	/// 
	public static ControlMessageBody create()  
        { 
	    throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Gets the reconnId of this ReactivateReq.
	/// @return reconnId of this ReactivateReq.
	/// 
	public String getReconnId()  
	{ 
            String s = this.cursor.getString(RECONNECTION_ID);
	    return s;
	} 

	/// 
	/// Sets the reconnId of this ReactivateReq.
	/// @param str reconnId of this ReactivateReq.
	/// 
	public void setReconnId(String str)  
	{ 
	    this.cursor.setString(RECONNECTION_ID, str); 
	}

	/// 
	/// Gets the subject of this ReactivateReq.
	/// @return a subject in the Router's hierarchy of subjects.
	/// 
	public String getSubject()  
        { 
            this.cursor.getString(SUBJECT_REACTIVATE);
            getJgram();
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Sets the subject in this ReactivateReq.
	/// @param subject a subject in the Router's hierarchy of subjects.
	/// 
	public void setSubject(String subject)  
        { 
	    getJgram();
	    throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Gets the query in this ReactivateReq.
	/// @return a query of the Router's hierarchy of subjects.
	/// 
	public String getQuery()  
	{ 
	    return this.cursor.getString(QUERY_REACTIVATION);
	} 

	/// 
	/// Sets the query in this ReactivateReq.
	/// @param query a topic query.
	/// 
	public void setQuery(String query)  
	{ 
	    this.cursor.setString(QUERY_REACTIVATION, query); 
	} 

        /// 
	/// Gets the startTime table.
	/// @return the startTime Hashtable.
	/// 
	public java.util.Hashtable getStartTime()  
	{ 

	    // Each row becomes a Long-to-Long entry. If a key repeats across rows, only the last row's
	    // value is kept. An empty table gives an empty Hashtable.
	    java.util.Hashtable st = new java.util.Hashtable();
	    MessageBodyHandle[] table = this.cursor.getTable(RELSTOPTIMES);
            for (int i = 0; i < table.Length; i++)
            {
	        long key = table[i].getLong(TIMETBLKEY);
	        long val = table[i].getLong(TIMETBLVAL);
	        st.put(new java.lang.Long(key),new java.lang.Long(val));
	    }
	    return st;
	} 

        /// 
	/// Sets the startTime table.
	/// @param a startTime hashtable.
	/// 
	public void setStartTime(java.util.Hashtable h)  
	{ 
	    // A null or empty hashtable stores a null table rather than a zero-length one.
	    MessageBodyHandle[] table = 
                ((h == null) || (h.size() == 0)) ? null : new MessageBodyHandle[h.size()];
	    if (h != null)
            {
                java.util.Enumeration enk = h.keys();
                // Row i takes the i-th key in the hashtable's enumeration order, which Hashtable
                // does not define, so row order carries no meaning.
                for (int i = 0; enk.hasMoreElements(); i++)
                {
                    java.lang.Long lngKey = (java.lang.Long) enk.nextElement();
                    long l = ((java.lang.Long)h.get(lngKey)).longValue();
                    table[i] = this.cursor.newTableRow(RELSTOPTIMES);
                    table[i].setLong(TIMETBLKEY,lngKey.longValue());
                    table[i].setLong(TIMETBLVAL,l);
                }
            }
	    this.cursor.setTable(RELSTOPTIMES,table); 
	} 
    }
}
