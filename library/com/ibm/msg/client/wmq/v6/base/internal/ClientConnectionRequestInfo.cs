/*
 * Holds the settings for one client connection request and decides whether two requests, or a
 * request and an existing connection, match. A constructor fills the fields from a property map in
 * one of two ways: by reading keys straight from the map, or through MQEnvironment lookups. Either
 * way, setClassFields then adds the flag and batching values. Matching is split in two:
 * fixedEquals and fixedHashCode cover most settings, while variableEquals, variableHashCode and
 * variableIsSuitable look only at localAddress. When tracing is on, every method writes entry and
 * exit records, and any "password" entry is masked in a copied map first.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	[Implements(new string[] { "java.lang.Cloneable" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class ClientConnectionRequestInfo : com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo, java.lang.Cloneable.__Interface
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/ClientConnectionRequestInfo.java";

		// The nullable Integer and Boolean fields below stay null when their key is absent, so
		// null means "not given" rather than zero or false.
		public object asyncCmt;
		public java.lang.Integer batchCeiling;
		public java.lang.Integer batchFloor;
		public java.lang.Integer batchInterval;
		public java.lang.Integer batchThreshold;
		public object ccdtUrl;
		public int connectOptions;
		// Compared by content in fixedEquals through byteArrayEquals, not by reference, so two
		// separately built arrays with the same bytes still match.
		public byte[] connTag;
		public object hdrCompList;
		public object inheritTx;
		// The only field read by the variable matching methods, and it starts as "" rather than
		// null. A request built without a local address therefore compares and hashes on that
		// empty value.
		public object localAddress;
		public object msgCompList;
		// Part of fixedEquals but left out of fixedHashCode. This keeps equal objects giving equal
		// hashes, since the hash only reads fields that equality also checks.
		public string password;
		public string receiveExit;
		public string receiveExitData;
		public string securityExit;
		public string securityExitData;
		public string sendExit;
		public string sendExitData;
		public string spi;
		public object sslCertStores;
		public string sslCipherSuite;
		public java.lang.Boolean sslFipsRequired;
		public string sslPeername;
		public java.lang.Integer sslResetCount;
		public object sslSocketFactory;
		public java.lang.Boolean useBatching;
		// Primitive flags, unlike the Boolean fields above. setClassFields resets them to false
		// before reading the map, so a missing key yields false rather than null.
		public bool useQmCcsid;
		public string userName;
		public bool xaRequired;

		[LineNumberTable(new byte[] { 159, 127, 69, 103, 187 })]
		static ClientConnectionRequestInfo()
		{
			// Runs the base type's static member before the class writes its own trace record.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo.ahh();
			// Writes the class identity string only when tracing is on, so a disabled trace costs
			// one flag check.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "static", "SCCS id", sccsid);
		}

		[LineNumberTable(new byte[] {
			161, 130, 103, 240, 71, 106, 104, 177, 104, 133,
			104, 133, 104, 145, 104, 145, 104, 145, 104, 145, 104,
			145, 104, 145, 104, 145, 104, 145, 104, 241, 89, 104,
			145, 104, 145, 104, 214, 104, 145, 104, 241, 83, 103,
			182
		})]
		public override int fixedHashCode()
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedHashCode()");
			// Each present field adds its own hash times a distinct prime, and each true flag adds
			// a distinct prime constant. Example: connectOptions 2, xaRequired true, everything
			// else null or false gives 31*2 + 43 = 105. The sums can exceed int range and wrap
			// around.
			int num = 31 * this.connectOptions;
			// Null fields add nothing, so a field set to null and a field never set hash the same.
			// This matches equality, which also treats two nulls as equal.
			if (this.userName != null)
				num += 37 * java.lang.String.instancehelper_hashCode(this.userName);
			if (this.xaRequired)
				num += 43;
			if (this.useQmCcsid)
				num += 47;
			if (this.spi != null)
				num += 53 * java.lang.String.instancehelper_hashCode(this.spi);
			if (this.useBatching != null)
				num += 59 * this.useBatching.hashCode();
			if (this.batchFloor != null)
				num += 61 * this.batchFloor.hashCode();
			if (this.batchCeiling != null)
				num += 67 * this.batchCeiling.hashCode();
			if (this.batchThreshold != null)
				num += 71 * this.batchThreshold.hashCode();
			if (this.batchInterval != null)
				num += 73 * this.batchInterval.hashCode();
			if (this.sslCipherSuite != null)
				num += 79 * java.lang.String.instancehelper_hashCode(this.sslCipherSuite);
			if (this.sslPeername != null)
				num += 83 * java.lang.String.instancehelper_hashCode(this.sslPeername);
			if (this.sslCertStores != null)
				num += 89 * java.lang.Object.instancehelper_hashCode(this.sslCertStores);
			if (this.hdrCompList != null)
				num += 103 * java.lang.Object.instancehelper_hashCode(this.hdrCompList);
			if (this.msgCompList != null)
				num += 107 * java.lang.Object.instancehelper_hashCode(this.msgCompList);
			// The tag bytes are turned into a string and that string is hashed. Arrays with equal
			// content then hash alike, which a reference hash of the array would not do.
			if (this.connTag != null)
				num += 109 * java.lang.String.instancehelper_hashCode(java.lang.String.newhelper(this.connTag));
			if (this.sslResetCount != null)
				num += 113 * this.sslResetCount.hashCode();
			if (this.sslFipsRequired != null)
				num += 127 * this.sslFipsRequired.hashCode();
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedHashCode()", java.lang.Integer.valueOf(num));
			return num;
		}

		[LineNumberTable(new byte[] {
			159, 78, 98, 232, 159, 126, 167, 135, 135, 167,
			231, 70, 167, 231, 73, 171, 231, 90, 167, 167, 167,
			167, 167, 231, 69, 231, 120, 106, 109, 103, 113, 159,
			4, 130, 255, 4, 69, 99, 103, 130, 135, 103, 178
		})]
		internal ClientConnectionRequestInfo(java.util.Map properties, bool using_V6_CCDT_URL)
		{
			// The flag is held as 0 or 1 and picks simplePopulate or complexPopulate below.
			int num = using_V6_CCDT_URL ? 1 : 0;
			// Resets the optional fields before population; any key the chosen populate method
			// does not find leaves its field at this default.
			this.batchCeiling = null;
			this.batchFloor = null;
			this.batchInterval = null;
			this.batchThreshold = null;
			this.ccdtUrl = null;
			this.connTag = null;
			this.hdrCompList = null;
			this.localAddress = "";
			this.msgCompList = null;
			this.sslCertStores = null;
			this.sslCipherSuite = null;
			this.sslFipsRequired = null;
			this.sslPeername = null;
			this.sslResetCount = null;
			this.sslSocketFactory = null;
			this.useBatching = null;
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				// The trace gets a copy with the password replaced, so the caller's map keeps the
				// real value and the trace never shows it.
				flag = properties.containsKey("password");
				if (flag)
				{
					java.util.HashMap hashMap = new java.util.HashMap(properties);
					hashMap.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Map,boolean)", new object[2]
					{
						hashMap,
						java.lang.Boolean.valueOf(num != 0)
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Map,boolean)", new object[2]
					{
						properties,
						java.lang.Boolean.valueOf(num != 0)
					});
			}
			// simplePopulate reads raw map entries with casts. complexPopulate goes through
			// MQEnvironment lookups and also reads "SSL Fips Required", which the simple path
			// leaves null.
			if (num != 0)
				this.simplePopulate(properties);
			else
				this.complexPopulate(properties);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Hashtable,boolean)");
		}

		[LineNumberTable(new byte[] {
			162, 174, 103, 250, 69, 135, 116, 103, 183, 194,
			103, 183
		})]
		public bool variableEquals(object obj)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableEquals(Object)", new object[1]
				{
					obj
				});
			// Casts without a type check, so obj must already be a ClientConnectionRequestInfo;
			// any other type makes the cast throw.
			ClientConnectionRequestInfo clientConnectionRequestInfo = (ClientConnectionRequestInfo)obj;
			// Only localAddress takes part here. Every other setting is compared in fixedEquals.
			if (!objEquals(this.localAddress, clientConnectionRequestInfo.localAddress))
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableEquals(Object)", java.lang.Boolean.valueOf(false), 1);
				return false;
			}
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableEquals(Object)", java.lang.Boolean.valueOf(true), 2);
			return true;
		}

		[LineNumberTable(new byte[] {
			162, 208, 103, 208, 162, 104, 209, 103, 182
		})]
		public override int variableHashCode()
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableHashCode()");
			int num = 0;
			// localAddress starts as "" and is only ever replaced by a string read from the map,
			// so it is non-null after construction. The check still gives 0 if it were null.
			if (this.localAddress != null)
				num += 101 * java.lang.Object.instancehelper_hashCode(this.localAddress);
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableHashCode()", java.lang.Integer.valueOf(num));
			return num;
		}

		[LineNumberTable(new byte[] {
			162, 236, 103, 218, 99, 103, 183, 130, 136, 110,
			103, 183, 138, 183, 103, 183
		})]
		public override bool variableIsSuitable(MQManagedConnectionJ11 connection)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", new object[1]
				{
					connection
				});
			// A missing connection can never be suitable, so the method returns false before
			// taking any lock.
			if (connection == null)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(false), 1);
				return false;
			}
			// Holds the connection's monitor while comparing, so other code that locks the same
			// connection object cannot change it during the check.
			lock (connection)
			{
				// FWHelper.fuzzyCompare decides whether the connection matches this request's
				// localAddress; on no match the request is unsuitable.
				if (!com.ibm.msg.client.wmq.v6.network.FWHelper.fuzzyCompare(connection, this.localAddress))
				{
					flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(false), 2);
					return false;
				}
			}
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(true), 3);
			return true;
		}

		[LineNumberTable(new byte[] {
			161, 25, 103, 218, 100, 103, 183, 130, 99, 103, 183,
			130, 115, 103, 183, 162, 135, 255,
			161, 170, 108, 103, 215, 255, 1, 73, 226, 58, 97, 103,
			241, 70, 103, 183
		})]
		public override bool fixedEquals(object obj)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", new object[1]
				{
					obj
				});
			// A reference to the same instance is equal without comparing fields.
			if (this == obj)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", java.lang.Boolean.valueOf(true), 1);
				return true;
			}
			if (obj == null)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", java.lang.Boolean.valueOf(false), 2);
				return false;
			}
			// Requires the exact same runtime class, so a subclass instance with the same field
			// values is still unequal.
			if (!java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(obj), java.lang.Object.instancehelper_getClass(this)))
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", java.lang.Boolean.valueOf(false), 3);
				return false;
			}
			ClientConnectionRequestInfo clientConnectionRequestInfo = (ClientConnectionRequestInfo)obj;
			try
			{
				// The && chain stops at the first mismatch, in the order written: connectOptions,
				// credentials, exits, flags, SPI values, batching, SSL, compression, connTag, then
				// reset count and FIPS. The exit data strings, ccdtUrl, sslSocketFactory and
				// localAddress are not compared here.
				if (this.connectOptions == clientConnectionRequestInfo.connectOptions && objEquals(this.userName, clientConnectionRequestInfo.userName) && objEquals(this.password, clientConnectionRequestInfo.password) && objEquals(this.securityExit, clientConnectionRequestInfo.securityExit) && objEquals(this.sendExit, clientConnectionRequestInfo.sendExit) && objEquals(this.receiveExit, clientConnectionRequestInfo.receiveExit) && this.xaRequired == clientConnectionRequestInfo.xaRequired && this.useQmCcsid == clientConnectionRequestInfo.useQmCcsid && objEquals(this.spi, clientConnectionRequestInfo.spi) && objEquals(this.inheritTx, clientConnectionRequestInfo.inheritTx) && objEquals(this.asyncCmt, clientConnectionRequestInfo.asyncCmt) && objEquals(this.useBatching, clientConnectionRequestInfo.useBatching) && objEquals(this.batchFloor, clientConnectionRequestInfo.batchFloor) && objEquals(this.batchCeiling, clientConnectionRequestInfo.batchCeiling) && objEquals(this.batchThreshold, clientConnectionRequestInfo.batchThreshold) && objEquals(this.batchInterval, clientConnectionRequestInfo.batchInterval) && objEquals(this.sslCipherSuite, clientConnectionRequestInfo.sslCipherSuite) && objEquals(this.sslPeername, clientConnectionRequestInfo.sslPeername) && objEquals(this.sslCertStores, clientConnectionRequestInfo.sslCertStores) && objEquals(this.hdrCompList, clientConnectionRequestInfo.hdrCompList) && objEquals(this.msgCompList, clientConnectionRequestInfo.msgCompList) && byteArrayEquals(this.connTag, clientConnectionRequestInfo.connTag) && objEquals(this.sslResetCount, clientConnectionRequestInfo.sslResetCount) && objEquals(this.sslFipsRequired, clientConnectionRequestInfo.sslFipsRequired))
				{
					flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", java.lang.Boolean.valueOf(true), 4);
					return true;
				}
			}
			catch (System.Exception caught)
			{
				// Only exceptions that map to a Java exception are traced and turned into a false
				// result. Anything else is rethrown unchanged.
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (ex == null)
					throw;
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", ex);
			}
			// Reached on a field mismatch and also after a caught exception; both return false.
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "fixedEquals(Object)", java.lang.Boolean.valueOf(false), 5);
			return false;
		}

		[LineNumberTable(new byte[] {
			30, 103, 189, 100, 103, 182, 130, 102, 103, 182,
			130, 102, 103, 182, 130, 103, 104, 103, 182, 226, 58,
			230, 73, 103, 182
		})]
		private static bool byteArrayEquals(byte[] first, byte[] second)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", new object[2]
				{
					first,
					second
				});
			// Covers the case where both are null, or both are the same array, before any length
			// or content check.
			if (first == second)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", java.lang.Boolean.valueOf(true), 1);
				return true;
			}
			// Exactly one null side means unequal, so a request with a tag never matches one
			// without.
			if (first == null || second == null)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", java.lang.Boolean.valueOf(false), 2);
				return false;
			}
			// A length mismatch ends the comparison early. Example: a 3-byte tag against a 4-byte
			// tag returns false without reading any byte.
			if (first.Length != second.Length)
			{
				flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", java.lang.Boolean.valueOf(false), 3);
				return false;
			}
			int num = 0;
			while (num < first.Length)
			{
				// Compares byte by byte and stops at the first difference. Example: {1,2} against
				// {1,3} returns false at the second byte. Both sides are cast to sbyte, so the
				// comparison tests the same bit patterns either way.
				if ((sbyte)first[num] != (sbyte)second[num])
				{
					flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", java.lang.Boolean.valueOf(false), 4);
					return false;
				}
				++num;
			}
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", java.lang.Boolean.valueOf(true), 5);
			return true;
		}

		[LineNumberTable(new byte[] {
			162, 15, 103, 109, 103, 113, 154, 130, 218, 102, 103,
			108, 99, 104, 209, 135, 108, 107, 177, 108, 107, 172,
			108, 107, 172, 108, 107, 172, 108, 107, 172, 108, 107,
			172, 103, 178
		})]
		private void setClassFields(java.util.Map properties)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				flag = properties.containsKey("password");
				if (flag)
				{
					java.util.HashMap hashMap = new java.util.HashMap(properties);
					hashMap.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "setClassFields(Map)", new object[1]
					{
						hashMap
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "setClassFields(Map)", new object[1]
					{
						properties
					});
			}
			// A null map skips every assignment, so the flags and batching fields keep the values
			// they already had.
			if (properties != null)
			{
				// The flag is reset first, so a missing key, or a value that is not a Boolean,
				// leaves it false rather than keeping an earlier value.
				this.xaRequired = false;
				object value = properties.get("XAReq");
				if (value != null && (value is java.lang.Boolean))
					this.xaRequired = ((java.lang.Boolean)value).booleanValue();
				this.useQmCcsid = false;
				value = properties.get("Use QM CCSID");
				if (value != null && (value is java.lang.Boolean))
					this.useQmCcsid = ((java.lang.Boolean)value).booleanValue();
				// Batching values are only overwritten when present with the right type. Otherwise
				// they keep the null set by the constructor, so fixedEquals and fixedHashCode
				// treat them as not given.
				value = properties.get("Batching enabled");
				if (value != null && (value is java.lang.Boolean))
					this.useBatching = (java.lang.Boolean)value;
				value = properties.get("Batch size floor");
				if (value != null && (value is java.lang.Integer))
					this.batchFloor = (java.lang.Integer)value;
				value = properties.get("Batch size ceiling");
				if (value != null && (value is java.lang.Integer))
					this.batchCeiling = (java.lang.Integer)value;
				value = properties.get("Batching threshold");
				if (value != null && (value is java.lang.Integer))
					this.batchThreshold = (java.lang.Integer)value;
				value = properties.get("Batch interval");
				if (value != null && (value is java.lang.Integer))
					this.batchInterval = (java.lang.Integer)value;
			}
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "setClassFields(Map)");
		}

		[LineNumberTable(new byte[] {
			161, 244, 103, 109, 103, 113, 158, 130, 222, 109, 98,
			99, 135, 103, 182
		})]
		private int getInt(java.util.Map properties, string key)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				flag = properties.containsKey("password");
				if (flag)
				{
					java.util.HashMap hashMap = new java.util.HashMap(properties);
					hashMap.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "getInt(Map,String)", new object[2]
					{
						hashMap,
						key
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "getInt(Map,String)", new object[2]
					{
						properties,
						key
					});
			}
			// The cast throws if the entry exists but is not an Integer. An absent key gives 0.
			java.lang.Integer integer = (java.lang.Integer)properties.get(key);
			int result = 0;
			if (integer != null)
				result = integer.intValue();
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "getInt(Map,String)", java.lang.Integer.valueOf(result));
			return result;
		}

		[LineNumberTable(new byte[] {
			160, 110, 232, 159, 159, 167, 135, 135, 167, 231, 70,
			167, 231, 73, 171, 231, 90, 167, 167, 167, 167, 167,
			231, 69, 231, 87, 103, 109, 103, 113, 154, 130, 218,
			103, 103, 178
		})]
		internal ClientConnectionRequestInfo(java.util.Hashtable properties)
		{
			// Resets the same defaults as the Map constructor.
			this.batchCeiling = null;
			this.batchFloor = null;
			this.batchInterval = null;
			this.batchThreshold = null;
			this.ccdtUrl = null;
			this.connTag = null;
			this.hdrCompList = null;
			this.localAddress = "";
			this.msgCompList = null;
			this.sslCertStores = null;
			this.sslCipherSuite = null;
			this.sslFipsRequired = null;
			this.sslPeername = null;
			this.sslResetCount = null;
			this.sslSocketFactory = null;
			this.useBatching = null;
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				flag = properties.containsKey("password");
				if (flag)
				{
					// Masks the password in a copy, as the other constructor does, but builds a
					// Hashtable instead of a HashMap.
					java.util.Hashtable hashtable = new java.util.Hashtable(properties);
					hashtable.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Hashtable)", new object[1]
					{
						hashtable
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Hashtable)", new object[1]
					{
						properties
					});
			}
			// This constructor always takes the MQEnvironment lookup path, with no choice of
			// simplePopulate.
			this.complexPopulate(properties);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "<init>(Hashtable)");
		}

		[LineNumberTable(new byte[] {
			162, 84, 103, 109, 103, 113, 154, 130, 250, 78, 135,
			113, 114, 118, 118, 150, 118, 118, 182, 113, 113, 182,
			113, 145, 103, 127, 7, 191, 7, 118, 118, 145, 109, 182,
			113, 113, 113, 118, 251, 71, 145, 144, 103, 167, 103,
			103, 178
		})]
		private void simplePopulate(java.util.Map properties)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				flag = properties.containsKey("password");
				if (flag)
				{
					java.util.HashMap hashMap = new java.util.HashMap(properties);
					hashMap.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "simplePopulate(Map)", new object[1]
					{
						hashMap
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "simplePopulate(Map)", new object[1]
					{
						properties
					});
			}
			// Marks that this request has a variable portion, the localAddress that the variable
			// matching methods compare.
			this.hasVariablePortion = true;
			this.ccdtUrl = properties.get("CCDT URL");
			// getInt turns a missing "connectOptions" entry into 0 rather than leaving the field
			// unset.
			this.connectOptions = getInt(properties, "connectOptions");
			this.securityExit = (string)properties.get("securityExit");
			this.receiveExit = (string)properties.get("receiveExit");
			this.sendExit = (string)properties.get("sendExit");
			this.securityExitData = (string)properties.get("securitydExitData");
			this.receiveExitData = (string)properties.get("receiveExitData");
			this.sendExitData = (string)properties.get("sendExitData");
			// Credentials go through MQEnvironment.getStringProperty even on this direct-read
			// path, unlike the neighbouring raw map reads.
			this.userName = MQEnvironment.getStringProperty("userID", properties);
			this.password = MQEnvironment.getStringProperty("password", properties);
			this.spi = (string)properties.get("SPI");
			this.inheritTx = properties.get("SPI_INHERIT_TX");
			this.asyncCmt = properties.get("SPI_ASYNC_CMIT");
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "inheritTx = " + java.lang.String.valueOf(this.inheritTx), null);
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "asyncCmt = " + java.lang.String.valueOf(this.asyncCmt), null);
			}
			this.sslCipherSuite = (string)properties.get("SSL Cipher Suite");
			this.sslPeername = (string)properties.get("SSL Peer Name");
			this.sslCertStores = properties.get("SSL CertStores");
			// A Vector of cert stores is cloned, so later changes to the caller's Vector do not
			// change this request. The clone is shallow, so the stores inside are shared.
			if (this.sslCertStores is java.util.Vector)
				this.sslCertStores = ((java.util.Vector)this.sslCertStores).clone();
			this.sslSocketFactory = properties.get("SSL Socket Factory");
			this.hdrCompList = properties.get("Header Compression Property");
			this.msgCompList = properties.get("ProviderMessage Compression Property");
			// The direct casts throw if a key holds a value of another type. An absent key leaves
			// the field null.
			this.sslResetCount = (java.lang.Integer)properties.get("KeyResetCount");
			this.connTag = (byte[])properties.get("ConnTag Property");
			string localAddressValue = (string)properties.get("Local Address Property");
			// Only a non-empty address replaces the default, so an empty string in the map keeps
			// localAddress at "".
			if (localAddressValue != null && !java.lang.String.instancehelper_equals(localAddressValue, ""))
			{
				// The result of encodeToObject is not stored. Any exception it throws for the
				// address string stops construction before localAddress is set.
				com.ibm.msg.client.wmq.v6.network.FWHelper.encodeToObject(localAddressValue);
				this.localAddress = localAddressValue;
			}
			// Runs last, so its flag and batching values are added after all the fields above.
			this.setClassFields(properties);
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "simplePopulate(Map)");
		}

		[LineNumberTable(new byte[] {
			160, 182, 103, 109, 103, 113, 154, 130, 250, 71, 135,
			113, 113, 150, 118, 150, 150, 150, 182, 113, 113, 177,
			113, 145, 103, 127, 7, 191, 7, 145, 145, 145, 109, 182,
			177, 145, 145, 182, 182, 251, 71, 172, 131, 103, 167,
			103, 103, 178
		})]
		private void complexPopulate(java.util.Map properties)
		{
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				flag = properties.containsKey("password");
				if (flag)
				{
					java.util.HashMap hashMap = new java.util.HashMap(properties);
					hashMap.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "complexPopulate(Map)", new object[1]
					{
						hashMap
					});
				}
				else
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "complexPopulate(Map)", new object[1]
					{
						properties
					});
			}
			this.hasVariablePortion = true;
			// Every value here comes through MQEnvironment's getters instead of direct map reads.
			// A missing key gives whatever value those getters return, not necessarily null.
			this.ccdtUrl = MQEnvironment.getObjectProperty("CCDT URL", properties);
			this.connectOptions = MQEnvironment.getIntegerProperty("connectOptions", properties);
			this.securityExit = (string)MQEnvironment.getObjectProperty("securityExit", properties);
			this.receiveExit = (string)MQEnvironment.getObjectProperty("receiveExit", properties);
			this.sendExit = (string)MQEnvironment.getObjectProperty("sendExit", properties);
			this.securityExitData = (string)MQEnvironment.getObjectProperty("securitydExitData", properties);
			this.receiveExitData = (string)MQEnvironment.getObjectProperty("receiveExitData", properties);
			this.sendExitData = (string)MQEnvironment.getObjectProperty("sendExitData", properties);
			this.userName = MQEnvironment.getStringProperty("userID", properties);
			this.password = MQEnvironment.getStringProperty("password", properties);
			this.spi = MQEnvironment.getStringProperty("SPI", properties);
			this.inheritTx = MQEnvironment.getObjectProperty("SPI_INHERIT_TX", properties);
			this.asyncCmt = MQEnvironment.getObjectProperty("SPI_ASYNC_CMIT", properties);
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "inheritTx = " + java.lang.String.valueOf(this.inheritTx), null);
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "asyncCmt = " + java.lang.String.valueOf(this.asyncCmt), null);
			}
			this.sslCipherSuite = MQEnvironment.getStringProperty("SSL Cipher Suite", properties);
			this.sslPeername = MQEnvironment.getStringProperty("SSL Peer Name", properties);
			this.sslCertStores = MQEnvironment.getObjectProperty("SSL CertStores", properties);
			// The same shallow Vector copy as in simplePopulate, so the caller's list and this
			// request stay separate.
			if (this.sslCertStores is java.util.Vector)
				this.sslCertStores = ((java.util.Vector)this.sslCertStores).clone();
			this.sslSocketFactory = MQEnvironment.getObjectProperty("SSL Socket Factory", properties);
			this.hdrCompList = MQEnvironment.getObjectProperty("Header Compression Property", properties);
			this.msgCompList = MQEnvironment.getObjectProperty("ProviderMessage Compression Property", properties);
			this.sslResetCount = (java.lang.Integer)MQEnvironment.getObjectProperty("KeyResetCount", properties);
			// Only this path fills sslFipsRequired, so a request built by simplePopulate always
			// has it null in fixedEquals and fixedHashCode.
			this.sslFipsRequired = (java.lang.Boolean)MQEnvironment.getObjectProperty("SSL Fips Required", properties);
			this.connTag = (byte[])MQEnvironment.getObjectProperty("ConnTag Property", properties);
			string localAddressValue = MQEnvironment.getStringProperty("Local Address Property", properties);
			// Unlike simplePopulate, any non-null value is accepted here, including an empty
			// string.
			if (localAddressValue != null)
			{
				com.ibm.msg.client.wmq.v6.network.FWHelper.encodeToObject(localAddressValue);
				this.localAddress = localAddressValue;
			}
			// Adds the flags and batching fields after the lookups, in the same order as
			// simplePopulate.
			this.setClassFields(properties);
			flag = com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.ClientConnectionRequestInfo", "complexPopulate(Map)");
		}

		// The body is empty; a call does nothing beyond making sure the static constructor has
		// run.
		public static void agy()
		{
		}
	}
}
