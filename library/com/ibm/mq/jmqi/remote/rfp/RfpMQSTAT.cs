/*
 * Wraps a status record inside a shared byte array: a 32-bit Type at the record's start, followed
 * by status information at byte 4. Only Type has accessors. getType and setType add its offset to
 * the start position held by the base class and pass the caller's swap flag to Int32Codec, so they
 * read and write the caller's array in place. Accessors trace their entry and exit when tracing is
 * on, and the static constructor traces the identifier string once.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.mq.jmqi.remote.rfp
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// MQSTAT structure
	/// 
	/// <pre>
	/// typedef struct tagMQSTAT MQSTAT;
	/// 
	/// struct tagMQSTAT {
	///   int32 Type;    /* Status object type */
	///   int32 StatusInfo[1];
	/// };
	/// </pre>
	/// </summary>

	public class RfpMQSTAT : RfpStructure
	{
	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; 

	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQSTAT.java"; 
      /// <summary>
      /// This empty method exists only so that its first call runs the static constructor, since
      /// the class declares one.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void PrimeMqstatStatics(){}

	  // The offset of the fields within an MQSTAT structure.

	  private const int TYPE_OFFSET = 0;
	  /// <summary>
	  /// Status information begins right after the four bytes of Type, and those four bytes are all
	  /// that SIZE below counts. SIZE is a constant, so reading it does not run the static
	  /// constructor.
	  /// </summary>
	  private const int STATUS_INFO_OFFSET = 4;

	  /// <summary>
	  /// The actual size of an MQSTAT structure in bytes.
	  /// </summary>

	  public const int SIZE = 4;

	  // -----------------------------------------------------------------------
	  // Accessor methods
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setType(int type, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSTAT", "setType(int,boolean)", new object[] {Convert.ToInt32(type), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(type, buffer, offset + TYPE_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSTAT", "setType(int,boolean)");
	  }

	  // -----------------------------------------------------------------------
	  // Constructors
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public RfpMQSTAT(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
	  {
	  }


	  // -----------------------------------------------------------------------
	  // Other methods
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual int getType(bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSTAT", "getType(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	    // Nothing is cached: each call decodes the four bytes at the record's start, so the result
	    // reflects any write made to the array since the last call.
	    int returnval = Int32Codec.readI32(buffer, offset + TYPE_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSTAT", "getType(boolean)", returnval);

	    return returnval;
	  }

	  // -----------------------------------------------------------------------
	  // Static initialiser
	  // -----------------------------------------------------------------------
	  static RfpMQSTAT()
	  {
	    EnsureStructureInitialized();

	    if (Trace.isOn)
	      Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQSTAT", "static", "SCCS id", sccsid);
	  }

	}
}
