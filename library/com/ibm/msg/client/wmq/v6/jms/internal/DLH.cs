/*
 * Reads and writes the dead-letter header that sits in front of a message body. One constructor
 * parses the header from an MQMessage positioned at its start, and the other builds a blank
 * header. The two write overloads put the header ahead of a body. Parsing saves the message's
 * character set and encoding first, because getString decodes every text field with them. Both
 * writes store the body's own encoding, character set and format in the header, relabel the
 * message as native encoding, character set 0 and a dead-letter format, then call writeDLHFields,
 * which writes fields in the same order and widths the parser reads. Failures that map to a Java
 * exception are rethrown as JMSException with the cause linked.
 */
using System.Runtime.CompilerServices;

using MQConstants = com.ibm.mq.constants.MQConstants;

using Trace = com.ibm.msg.client.commonservices.trace.Trace;

using JMSException = javax.jms.JMSException;

using IKVM.Attributes;

using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	
	
	[Modifiers(Modifiers.Final)]
	internal sealed class DLH:java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void  akn()
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";
		
		// string constants for the MQDLH structure id and format
		private const string MQDLH_STRUC_ID = "DLH ";
		
		/// <summary>
		/// The parsing constructor accepts only this version; any other value it reads aborts the
		/// parse.
		/// </summary>
		private const int MQDLH_VERSION_1 = 1;
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q " + "pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/DLH.java";
		
		// members of the MQDLH structure
		private int codedCharSetId;
		
		/// <summary>
		/// writeDLHFields pads this to 48 characters on output, which matches the 48 bytes the
		/// parsing constructor reads for it.
		/// </summary>
		internal string destQMgrName;
		
		internal string destQName;
		
		/// <summary>
		/// This is the encoding of the data that follows the header, not of the header itself. Both
		/// writes copy it from the source before they overwrite the message's own encoding.
		/// </summary>
		private int encoding;
		
		private string format;
		
		/// <summary>
		/// These hold the character set and encoding of the message the header was parsed from.
		/// Only the parsing constructor sets them, so in a header built by the default constructor
		/// they stay 0. getString decodes with them.
		/// </summary>
		private int msgCharSet;
		private int msgEncoding;
		
		internal string putApplName;
		
		internal int putApplType;
		
		internal string putDate;
		
		internal string putTime;
		
		internal int reason;
		
		private string strucId;
		
		private int version;
		
		/*
		* Convert a byte array into a string using the character set and encoding of the message.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 154, 103, 250, 70, 184, 103, 209, 103, 177, 183, 97, 103, 209, 103, 242, 69, 109, 103, 179, 103, 178})]
		[Throws(new System.String[]{"java.io.UnsupportedEncodingException"})]
		private string  getString(byte[] a)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", new System.Object[]{a});
			
			// Convert the byte array to string
			try
			{
				System.String temp_object;
				// Decodes with the charset resolved from the saved message character set and
				// encoding. A JMSException raised here is rethrown as
				// UnsupportedEncodingException, which the parsing constructor's catch then wraps
				// as MQJMS1076.
				temp_object = java.lang.String.newhelper(a, MQJMSMessage.getCharacterSetString(this.msgCharSet, this.msgEncoding));
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", temp_object);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", temp_object);
				return temp_object;
			}
			catch (JMSException jmsex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", jmsex);
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", jmsex, 1);
				java.io.UnsupportedEncodingException temp_object;
				// Only the message text is carried over; the JMSException itself is not attached
				// as a cause.
				temp_object = new java.io.UnsupportedEncodingException(jmsex.getMessage());
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", temp_object, 1);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "getString(byte [ ])", temp_object);
				throw temp_object;
			}
		}
		
		/*
		* Write the fields of the MQDLH structure to the specified MQMessage at its current position.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"java.io.IOException"})]
		[LineNumberTable(new byte[]{161, 149, 103, 250, 84, 108, 108, 108, 115, 115, 108, 108, 108, 108, 115, 114, 114, 
			103, 178})]
		private void  writeDLHFields(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage a)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "writeDLHFields(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new System.Object[]{a});
			
			// The order and widths here must match the read order in the parsing constructor: id,
			// version, reason, two 48-wide names, encoding, character set, format, application
			// type, a 28-wide name, then an 8-wide date and an 8-wide time. strucId and format are
			// not padded, so they rely on already being 4 and 8 characters long.
			a.writeString(this.strucId);
			a.writeInt(this.version);
			a.writeInt(this.reason);
			a.writeString(Utils.padString(this.destQName, 48));
			a.writeString(Utils.padString(this.destQMgrName, 48));
			a.writeInt(this.encoding);
			a.writeInt(this.codedCharSetId);
			a.writeString(this.format);
			a.writeInt(this.putApplType);
			a.writeString(Utils.padString(this.putApplName, 28));
			a.writeString(Utils.padString(this.putDate, 8));
			a.writeString(Utils.padString(this.putTime, 8));
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "writeDLHFields(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
		}
		
		/*
		* Construct an object of this class with default field values
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{60, 104, 103, 144, 107, 103, 103, 110, 110, 107, 103, 107, 103, 110, 109, 109, 103, 
			146})]
		internal DLH()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>()");
			// Builds a blank header whose string fields are padded to the widths writeDLHFields
			// uses, with native encoding and an eight-space format, so the header can be written
			// before any caller sets a field.
			this.strucId = MQDLH_STRUC_ID;
			this.version = MQDLH_VERSION_1;
			this.reason = 0;
			this.destQName = Utils.padString(null, 48);
			this.destQMgrName = Utils.padString(null, 48);
			this.encoding = MQConstants.MQENC_NATIVE;
			this.codedCharSetId = 0;
			this.format = "        ";
			this.putApplType = 0;
			this.putApplName = Utils.padString(null, 28);
			this.putDate = Utils.padString(null, 8);
			this.putTime = Utils.padString(null, 8);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>()");
		}
		
		/*
		* Construct an object of this class from the contents of a specified MQMessage object
		* The position in the message must be set to the start of the MQDLH before calling this constructor.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{97, 104, 103, 218, 99, 107, 103, 178, 231, 69, 108, 204, 103, 105, 109, 114, 107, 
			103, 178, 231, 69, 108, 105, 107, 103, 178, 231, 69, 172, 104, 106, 173, 106, 173, 
			172, 172, 103, 105, 173, 172, 104, 106, 173, 103, 105, 173, 105, 255, 7, 79, 226, 
			52, 98, 103, 178, 108, 105, 103, 179, 168, 103, 176})]
		internal DLH(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage a)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new System.Object[]{a});
			
			// Check for null output MQMessage
			if (a == null)
			{
				JMSException temp_object;
				// A null message fails at once with MQJMS1074, before any field is read.
				temp_object = ConfigEnvironment.newException("MQJMS1074");
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", temp_object, 1);
				throw temp_object;
			}
			
			// Save the encoding and character set used in the MQMessage
			this.msgCharSet = a.characterSet;
			// These are saved before any read, because every getString call below decodes with
			// them.
			this.msgEncoding = a.encoding;
			
			// Parse the message's data to get the DLH structure out
			try
			{
				// Worked example: the reads below take 4+4+4+48+48+4+4+8+4+28+8+8 = 172 bytes,
				// which leaves the message positioned at the first byte of the body after the
				// header.
				byte[] temp_sbyteArray0 = new byte[4];
				a.readFully(temp_sbyteArray0, 0, 4);
				this.strucId = this.getString(temp_sbyteArray0);
				// A wrong id throws a plain exception that the catch below wraps as MQJMS1076.
				// Callers see which check failed only through the linked exception.
				if (!this.strucId.Equals(MQDLH_STRUC_ID))
				{
					java.lang.Exception temp_object;
					temp_object = new java.lang.Exception("strucId");
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", temp_object, 2);
					throw temp_object;
				}
				
				this.version = a.readInt();
				// Any version other than 1 stops the parse before the reads that depend on the
				// layout.
				if (this.version != MQDLH_VERSION_1)
				{
					java.lang.Exception temp_object;
					temp_object = new java.lang.Exception("version");
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", temp_object, 3);
					throw temp_object;
				}
				
				this.reason = a.readInt();
				
				temp_sbyteArray0 = new byte[48];
				a.readFully(temp_sbyteArray0, 0, 48);
				this.destQName = this.getString(temp_sbyteArray0);
				// The 48-byte buffer is reused here; readFully fills all 48 bytes, so nothing from
				// the queue name is left in it.
				a.readFully(temp_sbyteArray0, 0, 48);
				this.destQMgrName = this.getString(temp_sbyteArray0);
				
				this.encoding = a.readInt();
				this.codedCharSetId = a.readInt();
				temp_sbyteArray0 = new byte[8];
				a.readFully(temp_sbyteArray0, 0, 8);
				this.format = this.getString(temp_sbyteArray0);
				this.putApplType = a.readInt();
				temp_sbyteArray0 = new byte[28];
				a.readFully(temp_sbyteArray0, 0, 28);
				this.putApplName = this.getString(temp_sbyteArray0);
				temp_sbyteArray0 = new byte[8];
				a.readFully(temp_sbyteArray0, 0, 8);
				this.putDate = this.getString(temp_sbyteArray0);
				// The 8-byte buffer is reused in the same way for the time after the date.
				a.readFully(temp_sbyteArray0, 0, 8);
				this.putTime = this.getString(temp_sbyteArray0);
			}
			catch (System.Exception temp_object)
			{
				// When the mapping yields null, the original exception is rethrown unchanged.
				// Otherwise it is linked under MQJMS1076, so a short read, a wrong id or a wrong
				// version all surface the same way.
				java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(temp_object, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null) throw;
				
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", e);
				JMSException temp_exception;
				temp_exception = ConfigEnvironment.newException("MQJMS1076");
				temp_exception.setLinkedException(e);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", temp_exception, 4);
				throw temp_exception;
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
		}
		
		/*
		* Returns the string representation of the DLH structure without including the message data.
		* @return string representation of this DLH object.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 211, 134, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 127, 
			17, 127, 17, 127, 17, 127, 17, 159, 17, 103})]
		public override string  toString()
		{
			// Writes one field per line, with string fields in single quotes so that padding
			// spaces stay visible. The last line has no trailing newline, and no message data is
			// included.
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			
			a.append("StrucId='" + this.strucId + "'\n");
			a.append("Version=" + this.version + "\n");
			a.append("Reason=" + this.reason + "\n");
			a.append("DestQName='" + this.destQName + "'\n");
			a.append("DestQMgrName='" + this.destQMgrName + "'\n");
			a.append("Encoding=" + this.encoding + "\n");
			a.append("CodedCharSetId=" + this.codedCharSetId + "\n");
			a.append("Format='" + this.format + "'\n");
			a.append("PutApplType=" + this.putApplType + "\n");
			a.append("PutApplName='" + this.putApplName + "'\n");
			a.append("PutDate='" + this.putDate + "'\n");
			a.append("PutTime='" + this.putTime + "'");
			
			return a.ToString();
		}
		
		/*
		* Write the data from a DLH object to a specified MQMessage.
		* The existing message data is written again after the MQDLH.
		* The position in the message must be set to the start before calling this method
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{160, 242, 103, 250, 70, 108, 108, 172, 107, 103, 171, 103, 103, 103, 167, 103, 167, 
			254, 80, 226, 51, 97, 103, 177, 108, 104, 103, 178, 200, 103, 176})]
		internal void  write(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage a)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new System.Object[]{a});
			
			try
			{
				// The body's current description is saved into the header before the message is
				// relabelled. Otherwise the header would record native encoding, character set 0
				// and the dead-letter format instead of the body's own values.
				this.encoding = a.encoding;
				this.codedCharSetId = a.characterSet;
				this.format = a.format;
				
				a.encoding = MQConstants.MQENC_NATIVE;
				a.characterSet = 0;
				a.format = "MQDEAD  ";
				
				// Worked example: a 100-byte body is copied out in full, the position goes back to
				// 0, the header is written over the front, and the 100 bytes are written after it.
				// The message grows by the length of the header.
				int messageBodyLength = a.getMessageLength();
				
				byte[] buffer = new byte[messageBodyLength];
				
				// Seeking to 0 before the copy reads the whole body, and seeking to 0 again after
				// it puts the header at the start. The whole body is held in memory in between.
				a.seek(0);
				a.readFully(buffer);
				a.seek(0);
				
				this.writeDLHFields(a);
				
				a.write(buffer);
			}
			catch (System.Exception temp_object)
			{
				java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(temp_object, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null) throw;
				
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", e);
				
				JMSException temp_exception;
				// The cause is linked under MQJMS1075 when it maps to a Java exception; a null
				// mapping rethrows the original unchanged.
				temp_exception = ConfigEnvironment.newException("MQJMS1075");
				temp_exception.setLinkedException(e);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", temp_exception);
				throw temp_exception;
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
		}
		
		/*
		* Write the data from a DLH object to a specified MQMessage.
		* The MQDLH is written first and the message data of the supplied MQMsg2 follows it.
		* The position in the message must be set to the start before calling this method
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"javax.jms.JMSException"})]
		[LineNumberTable(new byte[]{161, 52, 103, 254, 71, 102, 103, 230, 69, 108, 108, 172, 107, 103, 171, 108, 108, 108, 
			108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 103, 108, 
			108, 108, 172, 98, 167, 167, 103, 255, 6, 82, 226, 49, 98, 103, 210, 108, 105, 
			103, 210, 200, 103, 208})]
		protected internal void  write(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage a, com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 b)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new System.Object[]{a, b});
			
			// The body from b goes through an in-memory stream and is copied out as one array. It
			// is written to a after the header, at a's current position; any existing content of a
			// is not read.
			java.io.ByteArrayOutputStream theByteArrayOutputStream = new java.io.ByteArrayOutputStream();
			java.io.DataOutputStream theDataOutputStream = new java.io.DataOutputStream(theByteArrayOutputStream);
			// The put time arrives as milliseconds. It is turned into a date through this
			// calendar, which uses the default time zone and locale.
			java.util.GregorianCalendar theCalendar = new java.util.GregorianCalendar();
			
			try
			{
				// The header's encoding, character set and format come from the source message b,
				// not from a, because a only receives the result.
				this.encoding = b.getEncoding();
				this.codedCharSetId = b.getCharacterSet();
				this.format = b.getFormat();
				
				a.encoding = MQConstants.MQENC_NATIVE;
				a.characterSet = 0;
				// The message properties copied below come from b one by one, so a ends up
				// carrying b's identity and routing fields with the header in front of b's data.
				a.format = MQConstants.MQFMT_DEAD_LETTER_HEADER;
				
				// Copy fields from the supplied MQMsg2 to the MQMessage
				a.accountingToken = b.getAccountingToken();
				a.applicationIdData = b.getApplicationIdData();
				a.applicationOriginData = b.getApplicationOriginData();
				a.backoutCount = b.getBackoutCount();
				a.correlationId = b.getCorrelationId();
				a.expiry = b.getExpiry();
				a.feedback = b.getFeedback();
				a.groupId = b.getGroupId();
				a.messageFlags = b.getMessageFlags();
				a.messageId = b.getMessageId();
				a.messageSequenceNumber = b.getMessageSequenceNumber();
				a.messageType = b.getMessageType();
				a.persistence = b.getPersistence();
				a.priority = b.getPriority();
				a.putApplicationName = b.getPutApplicationName();
				a.putApplicationType = b.getPutApplicationType();
				theCalendar.setTimeInMillis(b.getPutTimeMillis());
				a.putDateTime = theCalendar;
				a.replyToQueueManagerName = b.getReplyToQueueManagerName();
				a.replyToQueueName = b.getReplyToQueueName();
				a.report = b.getReport();
				a.userId = b.getUserId();
				
				// Get the message data from the source MQMsg2 object
				byte[] messageData = b.getMessageData();
				
				// Write the MQDLH fields into the destination MQMessage
				this.writeDLHFields(a);
				
				// Write the message data into the ByteArrayOutputStream
				theDataOutputStream.write(messageData);
				
				// Copy the contents of the ByteArrayOutputStream to the destination MQMessage
				a.write(theByteArrayOutputStream.toByteArray());
			}
			catch (System.Exception temp_object)
			{
				java.lang.Exception temp_object2;
				// As in the other write, a null mapping rethrows the original exception, and any
				// other is linked under MQJMS1075.
				temp_object2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(temp_object, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (temp_object2 == null) throw;
				
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", temp_object2);
				
				JMSException temp_exception;
				temp_exception = ConfigEnvironment.newException("MQJMS1075");
				temp_exception.setLinkedException(temp_object2);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", temp_exception);
				throw temp_exception;
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.DLH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
		}
		
		[LineNumberTable(new byte[]{5, 103, 187})]
		static DLH()
		{
			// Runs once, when the type is first used. It records the source identifier only if
			// tracing is on at that moment.
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.DLH", "static", "SCCS id", sccsid);
		}
	}
}
