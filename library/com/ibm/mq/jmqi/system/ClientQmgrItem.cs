using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{

	/// <summary>
	/// Client queue manager item structure (CQMI).
	/// </summary>
	public class ClientQmgrItem : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/ClientQmgrItem.java";

		public const string ClientQmgrItem_STRUC_ID = "CQMI";
		public const int ClientQmgrItem_VERSION_1 = 1;
		public const int ClientQmgrItem_CURRENT_VERSION = 1;
		public const int ClientQmgrItem_Option_NONE = 0;

		/// <summary>
		/// Length of the 4 char structid </summary>
		private const int SIZEOF_STRUC_ID = 4;

		/// <summary>
		/// Length of an MQLONG </summary>
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_LENGTH = 4;
		private const int SIZEOF_QUEUE_MANAGER = 48;
		private const int SIZEOF_EXPIRY_TIME = 8;
		private const int SIZEOF_CONNECTION_TIME = 8;
		private const int SIZEOF_DISCONNECT_TIME = 8;

		private int version;
		private int length;
		private string queueManager;
		private long expiryTime;
		private long connectionTime;
		private long disconnectTime;

		/// <summary>
		/// The static constructor traces the sccsid once, when the type is first used.
		/// </summary>
		static ClientQmgrItem()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.ClientQmgrItem", "static", "SCCS id", sccsid);
		}

		protected internal ClientQmgrItem(com.ibm.mq.jmqi.JmqiEnvironment env) : base(env)
		{
			// A new item is version 1 with an empty name and all numbers zero, so equals sees two
			// newly built items as the same.
			this.version = 1;
			this.length = 0;
			// The name starts as an empty string rather than null, so writeToBuffer gets a value
			// to write even before setQueueManager is called.
			this.queueManager = "";
			this.expiryTime = 0;
			this.connectionTime = 0;
			this.disconnectTime = 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "<init>(JmqiEnvironment)", new object[] {env});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "<init>(JmqiEnvironment)");
		}

		/// <summary>
		/// Return a conservative size for a structure of this type, for use
		/// when allocating buffers.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {ptrSize, cp});

			// The codepage is ignored, because the name always takes 48 bytes and no field grows
			// with the encoding.
			int rc = getSize(env, ptrSize);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getRequiredBufferSize(int,JmqiCodepage)", rc);

			return rc;
		}

		/// <summary>
		/// Return the current version of this structure.
		/// </summary>
		public override int getCurrentVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getCurrentVersion()", "getter", Convert.ToString(ClientQmgrItem_CURRENT_VERSION));
			return ClientQmgrItem_CURRENT_VERSION;
		}

		/// <summary>
		/// Work out how big this structure is on the wire (in bytes).
		/// </summary>
		public override int getSize(int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getSize(int)", new object[] {ptrSize});

			// This calls the static overload, which gives the same fixed 84 bytes for any ptrSize.
			int len = getSize(env, ptrSize);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getSize(int)", len);
			return len;
		}

		/// <summary>
		/// Calculate the packet length.
		/// <br>
		/// This has to be kept in sync with writeToBuffer() It's up to the
		/// caller to manage the localBuffer position during the process.
		/// </summary>
		public static int getSize(com.ibm.mq.jmqi.JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.system.ClientQmgrItem", "getSize(JmqiEnvironment,int)", new object[] {env, ptrSize});

			// The size is fixed and never depends on ptrSize or on the name: 4+4+4+48+8+8+8 = 84
			// bytes. A field added to writeToBuffer must be added here as well.
			int length = 0;
			// SIZEOF_STRUC_ID
			length += SIZEOF_STRUC_ID;
			// SIZEOF_VERSION
			length += SIZEOF_VERSION;
			// SIZEOF_LENGTH
			length += SIZEOF_LENGTH;
			length += SIZEOF_QUEUE_MANAGER;
			// SIZEOF_EXPIRY_TIME
			length += SIZEOF_EXPIRY_TIME;
			// SIZEOF_CONNECTION_TIME
			length += SIZEOF_CONNECTION_TIME;
			// SIZEOF_DISCONNECT_TIME
			length += SIZEOF_DISCONNECT_TIME;

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.system.ClientQmgrItem", "getSize(JmqiEnvironment,int)", length);
			return length;
		} // getSize(JmqiEnvironment,int)

		/// <summary>
		/// Tests for equality with the object passed as the argument.
		/// <p>
		/// Two objects are equal if they are both instances of the same
		/// class and all of the fields are pairwise equal.
		/// </summary>
		public override bool equals(object @object)
		{
			// Assume they are the same until proven otherwise
			bool equal = true;

			// If reference is null, objects are obviously not equal
			if (@object == null)
			{
				equal = false;
			}
			// If they are of different classes, objects are not equal
			else if (!(@object is ClientQmgrItem))
			{
				equal = false;
			}
			else
			{
				// The cast cannot fail, because the is-check above has already passed. Note that
				// the check also accepts subclasses, not only this exact class.
				ClientQmgrItem clientQmgrItem = (ClientQmgrItem) @object;

				// compare fixed length members
				equal = equal && version == clientQmgrItem.getVersion();
				// Length is compared as it is stored, so two items that differ only in their
				// stored length are not equal.
				equal = equal && length == clientQmgrItem.getLength();
				// A null name on one side counts as equal only when the other side is also null.
				// Otherwise string.Equals compares the two names in the ordinal way.
				if (queueManager == null)
				{
					equal = equal && clientQmgrItem.getQueueManager() == null;
				}
				else
				{
					equal = equal && queueManager.Equals(clientQmgrItem.getQueueManager());
				}
				equal = equal && expiryTime == clientQmgrItem.getExpiryTime();
				equal = equal && connectionTime == clientQmgrItem.getConnectionTime();
				equal = equal && disconnectTime == clientQmgrItem.getDisconnectTime();
			}

			// equals is overridden, but no matching hash method is shown, so two equal items are
			// not shown to hash alike.
			return equal;
		} // equals()

		/// <summary>
		/// Perform data translation of a CQMI structure into a buffer of raw bytes.
		/// <p>
		/// This routine has to be kept in sync with readFromBuffer() and getSize().
		/// </summary>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			int swapInt = swap ? 1 : 0;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, swap, cp, tls});

			// The cast means this structure can only be written or read when env is a
			// JmqiSystemEnvironment. Any other environment fails here with an
			// InvalidCastException.
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();
			int pos = offset;

			// The 4-byte tag goes first, because readFromBuffer checks it before it reads anything
			// else.
			dc.writeMQField(ClientQmgrItem_STRUC_ID, buffer, pos, SIZEOF_STRUC_ID, cp, tls);
			pos += SIZEOF_STRUC_ID;

			// swapInt only turns the bool into an int and back again. Every numeric field uses the
			// same byte order, given by swap.
			dc.writeI32(this.version, buffer, pos, swapInt == 1);
			pos += SIZEOF_VERSION;
			// The stored length field is written as it stands. It is not set to getSize(), so a
			// newly built item writes 0 here unless setLength has been called.
			dc.writeI32(this.length, buffer, pos, swapInt == 1);
			pos += SIZEOF_LENGTH;
			// The name is written into a fixed 48-byte field. The position always moves on by 48,
			// so the offsets of the later fields never depend on the length of the name.
			dc.writeField(this.queueManager, buffer, pos, SIZEOF_QUEUE_MANAGER, cp, tls);
			pos += SIZEOF_QUEUE_MANAGER;
			dc.writeI64(this.expiryTime, buffer, pos, swapInt == 1);
			pos += SIZEOF_EXPIRY_TIME;
			dc.writeI64(this.connectionTime, buffer, pos, swapInt == 1);
			pos += SIZEOF_CONNECTION_TIME;
			dc.writeI64(this.disconnectTime, buffer, pos, swapInt == 1);
			pos += SIZEOF_DISCONNECT_TIME;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);

			// The result is offset + 84, the end of the written data, for use as the next write
			// position.
			return pos;
		} // writeToBuffer(byte[],int,int,boolean,JmqiCodepage,JmqiTls)

		/// <summary>
		/// Perform data translation of a buffer of bytes to a 
		/// CQMI structure.
		/// <p>
		/// This routine has to be kept in sync with writeToBuffer().
		/// </summary>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			int swapInt = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, swap, cp, tls});

			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();
			int pos = offset;

			// Before anything else, check the structid matches
			string structid = dc.readMQField(buffer, pos, SIZEOF_STRUC_ID, cp, tls);
			// A structid other than "CQMI" raises a JmqiException with completion code 2 and
			// reason 6107, and no field of this object has been changed yet, so a failed read
			// leaves the earlier values in place.
			if (!ClientQmgrItem_STRUC_ID.Equals(structid))
			{
				JmqiException exception = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", exception);
				throw exception;
			}
			// The tag is checked before any field is read, so the whole layout is read only when
			// the tag matches. The offsets that follow are fixed: version at +4, length at +8,
			// queue manager at +12, expiry at +60, connection at +68, disconnect at +76, and the
			// end at +84.
			pos += SIZEOF_STRUC_ID;

			this.version = dc.readI32(buffer, pos, swapInt == 1);
			pos += SIZEOF_VERSION;

			// The length field is read back as it was stored and is never checked against
			// getSize(), so a value that differs from 84 is kept unchanged.
			this.length = dc.readI32(buffer, pos, swapInt == 1);
			pos += SIZEOF_LENGTH;
			// The queue manager name takes exactly 48 bytes, whatever the length of the name.
			this.queueManager = dc.readField(buffer, pos, SIZEOF_QUEUE_MANAGER, cp, tls);
			pos += SIZEOF_QUEUE_MANAGER;
			this.expiryTime = dc.readI64(buffer, pos, swapInt == 1);
			pos += SIZEOF_EXPIRY_TIME;
			this.connectionTime = dc.readI64(buffer, pos, swapInt == 1);
			pos += SIZEOF_CONNECTION_TIME;
			this.disconnectTime = dc.readI64(buffer, pos, swapInt == 1);
			pos += SIZEOF_DISCONNECT_TIME;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);

			// The returned position is offset + 84, so the caller can read the next structure from
			// that point.
			return pos;
		} // readFromBuffer(byte[],int,int,boolean,JmqiCodepage,JmqiTls)

		/// <summary>
		/// Add the values of CQMI fields to the formatter, which is used to render
		/// the CQMI as a string for debugging.
		/// <p>
		/// This is NOT the same as toString() - it is about rendering
		/// extra information for use when debugging.
		/// </summary>
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{

			fmt.add("version", version);
			fmt.add("length", length);
			fmt.add("queueManager", queueManager);
			fmt.add("expiryTime", expiryTime);
			fmt.add("connectionTime", connectionTime);
			fmt.add("disconnectTime", disconnectTime);
		} // addFieldsToFormatter(JmqiStructureFormatter)

		/*------------------------------------------------------------------
        * Getter and setter methods for private member variables
        * ----------------------------------------------------------------*/

		/// <summary>
		/// Get the structure version. When specified in a method, this will
		/// normally be one of:
		/// <ul>
		/// <li>JmqiStructVersion.VERSION_1
		/// </ul>
		/// </summary>
		public override int getVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getVersion()", "getter", Convert.ToString(version));
			return this.version;
		}

		/// <summary>
		/// Get the structure length.
		/// </summary>
		public virtual int getLength()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getLength()", "getter", Convert.ToString(length));
			return length;
		}

		/// <summary>
		/// Get the queue manager name
		/// </summary>
		public virtual string getQueueManager()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getQueueManager()", "getter", queueManager);
			return this.queueManager;
		}

		/// <summary>
		/// Get the expiry time
		/// </summary>
		public virtual long getExpiryTime()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getExpiryTime()", "getter", Convert.ToString(expiryTime));
			return expiryTime;
		}

		/// <summary>
		/// Get the connection time
		/// </summary>
		public virtual long getConnectionTime()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getConnectionTime()", "getter", Convert.ToString(connectionTime));
			return connectionTime;
		}

		/// <summary>
		/// Get the disconnection time
		/// </summary>
		public virtual long getDisconnectTime()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "getDisconnectTime()", "getter", Convert.ToString(disconnectTime));
			return disconnectTime;
		}

		/// <summary>
		/// Set the structure version. This should normally be one of:
		/// <ul>
		/// <li>JmqiStructVersion.VERSION_1
		/// </ul>
		/// </summary>
		public override void setVersion(int version)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setVersion(int)", "setter", Convert.ToString(version));
			// The value is not checked against getCurrentVersion(), so any int is stored and later
			// written.
			this.version = version;
		} // setVersion(int)

		/// <summary>
		/// Set the structure length.
		/// </summary>
		public virtual void setLength(int length)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setLength(int)", "setter", Convert.ToString(length));
			this.length = length;
		} // setLength(int)

		/// <summary>
		/// Set the queue manager
		/// </summary>
		public virtual void setQueueManager(string queueManager)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setQueueManager(String)", "setter", queueManager);
			// null is accepted and stored as it is. equals handles a null name, but this class
			// does not show how writeField copes with one.
			this.queueManager = queueManager;
		} // setQueueManager(String)

		/// <summary>
		/// Set the expiry time
		/// </summary>
		public virtual void setExpiryTime(long expiryTime)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setExpiryTime(long)", "setter", Convert.ToString(expiryTime));
			this.expiryTime = expiryTime;
		} // setExpiryTime(long)

		/// <summary>
		/// Set the connection time
		/// </summary>
		public virtual void setConnectionTime(long connectionTime)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setConnectionTime(long)", "setter", Convert.ToString(connectionTime));
			this.connectionTime = connectionTime;
		} // setConnectionTime(long)

		/// <summary>
		/// Set the disconnection time
		/// </summary>
		public virtual void setDisconnectTime(long disconnectTime)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrItem", "setDisconnectTime(long)", "setter", Convert.ToString(disconnectTime));
			this.disconnectTime = disconnectTime;
		} // setDisconnectTime(long)
	} // class ClientQmgrItem

}
