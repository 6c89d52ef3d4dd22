/*
 * Reads and writes a reactivate reply control message through the inherited cursor: a reconnect id
 * string, a subscription id int, and a table pairing topic ids with tmin values. The table is
 * exchanged as a Hashtable of Long to Long, each entry stored as one two-column row, and toString
 * renders the subscription id and that table for logging.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	using System;
	using System.Runtime.CompilerServices;

	public sealed class ReactivateReply : ControlMessageBody
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		static ReactivateReply() {
			ControlMessageBody.jq();
			debug = new com.ibm.disthub2.impl.client.DebugObject("ReactivateReply");
		}
		
		public static void  kz()
		{}
		
		internal ReactivateReply(int id, com.ibm.disthub2.impl.formats.MessageDataHandle msgdata, SingleHopControl msg) : base(id, msgdata, msg)
		{
		}
		
		/// <summary>
		/// Each entry becomes a row with the key in column 0 and the value in column 1; a null or
		/// empty map writes a null table rather than an empty one. Keys and values must both be
		/// Long, or the casts throw.
		/// </summary>
		public void  setTmins(java.util.Hashtable h)
		{
			com.ibm.disthub2.client.MessageBodyHandle[] table = h == null || h.size() == 0?null:new com.ibm.disthub2.client.MessageBodyHandle[h.size()];
			if (h != null)
			{
				java.util.Enumeration keys = h.keys();
				for (int j = 0; keys.hasMoreElements(); j++)
				{
					java.lang.Long l = (java.lang.Long) keys.nextElement();
					long l2 = ((java.lang.Long) h.get(l)).longValue();
					table[j] = cursor.newTableRow(81);
					table[j].setLong(0, l.longValue());
					table[j].setLong(1, l2);
				}
			}
			cursor.setTable(81, table);
		}
		
		/// <summary>
		/// Rebuilds a fresh map from the rows, so {3→100} written by setTmins reads back as
		/// {3→100}; if two rows share a topic id, the later row's value wins.
		/// </summary>
		public java.util.Hashtable getTmins()
		{
			java.util.Hashtable h = new java.util.Hashtable();
			
			com.ibm.disthub2.client.MessageBodyHandle[] table = cursor.getTable(81);
			for (int j = 0; j < table.Length; j++)
			{
				long topicId = table[j].getLong(0);
				long tmin = table[j].getLong(1);
				h.put(new java.lang.Long(topicId), new java.lang.Long(tmin));
			}
			return h;
		}
		
		public System.String getReconnId()
		{
			return cursor.getString(79);
		}
		
		public void  setReconnId(System.String str)
		{
			cursor.setString(79, str);
		}
		
		public int getSubId()
		{
			return cursor.getInt(80);
		}
		
		public void  setSubId(int i)
		{
			cursor.setInt(80, i);
		}
		
		/// <summary>
		/// Output is the subscription id followed by pairs, e.g. "7,[(3,100)]"; pair order follows
		/// Hashtable enumeration and is not stable between runs.
		/// </summary>
		public override System.String toString()
		{
			System.String str = cursor.getInt(80) + ",[";
			java.util.Hashtable h = getTmins();
			java.util.Enumeration keys = h.keys();
			while (keys.hasMoreElements())
			{
				java.lang.Long l = (java.lang.Long) keys.nextElement();
				java.lang.Long l2 = (java.lang.Long) h.get(l);
				str = str + "(" + l.longValue() + "," + l2.longValue() + ")";
			}
			str = str + "]";
			
			return str;
		}
	}
}
