/*
 * Holds a client channel definition in memory and converts it to and from a fixed 2072-byte
 * record. The constructor sets defaults, and fixedSize adds up the field widths. writeToBuffer and
 * readFromBuffer walk the fields in the same order with a running position, and each returns the
 * position just past the record. Every size query returns the same figure whatever the version or
 * pointer size. clone gives the copy its own compression arrays, equals compares every field, and
 * hashCode uses only a few, so equal objects still hash alike.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.exits
{
	/// <summary>
	/// A client channel definition: the channel and queue manager names, the connection name
	/// ("host(port)"), the transport (2 is TCP), the limits negotiated with the queue manager
	/// (maximum message length, heartbeat interval, shared conversations, compression lists), the
	/// channel exits with their user data, and the TLS and user settings.
	/// Its byte form, written and read in this order: "CD  ", version, transport type, channel
	/// name (20), queue manager name (48), connection name (264), local address (48), maximum
	/// message length, heartbeat interval, sharing conversations, header compression list
	/// (2 ints), message compression list (16 ints), security, send and receive exit names
	/// (MQ_EXIT_NAME_LENGTH each) with their user data (32 each), sends and receives defined,
	/// user identifier and password (12 each), remote user identifier and password (12 each),
	/// TLS cipher spec (32), TLS peer name (1024) and property control; integers are 4 bytes.
	/// </summary>
	public class MQCD : AbstractMqiStructure
	{
		/// <summary>
		/// Public, and used as the width of all three exit name fields, so changing it moves every
		/// offset after the connection settings.
		/// </summary>
		public const int MQ_EXIT_NAME_LENGTH = 128; // Value assigned here
		private const int SIZEOF_CHANNEL_NAME = 20;
		private const int SIZEOF_QMGR_NAME = 48;
		private const int SIZEOF_CONN_NAME = 264; // as MQAIR.cs sizes a connection name
		private const int SIZEOF_LOCAL_ADDRESS = 48; // Value assigned here
		private const int SIZEOF_EXIT_DATA = 32;
		private const int SIZEOF_USER_ID = 12;
		private const int SIZEOF_PASSWORD = 12;
		private const int SIZEOF_CIPHER_SPEC = 32; // Value assigned here
		private const int SIZEOF_PEER_NAME = 1024; // Value assigned here
		/// <summary>
		/// Counts of 4-byte entries that writeList always writes and readList always reads,
		/// whatever the length of the arrays held.
		/// </summary>
		private const int HDR_COMP_LIST_LENGTH = 2;
		private const int MSG_COMP_LIST_LENGTH = 16;

		private int version;
		private int transportType;
		private string channelName;
		private string qMgrName;
		private string connectionName;
		private string localAddress;
		private int maxMsgLength;
		private int heartbeatInterval;
		private int sharingConversations;
		private int[] hdrCompList;
		private int[] msgCompList;
		private string securityExit;
		private string sendExit;
		private string receiveExit;
		private string securityUserData;
		private string sendUserData;
		private string receiveUserData;
		private int sendExitsDefined;
		private int receiveExitsDefined;
		private string userIdentifier;
		private string password;
		private string remoteUserIdentifier;
		private string remotePassword;
		private string sslCipherSpec;
		private string sslPeerName;
		private int propertyControl;

		public MQCD(JmqiEnvironment env)
			: base(env)
		{
			// The constructor sets version 1, while getCurrentVersion reports 10; writeToBuffer
			// writes whichever value is stored.
			version = 1;
			transportType = 2;
			channelName = "";
			qMgrName = "";
			connectionName = "";
			localAddress = "";
			// 4194304 is 4 * 1024 * 1024 bytes.
			maxMsgLength = 4194304;
			heartbeatInterval = 1;
			sharingConversations = 10;
			// Only the first slot holds 0; -1 fills the rest, the same value writeList pads with
			// when an array is short.
			hdrCompList = new int[] { 0, -1 };
			msgCompList = new int[MSG_COMP_LIST_LENGTH];
			msgCompList[0] = 0;
			for (int i = 1; i < MSG_COMP_LIST_LENGTH; i++)
			{
				msgCompList[i] = -1;
			}
			securityExit = "";
			sendExit = "";
			receiveExit = "";
			securityUserData = "";
			sendUserData = "";
			receiveUserData = "";
			userIdentifier = "";
			password = "";
			remoteUserIdentifier = "";
			remotePassword = "";
			sslCipherSpec = "";
			sslPeerName = "";
		}

		/// <summary>The byte size of the structure (it is the same for every version).</summary>
		public static int getSizeV8(int ptrSize)
		{
			return fixedSize();
		}

		public static int getSizeV9(int ptrSize)
		{
			return fixedSize();
		}

		public static int getSizeV10(int ptrSize)
		{
			return fixedSize();
		}

		/// <summary>
		/// Worked total: 12 for the id, version and transport, then 20 + 48 + 264 + 48 = 380 for
		/// the names, 12 for the three limits, 8 + 64 for the lists, 384 + 96 for the exits and
		/// their data, 8 for the exit counts, 48 for the user ids and passwords, and 32 + 1024 + 4
		/// for TLS and property control, which makes 2072.
		/// </summary>
		private static int fixedSize()
		{
			return 4 + 4 + 4 + SIZEOF_CHANNEL_NAME + SIZEOF_QMGR_NAME + SIZEOF_CONN_NAME + SIZEOF_LOCAL_ADDRESS
				+ 4 + 4 + 4 + 4 * HDR_COMP_LIST_LENGTH + 4 * MSG_COMP_LIST_LENGTH
				+ 3 * MQ_EXIT_NAME_LENGTH + 3 * SIZEOF_EXIT_DATA + 4 + 4
				+ SIZEOF_USER_ID + SIZEOF_PASSWORD + SIZEOF_USER_ID + SIZEOF_PASSWORD
				+ SIZEOF_CIPHER_SPEC + SIZEOF_PEER_NAME + 4;
		}

		public override int getVersion()
		{
			return version;
		}

		public override void setVersion(int version)
		{
			this.version = version;
		}

		public override int getCurrentVersion()
		{
			// Returns 10 whatever value the version field holds.
			return 10;
		}

		public virtual int getTransportType()
		{
			return transportType;
		}

		public virtual void setTransportType(int transportType)
		{
			this.transportType = transportType;
		}

		public virtual string getChannelName()
		{
			return channelName;
		}

		public virtual void setChannelName(string channelName)
		{
			this.channelName = channelName;
		}

		public virtual string getQMgrName()
		{
			return qMgrName;
		}

		public virtual void setQMgrName(string qMgrName)
		{
			this.qMgrName = qMgrName;
		}

		public virtual string getConnectionName()
		{
			return connectionName;
		}

		public virtual void setConnectionName(string connectionName)
		{
			this.connectionName = connectionName;
		}

		public virtual string getLocalAddress()
		{
			return localAddress;
		}

		public virtual void setLocalAddress(string localAddress)
		{
			this.localAddress = localAddress;
		}

		public virtual int getMaxMsgLength()
		{
			return maxMsgLength;
		}

		public virtual void setMaxMsgLength(int maxMsgLength)
		{
			this.maxMsgLength = maxMsgLength;
		}

		public virtual int getHeartbeatInterval()
		{
			return heartbeatInterval;
		}

		public virtual void setHeartbeatInterval(int heartbeatInterval)
		{
			this.heartbeatInterval = heartbeatInterval;
		}

		public virtual int getSharingConversations()
		{
			return sharingConversations;
		}

		public virtual void setSharingConversations(int sharingConversations)
		{
			this.sharingConversations = sharingConversations;
		}

		public virtual int[] getHdrCompList()
		{
			return hdrCompList;
		}

		/// <summary>
		/// The array is kept by reference and not copied, so later changes by the caller show here;
		/// only its first 2 entries are written, and missing ones are written as -1.
		/// </summary>
		public virtual void setHdrCompList(int[] hdrCompList)
		{
			this.hdrCompList = hdrCompList;
		}

		public virtual int[] getMsgCompList()
		{
			return msgCompList;
		}

		/// <summary>
		/// Kept by reference like the header list; only 16 entries are written, and any beyond that
		/// are ignored.
		/// </summary>
		public virtual void setMsgCompList(int[] msgCompList)
		{
			this.msgCompList = msgCompList;
		}

		public virtual string getSecurityExit()
		{
			return securityExit;
		}

		public virtual void setSecurityUserData(string securityUserData)
		{
			this.securityUserData = securityUserData;
		}

		public virtual void setSendUserData(string sendUserData)
		{
			this.sendUserData = sendUserData;
		}

		public virtual void setReceiveUserData(string receiveUserData)
		{
			this.receiveUserData = receiveUserData;
		}

		public virtual int getSendExitsDefined()
		{
			return sendExitsDefined;
		}

		public virtual int getReceiveExitsDefined()
		{
			return receiveExitsDefined;
		}

		public virtual void setRemoteUserIdentifier(string remoteUserIdentifier)
		{
			this.remoteUserIdentifier = remoteUserIdentifier;
		}

		public virtual void setRemotePassword(string remotePassword)
		{
			this.remotePassword = remotePassword;
		}

		public virtual void setSslCipherSpec(string sslCipherSpec)
		{
			this.sslCipherSpec = sslCipherSpec;
		}

		public virtual void setSslPeerName(string sslPeerName)
		{
			this.sslPeerName = sslPeerName;
		}

		/// <summary>A copy whose lists are its own, so changing the copy leaves this definition alone.</summary>
		public override object clone()
		{
			// MemberwiseClone shares every field; strings are immutable so sharing them is
			// harmless, but the two arrays are copied so that changing one object's list cannot
			// change the other's.
			MQCD copy = (MQCD) MemberwiseClone();
			copy.hdrCompList = hdrCompList == null ? null : (int[]) hdrCompList.Clone();
			copy.msgCompList = msgCompList == null ? null : (int[]) msgCompList.Clone();
			return copy;
		}

		public override bool equals(object obj)
		{
			// The as cast yields null for null and for objects of other types, so both return
			// false before any field is read.
			MQCD other = obj as MQCD;
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			// Every stored field takes part, passwords and user data included, and each list must
			// match in length and in every element.
			return version == other.version && transportType == other.transportType && same(channelName, other.channelName) && same(qMgrName, other.qMgrName)
				&& same(connectionName, other.connectionName) && same(localAddress, other.localAddress) && maxMsgLength == other.maxMsgLength
				&& heartbeatInterval == other.heartbeatInterval && sharingConversations == other.sharingConversations
				&& sameList(hdrCompList, other.hdrCompList) && sameList(msgCompList, other.msgCompList)
				&& same(securityExit, other.securityExit) && same(sendExit, other.sendExit) && same(receiveExit, other.receiveExit)
				&& same(securityUserData, other.securityUserData) && same(sendUserData, other.sendUserData) && same(receiveUserData, other.receiveUserData)
				&& same(userIdentifier, other.userIdentifier) && same(password, other.password)
				&& same(remoteUserIdentifier, other.remoteUserIdentifier) && same(remotePassword, other.remotePassword)
				&& same(sslCipherSpec, other.sslCipherSpec) && same(sslPeerName, other.sslPeerName) && propertyControl == other.propertyControl;
		}

		public override int hashCode()
		{
			// Uses only version, transport and the three names, all of which equals also compares,
			// so equal definitions always get equal hashes. With defaults, 1 * 31 + 2 = 33, and
			// each empty name then adds its hash after multiplying by 31.
			int hash = version * 31 + transportType;
			hash = hash * 31 + (channelName == null ? 0 : channelName.GetHashCode());
			hash = hash * 31 + (qMgrName == null ? 0 : qMgrName.GetHashCode());
			hash = hash * 31 + (connectionName == null ? 0 : connectionName.GetHashCode());
			return hash;
		}

		private static bool same(string a, string b)
		{
			// Two nulls are equal, and null never equals a string; otherwise the strings are
			// compared by value.
			return a == null ? b == null : string.Equals(a, b);
		}

		private static bool sameList(int[] a, int[] b)
		{
			// A null list equals only another null list.
			if (a == null || b == null)
			{
				return a == b;
			}
			if (a.Length != b.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The code page does not change the size, because every string goes into a field of fixed
		/// width.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return fixedSize();
		}

		public override int getSize(int ptrSize)
		{
			return fixedSize();
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.exits.MQCD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			// The data converter comes from the environment, which must be a JmqiSystemEnvironment
			// for this cast to succeed.
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// The caller's buffer needs 2072 bytes from offset; pos moves forward by each field's
			// fixed width.
			int pos = offset;
			// The structure id has two trailing spaces to fill its 4 bytes, and readFromBuffer
			// checks for this exact text.
			dc.writeMQField("CD  ", buffer, pos, 4, cp, tls);
			pos += 4;
			// Every integer passes through the same swap flag, so the whole record uses one byte
			// order.
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;
			dc.writeI32(transportType, buffer, pos, swap);
			pos += 4;
			dc.writeMQField(channelName, buffer, pos, SIZEOF_CHANNEL_NAME, cp, tls);
			pos += SIZEOF_CHANNEL_NAME;
			dc.writeMQField(qMgrName, buffer, pos, SIZEOF_QMGR_NAME, cp, tls);
			pos += SIZEOF_QMGR_NAME;
			dc.writeMQField(connectionName, buffer, pos, SIZEOF_CONN_NAME, cp, tls);
			pos += SIZEOF_CONN_NAME;
			dc.writeMQField(localAddress, buffer, pos, SIZEOF_LOCAL_ADDRESS, cp, tls);
			pos += SIZEOF_LOCAL_ADDRESS;
			dc.writeI32(maxMsgLength, buffer, pos, swap);
			pos += 4;
			dc.writeI32(heartbeatInterval, buffer, pos, swap);
			pos += 4;
			dc.writeI32(sharingConversations, buffer, pos, swap);
			pos += 4;
			// writeList returns the advanced position itself, unlike the field writes around it,
			// which add their widths by hand.
			pos = writeList(dc, hdrCompList, HDR_COMP_LIST_LENGTH, buffer, pos, swap);
			pos = writeList(dc, msgCompList, MSG_COMP_LIST_LENGTH, buffer, pos, swap);
			dc.writeMQField(securityExit, buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			dc.writeMQField(sendExit, buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			dc.writeMQField(receiveExit, buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			dc.writeMQField(securityUserData, buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			dc.writeMQField(sendUserData, buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			dc.writeMQField(receiveUserData, buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			dc.writeI32(sendExitsDefined, buffer, pos, swap);
			pos += 4;
			dc.writeI32(receiveExitsDefined, buffer, pos, swap);
			pos += 4;
			dc.writeMQField(userIdentifier, buffer, pos, SIZEOF_USER_ID, cp, tls);
			pos += SIZEOF_USER_ID;
			dc.writeMQField(password, buffer, pos, SIZEOF_PASSWORD, cp, tls);
			pos += SIZEOF_PASSWORD;
			dc.writeMQField(remoteUserIdentifier, buffer, pos, SIZEOF_USER_ID, cp, tls);
			pos += SIZEOF_USER_ID;
			dc.writeMQField(remotePassword, buffer, pos, SIZEOF_PASSWORD, cp, tls);
			pos += SIZEOF_PASSWORD;
			dc.writeMQField(sslCipherSpec, buffer, pos, SIZEOF_CIPHER_SPEC, cp, tls);
			pos += SIZEOF_CIPHER_SPEC;
			dc.writeMQField(sslPeerName, buffer, pos, SIZEOF_PEER_NAME, cp, tls);
			pos += SIZEOF_PEER_NAME;
			dc.writeI32(propertyControl, buffer, pos, swap);
			pos += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.exits.MQCD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			// pos is now offset + 2072, which lets the caller write the next structure there.
			return pos;
		}

		private static int writeList(JmqiDC dc, int[] list, int length, byte[] buffer, int pos, bool swap)
		{
			for (int i = 0; i < length; i++)
			{
				// Positions past the end of the array, or any position when the array is null, are
				// written as -1, so the record keeps its fixed size.
				dc.writeI32(list != null && i < list.Length ? list[i] : -1, buffer, pos, swap);
				pos += 4;
			}
			return pos;
		}

		private static int[] readList(JmqiDC dc, int length, byte[] buffer, int pos, bool swap)
		{
			// Always builds a full-length array, so after a read the lists have exactly 2 and 16
			// entries even if shorter ones were set before.
			int[] list = new int[length];
			for (int i = 0; i < length; i++)
			{
				// Reads at pos + i * 4 and does not return a new position, so the caller has to
				// add 4 * length itself.
				list[i] = dc.readI32(buffer, pos + i * 4, swap);
			}
			return list;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.exits.MQCD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			string strucId = dc.readMQField(buffer, pos, 4, cp, tls);
			// A wrong id throws before any field is assigned, leaving this object as it was.
			if (!"CD  ".Equals(strucId))
			{
				// The failure carries MQCC_FAILED and MQRC_UNEXPECTED_ERROR, with no message
				// number.
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.exits.MQCD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			pos += 4;
			// The version is taken as it is stored; a record of any version is accepted and read
			// with the same layout.
			version = dc.readI32(buffer, pos, swap);
			pos += 4;
			transportType = dc.readI32(buffer, pos, swap);
			pos += 4;
			channelName = dc.readMQField(buffer, pos, SIZEOF_CHANNEL_NAME, cp, tls);
			pos += SIZEOF_CHANNEL_NAME;
			qMgrName = dc.readMQField(buffer, pos, SIZEOF_QMGR_NAME, cp, tls);
			pos += SIZEOF_QMGR_NAME;
			connectionName = dc.readMQField(buffer, pos, SIZEOF_CONN_NAME, cp, tls);
			pos += SIZEOF_CONN_NAME;
			localAddress = dc.readMQField(buffer, pos, SIZEOF_LOCAL_ADDRESS, cp, tls);
			pos += SIZEOF_LOCAL_ADDRESS;
			maxMsgLength = dc.readI32(buffer, pos, swap);
			pos += 4;
			heartbeatInterval = dc.readI32(buffer, pos, swap);
			pos += 4;
			sharingConversations = dc.readI32(buffer, pos, swap);
			pos += 4;
			hdrCompList = readList(dc, HDR_COMP_LIST_LENGTH, buffer, pos, swap);
			// readList does not move pos, so the width of each list is added here: 8 bytes, then
			// 64.
			pos += 4 * HDR_COMP_LIST_LENGTH;
			msgCompList = readList(dc, MSG_COMP_LIST_LENGTH, buffer, pos, swap);
			pos += 4 * MSG_COMP_LIST_LENGTH;
			securityExit = dc.readMQField(buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			sendExit = dc.readMQField(buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			receiveExit = dc.readMQField(buffer, pos, MQ_EXIT_NAME_LENGTH, cp, tls);
			pos += MQ_EXIT_NAME_LENGTH;
			securityUserData = dc.readMQField(buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			sendUserData = dc.readMQField(buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			receiveUserData = dc.readMQField(buffer, pos, SIZEOF_EXIT_DATA, cp, tls);
			pos += SIZEOF_EXIT_DATA;
			sendExitsDefined = dc.readI32(buffer, pos, swap);
			pos += 4;
			receiveExitsDefined = dc.readI32(buffer, pos, swap);
			pos += 4;
			userIdentifier = dc.readMQField(buffer, pos, SIZEOF_USER_ID, cp, tls);
			pos += SIZEOF_USER_ID;
			password = dc.readMQField(buffer, pos, SIZEOF_PASSWORD, cp, tls);
			pos += SIZEOF_PASSWORD;
			remoteUserIdentifier = dc.readMQField(buffer, pos, SIZEOF_USER_ID, cp, tls);
			pos += SIZEOF_USER_ID;
			remotePassword = dc.readMQField(buffer, pos, SIZEOF_PASSWORD, cp, tls);
			pos += SIZEOF_PASSWORD;
			sslCipherSpec = dc.readMQField(buffer, pos, SIZEOF_CIPHER_SPEC, cp, tls);
			pos += SIZEOF_CIPHER_SPEC;
			sslPeerName = dc.readMQField(buffer, pos, SIZEOF_PEER_NAME, cp, tls);
			pos += SIZEOF_PEER_NAME;
			propertyControl = dc.readI32(buffer, pos, swap);
			pos += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.exits.MQCD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			// Returns the position just after the record, offset + 2072, in the same way as
			// writeToBuffer.
			return pos;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// User data, exit counts, user identifiers, passwords and property control are not
			// added here, so they stay out of formatted output such as trace.
			fmt.add("version", version);
			fmt.add("transportType", transportType);
			fmt.add("channelName", channelName);
			fmt.add("qMgrName", qMgrName);
			fmt.add("connectionName", connectionName);
			fmt.add("localAddress", localAddress);
			fmt.add("maxMsgLength", maxMsgLength);
			fmt.add("heartbeatInterval", heartbeatInterval);
			fmt.add("sharingConversations", sharingConversations);
			fmt.add("hdrCompList", hdrCompList);
			fmt.add("msgCompList", msgCompList);
			fmt.add("securityExit", securityExit);
			fmt.add("sendExit", sendExit);
			fmt.add("receiveExit", receiveExit);
			fmt.add("sslCipherSpec", sslCipherSpec);
			fmt.add("sslPeerName", sslPeerName);
		}
	}
}
