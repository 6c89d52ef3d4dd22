/*
 * Represents a temporary topic bound to the JmsConnection that made it. The constructor tags the
 * object with its identity hash, has the ProviderSession create the underlying temporary
 * destination (passing 2 and this object) and attaches the result, so the provider destination
 * exists once construction returns. delete refuses while getUseCount() is above zero, then
 * unregisters from the connection, deletes the provider destination and sets deleted, after which
 * every further delete throws. initialise replaces the base set-up with defaults plus an optional
 * connection type name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using java.io;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsTemporaryTopic" })]
	[Serializable]
	public class JmsTemporaryTopicImpl : com.ibm.msg.client.jms.admin.JmsDestinationImpl, JmsTemporaryTopic, JmsTopic, JmsDestination, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, Destination, Topic, TemporaryTopic
	{
		[HideFromJava]
		public static implicit operator Serializable(JmsTemporaryTopicImpl _proxy)
		{
			Serializable result_impl;
			result_impl.__n419d09ce27d40ccf8a2fb2a7 = _proxy;
			return result_impl;
		}
		// Java serialization version stamp; changing it makes earlier serialized forms of this
		// class unreadable.
		private const long serialVersionUID = -300548482610122875L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTemporaryTopicImpl.java";

		// Set in the constructor; delete casts it to JmsConnectionImpl, so it must be that type by
		// then or the cast throws.
		private JmsConnection connection;

		// Starts false and is set true only at the end of a successful delete; nothing resets it.
		private bool deleted;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDeleted()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "isDeleted()", "getter", java.lang.Boolean.valueOf(deleted));
			}
			return deleted;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JmsConnection getConnection()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "getConnection()", "getter", connection);
			}
			return connection;
		}

		// The base receives the session's connection type name and a null name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JmsTemporaryTopicImpl(JmsConnection connection, ProviderSession providerSession)
			: base(providerSession.getStringProperty("XMSC_CONNECTION_TYPE_NAME"), null)
		{
			deleted = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "<init>(JmsConnection,ProviderSession)", new object[2] { connection, providerSession });
			}
			// A JMSException while setting the identity property is only traced, so construction
			// goes on without it.
			try
			{
				setLongProperty("XMSC_OBJECT_IDENTITY", java.lang.System.identityHashCode(this));
			}
			catch (JMSException val)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "<init>(JmsConnection,ProviderSession)", "Caught expected exception", val);
				}
			}
			// The field is assigned before createTemporaryDestination is handed this object; an
			// exception from that call is not caught and escapes the constructor.
			this.connection = connection;
			ProviderDestination providerDestination = providerSession.createTemporaryDestination(2, this);
			setProviderDestination(providerDestination);
			setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "<init>(JmsConnection,ProviderSession)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void delete()
		{
			JMSException jmsException;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "delete()");
			}
			if (!deleted)
			{
				// While the use count is above zero, delete throws JMSCC3025 naming the
				// destination and changes nothing, so it can be retried once the count reaches
				// zero; the trace tags this throw 1 and the repeat-delete throw 2.
				if (getUseCount() > 0)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_DESTINATION_NAME", getName());
					jmsException = (JMSException)(object)JmsErrorUtils.createException("JMSCC3025", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "delete()", jmsException, 1);
					}
					throw jmsException;
				}
				((JmsConnectionImpl)(object)connection).removeTemporaryDestination(this);
				// A null provider destination is skipped; deleted is set only after both steps, so
				// an exception from the provider delete leaves deleted false.
				ProviderDestination providerDestination = getProviderDestination();
				if (providerDestination != null)
				{
					providerDestination.delete();
				}
				deleted = true;
			}
			else
			{
				// The repeated-delete error JMSCC3019 names the destination by ToString() rather
				// than getName().
				HashMap hashMap2 = new HashMap();
				hashMap2.put("XMSC_DESTINATION_NAME", ToString());
				jmsException = (JMSException)(object)JmsErrorUtils.createException("JMSCC3019", hashMap2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "delete()", jmsException, 2);
				}
				throw jmsException;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "delete()");
			}
		}

		// The topic name is the base destination name; no separate field holds it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTopicName()
		{
			string @string = getName();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "getTopicName()", "getter", @string);
			}
			return @string;
		}

		// The name argument is traced but never stored; defaults are applied first, then a
		// non-null connection type name overrides them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initialise(string connectionTypeName1, string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "initialise(String,String)", new object[2] { connectionTypeName1, name });
			}
			setDefaultProperties();
			if (connectionTypeName1 != null)
			{
				setConnectionTypeName(connectionTypeName1);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "initialise(String,String)");
			}
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void uh()
		{
		}

		// Class set-up hook that callers run first; the static constructor does the work.
		public static void com_ibm_msg_client_jms_internal_JmsTemporaryTopicImpl__logLoad() { }

		// Traces the source identifier once, when the class is first initialised.
		static JmsTemporaryTopicImpl()
		{
			com.ibm.msg.client.jms.admin.JmsDestinationImpl.rt();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsTemporaryTopicImpl", "static", "SCCS id", sccsid);
			}
		}

		// Passes info and context to the base only; connection and deleted are not set here, so
		// they keep their defaults, null and false.
		[HideFromJava]
		protected JmsTemporaryTopicImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
