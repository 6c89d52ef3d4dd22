/*
 * Holds put options in public fields and maps them onto one JMQI MQPMO structure created per
 * instance. Before a put, getJMQIStructure copies the options, context handle, resolved names,
 * destination counts and record fields into that structure. Afterwards, updateFromJMQIStructure
 * copies the returned values back into the same fields. Constructing with noReadBack set to true
 * turns the copy-back into a no-op, so the fields keep what the caller set even after the
 * structure has been filled in.
 */
using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>Put Message Options.</summary>
	/// <remarks>Allows the application to control how messages are put.</remarks>
	public class MQPutMessageOptions : JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQPutMessageOptions.java";
		protected internal const int sizeofMQPutMessageOptionsv1 = 128;
		protected internal const int sizeofMQPutMessageOptionsv2 = 152;
		public MQQueue contextReference;
		/// <summary>
		/// Only this handle reaches the structure, and the contextReference field is never read
		/// here. A null handle is sent as context 0.
		/// </summary>
		public Hobj contextReferenceHandle;
		public int invalidDestCount;
		private MQPMO jmqiStructure;
		public int knownDestCount;
		/// <summary>
		/// Only the bool constructor can change this. The default constructor leaves it false, so
		/// results are read back.
		/// </summary>
		private bool noReadBack;
		public int options;
		public int recordFields;
		public string resolvedQueueManagerName;
		public string resolvedQueueName;
		public int unknownDestCount;

		#region Fields and Methods

		/// <summary>Constructs an MQPutMessageOptions object.</summary>
		public MQPutMessageOptions()
			: base(MQSESSION.getJmqiEnv())
		{
			this.contextReference = null;
			this.contextReferenceHandle = null;
			this.invalidDestCount = 0;
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQPMO();
			this.knownDestCount = 0;
			this.noReadBack = false;
			this.options = 0;
			this.recordFields = 0;
			this.resolvedQueueManagerName = "";
			this.resolvedQueueName = "";
			this.unknownDestCount = 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "<init>()");
		}

		/// <summary>Constructs an MQPutMessageOptions object, specifying whether read back is to be omitted.</summary>
		public MQPutMessageOptions(bool noReadBack)
			: this()
		{
            // The chained this() has already set every field to its default, so a false argument
            // leaves noReadBack false. The flag is carried as 0 or 1, and only 1 sets it.
            int num = noReadBack ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "<init>(boolean)", new object[1]
				{
                    java.lang.Boolean.valueOf(num != 0)
                });
			if (num == 1)
				this.noReadBack = true;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "<init>(boolean)");
		}

        protected internal virtual MQPMO getJMQIStructure()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "getJMQIStructure()");
			this.jmqiStructure.setOptions(this.options);
			// For example, a null handle gives Context 0, and a handle whose integer form is 7
			// gives Context 7.
			int Context = this.contextReferenceHandle == null ? 0 : this.contextReferenceHandle.getIntegerHandle();
			this.jmqiStructure.setContext(Context);
			this.jmqiStructure.setResolvedQName(this.resolvedQueueName);
			this.jmqiStructure.setResolvedQMgrName(this.resolvedQueueManagerName);
			this.jmqiStructure.setKnownDestCount(this.knownDestCount);
			this.jmqiStructure.setUnknownDestCount(this.unknownDestCount);
			this.jmqiStructure.setInvalidDestCount(this.invalidDestCount);
			int recordFields = this.recordFields;
			this.jmqiStructure.setPutMsgRecFields(recordFields);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "getJMQIStructure()", jmqiStructure);
			return this.jmqiStructure;
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "updateFromJMQIStructure()");
			// When noReadBack is set, nothing is copied back. The structure still holds the
			// returned values, but the public fields keep the caller's values.
			if (!this.noReadBack)
			{
				// The options word is read back too, so any change made to it in the structure
				// replaces the caller's value in this object.
				this.options = this.jmqiStructure.getOptions();
				this.resolvedQueueName = this.jmqiStructure.getResolvedQName();
				this.resolvedQueueManagerName = this.jmqiStructure.getResolvedQMgrName();
				this.knownDestCount = this.jmqiStructure.getKnownDestCount();
				this.unknownDestCount = this.jmqiStructure.getUnknownDestCount();
				this.invalidDestCount = this.jmqiStructure.getInvalidDestCount();
				int putMsgRecFields = this.jmqiStructure.getPutMsgRecFields();
				this.recordFields = putMsgRecFields;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "updateFromJMQIStructure()");
		}

		#endregion Fields and Methods

		static MQPutMessageOptions()
		{
            // Runs once, when the type is first used, and only if tracing is already on at that
            // moment.
            if (!Trace.isOn)
                return;
            Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQPutMessageOptions", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQPutMessageOptions.java");
        }
	}
}
