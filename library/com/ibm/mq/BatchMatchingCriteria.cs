/*
 * Holds the parameters of a message get so that a later get can be compared with an earlier one:
 * the connection and object handles, the get options and match options, and the message,
 * correlation and group ids, sequence number and offset. One set overload fills the fields from a
 * message and its get options, and the other copies another instance. matches compares two
 * instances, and only fields whose bit is set in matchOptions take part.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	[Modifiers(Modifiers.Super)]
	internal sealed class BatchMatchingCriteria : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/BatchMatchingCriteria.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {17, 109, 103, 144, 103, 146})]
		public BatchMatchingCriteria() : base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.BatchMatchingCriteria", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.BatchMatchingCriteria", "<init>()");
			}
		}

		[LineNumberTable(new byte[] {7, 103, 155})]
		static BatchMatchingCriteria()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.BatchMatchingCriteria", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {55, 191, 160, 105})]
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("MatchingCriteria: msgId=").append(this.msgId).append(" correlId=").append(this.correlId).append(" groupId=").append(this.groupId);
			stringBuffer.append(" hcon=").append(this.hcon).append(" hobj=").append(this.hobj).append(" msgSeqNum=").append(this.msgSeqNum);
			stringBuffer.append(" offset=").append(this.offset).append(" options=").append(this.options).append(" matchOptions=").append(this.matchOptions);
			return stringBuffer.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			68, 103, 186, 108, 108, 108, 108, 108, 108, 108, 
			108, 204, 103, 146
		})]
		protected internal void set(BatchMatchingCriteria copyFrom)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.BatchMatchingCriteria", "set(BatchMatchingCriteria)", new object[]
				{
					copyFrom
				});
			}
			this.options = copyFrom.options;
			this.matchOptions = copyFrom.matchOptions;
			this.msgId = copyFrom.msgId;
			this.correlId = copyFrom.correlId;
			this.groupId = copyFrom.groupId;
			this.hcon = copyFrom.hcon;
			this.hobj = copyFrom.hobj;
			this.msgSeqNum = copyFrom.msgSeqNum;
			this.offset = copyFrom.offset;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.BatchMatchingCriteria", "set(BatchMatchingCriteria)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			100, 103, 223, 18, 103, 103, 109, 173, 107, 103, 
			108, 109, 143, 130, 139, 107, 103, 108, 109, 143, 
			130, 139, 107, 103, 108, 109, 143, 130, 139, 107, 
			108, 130, 135, 109, 108, 130, 231, 69, 103, 178
		})]
		protected internal void set(int hCon, int hObj, MQMsg2 msg, MQGetMessageOptions gmo)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.BatchMatchingCriteria", "set(int,int,MQMsg2,MQGetMessageOptions)", new object[]
				{
					Integer.valueOf(hCon),
					Integer.valueOf(hObj),
					msg,
					gmo
				});
			}
			this.hcon = hCon;
			this.hobj = hObj;
			this.options = gmo.options;
			this.matchOptions = gmo.matchOptions;
			if ((this.matchOptions & 1) == 1)
			{
				byte[] bytes = msg.getMessageId();
				// The id bytes are turned into a string so that matches can use string equality.
				this.msgId = java.lang.String.newhelper(bytes);
				// When the id equals the none constant, its bit is cleared: -2 is all ones except
				// the lowest bit, so matchOptions 3 becomes 2. The id string stays stored, but
				// matches no longer looks at it.
				if (Arrays.equals(bytes, MQC.MQMI_NONE))
				{
					this.matchOptions &= -2;
				}
			}
			else
			{
				this.msgId = "";
			}
			if ((this.matchOptions & 2) == 2)
			{
				byte[] bytes = msg.getCorrelationId();
				this.correlId = java.lang.String.newhelper(bytes);
				// -3 clears only bit 2, so for example matchOptions 6 becomes 4.
				if (Arrays.equals(bytes, MQC.MQCI_NONE))
				{
					this.matchOptions &= -3;
				}
			}
			else
			{
				this.correlId = "";
			}
			if ((this.matchOptions & 4) == 4)
			{
				byte[] bytes = msg.getGroupId();
				this.groupId = java.lang.String.newhelper(bytes);
				// -5 clears only bit 4, so for example matchOptions 5 becomes 1.
				if (Arrays.equals(bytes, MQC.MQGI_NONE))
				{
					this.matchOptions &= -5;
				}
			}
			else
			{
				this.groupId = "";
			}
			if ((this.matchOptions & 8) == 8)
			{
				this.msgSeqNum = msg.getMessageSequenceNumber();
			}
			else
			{
				this.msgSeqNum = 0;
			}
			if ((this.matchOptions & 16) == 16)
			{
				this.offset = msg.getOffset();
			}
			else
			{
				this.offset = 0;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.BatchMatchingCriteria", "set(int,int,MQMsg2,MQGetMessageOptions)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 110, 103, 186, 98, 127, 37, 98, 107, 155, 
			107, 155, 107, 155, 107, 150, 109, 246, 70, 103, 182
		})]
		protected internal bool matches(BatchMatchingCriteria cond)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.BatchMatchingCriteria", "matches(BatchMatchingCriteria)", new object[]
				{
					cond
				});
			}
			bool flag = false;
			if (this.hobj == cond.hobj && this.hcon == cond.hcon && this.options == cond.options && this.matchOptions == cond.matchOptions)
			{
				flag = true;
				if ((this.matchOptions & 1) == 1)
				{
					flag = (flag && this.msgId.Equals(cond.msgId));
				}
				if ((this.matchOptions & 2) == 2)
				{
					flag = (flag && this.correlId.Equals(cond.correlId));
				}
				if ((this.matchOptions & 4) == 4)
				{
					flag = (flag && this.groupId.Equals(cond.groupId));
				}
				if ((this.matchOptions & 8) == 8)
				{
					flag = (flag && this.msgSeqNum == cond.msgSeqNum);
				}
				if ((this.matchOptions & 16) == 16)
				{
					flag = (flag && this.offset == cond.offset);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.BatchMatchingCriteria", "matches(BatchMatchingCriteria)", Boolean.valueOf(flag));
			}
			return flag;
		}

		/// <summary>
		/// The get options copied from gmo, compared as a whole value by matches.
		/// </summary>
		private int options;

		/// <summary>
		/// The match options, after set has cleared the bits for ids equal to their none constant.
		/// </summary>
		private int matchOptions;

		/// <summary>
		/// The message id as a string, or empty when its bit was not set.
		/// </summary>
		private string msgId;

		private string correlId;

		private string groupId;

		protected internal int hcon;

		protected internal int hobj;

		private int msgSeqNum;

		private int offset;
	}
}
