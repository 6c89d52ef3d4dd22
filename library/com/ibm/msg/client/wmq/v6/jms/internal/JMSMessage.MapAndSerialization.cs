using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// The piece of JMSMessage that its interfaces name and no other piece holds: the destination
	/// set as a string, the message's properties seen as a java.util.Map (the same map the property
	/// getters and setters use) and the .NET serialization hook.
	/// </summary>
	public abstract partial class JMSMessage
	{
		// The class initialiser: the mcd folder's opening and closing bytes the body parser
		// measures against, the hex digits of ids and bin.hex values (lower case, as WMQUtils'
		// BIN2HEX), and the single placeholder object the property map holds for internal values.
		static JMSMessage()
		{
			OPEN_MCDMSD = System.Text.Encoding.UTF8.GetBytes("<mcd><Msd>");
			CLOSE_MSDMCD = System.Text.Encoding.UTF8.GetBytes("</Msd></mcd>");
			BIN2HEX = "0123456789abcdef".ToCharArray();
			HELD_INTERNAL = new java.lang.Object();
		}

		// As setJMSReplyToAsString: the string replaces the cached destination object.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSDestinationAsString(string newDestination)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSDestinationAsString(String)", "setter", newDestination);
			this.destinationString = newDestination;
			this.destination = null;
		}

		// Whether the message came to the application by a session's consume (acknowledge uses it).
		public virtual void setGotByConsume(bool gotByConsume)
		{
			this.gotByConsume = gotByConsume;
		}

		// The topic and connection id the psc folder carries for a broker of version 1.
		public virtual void setPSCTopic(string topic)
		{
			this.psTopic = topic;
		}

		public virtual void setPSCConnID(string connID)
		{
			this.psConnID = connID;
		}

		public virtual int size()
		{
			return this.properties.size();
		}

		public virtual bool isEmpty()
		{
			return this.properties.isEmpty();
		}

		public virtual bool containsKey(object key)
		{
			return this.properties.containsKey(key);
		}

		public virtual bool containsValue(object value)
		{
			return this.properties.containsValue(value);
		}

		public virtual object get(object key)
		{
			try
			{
				return getObjectProperty((string)key);
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "get(Object)", e);
				return null;
			}
		}

		// Stored through setObjectProperty so the property rules apply; a value they refuse
		// surfaces as the unchecked wrapper of its JMSException.
		public virtual object put(object key, object value)
		{
			object previous = get(key);
			try
			{
				setObjectProperty((string)key, value);
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "put(Object,Object)", e);
				throw new java.lang.RuntimeException(e);
			}
			return previous;
		}

		public virtual object remove(object key)
		{
			return this.properties.remove(key);
		}

		public virtual void putAll(java.util.Map map)
		{
			java.util.Iterator iterator = map.entrySet().iterator();
			while (iterator.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				put(entry.getKey(), entry.getValue());
			}
		}

		public virtual void clear()
		{
			this.properties.clear();
		}

		public virtual java.util.Set keySet()
		{
			return this.properties.keySet();
		}

		public virtual java.util.Collection values()
		{
			return this.properties.values();
		}

		public virtual java.util.Set entrySet()
		{
			return this.properties.entrySet();
		}

		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		// The .NET deserialization constructor the message classes chain to.
		[HideFromJava]
		protected JMSMessage(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}
	}
}
