/*
 * Implements the managed connection factory contract for bindings-mode connections by wrapping the
 * base class's factory and connection creation, with trace entry and exit around each call when
 * tracing is on. Both createConnectionFactory overloads return the base class's connection
 * factory. createManagedConnection builds a new connection through the base helper.
 * matchManagedConnections scans a caller-supplied set for the first existing MQManagedConnection
 * that reports itself suitable for the request.
 */
namespace com.ibm.mq
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;

	using IKVM.Attributes;

	[Serializable]
	[Implements(new string[] {"javax.resource.spi.ManagedConnectionFactory"})][ModifiersAttribute(Modifiers.Super)] internal sealed class MQBindingsManagedConnectionFactory : MQBindingsManagedConnectionFactoryJ11, javax.resource.spi.ManagedConnectionFactory, java.io.Serializable.__Interface
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQBindingsManagedConnectionFactory.java";

		internal const long serialVersionUID = 4616197498114679513L;

		// Calls the base class's InitializeClass first so that its static setup has run before
		// this class records its identifier to trace.
		static MQBindingsManagedConnectionFactory()
		{
			MQBindingsManagedConnectionFactoryJ11.InitializeClass();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQBindingsManagedConnectionFactory", "static", "SCCS id", sccsid);
			}
		}

		// Hands both arguments to the base constructor unchanged; the body only adds trace
		// records.
		internal MQBindingsManagedConnectionFactory(string text, java.util.Hashtable hashtable) : base(text, hashtable)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "<init>(String,Hashtable)", new object[2]
				{
					text,
					hashtable
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "<init>(String,Hashtable)");
			}
		}

		// The connection manager appears only in the trace record and is not passed on. The method
		// calls base.createConnectionFactory() rather than this class's override, so the
		// no-argument trace records are not written a second time, and both overloads yield the
		// same kind of result.
		[Throws(new string[] {"javax.resource.ResourceException"})] public object createConnectionFactory(javax.resource.spi.ConnectionManager connectionManager)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createConnectionFactory(ConnectionManager)", new object[1]
				{
					connectionManager
				});
			}
			object result = base.createConnectionFactory();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createConnectionFactory(ConnectionManager)", result);
			}
			return result;
		}

		[Throws(new string[] {"javax.resource.ResourceException"})] public override object createConnectionFactory()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createConnectionFactory()");
			}
			object result = base.createConnectionFactory();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createConnectionFactory()", result);
			}
			return result;
		}

		// The subject is only traced; the request info and a false flag go to the base helper, and
		// its result is cast through object to the ManagedConnection interface.
		[Throws(new string[] {"javax.resource.ResourceException"})] public javax.resource.spi.ManagedConnection createManagedConnection(javax.security.auth.Subject subject, javax.resource.spi.ConnectionRequestInfo connectionRequestInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createManagedConnection(Subject,ConnectionRequestInfo)", new object[2]
				{
					subject,
					connectionRequestInfo
				});
			}
			javax.resource.spi.ManagedConnection managedConnection = (javax.resource.spi.ManagedConnection)(object)_createManagedConnection(connectionRequestInfo, false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "createManagedConnection(Subject,ConnectionRequestInfo)", managedConnection);
			}
			return managedConnection;
		}

		// Returns the first element of the set whose isSuitable check accepts this request and
		// this factory, or null when no element matches or the set is empty.
		[Throws(new string[] {"javax.resource.ResourceException"})] public javax.resource.spi.ManagedConnection matchManagedConnections(java.util.Set set, javax.security.auth.Subject subject, javax.resource.spi.ConnectionRequestInfo connectionRequestInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", new object[3]
				{
					set,
					subject,
					connectionRequestInfo
				});
			}
			MQManagedConnection mQManagedConnection = null;
			// A null request info also fails this type test, so null is rejected with the same
			// ResourceException, whose text is looked up under the message key MQJI039.
			if (!(connectionRequestInfo is BindingsConnectionRequestInfo))
			{
				string nLSMsg = MQException.getNLSMsg("MQJI039");
				javax.resource.ResourceException ex = new javax.resource.ResourceException(nLSMsg);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", ex);
				}
				throw ex;
			}
			java.util.Iterator enumerator = set.iterator();
			// The second condition stops the scan at the first match, so later elements are never
			// checked even if they are also suitable.
			while (enumerator.hasNext() && mQManagedConnection == null)
			{
				// Elements that are not MQManagedConnection cause a ClassCastException, and a null
				// element causes a NullPointerException when isSuitable is called on it. Both are
				// caught here, traced with catch ids 1 and 2, and the loop moves on to the next
				// element.
				try
				{
					MQManagedConnection mQManagedConnection2 = (MQManagedConnection)enumerator.next();
					if (mQManagedConnection2.isSuitable(connectionRequestInfo, this))
					{
						mQManagedConnection = mQManagedConnection2;
					}
				}
				catch (Exception exception)
				{
					// MapException yields the exception as the requested Java type, or null when
					// it is not of that type, so the branches below test each type in turn.
					java.lang.ClassCastException exc = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (exc != null)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", exc, 1);
						}
					}
					else
					{
						java.lang.NullPointerException exc2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NullPointerException>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (exc2 == null)
						{
							// Any exception other than the two Java types above is rethrown
							// unchanged and ends the scan.
							throw;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", exc2, 2);
						}
					}
				}
			}
			// Records whether the scan found a match before the exit record is written with the
			// same result.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (mQManagedConnection == null)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", "No suitable MQManagedConnection found", "");
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", "Suitable MQManagedConnection found: ", mQManagedConnection);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", mQManagedConnection);
			}
			return mQManagedConnection;
		}

		// Serialization constructor, used when an instance is deserialized; it defers entirely to
		// the base class.
		[HideFromJava]
		protected MQBindingsManagedConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// Has an empty body; calling it has the effect of running this class's static constructor
		// if it has not yet run, which in turn initializes the base class.
		[MethodImpl(MethodImplOptions.NoInlining)] public static void InitializeClass()
		{
		}
	}
}
