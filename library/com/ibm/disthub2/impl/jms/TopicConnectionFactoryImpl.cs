using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace com.ibm.disthub2.impl.jms
{
	[Implements(new string[] { "javax.jms.TopicConnectionFactory", "java.io.Serializable", "javax.naming.Referenceable", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	[Serializable]
	public class TopicConnectionFactoryImpl : global::java.lang.Object, global::javax.jms.TopicConnectionFactory, global::javax.jms.ConnectionFactory, global::java.io.Serializable.__Interface, global::javax.naming.Referenceable, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants, global::System.Runtime.Serialization.ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureClassInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public TopicConnectionFactoryImpl(string str)
		{
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(32))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-165922073994779L, "TopicConnectionFactoryImpl", str);
			}
			// hostname keeps the address exactly as given, while host is narrowed in the steps
			// below.
			hostname = str;
			string text = "";
			host = str;
			int num = global::java.lang.String.instancehelper_indexOf(str, "://");
			if (num > 0)
			{
				text = global::java.lang.String.instancehelper_substring(str, 0, num);
				host = global::java.lang.String.instancehelper_substring(str, num + 3);
			}
			else if (num == 0)
			{
				// An address that starts with "://" has an empty scheme before the separator and
				// is rejected.
				syntaxError(str);
			}
			global::com.ibm.disthub2.impl.net.SocketFamilyManager.URLScheme uRLScheme = global::com.ibm.disthub2.impl.net.SocketFamilyManager.lookupScheme(text);
			if (uRLScheme == null)
			{
				// syntaxError always throws, so uRLScheme is never null past this check.
				syntaxError(str);
			}
			// A default port of 0 is kept as 0, which createTopicConnection later replaces with
			// the session configuration's broker port.
			if (uRLScheme.defaultPort == 0)
			{
				port = 0;
			}
			else
			{
				port = uRLScheme.defaultPort;
			}
			socketType = uRLScheme.familyName;
			string text2;
			// An IPv6 literal already contains colons, so "/" separates its port instead. For
			// "fe80::1/1506", host becomes "fe80::1" and port becomes 1506.
			if (isIPv6Address(host))
			{
				text2 = "/";
			}
			else
			{
				text2 = ":";
			}
			num = global::java.lang.String.instancehelper_indexOf(host, text2);
			// A port given here overrides the scheme default. For "broker:1506", num is 6, host
			// becomes "broker" and port becomes 1506. A non-numeric suffix such as "broker:abc" is
			// a syntax error.
			if (num > 0)
			{
				string text3 = global::java.lang.String.instancehelper_substring(host, 0, num);
				try
				{
					port = global::java.lang.Integer.parseInt(global::java.lang.String.instancehelper_substring(host, num + 1));
				}
				catch (global::java.lang.NumberFormatException)
				{
					syntaxError(str);
				}
				host = text3;
			}
			else if (num == 0)
			{
				// A separator at position 0 means the host part is empty, so the address is
				// rejected.
				syntaxError(str);
			}
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(64))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-142394261359015L, "TopicConnectionFactoryImpl");
			}
		}

		// Builds a reason message that includes the offending address and always throws, so
		// callers never run on past a call to it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		private void syntaxError(string str)
		{
			string text = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1771392085, new object[]
			{
				str
			});
			throw new global::javax.jms.JMSException(text);
		}

		[HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl factory)
		{
			global::java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return serializable;
		}

		// Returns true only when the string contains at least two colons. "broker:1506" has one
		// and gives false, while "fe80::1" gives true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isIPv6Address(string str)
		{
			int num = global::java.lang.String.instancehelper_indexOf(str, ":");
			if (num == -1)
			{
				return false;
			}
			if (global::java.lang.String.instancehelper_indexOf(global::java.lang.String.instancehelper_substring(str, num + 1), ":") == -1)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.TopicConnection createTopicConnection(string str1, string str2)
		{
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(32))
			{
				// The password argument is written to the trace as a fixed mask rather than its
				// value.
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-165922073994779L, "createTopicConnection", str1, "********");
			}
			// A null or empty user name is rejected before any connector setup or network work
			// takes place.
			if (str1 == null || global::java.lang.String.instancehelper_equals(str1, ""))
			{
				string text = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1935274609, new object[]
				{
					"userName"
				});
				throw new com.ibm.disthub2.impl.jms.JMSParameterIsNullException(text);
			}
			// The SessionConfig class is looked up once and cached in sessionConfigClass. The
			// connector must be initialized with it before getSessionConfig is read below.
			global::com.ibm.disthub2.impl.client.ConnectorImpl.initialize((com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.sessionConfigClass == null) ? (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.sessionConfigClass = com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.lookupClass("com.ibm.disthub2.impl.client.SessionConfig")) : com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.sessionConfigClass);
			TopicConnectionImpl topicConnectionImpl;
			try
			{
				int num = port;
				// A port of 0 means neither the address nor the scheme supplied one, so the broker
				// port from the session configuration is used.
				if (num == 0)
				{
					num = global::com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().MY_BROKER_PORT;
				}
				TopicConnectionImpl.CheckStaticProperties();
				topicConnectionImpl = new TopicConnectionImpl(socketType, host, num, str1, str2, null);
			}
			catch (global::java.io.IOException ex)
			{
				string text2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1923708604, new object[]
				{
					ex
				});
				// I/O failures while connecting are rethrown as a JMS exception that carries the
				// original cause.
				throw new com.ibm.disthub2.impl.jms.JMSWrappedException(text2, ex);
			}
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(64))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-142394261359015L, "createTopicConnection", topicConnectionImpl);
			}
			return topicConnectionImpl;
		}

		// Resolves the class through this type's caller ID. A ClassNotFoundException becomes a
		// NoClassDefFoundError with the same message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Class lookupClass(string className)
		{
			try
			{
				return global::java.lang.Class.forName(className, getCallerID());
			}
			catch (global::java.lang.ClassNotFoundException classNotFoundException)
			{
				throw new global::java.lang.NoClassDefFoundError(global::java.lang.Throwable.instancehelper_getMessage(classNotFoundException));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::javax.naming.Reference getReference()
		{
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(32))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-165922073994779L, "getReference");
			}
			// Wraps this factory in the java.io.Serializable struct, the same way the implicit
			// operator does, so it can be handed to ReferenceConverter.
			global::com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl topicConnectionFactoryImpl = this;
			global::java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = topicConnectionFactoryImpl;
			global::javax.naming.Reference reference = global::com.ibm.disthub2.impl.jms.ReferenceConverter.getReference(serializable);
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(64))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-142394261359015L, "getReference", reference);
			}
			return reference;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.TopicConnection createTopicConnection()
		{
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(32))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-165922073994779L, "createTopicConnection");
			}
			string text;
			try
			{
				// java.lang.System.getProperty returns null for an unset property. A null name
				// then fails the user-name check in the two-argument overload.
				text = global::java.lang.System.getProperty("user.name");
			}
			catch (global::java.lang.SecurityException)
			{
				// When reading the property is forbidden, the connection is opened as "anonymous".
				text = "anonymous";
			}
			// The password is null for this default-credentials path.
			global::javax.jms.TopicConnection topicConnection = createTopicConnection(text, null);
			if (com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debugIt(64))
			{
				com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug.debug(-142394261359015L, "createTopicConnection", topicConnection);
			}
			return topicConnection;
		}

		static TopicConnectionFactoryImpl()
		{
			// One trace object is shared by every instance, and all entry and exit trace calls are
			// guarded by its debugIt checks.
			com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.debug = new global::com.ibm.disthub2.impl.client.DebugObject("TopicConnectionFactoryImpl");
		}

		[SpecialName]
		private static ikvm.@internal.CallerID getCallerID()
		{
			// The caller ID is created on first use and reused for all later class lookups.
			if (callerID == null)
			{
				callerID = new TopicConnectionFactoryImpl.CallerIdImpl();
			}
			return callerID;
		}

		[HideFromJava]
		global::javax.jms.Connection global::javax.jms.ConnectionFactory.createConnection()
		{
			// The untyped ConnectionFactory methods only throw, so this factory produces topic
			// connections only.
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.createConnection()Ljavax.jms.Connection;");
		}

		[HideFromJava]
		global::javax.jms.Connection global::javax.jms.ConnectionFactory.createConnection(string text, string userPassword)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl.createConnection(Ljava.lang.String;Ljava.lang.String;)Ljavax.jms.Connection;");
		}

		[global::System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext _context)
		{
			// Field state is written through the runtime's serialization helper rather than by
			// hand.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected TopicConnectionFactoryImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext _context)
		{
			// Used by .NET deserialization. It restores the fields that GetObjectData wrote,
			// without running the address parsing done by the public constructor.
			ikvm.@internal.Serialization.readObject(this, info);
		}

        #region Constant data

		private const string copyright = "Licensed Material - Property of Example Corp. \n(c) Copyright Example Corp. 2000, 2001 - All Rights Reserved.";

        #endregion

        #region Static fields

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;

        #endregion

		#region Instance fields

		// This is the full original address string, including any scheme and port.
		private string hostname;

		private string host;

		// This is the socket family name taken from the resolved URL scheme and passed to each new
		// connection.
		private string socketType;

		// A value of 0 defers the choice of port to the session configuration when a connection is
		// created.
		private int port;

        #endregion

        #region Type delegates
        // This holds the SessionConfig Class, filled lazily by the first call to
        // createTopicConnection.
        internal static global::java.lang.Class sessionConfigClass;
        [SpecialName]
        private static ikvm.@internal.CallerID callerID;
        #endregion

		#region Nested type: CallerIdImpl
        // Instances of this subclass identify this class to Class.forName in lookupClass.
        private sealed class CallerIdImpl : ikvm.@internal.CallerID
        {
            internal CallerIdImpl()
            {
            }
        }
        #endregion
    }
}
