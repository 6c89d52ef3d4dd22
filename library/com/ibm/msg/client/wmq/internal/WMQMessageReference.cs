using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.@internal
{
	/// <summary>
	/// A reference to a message that a connection browser saw: the message token, the destination
	/// (and, for a subscription, the queue the message sits on, its queue manager, the
	/// subscription name and id), the message length, and the message itself when the browse
	/// asked for headers or data. A session gets the message by its token (loadMessageReference).
	/// The flat form carries everything but the message, the destination as its URI first, so that
	/// the destination can be read without rebuilding the reference.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.provider.ProviderMessageReference" })]
	public class WMQMessageReference : java.lang.Object, ProviderMessageReference, java.lang.Cloneable.__Interface
	{
		private const string CLASSNAME = "com.ibm.msg.client.wmq.internal.WMQMessageReference";

		private byte[] token;
		private WMQDestination destination;
		private string queueName;
		private string queueManagerName;
		private string subscriptionName;
		private int msgLength;
		private byte[] subId;
		private int dataQuantity;
		private ProviderMessage message;

		/// <summary>A message seen on a queue (subId null).</summary>
		public WMQMessageReference(byte[] token, WMQDestination destination, int msgLength, byte[] subId)
		{
			this.token = token;
			this.destination = destination;
			this.msgLength = msgLength;
			this.subId = subId;
		}

		/// <summary>A message seen on a subscription's queue.</summary>
		public WMQMessageReference(byte[] token, WMQDestination destination, string queueName, string queueManagerName, string subscriptionName, int msgLength, byte[] subId) : this(token, destination, msgLength, subId)
		{
			this.queueName = queueName;
			this.queueManagerName = queueManagerName;
			this.subscriptionName = subscriptionName;
		}

		/// <summary>Rebuilds a reference from its flat form, for the destination given.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public WMQMessageReference(byte[] flatMR, ProviderDestination destination)
		{
			try
			{
				java.io.DataInputStream input = new java.io.DataInputStream(new java.io.ByteArrayInputStream(flatMR));
				input.readUTF();
				token = readBytes(input);
				msgLength = input.readInt();
				dataQuantity = input.readInt();
				queueName = readString(input);
				queueManagerName = readString(input);
				subscriptionName = readString(input);
				subId = readBytes(input);
			}
			catch (java.io.IOException e)
			{
				throw invalidReference(e);
			}
			this.destination = (WMQDestination)destination;
		}

		/// <summary>The URI of the destination of a flattened reference.</summary>
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public static string getDestinationURI(byte[] flatMR)
		{
			try
			{
				return new java.io.DataInputStream(new java.io.ByteArrayInputStream(flatMR)).readUTF();
			}
			catch (java.io.IOException e)
			{
				throw invalidReference(e);
			}
		}

		private static javax.jms.JMSException invalidReference(java.io.IOException e)
		{
			javax.jms.JMSException je = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSWMQ1096", null);
			je.setLinkedException(e);
			if (Trace.isOn)
			{
				Trace.throwing(CLASSNAME, "<init>(byte [ ],ProviderDestination)", je);
			}
			return je;
		}

		private static byte[] readBytes(java.io.DataInputStream input)
		{
			int length = input.readInt();
			if (length < 0)
			{
				return null;
			}
			byte[] bytes = new byte[length];
			input.readFully(bytes);
			return bytes;
		}

		private static void writeBytes(java.io.DataOutputStream output, byte[] bytes)
		{
			if (bytes == null)
			{
				output.writeInt(-1);
				return;
			}
			output.writeInt(bytes.Length);
			output.write(bytes, 0, bytes.Length);
		}

		private static string readString(java.io.DataInputStream input)
		{
			return input.readBoolean() ? input.readUTF() : null;
		}

		private static void writeString(java.io.DataOutputStream output, string value)
		{
			output.writeBoolean(value != null);
			if (value != null)
			{
				output.writeUTF(value);
			}
		}

		public virtual byte[] flatten()
		{
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.DataOutputStream output = new java.io.DataOutputStream(bytes);
			output.writeUTF(getDestinationAsString());
			writeBytes(output, token);
			output.writeInt(msgLength);
			output.writeInt(dataQuantity);
			writeString(output, queueName);
			writeString(output, queueManagerName);
			writeString(output, subscriptionName);
			writeBytes(output, subId);
			output.flush();
			return bytes.toByteArray();
		}

		public virtual WMQDestination getDestination()
		{
			return destination;
		}

		public virtual void setDestination(ProviderDestination destination)
		{
			this.destination = (WMQDestination)destination;
		}

		public virtual string getDestinationAsString()
		{
			return destination.toURI();
		}

		public virtual byte[] getToken()
		{
			return token;
		}

		public virtual int getMsgLength()
		{
			return msgLength;
		}

		public virtual byte[] getSubID()
		{
			return subId;
		}

		/// <summary>NO_DATA, HEADER_DATA or FULL_DATA: how much of the message the reference holds.</summary>
		public virtual int getDataQuantity()
		{
			return dataQuantity;
		}

		public virtual void setDataQuantity(int dataQuantity)
		{
			this.dataQuantity = dataQuantity;
		}

		public virtual ProviderMessage getMessage()
		{
			return message;
		}

		public virtual void setMessage(ProviderMessage message)
		{
			this.message = message;
		}

		/// <summary>A subscription's messages on a queue the queue manager manages (SYSTEM.MANAGED.*).</summary>
		public virtual bool isManagedQueue()
		{
			return queueName != null && queueName.StartsWith("SYSTEM.MANAGED", StringComparison.Ordinal);
		}
	}
}
