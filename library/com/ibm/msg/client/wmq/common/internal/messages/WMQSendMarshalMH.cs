/*
 * Prepares a message for sending. Its main step either hands property writing to the base
 * marshaller or, when the message supplies MD or V6 prefix data, builds four Triplets from the
 * provider message and keeps them for getTriplets. writeMessageProperties makes that choice.
 * resetSendState clears the kept array so the next message starts without one, and
 * informSendMarshal passes straight to the base class. Trace calls wrap each method and run only
 * while Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	public class WMQSendMarshalMH : WMQSendMarshal
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQSendMarshalMH.java";

		/// <summary>
		/// Set only by writeMessageProperties on its triplet path. Any other path leaves it
		/// unchanged, so clearing it between messages depends on resetSendState.
		/// </summary>
		private com.ibm.mq.jmqi.system.zrfp.Triplet[] triplets;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void zq()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			21,
			104,
			103,
			208,
			103,
			178
		})]
		internal WMQSendMarshalMH()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			40,
			103,
			240,
			69,
			166,
			103,
			103,
			178
		})]
		protected internal override void resetSendState()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "resetSendState()");
			}
			// The base state is reset first, then the field this subclass adds.
			base.resetSendState();
			// After this, getTriplets returns null until writeMessageProperties builds a new
			// array.
			this.triplets = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "resetSendState()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			61,
			103,
			187
		})]
		public virtual com.ibm.mq.jmqi.system.zrfp.Triplet[] getTriplets()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "getTriplets()", "getter", this.triplets);
			}
			// Returns the field's array itself, or null if none was built since the last reset.
			return this.triplets;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			78,
			103,
			255,
			9,
			76,
			113,
			150,
			104,
			103,
			179,
			161,
			135,
			103,
			98,
			140,
			108,
			119,
			120,
			119,
			247,
			72,
			108,
			108,
			103,
			179
		})]
		[Throws(new String[]
		{
			"javax.jms.JMSException"
		})]
		protected internal override void writeMessageProperties(int bodyEncoding, int bodyCcsid)
		{
			// The value the destination's mdWriteEnabled property must equal for the base path to
			// be taken.
			bool expectedWriteEnabled = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "writeMessageProperties(int,int)", new object[]
				{
					bodyEncoding,
					bodyCcsid
				});
			}
			string mqmdFormat = ((WMQMessageProps)this.providerMessage).getStringProperty("JMS_IBM_MQMD_Format");
			// Both conditions must hold to defer to the base class. For example, if
			// JMS_IBM_MQMD_Format is set but mdWriteEnabled is false, control falls through to the
			// triplet path below.
			if (mqmdFormat != null && this.destination.getBooleanProperty("mdWriteEnabled") == expectedWriteEnabled)
			{
				base.writeMessageProperties(bodyEncoding, bodyCcsid);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// An exit value of 1 marks the base-class path in the trace, and 2 marks the
					// path below.
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "writeMessageProperties(int,int)", 1);
				}
				return;
			}
			// The result is 1 if the message supplies either MDs or V6 prefixes, and 0 if it
			// supplies neither.
			int propertiesRequired = (WMQMarshalUtils.suppliesMds(this.providerMessage) || WMQMarshalUtils.suppliesV6Prefixes(this.providerMessage)) ? 1 : 0;
			if (propertiesRequired == 1)
			{
				int index = 0;
				// Persistence is read from the owner's MD and passed to getTripletJms as a
				// boolean, so the JMS triplet reflects it.
				int persistent = WMQMarshalUtils.getPersistenceFromMD(this.owner) ? 1 : 0;
				// The slots are filled in a fixed order of Mcd, Jms, Mqext and Usr, which leaves
				// index at 4 and every slot filled.
				this.triplets = new com.ibm.mq.jmqi.system.zrfp.Triplet[4];
				this.triplets[index++] = this.providerMessage.getTripletMcd();
				this.triplets[index++] = this.providerMessage.getTripletJms(persistent != 0);
				this.triplets[index++] = this.providerMessage.getTripletMqext();
				this.triplets[index++] = this.providerMessage.getTripletUsr();
			}
			// Encoding and CCSID are set on the MQMD on this path whether or not triplets were
			// built.
			this.mqmd.setEncoding(bodyEncoding);
			this.mqmd.setCodedCharSetId(bodyCcsid);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "writeMessageProperties(int,int)", 2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			73,
			103,
			186,
			103,
			103,
			178
		})]
		[Throws(new String[]
		{
			"javax.jms.JMSException"
		})]
		public override void informSendMarshal(com.ibm.mq.jmqi.MQMD md)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "informSendMarshal(MQMD)", new object[]
				{
					md
				});
			}
			// No work of its own is added here apart from tracing.
			base.informSendMarshal(md);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "informSendMarshal(MQMD)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			132,
			133,
			103,
			187
		})]
		static WMQSendMarshalMH()
		{
			// The base class's static member is called before this class's identifier is traced.
			WMQSendMarshal.zp();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshalMH", "static", "SCCS id", WMQSendMarshalMH.sccsid2);
			}
		}
	}
}
