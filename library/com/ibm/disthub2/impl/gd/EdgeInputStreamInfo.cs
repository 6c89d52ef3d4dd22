/*
 * Provides an input stream record whose cleanup hooks do nothing. The removal overrides and
 * releaseMemory have empty bodies, so this class keeps no curiosity state to trim. The constructor
 * passes the StreamGraph and flag array to the base class under the label EdgeInputStreamInfo. It
 * stores the given object in pubend only after a runtime type check.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats.bridge;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using Object = java.lang.Object;

namespace com.ibm.disthub2.impl.gd;

[Implements(new string[] { "com.ibm.disthub2.spi.ServerLogConstants" })]
public class EdgeInputStreamInfo : InputStreamInfo, 
	ServerLogConstants, 
	ClientLogConstants, 
	LogConstants, 
	BuildConstants
{
	private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

	// Typed as object, but the constructor assigns it only after the value passes the runtime
	// check against the PubEnd class name.
	internal object pubend;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void go()
	{
	}

	[LineNumberTable(new byte[]
	{
		159, 130, 145, 111, 103
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public EdgeInputStreamInfo(object pe, StreamGraph sg, bool[] barr)
		: base("EdgeInputStreamInfo", sg, barr)
	{
		// The check runs before the assignment, so a pe of the wrong type fails before it is
		// stored.
		ByteCodeHelper.DynamicCast(pe, typeof(EdgeInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.server.PubEnd");
		pubend = pe;
	}

	public override void removeCs(KnIncrement ki, FastVector fv)
	{
	}

	public override void removeCuriousPrefix(long l1, long l2, FastVector fv)
	{
	}

	public override void removeCuriousD(long l)
	{
	}

	public override void setParentConn(object ssc)
	{
		// Only the type check runs and the connection is not kept, unlike InternalInputStreamInfo,
		// which stores it in parentConn.
		ByteCodeHelper.DynamicCast(ssc, typeof(EdgeInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.SSConnection");
	}

	[LineNumberTable(70)]
	protected internal override void scheduleiack()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.PubEnd");
	}

	[LineNumberTable(74)]
	protected internal override void scheduleReleaseReply()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.PubEnd");
	}

	[LineNumberTable(80)]
	protected internal override int sendNack(long l1, long l2, bool b1, bool b2, bool b3, object mpsp)
	{
		ByteCodeHelper.DynamicCast(mpsp, typeof(EdgeInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.server.MPScratchPad");
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.PubEnd");
	}

	protected internal override string printName()
	{
		return "ISI colocated with Pubend";
	}

	public override void releaseMemory()
	{
	}

	[LineNumberTable(new byte[]
	{
		159, 188, 111
	})]
	static EdgeInputStreamInfo()
	{
		// debug is a static field on InputStreamInfo, so this assignment and the one in
		// InternalInputStreamInfo write the same logger.
		InputStreamInfo.debug = new DebugObject("EdgeInputStreamInfo");
	}
}
