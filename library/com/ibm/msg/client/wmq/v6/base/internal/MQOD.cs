/*
 * Keeps an object descriptor's settings in public fields and maps them onto one JMQI MQOD
 * structure, which is created per instance from the session's environment. Callers set the fields,
 * then call getJMQIStructure to copy them into that structure before it is passed on. After the
 * call returns, updateFromJMQIStructure copies the type, names and user id back into the fields.
 * The destination-count and record getters read the structure directly, so they report only what
 * the last call through it left there.
 */
using System;

using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>Object descriptor: names the queue manager object (for example, a queue) to be opened.</summary>
	public class MQOD : JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQOD.java";
		protected internal const int sizeOfMQODv1 = 168;
		protected internal const int sizeOfMQODv2 = 200;
		public string AlternateUserId;
		/// <summary>
		/// Starts at 0. getJMQIStructure writes it into the structure's known-destination count,
		/// and updateFromJMQIStructure does not read it back.
		/// </summary>
		protected internal int browseMarkTimeout;
		public string DynamicQName;
		private com.ibm.mq.jmqi.MQOD jmqiStructure;
		public string ObjectName;
		public string ObjectQMgrName;
		public int ObjectType;

		public MQOD()
			: base(MQSESSION.getJmqiEnv())
		{
			this.AlternateUserId = "";
			this.browseMarkTimeout = 0;
			// Built from the session's product prefix. For example, a prefix of "P" gives "P.*".
			this.DynamicQName = MQSESSION.getProductPrefix() + ".*";
			// This one structure is reused by every call on this instance, so two operations in
			// progress through the same instance would overwrite each other's values.
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQOD();
			this.ObjectName = "";
			this.ObjectQMgrName = "";
			this.ObjectType = 1;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "<init>()");
		}

		/// <summary>
		/// This and the other count getters return whatever the structure currently holds, not a
		/// field of this class, so they return real results only after the structure has been used.
		/// </summary>
		protected internal virtual int getInvalidDestCount()
		{
			int invalidDestCount = this.jmqiStructure.getInvalidDestCount();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "getInvalidDestCount()", "getter", java.lang.Integer.valueOf(invalidDestCount));
			return invalidDestCount;
		}

		protected internal virtual com.ibm.mq.jmqi.MQOD getJMQIStructure()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "getJMQIStructure()");
			// Copies the fields on every call, so edits made after construction take effect. The
			// same structure object is returned each time, not a new one.
			this.jmqiStructure.setObjectType(this.ObjectType);
			this.jmqiStructure.setObjectName(this.ObjectName);
			this.jmqiStructure.setObjectQMgrName(this.ObjectQMgrName);
			this.jmqiStructure.setDynamicQName(this.DynamicQName);
			this.jmqiStructure.setAlternateUserId(this.AlternateUserId);
			this.jmqiStructure.setKnownDestCount(this.browseMarkTimeout);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "getJMQIStructure()", jmqiStructure);
			return this.jmqiStructure;
		}

		protected internal virtual int getKnownDestCount()
		{
			int knownDestCount = this.jmqiStructure.getKnownDestCount();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "getKnownDestCount()", "getter", java.lang.Integer.valueOf(knownDestCount));
			return knownDestCount;
		}

		protected internal virtual int GetNumberofRecords()
		{
			int recsPresent = this.jmqiStructure.getRecsPresent();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "GetNumberofRecords()", "getter", java.lang.Integer.valueOf(recsPresent));
			return recsPresent;
		}

		protected internal virtual int getUnknownDestCount()
		{
			int unknownDestCount = this.jmqiStructure.getUnknownDestCount();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "getUnknownDestCount()", "getter", java.lang.Integer.valueOf(unknownDestCount));
			return unknownDestCount;
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "updateFromJMQIStructure()");
			// Only these five values come back. The destination counts stay in the structure and
			// are read on demand by the getters.
			this.ObjectType = this.jmqiStructure.getObjectType();
			this.ObjectName = this.jmqiStructure.getObjectName();
			this.ObjectQMgrName = this.jmqiStructure.getObjectQMgrName();
			this.DynamicQName = this.jmqiStructure.getDynamicQName();
			this.AlternateUserId = this.jmqiStructure.getAlternateUserId();
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQOD", "updateFromJMQIStructure()");
		}

		static MQOD()
		{
            // Runs once, when the type is first used, and writes the identifier to the trace only
            // if tracing is already on at that moment.
            if (!Trace.isOn)
                return;
            Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQOD", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQOD.java");
        }
	}
}
