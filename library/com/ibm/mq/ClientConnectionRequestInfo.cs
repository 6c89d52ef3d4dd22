/*
 * Builds the key used to match client connection requests to connections. The constructor sets
 * defaults, stores the CCDT URL and calls complexPopulate, which reads the property table and
 * finally calls setClassFields for the XA and CCSID flags. fixedEquals compares the populated
 * fields one by one, and fixedHashCode mixes a subset of them, each with its own prime, so every
 * field it hashes is also compared by fixedEquals. The variable portion never separates requests:
 * variableHashCode is a constant 0, variableEquals always returns true, and variableIsSuitable
 * accepts any non-null connection. Once the constructor returns, nothing in this class changes the
 * public fields.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq;

namespace com.ibm.mq
{
	/// <summary>
	/// The class is sealed, so the exact-type test in fixedEquals only rejects objects of other
	/// classes.
	/// </summary>
	[ImplementsAttribute(new string[] {
		"java.lang.Cloneable",
		"javax.resource.spi.ConnectionRequestInfo"})]
	[ModifiersAttribute(Modifiers.Super)]
	internal sealed class ClientConnectionRequestInfo : MQConnectionRequestInfo, java.lang.Cloneable.__Interface, javax.resource.spi.ConnectionRequestInfo
{

    // Reads the table b into the matching fields, with c as the CCDT URL. It relies on the
    // constructor having set defaults first, because the CCDT branch leaves many fields untouched.
    // A null b is passed straight to MQEnvironment and to setClassFields, which then leaves the XA
    // and CCSID flags unchanged.
    [ThrowsAttribute(new string[] {
		"com.ibm.mq.MQException"})]
	[SignatureAttribute("(Ljava/util/Hashtable<Ljava/lang/String;Ljava/lang/Object;>;Ljava/net/URL;)V")]
	[LineNumberTableAttribute(new byte[] {
		160, 102, 103, 254, 69, 135, 241, 69, 113, 166, 109, 113, 118, 130, 113, 150, 
		109, 113, 118, 130, 113, 150, 109, 113, 118, 130, 113, 150, 113, 113, 113, 113, 
		113, 123, 113, 145, 113, 113, 113, 109, 150, 113, 118, 150, 99, 108, 107, 177, 
		135, 103, 178})]
	private void  complexPopulate(java.util.Hashtable b, java.net.URL c)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "complexPopulate(Hashtable<String , Object>,URL)", new object[] {
				b, 
				c});
		}
		// Marks this request as having a variable portion. In this class that portion never
		// separates requests, because variableEquals and variableHashCode are constant.
		this.hasVariablePortion = true;
		// appName is read before the CCDT branch, so it takes part in matching on both paths.
		this.appName = MQEnvironment.getStringProperty("APPNAME", b);
		this.connectOptions = MQEnvironment.getIntegerProperty("connectOptions", b);
		// When a CCDT URL is given, exits, TLS cipher and peer name, compression lists, connection
		// tag, local address and sharing conversations are not read from the table and keep their
		// constructor defaults (null, empty local address, 10 conversations).
		if (object.ReferenceEquals(c, null))
		{
			// A non-null "channel" variant of each exit takes precedence, and its user data is
			// always taken from the matching "channel" key; the plain key pair is used only when
			// the channel variant is absent.
			if (MQEnvironment.getObjectProperty("channelSecurityExit", b) != null)
			{
				this.securityExit = MQEnvironment.getObjectProperty("channelSecurityExit", b);
				// The user data casts throw InvalidCastException if the stored value is not a
				// string. A missing key leaves the user data null.
				this.securityExitUserData = (string)MQEnvironment.getObjectProperty("channelSecurityExitUserData", b);
			}
			else
			{
				this.securityExit = MQEnvironment.getObjectProperty("securityExit", b);
				this.securityExitUserData = (string)MQEnvironment.getObjectProperty("securityExitUserData", b);
			}
			if (MQEnvironment.getObjectProperty("channelReceiveExit", b) != null)
			{
				this.receiveExit = MQEnvironment.getObjectProperty("channelReceiveExit", b);
				this.receiveExitUserData = (string)MQEnvironment.getObjectProperty("channelReceiveExitUserData", b);
			}
			else
			{
				this.receiveExit = MQEnvironment.getObjectProperty("receiveExit", b);
				this.receiveExitUserData = (string)MQEnvironment.getObjectProperty("receiveExitUserData", b);
			}
			if (MQEnvironment.getObjectProperty("channelSendExit", b) != null)
			{
				this.sendExit = MQEnvironment.getObjectProperty("channelSendExit", b);
				this.sendExitUserData = (string)MQEnvironment.getObjectProperty("channelSendExitUserData", b);
			}
			else
			{
				this.sendExit = MQEnvironment.getObjectProperty("sendExit", b);
				this.sendExitUserData = (string)MQEnvironment.getObjectProperty("sendExitUserData", b);
			}
			// exitClasspath is stored but is neither compared by fixedEquals nor hashed. Two
			// requests that differ only here therefore match.
			this.exitClasspath = MQEnvironment.getObjectProperty("exitClasspath", b);
			this.sslCipherSuite = MQEnvironment.getStringProperty("SSL Cipher Suite", b);
			this.sslPeername = MQEnvironment.getStringProperty("SSL Peer Name", b);
			this.hdrCompList = MQEnvironment.getObjectProperty("Header Compression Property", b);
			this.msgCompList = MQEnvironment.getObjectProperty("Message Compression Property", b);
			// The cast throws InvalidCastException if the property holds anything but a byte
			// array.
			this.connTag = (byte[])MQEnvironment.getObjectProperty("ConnTag Property", b);
			this.localAddress = MQEnvironment.getStringProperty("Local Address Property", b);
			this.sharingConversations = MQEnvironment.getIntegerProperty("sharingConversations", b);
		}
		// Unlike appName, userName and password are read on both paths and are not defaulted, so
		// they may stay null. fixedEquals compares them with objEquals, and fixedHashCode skips
		// userName when it is null.
		this.userName = MQEnvironment.getStringProperty("userID", b);
		this.password = MQEnvironment.getStringProperty("password", b);
		this.sslCertStores = MQEnvironment.getObjectProperty("SSL CertStores", b);
		// A Vector of cert stores is copied so that later edits to the caller's Vector do not
		// change this instance's equality or hash after it has been pooled.
		if (this.sslCertStores is java.util.Vector)
		{
			this.sslCertStores = ((java.util.Vector)this.sslCertStores).clone();
		}
		// The socket factory is kept for the connection but plays no part in fixedEquals or
		// fixedHashCode.
		this.sslSocketFactory = MQEnvironment.getObjectProperty("SSL Socket Factory", b);
		// These casts throw InvalidCastException if the table holds a value of another type under
		// these keys; a missing key leaves the field null.
		this.sslResetCount = (java.lang.Integer)MQEnvironment.getObjectProperty("KeyResetCount", b);
		this.sslFipsRequired = (java.lang.Boolean)MQEnvironment.getObjectProperty("SSL Fips Required", b);
		// With a null table, jmqiFlags keeps its field default of 0.
		if (b != null)
		{
			object obj = b.get("JMQI FLAGS");
			// Flags are taken only when the value is a boxed Integer; any other type is ignored
			// and jmqiFlags stays 0.
			if (obj != null && (obj is java.lang.Integer))
			{
				this.jmqiFlags = ((java.lang.Integer)obj).intValue();
			}
		}
		// Runs on both the CCDT and non-CCDT paths, so XA and queue-manager CCSID settings always
		// take part in matching.
		this.setClassFields(b);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "complexPopulate(Hashtable<String , Object>,URL)");
		}
	}

	// Sets xaRequired and useQmCcsid, the two boolean matching flags. Both are reset to false
	// before each is read, so a table that lacks them clears any earlier value.
	[SignatureAttribute("(Ljava/util/Hashtable<Ljava/lang/String;Ljava/lang/Object;>;)V")]
	[LineNumberTableAttribute(new byte[] {
		160, 184, 103, 186, 102, 103, 108, 99, 104, 177, 135, 108, 107, 241, 87, 103, 
		178})]
	private void  setClassFields(java.util.Hashtable b)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "setClassFields(Hashtable<String , Object>)", new object[] {
				b});
		}
		// With a null table both flags keep their previous values; with a table they are reset to
		// false before reading, so a missing or non-Boolean entry means false.
		if (b != null)
		{
			this.xaRequired = false;
			object obj = b.get("XAReq");
			if (obj != null && (obj is java.lang.Boolean))
			{
				// Only a boxed Boolean is honoured. For example, the string "true" under XAReq
				// leaves xaRequired false.
				this.xaRequired = ((java.lang.Boolean)obj).booleanValue();
			}
			this.useQmCcsid = false;
			object obj2 = b.get("Use QM CCSID");
			if (obj2 != null && (obj2 is java.lang.Boolean))
			{
				this.useQmCcsid = ((java.lang.Boolean)obj2).booleanValue();
			}
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "setClassFields(Hashtable<String , Object>)");
		}
	}

	// Compares connection tags by content. Two nulls, or the same array, are equal. One null, a
	// different length or any differing byte makes them unequal. For example, {1,2} against {1,2}
	// walks both bytes and returns true, while {1,2} against {1,2,0} returns false at the length
	// test.
	[LineNumberTableAttribute(new byte[] {
		162, 66, 103, 189, 100, 103, 182, 130, 102, 103, 182, 130, 102, 103, 182, 130, 
		103, 104, 103, 182, 226, 58, 230, 73, 103, 182})]
	private static bool  byteArrayEquals(byte[] b, byte[] c)
	{
		if (Trace.isOn)
		{
			Trace.entry("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", new object[] {
				b, 
				c});
		}
		// Reference equality also covers the case where both arguments are null.
		if (b == c)
		{
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", true, 1);
			}
			return true;
		}
		if (b == null || c == null)
		{
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", false, 2);
			}
			return false;
		}
		if (b.Length != c.Length)
		{
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", false, 3);
			}
			return false;
		}
		for (int i = 0; i < b.Length; i++)
		{
			// Compares the values as signed bytes; the result is the same as comparing them
			// unsigned, since only equality is tested.
			if ((sbyte)(b[i]) != (sbyte)(c[i]))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", false, 4);
				}
				return false;
			}
		}
		if (Trace.isOn)
		{
			Trace.exit("com.ibm.mq.ClientConnectionRequestInfo", "byteArrayEquals(byte [ ],byte [ ])", true, 5);
		}
		return true;
	}

	// Field defaults are assigned before tracing and population so that any property skipped by
	// complexPopulate has a known value for equals and hash.
	[ThrowsAttribute(new string[] {
		"com.ibm.mq.MQException"})]
	[LineNumberTableAttribute(new byte[] {
		160, 77, 232, 11, 167, 167, 167, 167, 167, 167, 167, 167, 171, 167, 167, 167, 
		232, 82, 103, 190, 103, 136, 103, 146})]
	internal ClientConnectionRequestInfo(java.util.Hashtable b, java.net.URL c)
	{
		// These defaults are what fixedEquals and fixedHashCode see for any field that
		// complexPopulate skips on the CCDT path.
		this.sslCipherSuite = null;
		this.sslPeername = null;
		this.sslCertStores = null;
		this.sslSocketFactory = null;
		this.hdrCompList = null;
		this.msgCompList = null;
		this.sslResetCount = null;
		this.sslFipsRequired = null;
		this.localAddress = "";
		this.connTag = null;
		this.appName = null;
		this.ccdtUrl = null;
		this.sharingConversations = 10;
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "<init>(Hashtable,URL)", new object[] {
				b, 
				c});
		}
		// The URL is stored so that requests naming different CCDT locations neither compare equal
		// nor share that hash term. The same value is also passed on, to choose which properties
		// are read.
		this.ccdtUrl = c;
		this.complexPopulate(b, c);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "<init>(Hashtable,URL)");
		}
	}

	[LineNumberTableAttribute(new byte[] {
		160, 240, 103, 176, 194, 103, 182})]
	public override int variableHashCode()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableHashCode()");
		}
		// A constant 0 keeps the variable hash consistent with variableEquals, which treats any
		// two requests as equal.
		int i = 0;
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableHashCode()", java.lang.Integer.valueOf(i));
		}
		return i;
	}

	[LineNumberTableAttribute(new byte[] {
		161, 9, 103, 240, 70, 106, 104, 145, 104, 133, 104, 229, 78, 104, 145, 104, 
		145, 104, 241, 87, 104, 145, 104, 145, 104, 145, 104, 182, 104, 145, 104, 177, 
		104, 153, 111, 111, 104, 244, 80, 103, 182})]
	public override int fixedHashCode()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedHashCode()");
		}
		// For example, connectOptions 2 with xaRequired true adds 62 + 43 = 105 before the string
		// terms. Requests that differ only in useQmCcsid differ by exactly 47.
		int i = 31 * this.connectOptions;
		if (this.userName != null)
		{
			i += 37 * java.lang.String.instancehelper_hashCode(this.userName);
		}
		if (this.xaRequired)
		{
			i += 43;
		}
		if (this.useQmCcsid)
		{
			i += 47;
		}
		if (this.sslCipherSuite != null)
		{
			i += 79 * java.lang.String.instancehelper_hashCode(this.sslCipherSuite);
		}
		if (this.sslPeername != null)
		{
			i += 83 * java.lang.String.instancehelper_hashCode(this.sslPeername);
		}
		if (this.sslCertStores != null)
		{
			// The cert store hash comes from the object's own hashCode. The Vector copy made
			// during population is what is hashed here.
			i += 89 * java.lang.Object.instancehelper_hashCode(this.sslCertStores);
		}
		if (this.localAddress != null)
		{
			i += 101 * java.lang.String.instancehelper_hashCode(this.localAddress);
		}
		if (this.hdrCompList != null)
		{
			i += 103 * java.lang.Object.instancehelper_hashCode(this.hdrCompList);
		}
		if (this.msgCompList != null)
		{
			i += 107 * java.lang.Object.instancehelper_hashCode(this.msgCompList);
		}
		if (this.connTag != null)
		{
			// Hashes the connection tag through a string built from its bytes, so tags with equal
			// contents hash equally, matching byteArrayEquals.
			i += 109 * java.lang.String.instancehelper_hashCode(java.lang.String.newhelper(this.connTag));
		}
		// sslResetCount and sslFipsRequired are boxed Java values, so null means the property was
		// absent and adds nothing.
		if (!(object.ReferenceEquals(this.sslResetCount, null)))
		{
			i += 113 * this.sslResetCount.hashCode();
		}
		if (!(object.ReferenceEquals(this.sslFipsRequired, null)))
		{
			i += 127 * this.sslFipsRequired.hashCode();
		}
		if (!(object.ReferenceEquals(this.ccdtUrl, null)))
		{
			// Hashes the URL's text form, not the URL object, so hashing does not depend on the
			// URL's own hashCode.
			i += 131 * java.lang.String.instancehelper_hashCode(this.ccdtUrl.toString());
		}
		// sharingConversations is always added, so the default of 10 contributes 1370 even when no
		// property was set.
		i += this.sharingConversations * 137;
		i += 139 * this.jmqiFlags;
		if (this.appName != null)
		{
			i += 149 * java.lang.String.instancehelper_hashCode(this.appName);
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedHashCode()", java.lang.Integer.valueOf(i));
		}
		return i;
	}

	[LineNumberTableAttribute(new byte[] {
		161, 128, 103, 186, 131, 103, 183, 226, 78, 103, 183})]
	public override bool variableIsSuitable(MQManagedConnectionJ11 b)
	{
		// Suitability ignores every field of this request. Any non-null managed connection passes,
		// and null fails.
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", new object[] {
				b});
		}
		if (object.ReferenceEquals(b, null))
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(false), 1);
			}
			return false;
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(true), 2);
		}
		return true;
	}

	[LineNumberTableAttribute(new byte[] {
		161, 171, 103, 218, 132, 103, 183, 130, 99, 103, 183, 130, 115, 103, 183, 162, 
		135, 255, 161, 89, 114, 103, 183, 255, 1, 72, 226, 59, 97, 103, 241, 69, 
		103, 183})]
	public override bool fixedEquals(object b)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", new object[] {
				b});
		}
		// The trailing number in each exit trace identifies which return path was taken.
		if (this == b)
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", true, 1);
			}
			return true;
		}
		if (b == null)
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", false, 2);
			}
			return false;
		}
		// GetType needs the exact same runtime type, not just a compatible one. Because the class
		// is sealed, this means any other ClientConnectionRequestInfo.
		if (!(b.GetType().Equals(this.GetType())))
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", false, 3);
			}
			return false;
		}
		// The cast cannot fail, because the type was checked just before.
		ClientConnectionRequestInfo c = (ClientConnectionRequestInfo)b;
		try
		{
			// A Java exception thrown by any field comparison is traced and treated as not equal;
			// non-Java exceptions are rethrown.
			if (this.connectOptions == c.connectOptions && objEquals(this.userName, c.userName) && objEquals(this.password, c.password) && objEquals(this.securityExit, c.securityExit) && objEquals(this.sendExit, c.sendExit) && objEquals(this.receiveExit, c.receiveExit) && this.xaRequired == c.xaRequired && this.useQmCcsid == c.useQmCcsid && objEquals(this.sslCipherSuite, c.sslCipherSuite) && objEquals(this.sslPeername, c.sslPeername) && objEquals(this.sslCertStores, c.sslCertStores) && objEquals(this.hdrCompList, c.hdrCompList) && objEquals(this.msgCompList, c.msgCompList) && byteArrayEquals(this.connTag, c.connTag) && objEquals(this.sslResetCount, c.sslResetCount) && objEquals(this.sslFipsRequired, c.sslFipsRequired) && objEquals(this.localAddress, c.localAddress) && objEquals(this.ccdtUrl, c.ccdtUrl) && objEquals(this.appName, c.appName) && this.jmqiFlags == c.jmqiFlags && this.sharingConversations == c.sharingConversations)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", true, 4);
				}
				return true;
			}
		}
		catch (System.Exception x1)
		{
			// MapException gives null when the caught exception does not map to a
			// java.lang.Exception. That case is rethrown unchanged.
			java.lang.Exception _x = ByteCodeHelper.MapException<java.lang.Exception>(x1, ByteCodeHelper.MapFlags.None);
			if (_x == null)
			{
				throw;
			}
			if (Trace.isOn)
			{
				Trace.catchBlock(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", _x);
			}
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "fixedEquals(Object)", false, 5);
		}
		return false;
	}

	[LineNumberTableAttribute(new byte[] {
		162, 25, 103, 250, 78, 103, 182})]
	public bool variableEquals(object b)
	{
		// Always true, whatever b is, including null. This matches the constant variableHashCode.
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableEquals(Object)", new object[] {
				b});
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.ClientConnectionRequestInfo", "variableEquals(Object)", java.lang.Boolean.valueOf(true));
		}
		return true;
	}

	[LineNumberTableAttribute(new byte[] {
		159, 128, 101, 103, 187})]
	static ClientConnectionRequestInfo()
	{
		// The identifier string is written to trace once, when the type is first initialised.
		if (Trace.isOn)
		{
			Trace.data("com.ibm.mq.ClientConnectionRequestInfo", "static", "SCCS id", ClientConnectionRequestInfo.sccsid);
		}
	}

	// Read from the connectOptions property on both paths. It is compared and hashed with
	// multiplier 31.
	public int connectOptions;

	// The three exit fields and their user data come from the channel-prefixed keys when those are
	// set. Only the exits themselves are compared, not their user data.
	public object securityExit;

	public string securityExitUserData;

	public object sendExit;

	public string sendExitUserData;

	public object receiveExit;

	public string receiveExitUserData;

	public object exitClasspath;

	public string userName;

	public string password;

	// Set only by setClassFields. It adds a fixed 43 to the hash when true.
	public bool xaRequired;

	public bool useQmCcsid;

	public string sslCipherSuite;

	public string sslPeername;

	// Holds a copy of the caller's Vector when the property was a Vector, and otherwise the
	// original object.
	public object sslCertStores;

	public object sslSocketFactory;

	public object hdrCompList;

	public object msgCompList;

	public java.lang.Integer sslResetCount;

	public java.lang.Boolean sslFipsRequired;

	// Defaults to an empty string rather than null. On the CCDT path it therefore still adds its
	// string hash term in fixedHashCode.
	public string localAddress;

	// Compared by byteArrayEquals and hashed through a string made from its bytes. Both depend
	// only on the byte contents.
	public byte[] connTag;

	public string appName;

	// Null unless the constructor was given a URL. When set, it restricts which properties
	// complexPopulate reads.
	public java.net.URL ccdtUrl;

	// Compared exactly and always hashed, with multiplier 137.
	public int sharingConversations;

	// Only a boxed Integer under the JMQI FLAGS key sets this field. Otherwise it stays 0.
	public int jmqiFlags;

	internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/ClientConnectionRequestInfo.java";

	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
}
}
