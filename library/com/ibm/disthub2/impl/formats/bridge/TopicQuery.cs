using System;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Router-to-Client control message that delivers all subjects in the 
    /// Router's subject hierarchy matching a query string.
    ///
    public sealed class TopicQuery : ControlMessageBody, Envelop.Constants
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// TOPIC_KEY and SUBJECTS are field indexes in the body. TABLE_SUBJECTS is the column index
	/// inside each SUBJECTS row.
	/// </summary>
	private const int TOPIC_KEY = 65;
	private const int SUBJECTS = 66;
	private const int TABLE_SUBJECTS = 0;

	private static DebugObject debug = new DebugObject("TopicQuery");

        /// 
	/// Constructor for TopicQuery control messages.
	///
	internal TopicQuery(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

	/// 
	/// Gets the topic key of this TopicQuery.
	/// @return topic key of this TopicQuery.
	/// 
	public String getTopicKey()  
	{ 
	    return this.cursor.getString(TOPIC_KEY);
	} 


	/// 
	/// Gets the topic names of this TopicQuery.
	/// @return topic names of this TopicQuery.
	/// 
	public String[] getNames()  
	{ 
	    // Each row of the SUBJECTS table holds one subject in column TABLE_SUBJECTS. The result
	    // has one entry per row in table order, so an empty table gives an empty array.
	    MessageBodyHandle[] table = this.cursor.getTable(SUBJECTS);
	    String[] arr = new String[table.Length];
            for (int i = 0; i < table.Length; i++)
            {
                arr[i] = table[i].getString(TABLE_SUBJECTS);
	    }
	    return arr;
	} 

    }
}
