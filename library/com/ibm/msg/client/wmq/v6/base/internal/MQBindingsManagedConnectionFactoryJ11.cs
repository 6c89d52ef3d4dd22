//		This is a version of MQMangedConnectionFactory that is specific to the Bindings mode

//		Where possible we'll just use the current functionality but we may over-ride methods to provide desired functionality (specifically create method)

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using com.ibm.mq.exits;
	using com.ibm.mq;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using com.ibm.msg.client.wmq.v6.@base.@internal;
	using com.ibm.msg.client.wmq.v6.@base.properties;
	using com.ibm.msg.client.commonservices.j2se;
	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.msg.client.jms;
	using IKVM.Attributes;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using IKVM.Runtime;
	using java.io;
	using java.util;

	// Builds bindings-mode managed connections to the one queue manager named when the factory was
	// made; every other connection setting comes from the request passed to each create call.
	// Equality rests on that name alone, while the hash is the same for all instances of the
	// class, which keeps the two consistent. The .NET serialization hooks below hand the instance
	// state to the runtime's Java-style readObject and writeObject.
	[Serializable]
	[Implements(new string[] {"com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionFactory"})]
	[Modifiers(Modifiers.Super)]
#pragma warning disable 169
    internal sealed class MQBindingsManagedConnectionFactoryJ11: java.lang.Object, MQManagedConnectionFactory, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, ISerializable
    {
        // Checks that the request carries bindings details and copies the set ones into a property
        // table. It then builds the connection from fieldQMGR, that table, the original request
        // and this factory, and authenticates it before returning it. A request of the wrong type
        // ends in MQResourceException; the declared MQException can come from the connection
        // steps. Keys such as userID, password, SPI, SPI_INHERIT_TX, SPI_ASYNC_CMIT, ConnTag
        // Property and connectOptions match the text the client factory uses for the same
        // settings.
        [LineNumberTable(new byte[] { 73, 103, 250, 69, 104, 107, 103, 103, 209, 167, 167, 102, 113, 119, 104, 146, 104, 210, 104, 103, 159, 7, 210, 104, 103, 159, 7, 178, 104, 242, 69, 104, 146, 104, 178, 104, 178, 104, 242, 70, 245, 74, 108, 140, 140, 103, 210 }), MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "com.ibm.mq.MQException" })]
        internal MQManagedConnectionJ11 _createManagedConnection(MQConnectionRequestInfo requestInfo)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", new object[] {
                    requestInfo
                });
            }
            // Any other request type, including null, is rejected before a cast is attempted, so
            // the cast further down cannot fail.
            if (!(requestInfo is BindingsConnectionRequestInfo))
            {
                // The message is fetched by its key, and the exception carries only that text, not
                // the type that was actually received.
                string errorInfo = MQException.getNLSMsg("MQJI039");
                MQResourceException mqResourceException = new MQResourceException(errorInfo);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", mqResourceException);
                }
                throw mqResourceException;
            }
            BindingsConnectionRequestInfo bindingsConnectionRequestInfo = (BindingsConnectionRequestInfo)requestInfo;
            // Only options that are set are added; a null field leaves its key absent rather than
            // storing a null value.
            Hashtable hashtable = new Hashtable();
            // The client factory puts "MQSeries Client" under this same key; this factory always
            // writes the bindings value.
            hashtable.put("transport", "MQSeries Bindings");
            // connectOptions is always present, even when zero.
            hashtable.put("connectOptions", java.lang.Integer.valueOf(bindingsConnectionRequestInfo.connectOptions));
            // Each optional field goes in under a key whose text differs from the field name, for
            // example multiThread as "Thread access" and userName as "userID". Renaming a key here
            // changes which entry the connection is given.
            if (bindingsConnectionRequestInfo.multiThread != null)
            {
                hashtable.put("Thread access", bindingsConnectionRequestInfo.multiThread);
            }
            if (bindingsConnectionRequestInfo.spi != null)
            {
                hashtable.put("SPI", bindingsConnectionRequestInfo.spi);
            }
            if (bindingsConnectionRequestInfo.inheritTx != null)
            {
                if (Trace.isOn)
                {
                    // inheritTx and asyncCmt are traced here, but userName and password are never
                    // traced, which keeps credentials out of the trace.
                    Trace.traceData(this, "put inheritTx = " + bindingsConnectionRequestInfo.inheritTx, null);
                }
                hashtable.put("SPI_INHERIT_TX", bindingsConnectionRequestInfo.inheritTx);
            }
            if (bindingsConnectionRequestInfo.asyncCmt != null)
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "put asyncCmt  = " + bindingsConnectionRequestInfo.asyncCmt, null);
                }
                hashtable.put("SPI_ASYNC_CMIT", bindingsConnectionRequestInfo.asyncCmt);
            }
            // threadAffinity, multiThread and authenticateBindings are put only by this factory;
            // the client factory's table has no such keys.
            if (bindingsConnectionRequestInfo.threadAffinity != null)
            {
                hashtable.put("Thread affinity", bindingsConnectionRequestInfo.threadAffinity);
            }
            if (bindingsConnectionRequestInfo.userName != null)
            {
                hashtable.put("userID", bindingsConnectionRequestInfo.userName);
            }
            if (bindingsConnectionRequestInfo.password != null)
            {
                hashtable.put("password", bindingsConnectionRequestInfo.password);
            }
            if (bindingsConnectionRequestInfo.authenticateBindings != null)
            {
                hashtable.put("Bindings Authentication", bindingsConnectionRequestInfo.authenticateBindings);
            }
            if (bindingsConnectionRequestInfo.connTag != null)
            {
                hashtable.put("ConnTag Property", bindingsConnectionRequestInfo.connTag);
            }
            // Called before the connection is built; keep this order.
            MQManagedConnectionJ11.ahq();
            // The original request is passed rather than the cast variable, but both are the same
            // object. fieldQMGR is passed as held, so a factory built with a null name hands null
            // on.
            MQManagedConnectionJ11 mqManagedConnectionJ = new MQManagedConnectionJ11(fieldQMGR, hashtable, requestInfo, this);
            // Two fresh holders come from the class-wide environment set in the static
            // constructor. authenticate receives them, and this method reads neither of them
            // afterwards.
            Pint pint = jmqiEnv.newPint();
            Pint pint1 = jmqiEnv.newPint();
            // Authentication runs straight after construction, so a failure here throws and no
            // connection is returned.
            mqManagedConnectionJ.authenticate(pint, pint1);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", mqManagedConnectionJ);
            }
            return mqManagedConnectionJ;
        }

        // Compares two strings and treats null as a value: both null gives true, one null gives
        // false, and otherwise string.Equals decides, which is ordinal and case-sensitive. For
        // example ("QM1","QM1") gives true, ("QM1","qm1") gives false and (null,"") gives false.
        // The equals methods of both factories use it for their name fields.
        [LineNumberTable(new byte[] { 160, 180, 103, 221, 102, 98, 98, 102, 98, 130, 136, 103, 181 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool twoStringsEqual(string s1, string s2)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", new object[] {
                    s1,
                    s2
                });
            }
            bool areEqual;
            if (s1 == null && s2 == null)
            {
                areEqual = true;
            }
            else
            {
                if (s1 == null || s2 == null)
                {
                    areEqual = false;
                }
                else
                {
                    areEqual = s1.Equals(s2);
                }
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", java.lang.Boolean.valueOf(areEqual));
            }
            return areEqual;
        }

        // s is stored without trimming or checks, so a null or blank name is kept and later passed
        // to every connection this factory makes.
        [LineNumberTable(new byte[] { 20, 232, 58, 235, 73, 103, 109, 103, 113, 190, 130, 254, 69, 103, 103, 210 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal MQBindingsManagedConnectionFactoryJ11(string s, Map map) : base()
        {
            // Set to empty first so the field is never left unset if tracing throws before the
            // real value is assigned.
            fieldQMGR = "";
            if (Trace.isOn)
            {
                // The map is copied with the password masked, so the trace never shows it and the
                // caller's map stays unchanged.
                if (map.containsKey("password"))
                {
                    HashMap hashMap = new HashMap(map);
                    hashMap.put("password", "********");
                    Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "<init>(String,Map)", new object[] {
                        s,
                        hashMap
                    });
                }
                else
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "<init>(String,Map)", new object[] {
                        s,
                        map
                    });
                }
            }
            // Only the queue manager name is kept; the map is used for tracing only.
            fieldQMGR = s;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "<init>(String,Map)");
            }
        }

        // Public entry point that only adds entry and exit trace around _createManagedConnection;
        // its result and any exception pass through unchanged.
        [LineNumberTable(new byte[] { 48, 103, 250, 69, 104, 103, 209 }), MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "com.ibm.mq.MQException" })]
        public MQManagedConnectionJ11 createManagedConnection(MQConnectionRequestInfo requestInfo)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "createManagedConnection(MQConnectionRequestInfo)", new object[] {
                    requestInfo
                });
            }
            MQManagedConnectionJ11 mqmanagedconnectionj11 = _createManagedConnection(requestInfo);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "createManagedConnection(MQConnectionRequestInfo)", mqmanagedconnectionj11);
            }
            return mqmanagedconnectionj11;
        }

        // Every instance hashes to its class's hash, whatever the name. Factories that equals
        // calls equal therefore always share a hash, and factories for different queue managers
        // share it too and are told apart only by equals.
        [LineNumberTable(new byte[] { 160, 111, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int i;
            i = getClass().hashCode();
            return i;
        }

        // Equal when the other object is of exactly this class and the queue manager names match
        // under twoStringsEqual. For example two factories for "QM1" are equal, while "QM1" and
        // "qm1" are not. A factory made with null equals only another one made with null, not one
        // made with "".
        [LineNumberTable(new byte[] { 160, 117, 100, 162, 99, 162, 115, 162, 167, 115, 162 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object o)
        {
            if (this == o)
            {
                return true;
            }
            else if (o == null)
            {
                return false;
            }
            else if (!java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(o), getClass()))
            {
                return false;
            }
            else
            {
                MQBindingsManagedConnectionFactoryJ11 mqbindingsmanagedconnectionfactoryj11 = (MQBindingsManagedConnectionFactoryJ11)o;
                if (twoStringsEqual(fieldQMGR, mqbindingsmanagedconnectionfactoryj11.fieldQMGR))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        // Returns a shallow copy from base.clone, so the copy holds the same fieldQMGR string.
        // Because the class declares Cloneable, Object.clone does not raise
        // CloneNotSupportedException under Java rules; the catch path covers only that case.
        [LineNumberTable(new byte[] { 160, 141, 103, 240, 69, 103, 103, 209, 151, 97, 103, 241, 69, 103, 103, 210 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override object clone()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "clone()");
            }
            object obj;
            try
            {
                obj = base.clone();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "clone()", obj);
                }
            }
            catch (java.lang.CloneNotSupportedException cloneNotSupportedException)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "clone()", cloneNotSupportedException);
                }
                // A clone failure is turned into an unchecked error, so callers need not handle
                // CloneNotSupportedException.
                java.lang.IllegalAccessError illegalAccessError = new java.lang.IllegalAccessError();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "clone()", illegalAccessError);
                }
                throw illegalAccessError;
            }
            return obj;
        }

        // Runs once before the first instance is made or a static member is used, so jmqiEnv is in
        // place before any create call asks it for holders. The trace line only records the source
        // identifier.
        [LineNumberTable(new byte[] { 159, 182, 103, 249, 83 }), HideFromJava]
		static MQBindingsManagedConnectionFactoryJ11()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQBindingsManagedConnectionFactoryJ11", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQBindingsManagedConnectionFactoryJ11.java");
			}
			// The environment is captured once per class and is shared by every instance for
			// newPint.
			jmqiEnv = MQSESSION.getJmqiEnv();
		}

		// Hands the instance fields to the runtime's Java-style writeObject. The static jmqiEnv is
		// not instance state; the static constructor sets it wherever the class is loaded.
		[SecurityCritical, HideFromJava]
		protected void GetObjectData(SerializationInfo serializationInfo, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, serializationInfo);
		}

		// Rebuilds an instance from serialized data through readObject instead of the normal
		// constructor, so no trace entry is written for it.
		[HideFromJava]
		protected MQBindingsManagedConnectionFactoryJ11(SerializationInfo serializationInfo, StreamingContext streamingContext) : base()
		{
			ikvm.@internal.Serialization.readObject(this, serializationInfo);
		}

		// Explicit interface entry that forwards to the protected method, so runtime serialization
		// reaches the same code.
		[HideFromJava]
		void ISerializable.GetObjectData(SerializationInfo A_1, StreamingContext A_2)
		{
			GetObjectData(A_1, A_2);
		}

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Same text that the static constructor traces.
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQBindingsManagedConnectionFactoryJ11.java";
        // Assigned only in the static constructor and never set per instance.
        private static JmqiEnvironment jmqiEnv;
        // Java serialization compares this value between the writer and the reader; changing it
        // makes previously written forms fail to load.
        private const long serialVersionUID = 4815162342L;
        // The queue manager name is the only instance state; equals uses it, and it is passed to
        // each new connection. It starts as "" and then holds the constructor's argument.
        private string fieldQMGR;
    }
}
