/*
 * Holds one durable subscription record: a name, topic, queue name, optional selector, noLocal and
 * shared-queue flags, a one-character subscriber state, and two byte ids that travel in the
 * message id and correlation id rather than in the body. An entry is built either from plain
 * values or by parsing an MQMessage body that starts with a signature string. toMessage writes the
 * same field order back, always in the newer layout. Parsing never throws for ordinary read
 * failures; it leaves the entry marked invalid, so callers check isValid before trusting the
 * fields.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using javax.jms; 

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public class MQSubEntry : java.lang.Object 
	{
		internal const String copyright_notice = 
		"Licensed Materials - Property of IBM " +
		"5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
		"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " +
		"Restricted Rights - Use, duplication or disclosure restricted by " +
		"GSA ADP Schedule Contract with IBM Corp.";

		private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSubEntry.java";

		/**
		 * The SIGNATURE String that is written to the admin queue
		 */
		internal const String SIGNATURE = "MQJMS_PS_SUBENTRY_v2";
		/// <summary>
		/// Signature of the older record layout, whose body stops after the noLocal flag. Both
		/// signatures are 20 characters long, so a single read of SIGNATURE.Length bytes can be
		/// compared against either one.
		/// </summary>
		internal const String v1SIGNATURE = "MQJMS_PS_ADMIN_ENTRY";
		
		/// <summary>
		/// Starts false and becomes true only when a constructor finishes filling the fields.
		/// </summary>
		private bool validity;
		private String name = null;
		private String topic = null;
		private String qName= null;
		private String selector = null;
		private bool noLocal = false;
		private byte[] statusMgrId = null;
		private byte[] subscriberId = null;
		private bool shared_queue = false;
		/// <summary>
		/// Defaults to 2. Only a body with the older signature, or setVersion, lowers it to 1.
		/// </summary>
		private int version = 2;
		/// <summary>
		/// Written to and read from the body as one raw character. 'u' is the starting value in
		/// both constructors.
		/// </summary>
		private char subscriberState = 'u';
		/// <summary>
		/// Decides whether hashCode throws or returns a constant.
		/// </summary>
		internal static bool assertionsDisabled = !ikvm.runtime.Util.getClassFromTypeHandle(typeof(MQSubEntry).TypeHandle).desiredAssertionStatus();

		static MQSubEntry()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Reads fields in a fixed order: signature, then length-prefixed name, topic, queue name
		/// and selector, then the flag characters. Newer records also carry a state character in
		/// the body, and their ids are taken from the message descriptor.
		/// </summary>
		internal MQSubEntry(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage msg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(MQMessage)", new Object[] {
		msg});
			}
			// Reused as the length prefix read before each string.
			int n = 0;
			try
			{
				String str = msg.readStringOfByteLength(SIGNATURE.Length);
				if (!str.Equals(SIGNATURE))
				{
					if (str.Equals(v1SIGNATURE))
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "v1 style subscriber entry found on DurSubAdmin queue.", null);
						}
						version = 1;
					}
					else
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Non-DurSubEntry message on DurSubAdmin queue!", null);
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(MQMessage)", 1);
						}
						// An unrecognised signature leaves validity false and every field at its
						// default, with no exception raised.
						return;
					}
				}
				// Each string is preceded by an int giving its length. This order must match the
				// order toMessage writes.
				n = msg.readInt();
				this.name = msg.readStringOfByteLength(n);
				n = msg.readInt();
				this.topic = msg.readStringOfByteLength(n);
				n = msg.readInt();
				this.qName = msg.readStringOfByteLength(n);
				n = msg.readInt();
				// A prefix of 0 means no selector, so selector stays null. This mirrors toMessage,
				// which writes 0 for a null selector.
				if (n > 0)
				{
					this.selector = msg.readStringOfByteLength(n);
				}
				// Only 'y' counts as true; any other character reads as false.
				noLocal = msg.readChar() == 'y';
				// Version 1 bodies end after noLocal, so the shared flag, state and ids are read
				// only for version 2. In that case statusMgrId comes from the correlation id and
				// subscriberId from the message id.
				if (version == 2)
				{
					shared_queue = msg.readChar() == 'y';
					subscriberState = msg.readChar();
					statusMgrId = msg.correlationId;
					subscriberId = msg.messageId;
				}
				validity = true;
			}
			catch (Exception ex)
			{
				// Exceptions that do not map to java.lang.Exception are rethrown unchanged. Mapped
				// ones mark the entry invalid, and any fields already read keep their values.
				java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(MQMessage)", e);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Could not create MQSubEntry", null);
				}
				validity = false;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(MQMessage)", 2);
			}
		}
		internal virtual char getSubscriberState()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getSubscriberState()", "getter", java.lang.Character.valueOf(subscriberState));
			}
			return subscriberState;
		}
		internal virtual void setSubscriberState(char s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setSubscriberState(char)", "setter", java.lang.Character.valueOf(s));
			}
			subscriberState = s;
		}
		internal virtual void setStatusMgrId(byte[] v)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setStatusMgrId(byte [ ])", "setter", v);
			}
			statusMgrId = v;
		}
		/// <summary>
		/// Builds an entry from values in the order name, topic, queue name, selector, noLocal,
		/// statusMgrId, shared flag. subscriberId stays null and version stays 2 until the setters
		/// change them.
		/// </summary>
		internal MQSubEntry(String s1, String s2, String s3, String s4, bool b1, byte[] v1, bool b2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(String,String,String,String,boolean,byte [ ],boolean)", new Object[] {
		s1, s2, s3, s4, java.lang.Boolean.valueOf(b1), v1, java.lang.Boolean.valueOf(b2)});
			}
			name = s1;
			topic = s2;
			qName = s3;
			selector = s4;
			noLocal = b1;
			statusMgrId = v1;
			shared_queue = b2;
			subscriberState = 'u';
			validity = true;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "<init>(String,String,String,String,boolean,byte [ ],boolean)");
			}
		}
		internal virtual void setSubscriberId(byte[] v)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setSubscriberId(byte [ ])", "setter", v);
			}
			subscriberId = v;
		}
		internal virtual bool isValid()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "isValid()", "getter", java.lang.Boolean.valueOf(validity));
			}
			return validity;
		}
		public virtual String getName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getName()", "getter", name);
			}
			return name;
		}
		internal virtual int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getVersion()", "getter", java.lang.Integer.valueOf(version));
			}
			return version;
		}
		internal virtual byte[] getSubscriberId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getSubscriberId()", "getter", subscriberId);
			}
			return subscriberId;
		}
		public virtual String getQName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getQName()", "getter", qName);
			}
			return qName;
		}
		/// <summary>
		/// Serialises into a new message in the layout the parsing constructor reads, always
		/// starting with the newer signature. The shared flag and state are written whatever the
		/// version field holds. If writing raises an exception that maps to java.lang.Exception,
		/// the method returns null instead of a partly filled message.
		/// </summary>
		internal virtual com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage toMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "toMessage()");
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage msg = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
			try
			{
				msg.writeString(SIGNATURE);
				msg.writeInt(this.name.Length);
				msg.writeString(this.name);
				msg.writeInt(topic.Length);
				msg.writeString(topic);
				msg.writeInt((qName.Length));
				msg.writeString(qName);
				// A null selector is written as a bare 0 length with no string after it.
				if (selector == null)
				{
					msg.writeInt(0);
				}
				else
				{
					msg.writeInt((this.selector.Length));
					msg.writeString(selector);
				}
				msg.writeChar((noLocal) ? 'y' : 'n');
				msg.writeChar((shared_queue) ? 'y' : 'n');	
				msg.writeChar(subscriberState);
				// Each id is copied onto the message only when set, so a missing id leaves the new
				// message's own value in place.
				if (subscriberId != null)
				{
					msg.messageId = subscriberId;
				}
				if (statusMgrId != null)
				{
					msg.correlationId = statusMgrId;
				}
			}
			catch (Exception ex)
			{
				java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "toMessage()", e);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Could not convert MQSubEntry to MQMessage", null);
				}
				msg = null;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "toMessage()", msg);
			}
			return msg;
		}
		internal virtual bool getSharedQueue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getSharedQueue()", "getter", java.lang.Boolean.valueOf(shared_queue));
			}
			return shared_queue;
		}
		internal virtual byte[] getStatusMgrId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getStatusMgrId()", "getter", statusMgrId);
			}
			return statusMgrId;
		}
		public virtual void setName(String name)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setName(String)", "setter", name);
			}
			this.name = name;
		}
		internal virtual void setTopic(String topic)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setTopic(String)", "setter", topic);
			}
			this.topic = topic;
		}
		public virtual String getTopic()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getTopic()", "getter", topic);
			}
			return topic;
		}
		internal virtual void setQName(String qName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setQName(String)", "setter", qName);
			}
			this.qName = qName;
		}
		internal virtual void setSelector(String selector)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setSelector(String)", "setter", selector);
			}
			this.selector = selector;
		}
		public virtual String getSelector()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getSelector()", "getter", selector);
			}
			return selector;
		}
		internal virtual void setNoLocal(bool noLocal)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setNoLocal(boolean)", "setter", java.lang.Boolean.valueOf(noLocal));
			}
			this.noLocal = noLocal;
		}
		public virtual bool getNoLocal()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "getNoLocal()", "getter", java.lang.Boolean.valueOf(noLocal));
			}
			return noLocal;
		}
		internal virtual void setSharedQueue(bool sharedQueue)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setSharedQueue(boolean)", "setter", java.lang.Boolean.valueOf(sharedQueue));
			}
			shared_queue = sharedQueue;
		}
		internal virtual void setVersion(int v)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubEntry", "setVersion(int)", "setter", java.lang.Integer.valueOf(v));
			}
			version = v;
		}
		/// <summary>
		/// Multi-line dump for tracing. It leaves out state, statusMgrId and version.
		/// </summary>
		public override String toString()
		{
			return "\nName         : " + java.lang.String.valueOf(name) + "\nTopic        : " + java.lang.String.valueOf(topic) + "\nQueue Name   : " + java.lang.String.valueOf(qName) + "\nSelector     : " + java.lang.String.valueOf(selector) + "\nnoLocal?     : " + ((noLocal) ? 'Y' : 'N') + "\nsubscriberId : " + java.lang.String.valueOf(Utils.bytesToHex(subscriberId)) + "\nsharedQ?     : " + ((shared_queue) ? 'Y' : 'N');
		}

		/// <summary>
		/// Compares only name, topic and selector; queue name, flags, ids and state are ignored.
		/// For example, two entries named "s1" on topic "t" with null selectors are equal, but if
		/// one of them has selector "x" they are not. A null selector on this entry matches only a
		/// null selector on the other.
		/// </summary>
		public override bool equals(Object obj)
		{
			bool flag = false;
			if (obj is MQSubEntry)
			{
				MQSubEntry subEntry = (MQSubEntry) obj;
				if (selector == null)
				{
					flag = name.Equals(subEntry.name) && topic.Equals(subEntry.topic) && subEntry.selector == null;
				}
				else
				{
					flag = name.Equals(subEntry.name) && topic.Equals(subEntry.topic) && selector.Equals(subEntry.selector);
				}
			}
			return flag;
		}
		/// <summary>
		/// With assertions enabled this throws AssertionError. Otherwise it returns -1 for every
		/// entry, so equal entries still share a hash code.
		/// </summary>
		public override int hashCode()
		{
			if (!assertionsDisabled)
			{
				String str = "hashCode not designed";
				throw new java.lang.AssertionError(str);
			}
			return -1;
		}
	}
}
