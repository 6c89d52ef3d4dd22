//		This is a version of MQMangedConnectionFactory that is specific to the Client mode

using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using com.ibm.mq;
	using com.ibm.mq.jmqi;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using java.util;

	/// <summary>
	/// Makes client (network) managed connections to one queue manager through the host, port,
	/// channel and CCSID it was built with; the rest of each connection's settings come from the
	/// client request details.
	/// </summary>
	[Serializable]
	[Implements(new string[] {"com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionFactory"})]
	internal sealed class MQClientManagedConnectionFactoryJ11 : java.lang.Object, MQManagedConnectionFactory, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		internal MQClientManagedConnectionFactoryJ11(string s, Map map) : base()
		{
			// These starting values are replaced below once the trace entry is written, so the
			// trace runs before any setting is read.
			fieldQMGR = "";
			fieldServerName = "";
			fieldPortNumber = 1414;
			fieldChannel = "";
			fieldCCSID = 819;
			if (Trace.isOn)
			{
				// The map is copied with the password masked, so the trace never shows it.
				if (map.containsKey("password"))
				{
					HashMap hashMap = new HashMap(map);
					hashMap.put("password", "********");
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "<init>(String,Map)", new object[] { s, hashMap });
				}
				else
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "<init>(String,Map)", new object[] { s, map });
				}
			}
			// Each setting is taken from the map when the map holds its key, and otherwise from
			// the process-wide defaults of com.ibm.mq.MQEnvironment.
			fieldQMGR = s;
			// A missing hostname falls back to localhost.
			string hostname = MQEnvironment.getStringProperty("hostname", map);
			// Only the host name is trimmed, so " qmhost " is stored as "qmhost"; the channel is
			// kept exactly as given and may be null.
			fieldServerName = java.lang.String.instancehelper_trim(hostname == null ? "localhost" : hostname);
			// getIntegerProperty yields 0 when neither the map nor the defaults hold the key, and
			// that 0 replaces the 1414 set above; the CCSID below is read the same way.
			fieldPortNumber = MQEnvironment.getIntegerProperty("port", map);
			fieldChannel = MQEnvironment.getStringProperty("channel", map);
			fieldCCSID = MQEnvironment.getIntegerProperty("CCSID", map);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "<init>(String,Map)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "com.ibm.mq.MQException" })]
		internal MQManagedConnectionJ11 _createManagedConnection(MQConnectionRequestInfo requestInfo)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", new object[] { requestInfo });
			}
			// Only client request details carry the channel settings read below.
			if (!(requestInfo is ClientConnectionRequestInfo))
			{
				string errorInfo = MQException.getNLSMsg("MQJI039");
				MQResourceException mqResourceException = new MQResourceException(errorInfo);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", mqResourceException);
				}
				throw mqResourceException;
			}
			// Past the type check, so the cast cannot fail.
			ClientConnectionRequestInfo info = (ClientConnectionRequestInfo)requestInfo;
			// Host, port, channel and CCSID come from this factory; the optional settings are added
			// only when the request holds them, under the keys the managed connection reads.
			Hashtable hashtable = new Hashtable();
			// The table is rebuilt on every call, so each managed connection gets its own copy and
			// later changes to one do not reach another.
			hashtable.put("transport", "MQSeries Client");
			hashtable.put("hostname", fieldServerName);
			hashtable.put("port", java.lang.Integer.valueOf(fieldPortNumber));
			// java.util.Hashtable rejects null values, so a null channel is left out rather than
			// stored; putIfSet skips null request settings for the same reason.
			if (fieldChannel != null)
			{
				hashtable.put("channel", fieldChannel);
			}
			hashtable.put("CCSID", java.lang.Integer.valueOf(fieldCCSID));
			// Unlike the optional settings, the connect options are always written, because they
			// are an int and can never be null.
			hashtable.put("connectOptions", java.lang.Integer.valueOf(info.connectOptions));
			putIfSet(hashtable, "CCDT URL", info.ccdtUrl);
			putIfSet(hashtable, "securityExit", info.securityExit);
			putIfSet(hashtable, "receiveExit", info.receiveExit);
			putIfSet(hashtable, "sendExit", info.sendExit);
			// The key is spelled as the managed connection expects to read it; renaming it here
			// alone would drop the exit data.
			putIfSet(hashtable, "securitydExitData", info.securityExitData);
			putIfSet(hashtable, "receiveExitData", info.receiveExitData);
			putIfSet(hashtable, "sendExitData", info.sendExitData);
			putIfSet(hashtable, "userID", info.userName);
			putIfSet(hashtable, "password", info.password);
			putIfSet(hashtable, "SPI", info.spi);
			putIfSet(hashtable, "SPI_INHERIT_TX", info.inheritTx);
			putIfSet(hashtable, "SPI_ASYNC_CMIT", info.asyncCmt);
			putIfSet(hashtable, "SSL Cipher Suite", info.sslCipherSuite);
			putIfSet(hashtable, "SSL Peer Name", info.sslPeername);
			putIfSet(hashtable, "SSL CertStores", info.sslCertStores);
			putIfSet(hashtable, "SSL Socket Factory", info.sslSocketFactory);
			putIfSet(hashtable, "KeyResetCount", info.sslResetCount);
			putIfSet(hashtable, "SSL Fips Required", info.sslFipsRequired);
			putIfSet(hashtable, "Header Compression Property", info.hdrCompList);
			putIfSet(hashtable, "ProviderMessage Compression Property", info.msgCompList);
			putIfSet(hashtable, "ConnTag Property", info.connTag);
			// An empty local address means none; otherwise its text form is the firewall setting.
			if (info.localAddress != null && !java.lang.String.instancehelper_equals(java.lang.Object.instancehelper_toString(info.localAddress), ""))
			{
				hashtable.put(com.ibm.msg.client.wmq.v6.network.FWHelper.FW_OBJECT, info.localAddress);
			}
			// The two flags are added only when true; a false value is shown by the key being absent.
			if (info.xaRequired)
			{
				hashtable.put("XAReq", java.lang.Boolean.valueOf(true));
			}
			if (info.useQmCcsid)
			{
				hashtable.put("Use QM CCSID", java.lang.Boolean.valueOf(true));
			}
			MQManagedConnectionJ11.ahq();
			// The factory passes itself, so the connection can refer back to the factory that made
			// it.
			MQManagedConnectionJ11 mqManagedConnectionJ = new MQManagedConnectionJ11(fieldQMGR, hashtable, requestInfo, this);
			// Both holders come from the environment shared by every instance, and authenticate
			// gets fresh ones on each call.
			Pint pint = jmqiEnv.newPint();
			Pint pint1 = jmqiEnv.newPint();
			// authenticate runs before the connection is returned, so the caller only ever gets a
			// connection that has gone through it.
			mqManagedConnectionJ.authenticate(pint, pint1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(MQConnectionRequestInfo)", mqManagedConnectionJ);
			}
			return mqManagedConnectionJ;
		}

		// Null values are skipped because java.util.Hashtable cannot hold them; a skipped key is
		// simply absent from the table.
		private static void putIfSet(Hashtable hashtable, string key, object value)
		{
			if (value != null)
			{
				hashtable.put(key, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "com.ibm.mq.MQException" })]
		public MQManagedConnectionJ11 createManagedConnection(MQConnectionRequestInfo requestInfo)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "createManagedConnection(MQConnectionRequestInfo)", new object[] { requestInfo });
			}
			// The public entry only adds its own trace entry and exit around
			// _createManagedConnection, which does the work.
			MQManagedConnectionJ11 mqmanagedconnectionj11 = _createManagedConnection(requestInfo);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "createManagedConnection(MQConnectionRequestInfo)", mqmanagedconnectionj11);
			}
			return mqmanagedconnectionj11;
		}

		// All instances hash alike, which agrees with equals: two factories can only be equal when
		// they are of the same class. The cost is that every factory of this class falls into the
		// same hash bucket.
		public override int hashCode()
		{
			return getClass().hashCode();
		}

		public override bool equals(object o)
		{
			if (this == o)
			{
				return true;
			}
			// The class must match exactly, so an instance of another factory type is never equal
			// to this one, even with the same settings.
			if (o == null || !java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(o), getClass()))
			{
				return false;
			}
			// Queue manager, host, port, channel and CCSID must all match.
			MQClientManagedConnectionFactoryJ11 other = (MQClientManagedConnectionFactoryJ11)o;
			// The request details are not part of equality: two factories with the same queue
			// manager, host, port, channel and CCSID count as equal even if their connections are
			// made with different credentials.
			return MQBindingsManagedConnectionFactoryJ11.twoStringsEqual(fieldQMGR, other.fieldQMGR) && MQBindingsManagedConnectionFactoryJ11.twoStringsEqual(fieldServerName, other.fieldServerName) && fieldPortNumber == other.fieldPortNumber && MQBindingsManagedConnectionFactoryJ11.twoStringsEqual(fieldChannel, other.fieldChannel) && fieldCCSID == other.fieldCCSID;
		}

		public override object clone()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "clone()");
			}
			object obj;
			try
			{
				// Object.clone makes a shallow copy, so the clone shares the string fields with
				// the original; the int fields are copied by value.
				obj = base.clone();
			}
			catch (java.lang.CloneNotSupportedException cloneNotSupportedException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "clone()", cloneNotSupportedException);
				}
				// The checked CloneNotSupportedException is turned into an unchecked error, so
				// clone needs no throws clause; it is traced before being thrown.
				java.lang.IllegalAccessError illegalAccessError = new java.lang.IllegalAccessError();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "clone()", illegalAccessError);
				}
				throw illegalAccessError;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQClientManagedConnectionFactoryJ11", "clone()", obj);
			}
			return obj;
		}

		static MQClientManagedConnectionFactoryJ11()
		{
			// The environment is shared by every instance for newPint.
			jmqiEnv = MQSESSION.getJmqiEnv();
		}

		// Set once by the static constructor and used only to make the Pint holders in
		// _createManagedConnection.
		private static JmqiEnvironment jmqiEnv;

		// Set from the constructor argument; it names the queue manager every connection from this
		// factory goes to.
		private string fieldQMGR;

		private string fieldServerName;

		private int fieldPortNumber;

		private string fieldChannel;

		// This and the fields above are set once by the constructor, copied into each connection's
		// table, and compared by equals.
		private int fieldCCSID;
	}
}
