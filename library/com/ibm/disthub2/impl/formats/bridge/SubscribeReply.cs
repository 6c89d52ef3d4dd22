/*
 * Builds and reads a subscribe reply control message through the inherited cursor: a subscription
 * id, an optional group holding a reconnect id with topic tmin and start-time tables, and an
 * optional multicast topic table. Choice fields guard the optional groups, so setters switch the
 * choice on before writing members and getters check presence before reading. Multicast rows are
 * generated from the array in multicastTopics, with the ipv6 flag deciding which group address is
 * written. When built from a SubscribeId, the id is read and written through that object instead
 * of the cursor.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	using System;
	using System.Runtime.CompilerServices;
	using multicast = com.ibm.disthub2.impl.multicast;

	public sealed class SubscribeReply : ControlMessageBody
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		static SubscribeReply() {
			ControlMessageBody.jq();
			debug = new com.ibm.disthub2.impl.client.DebugObject("SubscribeReply");
		}
		
		public static void  kw()
		{}
		
		/// <summary>
		/// Only read while the multicast table is being rebuilt, so setIpv6Connection must be
		/// called before setMulticastTopics for IPv6 addresses to be written.
		/// </summary>
		internal bool ipv6 = false;
		/// <summary>
		/// Rows in the message are copied from this array when setMulticastTopics runs, so later
		/// changes to its objects do not reach the message until it is set again.
		/// </summary>
		internal multicast.MulticastTopic[] multicastTopics;
		
		internal SubscribeReply(int id, com.ibm.disthub2.impl.formats.MessageDataHandle msgdata, SingleHopControl msg):base(id, msgdata, msg)
		{
		}
		
		/// <summary>
		/// Wraps the given SubscribeId's normal message in a new SingleHopControl after calling
		/// SingleHopControl.jo(); getId and setId then go through topicCompatible.
		/// </summary>
		private SubscribeReply(SubscribeId topicCompatible)
			: this(- 1, null, null)
		{
			SingleHopControl.jo();
			this.msg = new SingleHopControl(this, topicCompatible.getNormalMessage());
			this.topicCompatible = topicCompatible;
		}
		
		public void  setGdsFlags(System.String str, java.util.Hashtable h1, java.util.Hashtable h2)
		{
			// When all three inputs are null, the empty choice is selected and nothing else is
			// written.
			if (str == null && h1 == null && h2 == null)
			{
				cursor.setChoice(165, 0);
				return;
			}
			cursor.setChoice(165, 1);
			cursor.setString(55, str);
			
			// A null or empty map writes a null table; otherwise each entry becomes a (topic id,
			// tmin) row, so {5→20} gives the single row (5,20).
			com.ibm.disthub2.client.MessageBodyHandle[] tmins = h1 == null || h1.size() == 0?null:new com.ibm.disthub2.client.MessageBodyHandle[h1.size()];
			if (h1 != null)
			{
				java.util.Enumeration keys = h1.keys();
				for (int j = 0; keys.hasMoreElements(); j++)
				{
					tmins[j] = cursor.newTableRow(56);
					java.lang.Long topicId = (java.lang.Long) keys.nextElement();
					long tmin = ((java.lang.Long) h1.get(topicId)).longValue();
					tmins[j].setLong(0, topicId.longValue());
					tmins[j].setLong(1, tmin);
				}
			}
			cursor.setTable(56, tmins);
			
			// Start times are converted the same way into their own table.
			com.ibm.disthub2.client.MessageBodyHandle[] starts = h2 == null || h2.size() == 0?null:new com.ibm.disthub2.client.MessageBodyHandle[h2.size()];
			if (h2 != null)
			{
				java.util.Enumeration keys = h2.keys();
				for (int j = 0; keys.hasMoreElements(); j++)
				{
					starts[j] = cursor.newTableRow(57);
					java.lang.Long topicId = (java.lang.Long) keys.nextElement();
					long start = ((java.lang.Long) h2.get(topicId)).longValue();
					starts[j].setLong(0, topicId.longValue());
					starts[j].setLong(1, start);
				}
			}
			cursor.setTable(57, starts);
		}
		
		public bool ipv6Connection()
		{
			return ipv6;
		}
		
		public int getId()
		{
			// If topicCompatible is set, the id lives in the SubscribeId, not in the cursor.
			if (topicCompatible != null)
			{
				return ((SubscribeId)topicCompatible).getId();
			}
			return cursor.getInt(54);
		}
		
		public void  setId(int i)
		{
			// Mirrors getId, so the id is written to whichever place getId reads from.
			if (topicCompatible != null)
			{
				((SubscribeId)topicCompatible).setId(i);
			}
			else
			{
				cursor.setInt(54, i);
			}
		}
		
		public void  setIpv6Connection()
		{
			ipv6 = true;
		}
		
		public java.util.Hashtable getTmins()
		{
			// Returns null when the group is absent, otherwise a fresh map built from the rows.
			if (!cursor.isPresent(166))
			{
				return null;
			}
			java.util.Hashtable h = new java.util.Hashtable();
			
			com.ibm.disthub2.client.MessageBodyHandle[] table = cursor.getTable(56);
			for (int j = 0; j < table.Length; j++)
			{
				long topicId = table[j].getLong(0);
				long tmin = table[j].getLong(1);
				h.put(new java.lang.Long(topicId), new java.lang.Long(tmin));
			}
			return h;
		}
		
		public java.util.Hashtable getStartTime()
		{
			// Same presence check and row-to-map conversion as getTmins, applied to the start-time
			// table.
			if (!cursor.isPresent(167))
			{
				return null;
			}
			java.util.Hashtable h = new java.util.Hashtable();
			
			com.ibm.disthub2.client.MessageBodyHandle[] table = cursor.getTable(57);
			for (int j = 0; j < table.Length; j++)
			{
				long topicId = table[j].getLong(0);
				long start = table[j].getLong(1);
				h.put(new java.lang.Long(topicId), new java.lang.Long(start));
			}
			return h;
		}
		
		public System.String getReconnId(System.String str)
		{
			// The argument is not read; returns null when no reconnect id is present.
			if (!cursor.isPresent(55))
			{
				return null;
			}
			return cursor.getString(55);
		}
		
		public void  setMulticastTopics(multicast.MulticastTopic[] mtarr)
		{
			multicastTopics = mtarr;
			rebuildMulticastTable();
		}
		
		public bool getMulticastEnabled()
		{
			// True only when the multicast choice is selected and its flag was written as true.
			return cursor.getChoice(168) == 1 && cursor.getBoolean(58);
		}
		
		private void  rebuildMulticastTable()
		{
			// A null array, an empty one, or a null first element selects the empty choice and
			// writes no rows.
			if (multicastTopics == null || multicastTopics.Length == 0 || multicastTopics[0] == null)
			{
				cursor.setChoice(168, 0);
				return;
			}
			cursor.setChoice(168, 1);
			cursor.setBoolean(58, multicastTopics[0] != null);
			
			// One row per array element; every element must be non-null, since each one is
			// dereferenced below.
			com.ibm.disthub2.client.MessageBodyHandle[] table = new com.ibm.disthub2.client.MessageBodyHandle[multicastTopics.Length];
			for (int j = 0; j < table.Length; j++)
			{
				table[j] = cursor.newTableRow(59);
				table[j].setString(0, multicastTopics[j].topic);
				table[j].setString(1, multicastTopics[j].partitionLabel);
				// The IPv6 address is used only when the connection is marked IPv6 and the topic
				// has one; otherwise the plain group address is written.
				if (ipv6Connection() && multicastTopics[j].groupAddressIpv6 != null)
				{
					table[j].setString(2, multicastTopics[j].groupAddressIpv6);
				}
				else
				{
					table[j].setString(2, multicastTopics[j].groupAddress);
				}
				table[j].setBoolean(3, multicastTopics[j].enabled);
				table[j].setBoolean(4, multicastTopics[j].reliable);
				table[j].setByte(5, multicastTopics[j].qop);
				table[j].setByteArray(6, multicastTopics[j].getKey());
				table[j].setLong(7, multicastTopics[j].timeStamp);
			}
			cursor.setTable(59, table);
		}
		
		public override System.String toString()
		{
			System.String str = "";
			
			// With the group present the output looks like "id=4,R,[(5,20)],[(5,900)]", where R is
			// rid2Native applied to the reconnect id; without it the result is "id=4,", and an
			// absent id prints UNKNOWN.
			if (cursor.getChoice(165) == 1)
			{
				System.String gdsreconnId = cursor.getString(55);
				if (gdsreconnId != null)
				{
					str = str + com.ibm.disthub2.impl.security.SecurityContext.rid2Native(gdsreconnId) + ",";
				}
				
				str = str + "[";
				com.ibm.disthub2.client.MessageBodyHandle[] h = cursor.getTable(56);
				for (int j = 0; j < h.Length; ++j)
				{
					str = str + "(";
					str = str + h[j].getLong(0) + ",";
					str = str + h[j].getLong(1);
					str = str + ")";
				}
				str = str + "],[";
				h = cursor.getTable(57);
				for (int j2 = 0; j2 < h.Length; ++j2)
				{
					str = str + "(";
					str = str + h[j2].getLong(0) + ",";
					str = str + h[j2].getLong(1);
					str = str + ")";
				}
				str = str + "]";
			}
			return "id=" + (!cursor.isPresent(54)?"UNKNOWN":(cursor.getInt(54) + "")) + "," + str;
		}
	}
}
