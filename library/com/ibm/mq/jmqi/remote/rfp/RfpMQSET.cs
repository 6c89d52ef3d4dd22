/*
 * Gives typed access to a twelve-byte record of three 32-bit integers (selector count, integer
 * attribute count and character attribute length) that lies inside a shared byte array at a start
 * position fixed by the constructor. The base class holds the array and start position. Each
 * getter and setter adds its field's constant offset to that start and passes the result, with the
 * caller's swap flag, to Int32Codec. The record is read and written in place, so writes land
 * directly in the caller's array. When tracing is on, each accessor logs its entry and exit, and
 * the static constructor logs the identifier string once.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.mq.jmqi.remote.rfp
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// MQSET structure
	/// 
	/// <pre>
	/// typedef struct tagMQSET MQSET;        
	/// struct tagMQSET {
	///   int32 SelectorCount;      /* Count of selectors             */
	///   int32 IntAttrCount;       /* Count of integer attributes    */
	///   int32 CharAttrLength;     /* Length of character attributes */
	/// }; 
	/// </pre>
	/// </summary>

	public class RfpMQSET : RfpStructure
	{
	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; 

	  /// <summary>
	  /// Written to the trace once, by the static constructor, when tracing is on.
	  /// </summary>
	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQSET.java"; 
      /// <summary>
      /// The body is empty; because the class declares a static constructor, the first call runs
      /// that constructor, which sets SIZE, and later calls do nothing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void PrimeMqsetStatics(){}

	  // The offset of the fields within an MQSET structure.

	  private const int SELECTOR_COUNT_OFFSET = 0;
	  /// <summary>
	  /// Fields are packed back to back in four-byte steps: with a start of 100, SelectorCount
	  /// occupies 100–103, IntAttrCount 104–107 and CharAttrLength 108–111.
	  /// </summary>
	  private const int INT_ATTR_COUNT_OFFSET = 4;
	  private const int CHAR_ATTR_LENGTH_OFFSET = 8;

	  /// <summary>
	  /// The actual size of an MQSET structure in bytes.
	  /// </summary>

	  public static int SIZE;

	  // -----------------------------------------------------------------------
	  // Accessor methods
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setSelectorCount(int selectorCount, bool swap)
	  {
		  // swap_ is only turned back into a bool with != 0, so the codec receives exactly the
		  // caller's flag.
		  int swap_ = swap ? 1 : 0;
	    // The argument array for the entry trace is built only inside this check, so nothing is
	    // allocated when tracing is off.
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setSelectorCount(int,boolean)", new object[] {Convert.ToInt32(selectorCount), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(selectorCount, buffer, offset + SELECTOR_COUNT_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setSelectorCount(int,boolean)");
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setIntAttrCount(int intAttrCount, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setIntAttrCount(int,boolean)", new object[] {Convert.ToInt32(intAttrCount), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(intAttrCount, buffer, offset + INT_ATTR_COUNT_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setIntAttrCount(int,boolean)");
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setCharAttrLength(int charAttrLength, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setCharAttrLength(int,boolean)", new object[] {Convert.ToInt32(charAttrLength), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(charAttrLength, buffer, offset + CHAR_ATTR_LENGTH_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "setCharAttrLength(int,boolean)");
	  }

	  // -----------------------------------------------------------------------
	  // Constructors
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public RfpMQSET(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
	  {
	  }


	  // -----------------------------------------------------------------------
	  // Other methods
	  // -----------------------------------------------------------------------

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual int getSelectorCount(bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getSelectorCount(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	    // Nothing is cached; each call decodes the bytes currently in the array, so any later
	    // write to the same array changes what the next call returns.
	    int returnval = Int32Codec.readI32(buffer, offset + SELECTOR_COUNT_OFFSET, swap_ != 0);

	    // The exit trace carries the decoded value, so a trace shows each field as it was read.
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getSelectorCount(boolean)", returnval);

	    return returnval;
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual int getIntAttrCount(bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getIntAttrCount(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	    int returnval = Int32Codec.readI32(buffer, offset + INT_ATTR_COUNT_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getIntAttrCount(boolean)", returnval);

	    return returnval;
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual int getCharAttrLength(bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getCharAttrLength(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	    int returnval = Int32Codec.readI32(buffer, offset + CHAR_ATTR_LENGTH_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "getCharAttrLength(boolean)", returnval);

	    return returnval;
	  }


	  // -----------------------------------------------------------------------
	  // Static initialiser
	  // -----------------------------------------------------------------------
	  static RfpMQSET()
	  {
	    // Called first, before the identifier is traced and before SIZE is assigned.
	    EnsureStructureInitialized();

	    if (Trace.isOn)
	      Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQSET", "static", "SCCS id", sccsid);

	    // SIZE is a static field set here rather than a constant, so any read of RfpMQSET.SIZE
	    // from other code runs this constructor first; 12 is three four-byte fields.
	    SIZE = 12;
	  }
	}
}
