/*
 * Fills a topic query reply control message through the inherited cursor with a topic key string
 * and a table of id and value string pairs. It only writes these fields and provides no way to
 * read them back.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	using System;
	using System.Runtime.CompilerServices;

	public sealed class TopicQueryReply : ControlMessageBody, Envelop.Constants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		static TopicQueryReply() {
			ControlMessageBody.jq();
			debug = new com.ibm.disthub2.impl.client.DebugObject("TopicQueryReply");
		}
		
		public static void  ky()
		{}
		
		internal TopicQueryReply(int id, com.ibm.disthub2.impl.formats.MessageDataHandle msgdata, SingleHopControl msg) : base(id, msgdata, msg)
		{
		}
		
		public void  setTopicKey(System.String key)
		{
			cursor.setString(67, key);
		}
		
		public void  setValues(System.String[] ids, System.String[] values)
		{
			// Row r pairs ids[r] with values[r]; the row count comes from ids, so values must be
			// at least as long, and an empty ids array writes an empty table.
			com.ibm.disthub2.client.MessageBodyHandle[] h1 = new com.ibm.disthub2.client.MessageBodyHandle[ids.Length];
			
			for (int r = 0; r < h1.Length; ++r)
			{
				h1[r] = cursor.newTableRow(68);
				h1[r].setString(0, ids[r]);
				h1[r].setString(1, values[r]);
			}
			cursor.setTable(68, h1);
		}
	}
}
