/*
 * Wraps a set of external receive exits. The public constructors set up a single exit, either
 * empty or through the base class from a library name, entry point and user data. cloneAdd builds
 * a larger set: it combines this instance's library, entry and user-data arrays with the matching
 * values from exit2 through the private constructor. That constructor also settles the cipher spec
 * and allocates the handle and pointer tables. receiveExit hands each call to the inherited
 * userExit.
 */
namespace com.ibm.mq;

using System;
using System.Runtime.CompilerServices;
using global::com.ibm.mq.jmqi;
using global::com.ibm.msg.client.commonservices.trace;
using global::IKVM.Attributes;
using global::IKVM.Runtime;

[Implements(new string[] { "com.ibm.mq.MQReceiveExit" })]
public class MQExternalReceiveExit : MQExternalUserExit, MQReceiveExit
{
	internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQExternalReceiveExit.java";

	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void bu()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
	{
		58, 104, 103, 223, 3, 98, 103, 149, 99, 134,
		99, 141, 103, 103, 103, 99, 127, 14, 159, 14,
		103, 178
	})]
	private MQExternalReceiveExit(string[] libraries, string[] entries, string[] userDatas)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.MQExternalReceiveExit", "<init>(String [ ],String [ ],String [ ])", new object[3] { libraries, entries, userDatas });
		}
		// The cipher suite comes first from the "SSL Cipher Suite" entry of
		// MQEnvironment.properties, and otherwise from MQEnvironment.sslCipherSuite; when both are
		// null, sslCipherSpec is not assigned here.
		string text = null;
		if (MQEnvironment.properties != null)
		{
			text = (string)MQEnvironment.properties.get("SSL Cipher Suite");
		}
		if (text == null)
		{
			text = MQEnvironment.sslCipherSuite;
		}
		if (text != null)
		{
			sslCipherSpec = JmqiUtils.toCipherSpec(text, false);
		}
		exitLibraries = libraries;
		exitEntries = entries;
		dataStrings = userDatas;
		// libraries must be non-null, because its length alone sizes every row below; entries and
		// userDatas are stored without a length check.
		int exitCount = libraries.Length;
		// Each table gets four zero-filled rows of exitCount bytes, so three libraries give two
		// 4-by-3 tables.
		dllHandles = new byte[4][];
		fnPointers = new byte[4][];
		for (int i = 0; i < 4; i++)
		{
			dllHandles[i] = new byte[exitCount];
			fnPointers[i] = new byte[exitCount];
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQExternalReceiveExit", "<init>(String [ ],String [ ],String [ ])");
		}
	}

	// Sets no exit fields here, so they keep whatever the base class gives them; this constructor
	// only traces entry and exit.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 17, 104, 103, 176, 103, 146 })]
	public MQExternalReceiveExit()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.MQExternalReceiveExit", "<init>()");
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQExternalReceiveExit", "<init>()");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 37, 107, 103, 223, 3, 103, 146 })]
	public MQExternalReceiveExit(string libraryName, string entryPointName, string userData)
		: base(libraryName, entryPointName, userData)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.MQExternalReceiveExit", "<init>(String,String,String)", new object[3] { libraryName, entryPointName, userData });
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQExternalReceiveExit", "<init>(String,String,String)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 99, 103, 255, 3, 69, 138, 103, 177 })]
	public virtual byte[] receiveExit(MQChannelExit exitParms, MQChannelDefinition channelParms, byte[] data)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.MQExternalReceiveExit", "receiveExit(MQChannelExit,MQChannelDefinition,byte [ ])", new object[3] { exitParms, channelParms, data });
		}
		// The result is exactly what the inherited userExit returns for the same three arguments,
		// and this method does not alter data or result.
		byte[] result = userExit(exitParms, channelParms, data);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQExternalReceiveExit", "receiveExit(MQChannelExit,MQChannelDefinition,byte [ ])", result);
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 123, 103, 250, 69, 114, 114, 146, 137, 103, 177 })]
	internal virtual MQExternalReceiveExit cloneAdd(MQExternalReceiveExit exit2)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.MQExternalReceiveExit", "cloneAdd(MQExternalReceiveExit)", new object[1] { exit2 });
		}
		// The three arrays returned by augment feed a new instance, and this method assigns none
		// of this instance's fields. The private constructor then re-reads the cipher suite for
		// the combined exit.
		string[] exitLibraries = MQExternalUserExit.augment(this.exitLibraries, exit2.getLibraryName());
		string[] exitEntries = MQExternalUserExit.augment(this.exitEntries, exit2.getEntryPointName());
		string[] dataStrings = MQExternalUserExit.augment(this.dataStrings, exit2.getUserData());
		MQExternalReceiveExit result = new MQExternalReceiveExit(exitLibraries, exitEntries, dataStrings);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQExternalReceiveExit", "cloneAdd(MQExternalReceiveExit)", result);
		}
		return result;
	}

	[LineNumberTable(new byte[] { 159, 132, 165, 103, 155 })]
	static MQExternalReceiveExit()
	{
		// The base class's static bx runs before the SCCS id is traced.
		MQExternalUserExit.bx();
		if (Trace.isOn)
		{
			Trace.data("com.ibm.mq.MQExternalReceiveExit", "static", "SCCS id", sccsid);
		}
	}
}
