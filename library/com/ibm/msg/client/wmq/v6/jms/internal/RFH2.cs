using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using BaseMQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
	using MQMessage = com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage;
	using MQSESSION = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using IOException = java.io.IOException;
	using UnsupportedEncodingException = java.io.UnsupportedEncodingException;
	using JMSException = javax.jms.JMSException;

	/// <summary>
	/// <p>Title: RFH2 
	/// <p>Description: Class that implements MQRFH2.
	/// </summary>
	public class RFH2
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 " + "All Rights Reserved. US Government Users Restricted Rights" + " - Use, duplication or disclosure restricted by GSA ADP Schedule" + " Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/RFH2.java";

		/// <summary>
		/// MQRFH Structure Identifier
		/// </summary>
		private const string MQRFH_STRUC_ID = "RFH ";
		private const int MQRFH_ASCII_STRUC_ID_INT = 1380337696;
		private const int MQRFH_EBCDIC_STRUC_ID_INT = -641284032;

		private static byte[] SPACES = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };

		/// <summary>
		/// MQRFH version 2
		/// 
		/// </summary>
		private const int MQRFH_VERSION_2 = 2;

		/// <summary>
		/// MQRFH version 2 Length of fixed area without any name-value strings
		/// </summary>
		private const int MQRFH_STRUC_LENGTH_FIXED_2 = 36;

		/// <summary>
		/// MQRFH fields
		/// </summary>
		private string strucId;
		private int version;
		private int strucLength;
		private int encoding;
		private int codedCharSetId;
		private string format;
		private int flags;
		private int nameValueCCSID;
		private java.util.Vector folders;

		private string nameValueString;

		/// <summary>
		/// actual length of name-value string.(padded to multiple of 4)
		/// </summary>
		private int nameValueLength;

		// Message coded char set id. Used to convert string data.
		private int msgCharSet;

		// Message encoding. Used to write and read binary ints.
		private int msgEncoding;

		static RFH2()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// private method to convert byte array to string
		/// </summary>
		/// <param name="a"> the input byte array
		/// </param>
		/// <returns> the string version of the byte array
		/// </returns>
		/// <exception cref="UnsupportedEncodingException">  if algorithm for character-encoding is not available.
		/// </exception>
		private string getString(byte[] a)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", new object[]{a});
			}

			string tempString = null;

			/* Convert byte array to a String. */
			try
			{
				// Uses msgCharSet and msgEncoding as they are at call time. In the reading
				// constructor, these have already been set from the structure id.
				tempString = java.lang.String.newhelper(a, MQJMSMessage.getCharacterSetString(msgCharSet, msgEncoding));
				if (Trace.isOn)
				{

					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", tempString);
				}

				if (Trace.isOn)
				{

					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", tempString);
				}

				return tempString;
			}
			catch (JMSException jjjje)
			{
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", jjjje);
                }

                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", jjjje, 1);
                }

                // A character-set lookup failure is reported as an UnsupportedEncodingException,
                // keeping only the message text of the original JMSException.
                UnsupportedEncodingException jee = new UnsupportedEncodingException(jjjje.getMessage());

				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", jee, 1);
				}

				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ])", jee);
				}

				throw jee;
			}
		}

		/// <summary>
		/// private method to convert byte array to String
		/// </summary>
		/// <param name="a"> the input byte array
		/// </param>
		/// <returns> the string version of the byte array
		/// </returns>
		/// <exception cref="UnsupportedEncodingException">  if algorithm for character-encoding is not available.
		/// </exception>
		private string getString(byte[] a, string charset)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ],String)", new object[]{a, charset});
			}
			string tempString = java.lang.String.newhelper(a, charset);

			if (Trace.isOn)
			{

				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getString(byte [ ],String)", tempString);
			}

			return tempString;
		}

		/// <summary>
		/// Utility method to format RFH2 information.
		/// </summary>
		/// <returns> the RFH2 as a toString()'d message
		/// </returns>
		public override string ToString()
		{
			System.Text.StringBuilder tempstr = new System.Text.StringBuilder();
			try
			{
				tempstr.Append("Dumping fixed portion of RFH2");
				tempstr.Append("\n   StrucId        = " + strucId);
				tempstr.Append("\n   Version        = " + version);
				tempstr.Append("\n   StrucLength    = " + strucLength);
				tempstr.Append("\n   Encoding       = " + encoding);
				tempstr.Append("\n   CodedCharSetId = " + codedCharSetId);
				tempstr.Append("\n   Format         = " + format);
				tempstr.Append("\n   Flags          = " + flags);
				tempstr.Append("\n   NameValueCCSID = " + nameValueCCSID);

				// Every folder is followed by the same overall NameValueLength, which is the value
				// from the last write() or the setter. It is not a per-folder length.
				int foldercount = folders.size();
				for (int count = 0; count < foldercount; count++)
				{
					string tempFolderString = (((RFH2Folder) folders.elementAt(count))).ToString();
					tempstr.Append("\n\nDumping folder " + (count + 1));
					tempstr.Append("\n   " + tempFolderString);

					tempstr.Append("\n NameValueLength " + nameValueLength);
				}
				return tempstr.ToString();
			}
			catch (java.lang.Exception e)
			{
				tempstr.Append("\n\nRFH2 toString() Exception:\n" + e);
				return tempstr.ToString();
			}
		}

		/// <summary>
		/// Convert string to ASCII byte array.  This should be fine since
		/// valid strings for fields such as format string are ASCII.
		/// </summary>
		/// <param name="a"> String was converted
		/// 
		/// </param>
		/// <returns> byte array
		/// </returns>
		/// <exception cref="UnsupportedEncodingException">  if algorithm for character-encoding is not available.
		/// </exception>
		private byte[] getByteArray(string a)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", new object[]{a});
			}

			/* Convert string to byte array. */
			try
			{
				byte[] tempByte = java.lang.String.instancehelper_getBytes(a, MQJMSMessage.getCharacterSetString(msgCharSet, msgEncoding));

				if (Trace.isOn)
				{

					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", tempByte);
				}

				if (Trace.isOn)
				{

					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", tempByte);
				}

				return tempByte;
			}
			catch (JMSException jjjje)
			{
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", jjjje);
                }

                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", jjjje, 1);
                }

                UnsupportedEncodingException jee = new UnsupportedEncodingException(jjjje.getMessage());

				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String))", jee, 1);
				}

				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getByteArray(String)", jee);
				}

				throw jee;
			}
		}

		/// <summary>
		/// Creates a MQRFH2 structure with initial length 36 bytes.
		/// </summary>
		public RFH2()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>()");
			}

			/* The default vals for MQRFH2 fields */
			strucId = MQRFH_STRUC_ID;
			version = MQRFH_VERSION_2;
			// 36 is the fixed area alone, with no NameValueLength field and no name-value data.
			strucLength = MQRFH_STRUC_LENGTH_FIXED_2;
			encoding = 273;
			codedCharSetId = -2;
			format = "MQSTR   ";
			flags = 0;
			nameValueCCSID = 1208;
			// A null string makes write() emit only the fixed 36 bytes.
			nameValueString = null;

			folders = new java.util.Vector();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>()");
			}
		}

		/// <summary>
		/// Constructor that accepts a java message with the MQRFH2 to be read.
		/// </summary>
		public RFH2(BaseMQMsg2 message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[]{message});
			}

			// The folder list is created before the null check, so the object is never left with a
			// null vector, even when construction fails.
			folders = new java.util.Vector();

			if (message == null)
			{
				javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1074");
				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmse, 1);
				}
				throw jmse;
			}

			msgCharSet = message.getCharacterSet();
			msgEncoding = message.getEncoding();

			try
			{
				// Get MQRFH2 data
				int message_id = message.readInt(1);

				// The structure id is read as an int in encoding 1, a fixed byte order, so it can
				// be matched before the message's own encoding is trusted. The matching case then
				// decides which character set later string fields are decoded with.
				switch (message_id)
				{
					case MQRFH_EBCDIC_STRUC_ID_INT:
						// This overrides the character set taken from the message. From here on,
						// getString(byte[]) decodes the format field with the set implied by the
						// structure id, not the message descriptor.
						msgCharSet = 500;
						strucId = MQRFH_STRUC_ID;
						break;

					case MQRFH_ASCII_STRUC_ID_INT:
						msgCharSet = 819;
						strucId = MQRFH_STRUC_ID;
						break;
					// Any other leading int means the data does not start with this header. The
					// plain exception thrown here is caught below and rethrown as MQJMS1086, with
					// this exception linked.
					default:
						java.lang.Exception jmse = new java.lang.Exception("strucId");
						if (Trace.isOn)
						{
	
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmse, 2);
						}
						throw jmse;
				}

				version = message.readInt(msgEncoding);
				// Only version 2 is accepted. Its failure, like every other failure in this
				// constructor, reaches the caller as MQJMS1086.
				if (version != MQRFH_VERSION_2)
				{
					java.lang.Exception jmse = new java.lang.Exception("version");
					if (Trace.isOn)
					{

						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmse, 3);
					}
					throw jmse;
				}

				strucLength = message.readInt(msgEncoding);
				encoding = message.readInt(msgEncoding);
				codedCharSetId = message.readInt(msgEncoding);

				byte[] tempBuffer = new byte[8];
				message.read(tempBuffer);
				format = getString(tempBuffer);

				flags = message.readInt(msgEncoding);
				nameValueCCSID = message.readInt(msgEncoding);

				// A length of 36 or less means there is no name-value area, and the string becomes
				// empty rather than null. That matters to write(), which emits the length field
				// and data only when the string is not null.
				if (strucLength > MQRFH_STRUC_LENGTH_FIXED_2)
				{
					// 40 is the 36-byte fixed area plus the 4-byte NameValueLength field. For
					// example, a strucLength of 52 leaves 12 bytes of name-value data. This
					// assumes a single name-value area follows the fixed part.
					int nameValueSize = strucLength - 40;

					// Skip past NameValueLength, because it gets recomputed each time
					// an RFH2 is output.
					message.skipReadingBytes(4);

					tempBuffer = new byte[nameValueSize];
					message.read(tempBuffer);
					try
					{
						// The name-value text is decoded with its own CCSID, not the message
						// character set used for the fixed fields.
						nameValueString = getString(tempBuffer, JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), nameValueCCSID).charsetId);
					}
					catch (UnsupportedEncodingException uee)
					{
						if (Trace.isOn)
						{
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", uee, 1);
						}
						if (Trace.isOn)
						{

							Trace.traceData(this, "RFH2, NameValue CCSID " + nameValueCCSID + " not valid, using 819", null);
						}
						// If the CCSID has no usable charset, the same bytes are decoded again
						// with "819". A failure on this retry is not caught here and ends up as
						// MQJMS1086.
						nameValueString = getString(tempBuffer, "819");
					}
				}
				else
				{
					nameValueString = "";
				}

				if (Trace.isOn)
				{

					Trace.traceData(this, "The following fields have been read:\n" + ToString(), null);
				}
			}
			catch (java.lang.Exception e)
			{
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e, 2);
                }
                javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1086");
				jmse.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmse, 4);
				}
				throw jmse;
			}
			if (Trace.isOn)
			{

				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
			}
		}

		/// <summary>
		/// Add a folder to the RFH2.
		/// </summary>
		/// <param name="folder"> folder to add </param>
		public virtual void addFolder(RFH2Folder folder)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "addFolder(RFH2Folder)", new object[]{folder});
			}

			folders.addElement(folder);
			// Each added folder grows strucLength by 4, the size of one length int, plus the
			// folder's rendered text, as writeToMessage writes both.
			strucLength += 4 + folder.render().Length;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "addFolder(RFH2Folder)");
			}
		}

		/// <summary>
		/// Accessor for the codedCharSetId. </summary>
		/// <returns> int. </returns>
		public virtual int getCodedCharSetId()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getCodedCharSetId()", "getter", java.lang.Integer.valueOf(codedCharSetId));
			}

			return codedCharSetId;
		}

		/// <summary>
		/// Accessor for the encoding. </summary>
		/// <returns> int. </returns>
		public virtual int getEncoding()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getEncoding()", "getter", java.lang.Integer.valueOf(encoding));
			}

			return encoding;
		}

		/// <summary>
		/// Accessor for the format. </summary>
		/// <returns> the format. </returns>
		public virtual string getFormat()
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getFormat()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getFormat()", format);
			}

			return format;
		}

		/// <summary>
		/// Accessor for the msgEncoding.
		/// </summary>
		/// <returns> int. </returns>
		public virtual int getMsgEncoding()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getMsgEncoding()", "getter", java.lang.Integer.valueOf(msgEncoding));
			}

			return msgEncoding;
		}

		/// <summary>
		/// Accessor for the nameValueCCSId.
		/// </summary>
		/// <returns> int.
		/// @since 7.0 </returns>
		public virtual int getNameValueCCSID()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getNameValueCCSID()", "getter", java.lang.Integer.valueOf(nameValueCCSID));
			}

			return nameValueCCSID;
		}

		/// <summary>
		/// Accessor for the nameValueLength.
		/// </summary>
		/// <returns> int. </returns>
		public virtual int getNameValueLength()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getNameValueLength()", "getter", java.lang.Integer.valueOf(nameValueLength));
			}

			return nameValueLength;
		}

		/// <summary>
		/// Accessor for the nameValueString. </summary>
		/// <returns> the nameValueString. </returns>
		public virtual string getNameValueString()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getNameValueString()", "getter", nameValueString);
			}

			return nameValueString;
		}

		/// <summary>
		/// Accessor for the strucId. </summary>
		/// <returns> the strucId. </returns>
		public virtual string getStrucId()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getStrucId()", "getter", strucId);
			}

			return strucId;
		}

		/// <summary>
		/// Accessor for the strucLength.
		/// </summary>
		/// <returns> int. </returns>
		public virtual int getStrucLength()
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "getStrucLength()", "getter", java.lang.Integer.valueOf(strucLength));
			}

			return strucLength;
		}

		/// <summary>
		/// Mutator for the codedCharSetId. </summary>
		/// <param name="newCodedCharSetId">  The codedCharSetId to set.
		/// @since 7.0 </param>
		public virtual void setCodedCharSetId(int newCodedCharSetId)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setCodedCharSetId(int)", "setter", java.lang.Integer.valueOf(newCodedCharSetId));
			}

			codedCharSetId = newCodedCharSetId;
		}

		/// <summary>
		/// Mutator for the encoding. </summary>
		/// <param name="newEncoding">  The encoding to set.
		/// @since 7.0 </param>
		public virtual void setEncoding(int newEncoding)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setEncoding(int)", "setter", java.lang.Integer.valueOf(newEncoding));
			}

			encoding = newEncoding;
		}

		/// <summary>
		/// Mutator for the format. </summary>
		/// <param name="newFormat"> the format to set </param>
		public virtual void setFormat(string newFormat)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setFormat(java.lang.String)", new object[]{newFormat});
			}

			format = newFormat;
			if (Trace.isOn)
			{

				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setFormat(java.lang.String)");
			}
		}

		/// <summary>
		/// Mutator for the msgEncoding.
		/// </summary>
		/// <param name="newMsgEncoding">  The msgEncoding to set.
		/// @since 7.0 </param>
		public virtual void setMsgEncoding(int newMsgEncoding)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setMsgEncoding(int)", "setter", java.lang.Integer.valueOf(newMsgEncoding));
			}

			msgEncoding = newMsgEncoding;
		}

		/// <summary>
		/// Mutator for the nameValueCCSID.
		/// </summary>
		/// <param name="newNameValueCCSID">  The nameValueCCSID to set.
		/// @since 7.0 </param>
		public virtual void setNameValueCCSID(int newNameValueCCSID)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setNameValueCCSID(int)", "setter", java.lang.Integer.valueOf(newNameValueCCSID));
			}

			nameValueCCSID = newNameValueCCSID;
		}

		/// <summary>
		/// Mutator for the nameValueLength.
		/// </summary>
		/// <param name="newNameValueLength">  The nameValueLength to set.
		/// @since 7.0 </param>
		public virtual void setNameValueLength(int newNameValueLength)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setNameValueLength(int)", "setter", java.lang.Integer.valueOf(newNameValueLength));
			}

			nameValueLength = newNameValueLength;
		}

		/// <summary>
		/// Mutator for the nameValueString. </summary>
		/// <param name="newNameValueString"> the nameValueString to set </param>
		public virtual void setNameValueString(string newNameValueString)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setNameValueString(java.lang.String)", "setter", newNameValueString);
			}

			nameValueString = newNameValueString;
		}

		/// <summary>
		/// Mutator for the strucId. </summary>
		/// <param name="newStrucId"> the strucId to set </param>
		public virtual void setStrucId(string newStrucId)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setStrucId(java.lang.String)", "setter", newStrucId);
			}

			strucId = newStrucId;
		}

		/// <summary>
		/// Mutator for the strucLength.
		/// </summary>
		/// <param name="newStrucLength">  The strucLength to set.
		/// @since 7.0 </param>
		public virtual void setStrucLength(int newStrucLength)
		{
			if (Trace.isOn)
			{

				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "setStrucLength(int)", "setter", java.lang.Integer.valueOf(newStrucLength));
			}

			strucLength = newStrucLength;
		}

		/// <summary>
		/// Write the RFH2 to the message
		/// </summary>
		/// <param name="message">  message to which RFH2 is written. </param>
		public virtual void write(BaseMQMsg2 message)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[]{message});
			}

			try
			{
				int padding = 0;
				byte[] nameValue = null;
				// The name-value area is written only when the string is set. A null string resets
				// strucLength to the bare fixed size, so no length field or data follows.
				if (nameValueString != null)
				{
					// The bytes are always UTF8, whatever nameValueCCSID holds. The length and
					// padding are computed on these bytes, not on the character count.
					nameValue = java.lang.String.instancehelper_getBytes(nameValueString, "UTF8");
					nameValueLength = nameValue.Length;

					// nameValueLength must be a multiple of 4.
					// calculate and assign value for padding.
					padding = 3 - ((nameValueLength - 1) % 4);
					nameValueLength = nameValueLength + padding;

					if (nameValueLength > 0)
					{
						// The extra 4 covers the NameValueLength int itself. The length is
						// computed from the fixed size, so it does not depend on what
						// strucLength held before this call.
						strucLength = MQRFH_STRUC_LENGTH_FIXED_2 + nameValueLength + 4;
					}
				}
				else
				{
					strucLength = MQRFH_STRUC_LENGTH_FIXED_2;
				}

				// The encoding and character set are taken from the target message just before
				// writing, so the ints and the id/format strings match that message rather than
				// any values read earlier.
				msgEncoding = message.getEncoding();
				msgCharSet = message.getCharacterSet();

				// We defer the conversion of string data until we have valid encoding and
				// charset values. We know that the strucId and format strings only contain well defined
				// ASCII invariant chars, so we can safely convert them.
				message.appendByteArray(getByteArray(strucId));
				message.appendInt(version, msgEncoding);
				message.appendInt(strucLength, msgEncoding);
				message.appendInt(encoding, msgEncoding);
				message.appendInt(codedCharSetId, msgEncoding);
				message.appendByteArray(getByteArray(format));
				message.appendInt(flags, msgEncoding);
				message.appendInt(nameValueCCSID, msgEncoding);

				if (nameValueString != null)
				{
					message.appendInt(nameValueLength, msgEncoding);
					message.appendByteArray(nameValue);
					// Pads with spaces from a 16-byte buffer. Padding is at most 4 here, so the
					// buffer is never exceeded.
					message.appendByteArray(SPACES, 0, padding);
				}
			}
			catch (java.lang.Exception e)
			{
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e);
                }
                JMSException jmse = ConfigEnvironment.newException("MQJMS1085");
				jmse.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmse);
				}
				throw jmse;
			}
			if (Trace.isOn)
			{

				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
			}
		}

		/// <summary>
		/// Write the RFH2 to an MQMessage. This is used, for instance, when receiving a BytesMessage
		/// from WMQ via the base (in which case we should indicate that the message does NOT contain an RFH2,
		/// when we've written something that makes the consumer think it DOES have an RFH2.)
		/// </summary>
		/// <exception cref="java.lang.Exception"> if there is a problem writing the RFH2 to the message. </exception>
		public virtual void writeToMessage(MQMessage message)
		{
			if (Trace.isOn)
			{

				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "writeToMessage(MQMessage)", new object[]{message});
			}

			if (message == null)
			{
				java.lang.Exception jmse = new java.lang.Exception("Null message passed in");
				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "writeToMessage(MQMessage)", jmse, 1);
				}
				throw jmse;
			}

			// Update the format
			message.format = "MQHRF2  ";

			try
			{
				// These writes use MQMessage's own writeInt/writeString, so byte order and
				// character set follow that message's settings, not msgEncoding or msgCharSet.
				message.writeString(strucId);
				message.writeInt(version);
				message.writeInt(strucLength);
				message.writeInt(encoding);
				message.writeInt(codedCharSetId);
				message.writeString(format);
				message.writeInt(flags);
				message.writeInt(nameValueCCSID);

				java.util.Iterator foldersIter = folders.iterator();
				RFH2Folder folder;
				string folderData;
				// Each folder is written as its rendered length, as an int, followed by the
				// rendered text itself.
				while (foldersIter.hasNext())
				{
					folder = (RFH2Folder)foldersIter.next();
					folderData = folder.render();
					message.writeInt(folderData.Length);
					message.writeString(folderData);
				}
			}
			catch (IOException ioe)
			{
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "writeToMessage(MQMessage)", ioe);
                }
                java.lang.Exception e = new java.lang.Exception("IOException in writeToMessage: " + ioe);
				if (Trace.isOn)
				{

					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "writeToMessage(MQMessage)", e, 2);
				}
				throw e;
			}
			if (Trace.isOn)
			{

				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2", "writeToMessage(MQMessage)");
			}
		}
	}

}
