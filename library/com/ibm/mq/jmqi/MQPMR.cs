using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using System;
using JmqiConstants = com.ibm.mq.constants.MQConstants;

namespace com.ibm.mq.jmqi
{
	
	/// <summary>
	/// <p>
	/// Corresponds to the MQPMR MQI structure
	/// </p>
	/// 
	/// </summary>
	public class MQPMR : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQPMR.java";
		
		private byte[] msgId;
		
		private byte[] correlId;
		
		private byte[] groupId;
		
		private int feedback;
		
		private byte[] accountingToken;
		
		private MQPMO owningPmo;
		
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="env">
		/// - this provides access to platform specific information
		/// </param>
		protected internal MQPMR(JmqiEnvironment env) : base(env)
		{
			// Arrays are allocated at full field length so that the setters can copy into them and
			// writeToBuffer can copy a fixed length out of them. The feedback default of 0 matches
			// an empty feedback code.
			msgId = new byte[24];
			correlId = new byte[24];
			groupId = new byte[24];
			feedback = 0;
			accountingToken = new byte[32];
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQPMR", "<init>(JmqiEnvironment)", new Object[]{env});
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQPMR", "<init>(JmqiEnvironment)");
		}
		
		/// <summary>
		/// Calculate the number of bytes required to contain the input fields of an
		/// MQPMR structure, given a putMsgRecFields value controlling which fields are
		/// present on the structure.
		/// </summary>
		/// <param name="putMsgRecFields">
		/// - the putMsgRecFields value which will be used when putting a message
		/// </param>
		/// <returns> the number of bytes required
		/// </returns>
		protected internal static int calcRequiredBufferSize(int putMsgRecFields)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.MQPMR", "calcRequiredBufferSize(int)", new Object[]{ putMsgRecFields });
			}
			
			// Size is the sum of the selected field lengths only. For example, with all five flags
			// set and the lengths matching the constructor arrays, 24 + 24 + 24 + 4 + 32 = 108
			// bytes; with only msgId and feedback set, 24 + 4 = 28 bytes. With no flags set the
			// size is 0.
			int size = 0;
			if ((putMsgRecFields & JmqiConstants.MQPMRF_MSG_ID) != 0)
			{
				size += JmqiConstants.MQ_MSG_ID_LENGTH;
			}
			if ((putMsgRecFields & JmqiConstants.MQPMRF_CORREL_ID) != 0)
			{
				size += JmqiConstants.MQ_CORREL_ID_LENGTH;
			}
			if ((putMsgRecFields & JmqiConstants.MQPMRF_GROUP_ID) != 0)
			{
				size += JmqiConstants.MQ_GROUP_ID_LENGTH;
			}
			if ((putMsgRecFields & JmqiConstants.MQPMRF_FEEDBACK) != 0)
			{
				size += com.ibm.mq.jmqi.@internal.JmqiDC.SIZE_OF_INT32;
			}
			if ((putMsgRecFields & JmqiConstants.MQPMRF_ACCOUNTING_TOKEN) != 0)
			{
				size += JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.MQPMR", "calcRequiredBufferSize(int)", size);
			return size;
		}
		
		/// <summary>
		/// Used by MQPMO to indicate which MQPMO structure owns this MQPMR.
		/// </summary>
		public virtual void setOwningPmo(MQPMO pmo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQPMR", "setOwningPmo(MQPMO)", "setter", pmo);
			// Holds only a reference; the selected fields are fetched from the owner on every
			// read, write and size request, so changing the owner's flags changes this structure's
			// layout.
			owningPmo = pmo;
		}
		
		/// <seealso cref="com.ibm.mq.jmqi.@internal.AbstractMqiStructure.writeToBuffer(byte[], int, int, bool, JmqiCodepage, JmqiTls)">
		/// </seealso>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQPMR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, offset, ptrSize, swap, cp, tls});
			}
			
			// Fields are laid out back to back with no padding, in the fixed order msgId,
			// correlId, groupId, feedback, accountingToken. This order must stay the same here, in
			// readFromBuffer and in calcRequiredBufferSize, or offsets will disagree.
			int cnt = offset;
			// The owning put options must be set through setOwningPmo before this call; with no
			// owner this line throws a NullReferenceException.
			int fields = owningPmo.getPutMsgRecFields();
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			
			if ((fields & JmqiConstants.MQPMRF_MSG_ID) != 0)
			{
				Array.Copy(msgId, 0, buffer, cnt, JmqiConstants.MQ_MSG_ID_LENGTH);
				cnt += JmqiConstants.MQ_MSG_ID_LENGTH;
			}
			if ((fields & JmqiConstants.MQPMRF_CORREL_ID) != 0)
			{
				Array.Copy(correlId, 0, buffer, cnt, JmqiConstants.MQ_CORREL_ID_LENGTH);
				cnt += JmqiConstants.MQ_CORREL_ID_LENGTH;
			}
			if ((fields & JmqiConstants.MQPMRF_GROUP_ID) != 0)
			{
				Array.Copy(groupId, 0, buffer, cnt, JmqiConstants.MQ_GROUP_ID_LENGTH);
				cnt += JmqiConstants.MQ_GROUP_ID_LENGTH;
			}
			if ((fields & JmqiConstants.MQPMRF_FEEDBACK) != 0)
			{
				// Only feedback is a number, so it is the only field whose byte order depends on
				// swap; the id and token arrays are copied as raw bytes.
				dc.writeI32(feedback, buffer, cnt, swap);
				cnt += JmqiDC.SIZE_OF_INT32;
			}
			if ((fields & JmqiConstants.MQPMRF_ACCOUNTING_TOKEN) != 0)
			{
				Array.Copy(accountingToken, 0, buffer, cnt, JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH);
				cnt += JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQPMR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", cnt);
			// Returns the offset just past the last byte written, not the number of bytes written;
			// with no fields selected it returns offset unchanged.
			return cnt;
		}
		
		/// <seealso cref="com.ibm.mq.jmqi.@internal.AbstractMqiStructure.readFromBuffer(byte[], int, int, bool, JmqiCodepage, JmqiTls)">
		/// </seealso>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQPMR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, offset, ptrSize, swap, cp, tls});
			}
			
			// Fields that the owning put options do not select are read as null, and feedback as
			// MQFB_NONE, so after a read the getters for unselected arrays return null rather than
			// the zeroed arrays made by the constructor.
			int cnt = offset;
			int fields = owningPmo.getPutMsgRecFields();
			// The environment is cast to JmqiSystemEnvironment to get the data converter; any
			// other environment type makes the cast throw.
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			
            if ((fields & JmqiConstants.MQPMRF_MSG_ID) != 0)
			{
				Array.Copy(buffer, cnt, msgId, 0, JmqiConstants.MQ_MSG_ID_LENGTH);
				cnt += JmqiConstants.MQ_MSG_ID_LENGTH;
			}
			else 
			{
				// The field is absent from the buffer, so cnt is not advanced and the next
				// selected field is read from the same position.
				msgId = null;
			}
			if ((fields & JmqiConstants.MQPMRF_CORREL_ID) != 0)
			{
				Array.Copy(buffer, cnt, correlId, 0, JmqiConstants.MQ_CORREL_ID_LENGTH);
				cnt += JmqiConstants.MQ_CORREL_ID_LENGTH;
			}
			else 
			{
				correlId = null;
			}
			if ((fields & JmqiConstants.MQPMRF_GROUP_ID) != 0)
			{
				Array.Copy(buffer, cnt, groupId, 0, JmqiConstants.MQ_GROUP_ID_LENGTH);
				cnt += JmqiConstants.MQ_GROUP_ID_LENGTH;
			}
			else 
			{
				groupId = null;
			}
			if ((fields & JmqiConstants.MQPMRF_FEEDBACK) != 0)
			{
				feedback = dc.readI32(buffer, cnt, swap);
				cnt += JmqiDC.SIZE_OF_INT32;
			}
			else 
			{
				// Feedback is an int and cannot be null, so an absent value is shown as MQFB_NONE
				// instead.
				feedback = JmqiConstants.MQFB_NONE;
			}
			if ((fields & JmqiConstants.MQPMRF_ACCOUNTING_TOKEN) != 0)
			{
				Array.Copy(buffer, cnt, accountingToken, 0, JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH);
				cnt += JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH;
			}
			else 
			{
				accountingToken = null;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQPMR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", cnt);
			return cnt;
		}
		
		//------------------------------------------------------------------------
		//   Getters and setters
		//------------------------------------------------------------------------
		
		
		/// <summary>
		/// Return a byte[] containing the accounting token present in the structure
		/// </summary>
		public virtual byte[] getAccountingToken()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getAccountingToken()", accountingToken);
			// Returns the internal array itself, not a copy, so a caller that changes it changes
			// the structure.
			return accountingToken;
		}
		
		/// <summary>
		/// Set the contents of the accounting token field of the structure
		/// </summary>
		/// <param name="accountingToken">
		/// a byte[] containing MQ_ACCOUNTING_TOKEN_LENGTH byte of data
		/// </param>
		public virtual void setAccountingToken(byte[] accountingToken)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "setAccountingToken(byte [ ])", accountingToken);
			// Copies a fixed MQ_ACCOUNTING_TOKEN_LENGTH bytes into the existing array rather than
			// keeping the caller's reference, so the input must be at least that long.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(accountingToken, 0, this.accountingToken, 0, JmqiConstants.MQ_ACCOUNTING_TOKEN_LENGTH);
		}
		
		
		/// <summary>
		/// Return a byte[] containing the correlId present in the structure
		/// </summary>
		public virtual byte[] getCorrelId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getCorrelId()", correlId);
			// Returns the internal array, which is null after a read that did not select this
			// field.
			return correlId;
		}
		
		/// <summary>
		/// Set the contents of the correlId field of the structure
		/// </summary>
		/// <param name="correlId">
		/// a byte[] containing MQ_CORREL_ID_LENGTH byte of data
		/// </param>
		public virtual void setCorrelId(byte[] correlId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "setCorrelId(byte [ ])", correlId);
			// Copies a fixed MQ_CORREL_ID_LENGTH bytes into the existing array; the caller's array
			// is not kept.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(correlId, 0, this.correlId, 0, JmqiConstants.MQ_CORREL_ID_LENGTH);
		}
		
		
		/// <summary>
		/// Return the feedback code present in the structure
		/// </summary>
		public virtual int getFeedback()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQPMR", "getFeedback()", "getter", feedback);
			return feedback;
		}
		
		/// <summary>
		/// Set the feedback code field of the structure
		/// </summary>
		/// <param name="feedback">
		/// a 32 bit signed integer
		/// </param>
		public virtual void setFeedback(int feedback)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQPMR", "setFeedback(int)", "setter", feedback);
			this.feedback = feedback;
		}
		
		
		/// <summary>
		/// Return a byte[] containing the groupId present in the structure
		/// </summary>
		public virtual byte[] getGroupId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getGroupId()", groupId);
			return groupId;
		}
		
		/// <summary>
		/// Set the contents of the groupId field of the structure
		/// </summary>
		/// <param name="groupId">
		/// a byte[] containing MQ_GROUP_ID_LENGTH byte of data
		/// </param>
		public virtual void setGroupId(byte[] groupId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "setGroupId(byte [ ])", groupId);
			// Copies a fixed MQ_GROUP_ID_LENGTH bytes into the existing array; the caller's array
			// is not kept.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(groupId, 0, this.groupId, 0, JmqiConstants.MQ_GROUP_ID_LENGTH);
		}
		
		
		/// <summary>
		/// Return a byte[] containing the msgId present in the structure
		/// </summary>
		public virtual byte[] getMsgId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getMsgId()", msgId);
			return msgId;
		}
		
		/// <summary>
		/// Set the contents of the msgId field of the structure
		/// </summary>
		/// <param name="msgId">
		/// a byte[] containing MQ_MSG_ID_LENGTH byte of data
		/// </param>
		public virtual void setMsgId(byte[] msgId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "setMsgId(byte [ ])", msgId);
			// Copies a fixed MQ_MSG_ID_LENGTH bytes into the existing array; the caller's array is
			// not kept.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(msgId, 0, this.msgId, 0, JmqiConstants.MQ_MSG_ID_LENGTH);
		}
		
		/// <seealso cref="com.ibm.mq.jmqi.@internal.AbstractMqiStructure.getRequiredBufferSize(int, com.ibm.mq.jmqi.system.JmqiCodepage)">
		/// </seealso>
		public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			// The size follows the owner's field flags, so the owner must be set first, and the
			// same flags must be in force when writeToBuffer is called, or the buffer will be the
			// wrong size.
			return calcRequiredBufferSize(owningPmo.getPutMsgRecFields());
		}
		
		/// <seealso cref="com.ibm.mq.jmqi.@internal.AbstractMqiStructure.addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter)">
		/// </seealso>
		public override void  addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			// All five fields are listed whatever the owner's flags are, so values that would not
			// be written or read still appear in formatted output.
			fmt.add("msgId", msgId);
			fmt.add("correlId", correlId);
			fmt.add("groupId", groupId);
			fmt.add("feedback", feedback);
			fmt.add("accountingToken", accountingToken);
		}
		
		static MQPMR()
		{
			com.ibm.mq.jmqi.@internal.AbstractMqiStructure.xk();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQPMR", "static", "SCCS id", sccsid1);
			}
		}
	}
}
