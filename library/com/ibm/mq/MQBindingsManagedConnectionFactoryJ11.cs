/*
 * Creates managed connections to a queue manager over a local bindings transport, and picks a
 * reusable one from a pooled set. The factory holds a queue manager name and a log writer.
 * _createManagedConnection checks the request type and turns the request's fields into a property
 * table. It then gives the name, the table, the request and the factory itself to a new
 * connection, along with the current log writer. createManagedConnection always takes the
 * authenticating path, and matchManagedConnections asks each pooled connection whether it suits a
 * request. Two factories are equal when their queue manager names match, null included, and Java
 * serialization of the factory fails in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using javax.resource;
using javax.resource.spi;

namespace com.ibm.mq
{
	[Implements(new string[] { "com.ibm.mq.MQManagedConnectionFactory" })]
	[Serializable]
	internal class MQBindingsManagedConnectionFactoryJ11 : com.ibm.mq.jmqi.JmqiObject, MQManagedConnectionFactory, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, ISerializable
	{
		// Stores the name exactly as given, null included, with no checks. Each new connection
		// receives the name at construction, so the change affects connections created afterwards
		// and also changes what equals compares.
		[LineNumberTable(new byte[] { 66, 103, 182, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setQMGR(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "setQMGR(String)", "setter", value);
			fieldQMGR = value;
		}

		// Shared worker behind createManagedConnection. With authenticate true it builds an
		// MQManagedConnectionJ11 and calls authenticate on it with two fresh Pint holders. With
		// false it builds an MQManagedConnection and makes no authenticate call. In both cases the
		// connection receives fieldQMGR, the property table, the original request and this
		// factory, and is then given the factory's current log writer.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[]
		{
			159, 94, 98, 103, 255, 4, 69, 104, 107, 135,
			103, 210, 167, 167, 103, 114, 120, 104, 243, 81,
			104, 211, 104, 147, 104, 179, 104, 179, 104, 243,
			70, 99, 246, 71, 103, 135, 108, 130, 246, 70,
			255, 2, 77, 226, 53, 98, 103, 178, 105, 103,
			179, 168, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual MQManagedConnectionJ11 _createManagedConnection(ConnectionRequestInfo cri, bool authenticate)
		{
			bool flag = authenticate;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", new object[]
				{
					cri,
					java.lang.Boolean.valueOf(flag)
				});
			MQManagedConnectionJ11 result;
			// The request type is checked before any table or connection is built, so a wrong
			// request type costs nothing beyond the exception with message MQJI039.
			if (!(cri is BindingsConnectionRequestInfo))
			{
				string nLSMsg = MQException.getNLSMsg("MQJI039");
				ResourceException ex = new ResourceException(nLSMsg);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", ex, 1);
				throw ex;
			}
			BindingsConnectionRequestInfo bindingsConnectionRequestInfo = (BindingsConnectionRequestInfo)cri;
			java.util.Hashtable hashtable = new java.util.Hashtable();
			hashtable.put("transport", "MQSeries Bindings");
			// connectOptions is a primitive int on the request, so it is boxed and always stored;
			// a request whose connectOptions is 0 still yields an entry of 0.
			hashtable.put("connectOptions", java.lang.Integer.valueOf(bindingsConnectionRequestInfo.connectOptions));
			// Each optional field is stored only when set, because java.util.Hashtable throws
			// NullPointerException on a null value; an unset field therefore means a missing key
			// rather than a null entry.
			if (bindingsConnectionRequestInfo.multiThread != null)
				hashtable.put("Thread access", bindingsConnectionRequestInfo.multiThread);
			if (bindingsConnectionRequestInfo.threadAffinity != null)
				hashtable.put("Thread affinity", bindingsConnectionRequestInfo.threadAffinity);
			if (bindingsConnectionRequestInfo.userName != null)
				hashtable.put("userID", bindingsConnectionRequestInfo.userName);
			if (bindingsConnectionRequestInfo.password != null)
				hashtable.put("password", bindingsConnectionRequestInfo.password);
			if (bindingsConnectionRequestInfo.authenticateBindings != null)
				hashtable.put("Bindings Authentication", bindingsConnectionRequestInfo.authenticateBindings);
			if (bindingsConnectionRequestInfo.connTag != null)
				hashtable.put("ConnTag Property", bindingsConnectionRequestInfo.connTag);
			try
			{
				if (flag)
				{
					MQManagedConnectionJ11.cg();
					MQManagedConnectionJ11 managedConnection = new MQManagedConnectionJ11(fieldQMGR, hashtable, cri, this);
					Pint pint = new Pint();
					Pint pint2 = new Pint();
					// Authentication runs before the log writer is attached. If it fails with
					// MQException, control jumps to the catch below and this connection is never
					// returned.
					managedConnection.authenticate(pint, pint2);
					managedConnection.setLogWriter(logWriter);
					result = managedConnection;
				}
				else
				{
					// The assignment to result shows MQManagedConnection is assignable to
					// MQManagedConnectionJ11; this path skips authentication entirely.
					MQManagedConnection.cf();
					MQManagedConnection mQManagedConnection = new MQManagedConnection(fieldQMGR, hashtable, cri, this);
					mQManagedConnection.setLogWriter(logWriter);
					result = mQManagedConnection;
				}
			}
			catch (MQException ex)
			{
				MQException mqException = ex;
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", mqException);
				// Only MQException is converted here, via ReasonCodeInfo, into the declared
				// ResourceException; any other exception from construction or authentication
				// passes through unchanged.
				ResourceException resourceException = ReasonCodeInfo.getResourceException(mqException);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", resourceException, 2);
				throw resourceException;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", result);
			return result;
		}

		// Null-tolerant string equality. Two nulls are equal, exactly one null is unequal, and
		// otherwise String.Equals decides, so case matters. For example (null, null) gives true,
		// ("QM1", null) gives false and ("QM1", "qm1") gives false.
		[LineNumberTable(new byte[]
		{
			161, 151, 103, 221, 102, 98, 98, 102, 98, 130,
			136, 103, 181
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool twoStringsEqual(string one, string two)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", new object[] { one, two });
			int result;
			if (one == null && two == null)
			{
				result = 1;
			}
			else if (one == null || two == null)
			{
				result = 0;
			}
			else
			{
				result = (one.Equals(two) ? 1 : 0);
			}
			if (Trace.isOn)
				Trace.exit("com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", java.lang.Boolean.valueOf(result != 0));
			return result != 0;
		}

		// fieldQMGR starts as an empty string, but setQMGR then overwrites it with qmNme as
		// passed, so a null name leaves the field null. The base receives the environment returned
		// by MQSESSION.getJmqiEnv().
		[LineNumberTable(new byte[]
		{
			41, 237, 81, 235, 95, 231, 17, 103, 190, 135,
			103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQBindingsManagedConnectionFactoryJ11(string qmNme, java.util.Hashtable properties)
			: base(MQSESSION.getJmqiEnv())
		{
			this.fieldQMGR = "";
			this.logWriter = null;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "<init>(String,Hashtable)", new object[] { qmNme, properties });
			setQMGR(qmNme);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "<init>(String,Hashtable)");
		}

		// May return null when the factory was constructed or set with a null name.
		[LineNumberTable(new byte[] { 80, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getQMGR()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "getQMGR()", "getter", fieldQMGR);
			return fieldQMGR;
		}

		// Neither createConnectionFactory overload produces anything: each one throws
		// NotSupportedException built from an NLS message, so connections come from this class
		// only through createManagedConnection.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[] { 98, 103, 186, 144, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object createConnectionFactory(MQConnectionManager manager)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createConnectionFactory(MQConnectionManager)", new object[] { manager });
			javax.resource.NotSupportedException ex = new javax.resource.NotSupportedException(MQException.getNLSMsg("MQCCF_NOT_SUPPURTED"));
			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createConnectionFactory(MQConnectionManager)", ex);
			throw ex;
		}

		// Throws the same NotSupportedException as the overload taking a manager.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[] { 119, 103, 176, 144, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object createConnectionFactory()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createConnectionFactory()");
			javax.resource.NotSupportedException ex = new javax.resource.NotSupportedException(MQException.getNLSMsg("MQCCF_NOT_SUPPURTED"));
			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createConnectionFactory()", ex);
			throw ex;
		}

		// Always asks for the authenticating path, so every connection made here is an
		// MQManagedConnectionJ11 whose authenticate method has already run. Exceptions from
		// _createManagedConnection propagate unchanged.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[]
		{
			160, 195, 103, 250, 69, 137, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQManagedConnectionJ11 createManagedConnection(ConnectionRequestInfo cri)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createManagedConnection(javax.resource.spi.ConnectionRequestInfo)", new object[] { cri });
			MQManagedConnectionJ11 result = _createManagedConnection(cri, true);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "createManagedConnection(javax.resource.spi.ConnectionRequestInfo)", result);
			return result;
		}

		// Returns the first pooled connection whose isSuitable accepts the request and this
		// factory. The loop stops as soon as result is set, so later entries are never examined.
		// The request type is checked before iterating, so a non-bindings request throws even when
		// the set is empty. Returns null when the set is empty or when no entry matches.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[]
		{
			160, 221, 103, 222, 130, 104, 107, 135, 103, 209,
			167, 103, 145, 109, 107, 255, 16, 83, 229, 48,
			98, 103, 243, 78, 229, 57, 98, 103, 243, 70,
			133, 103, 99, 117, 130, 209, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQManagedConnectionJ11 matchManagedConnections(java.util.Vector connectionSet, ConnectionRequestInfo cri)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", new object[] { connectionSet, cri });
			MQManagedConnectionJ11 result = null;
			if (!(cri is BindingsConnectionRequestInfo))
			{
				string nLSMsg = MQException.getNLSMsg("MQJI039");
				ResourceException ex = new ResourceException(nLSMsg);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", ex);
				throw ex;
			}
			// connectionSet.elements() sits outside the try, so a null set throws
			// NullPointerException to the caller instead of being skipped.
			java.util.Enumeration enumeration = connectionSet.elements();
			while (enumeration.hasMoreElements() && result == null)
			{
				try
				{
					// An element of another type raises ClassCastException. A null element, or a
					// NullPointerException from isSuitable, takes the second handler. Both cases
					// are traced and the search moves on to the next element.
					MQManagedConnectionJ11 managedConnection = (MQManagedConnectionJ11)enumeration.nextElement();
					if (managedConnection.isSuitable(cri, this))
						result = managedConnection;
				}
				catch (Exception ex)
				{
					java.lang.ClassCastException castException = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (castException != null)
					{
						if (Trace.isOn)
							Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", castException, 1);
						// continue goes back to the loop test; the NullPointerException path below
						// reaches the same test by falling through.
						continue;
					}
					java.lang.NullPointerException nullPointerException = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NullPointerException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					// throw; rethrows the original exception with its stack intact when it is
					// neither of the two mapped types, which ends the search.
					if (nullPointerException == null)
						throw;
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", nullPointerException, 2);
				}
			}
			if (Trace.isOn)
				if (result == null)
					Trace.data(this, "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", "No suitable MQManagedConnection found", "");
				else
					Trace.data(this, "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", "Suitable MQManagedConnection found: ", result);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)", result);
			return result;
		}

		// Only the field changes here. Each connection gets the writer that is current when
		// _createManagedConnection builds it, so this method does not hand the new writer to
		// connections made earlier.
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[] { 161, 35, 103, 182, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLogWriter(java.io.PrintWriter printWriter)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "setLogWriter(java.io.PrintWriter)", "setter", printWriter);
			logWriter = printWriter;
		}

		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		[LineNumberTable(new byte[] { 161, 50, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.io.PrintWriter getLogWriter()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "getLogWriter()", "getter", logWriter);
			return logWriter;
		}

		// Hashes the runtime class rather than the name, so all instances of one class share a
		// hash code. This stays consistent with equals, which requires identical classes, but
		// every such factory lands in the same hash bucket.
		[LineNumberTable(new byte[] { 161, 71, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(java.lang.Object.instancehelper_getClass(this));
		}

		// Requires the exact same runtime class, so a subclass instance never equals a base
		// instance. It then compares queue manager names with twoStringsEqual: two factories built
		// with null names are equal, while "QM1" and "QM2" are not. The log writer plays no part.
		[LineNumberTable(new byte[]
		{
			161, 85, 132, 162, 99, 162, 115, 162, 167, 115,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object other)
		{
			if (this == other)
				return true;
			if (other == null)
				return false;
			if (!java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(other), java.lang.Object.instancehelper_getClass(this)))
				return false;
			MQBindingsManagedConnectionFactoryJ11 otherFactory = (MQBindingsManagedConnectionFactoryJ11)other;
			if (MQBindingsManagedConnectionFactoryJ11.twoStringsEqual(fieldQMGR, otherFactory.fieldQMGR))
				return true;
			return false;
		}

		[LineNumberTable(new byte[]
		{
			161, 115, 103, 176, 135, 103, 177, 151, 97, 103,
			177, 103, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object clone()
		{
			// Returns whatever base.clone produces. A CloneNotSupportedException is only traced
			// and replaced by an IllegalAccessError, so callers never receive the checked
			// exception.
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "clone()");
			try
			{
				object obj = base.clone();
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "clone()", obj);
				return obj;
			}
			catch (java.lang.CloneNotSupportedException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "clone()", ex);
			}
			java.lang.IllegalAccessError ex2 = new java.lang.IllegalAccessError();
			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "clone()", ex2);
			throw ex2;
		}

		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		[LineNumberTable(new byte[]
		{
			161, 177, 103, 186, 134, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(java.io.ObjectOutputStream stream)
		{
			// Java serialization of this class always fails: this method throws
			// NotSerializableException at once without writing anything to the stream.
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "writeObject(java.io.ObjectOutputStream)", new object[] { stream });
			java.io.NotSerializableException ex = new java.io.NotSerializableException();
			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "writeObject(java.io.ObjectOutputStream)", ex);
			throw ex;
		}

		[ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 195, 103, 186, 134, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream stream)
		{
			// Mirrors writeObject, so reading this class from an object stream fails the same way
			// without consuming input.
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "readObject(java.io.ObjectInputStream)", new object[] { stream });
			java.io.NotSerializableException ex = new java.io.NotSerializableException();
			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "readObject(java.io.ObjectInputStream)", ex);
			throw ex;
		}

		[LineNumberTable(new byte[] { 10, 103, 187 })]
		// Empty on purpose; calling it makes the static constructor run.
		public static void InitializeClass()
		{
		}

		// Writes the sccsid identifier to trace once, when the type is initialised, and only if
		// tracing is on at that moment.
		static MQBindingsManagedConnectionFactoryJ11()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.MQBindingsManagedConnectionFactoryJ11", "static", "SCCS id", MQBindingsManagedConnectionFactoryJ11.sccsid);
		}

		[SecurityCritical, HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// .NET serialization is delegated to ikvm.internal.Serialization, which receives this
			// object and the info to fill.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo P_0, StreamingContext P_1)
		{
			// Forwards to the protected virtual method so a subclass override is honoured through
			// the interface as well.
			GetObjectData(P_0, P_1);
		}

		[HideFromJava]
		protected MQBindingsManagedConnectionFactoryJ11(SerializationInfo info, StreamingContext context)
		{
			// Deserialization constructor paired with GetObjectData. It only passes info to the
			// same helper, so the empty-string and null defaults set by the other constructor are
			// not applied here.
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// Identifier written to trace by the static constructor.
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQBindingsManagedConnectionFactoryJ11.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const long serialVersionUID = -3221376675852376439L;

		// Queue manager name: passed to every new connection and compared by equals. It may be
		// null.
		private string fieldQMGR;

		// Starts null, so connections created before setLogWriter is called receive a null writer.
		internal java.io.PrintWriter logWriter;
	}
}
