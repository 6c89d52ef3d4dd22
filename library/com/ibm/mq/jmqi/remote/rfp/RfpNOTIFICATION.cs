/*
 * Gives read and write access to a sixteen-byte record of four 32-bit integers: version, object
 * handle, notification code and a value tied to that code. The record is held inside a shared byte
 * array at a start position fixed by the constructor. Every accessor adds its field's constant
 * offset to that start and passes the caller's swap flag to Int32Codec, so writes go straight into
 * the caller's array and reads decode the current bytes. All four fields have both a getter and a
 * setter. Each setter writes only its own offset, so fields can be set in any order. Entry, exit
 * and the identifier string are traced only when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.mq.jmqi.remote.rfp
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// <pre>
	/// typedef struct tagMQSRO MQSRO;
	/// 
	/// struct tagMQSRO {
	///   MQLONG Version;        /* Structure version number                     */
	///   MQLONG Hobj;           /* Subject Object Handle                        */
	///   MQLONG NotificationCode; /* Notification Code                            */
	///   MQLONG Value;          /* Value pertaining to Notification Code        */
	/// };
	/// </pre>
	/// </summary>

	public class RfpNOTIFICATION : RfpStructure
	{
	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; 

	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpNOTIFICATION.java"; 
      /// <summary>
      /// The body is empty; its only effect is that the first call runs the static constructor this
      /// class declares.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void PrimeNotificationStatics(){}

	  // The offset of the fields within an MQSRO structure.

	  private const int VERSION_OFFSET = 0;
	  /// <summary>
	  /// Offsets step by four: with a start of 40, Version is at 40, Hobj at 44, NotificationCode
	  /// at 48 and Value at 52, ending at byte 55, which gives SIZE_V1 of 16.
	  /// </summary>
	  private const int HOBJ_OFFSET = 4;
	  private const int NOTIFICATION_CODE_OFFSET = 8;
	  private const int VALUE_OFFSET = 12;

	  /// <summary>
	  /// The actual size of an MQSRO structure in bytes.
	  /// </summary>

	  public const int SIZE_V1 = 16;

	// Accessor methods
	// ----------------

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void setVersion(int version, bool swap)
	{
		// swap_ round-trips the flag through an int; swap_ != 0 is the same value as swap.
		int swap_ = swap ? 1 : 0;
	  // The argument array is created only when tracing is on.
	  if (Trace.isOn)
	    Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setVersion(int,boolean)", new object[] {Convert.ToInt32(version), Convert.ToBoolean(swap_ != 0)});

	  Int32Codec.writeI32(version, buffer, offset + VERSION_OFFSET, swap_ != 0);

	  if (Trace.isOn)
	    Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setVersion(int,boolean)");
	}

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setHobj(int hobj, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setHobj(int,boolean)", new object[] {Convert.ToInt32(hobj), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(hobj, buffer, offset + HOBJ_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setHobj(int,boolean)");
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setNotificationCode(int notificationCode, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setNotificationCode(int,boolean)", new object[] {Convert.ToInt32(notificationCode), Convert.ToBoolean(swap_ != 0)});

	    // Writing the code leaves Value's bytes untouched; the two fields sit side by side at
	    // offsets 8 and 12.
	    Int32Codec.writeI32(notificationCode, buffer, offset + NOTIFICATION_CODE_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setNotificationCode(int,boolean)");
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual void setValue(int value, bool swap)
	  {
		  int swap_ = swap ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setValue(int,boolean)", new object[] {Convert.ToInt32(value), Convert.ToBoolean(swap_ != 0)});

	    Int32Codec.writeI32(value, buffer, offset + VALUE_OFFSET, swap_ != 0);

	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "setValue(int,boolean)");
	  }

	// Other Methods
	// -------------

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getNotificationCode(bool swap)
	{
		int swap_ = swap ? 1 : 0;
	  if (Trace.isOn)
	    Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getNotificationCode(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	  // Decoded from the array on every call, so it reflects the latest write by any holder of the
	  // same array.
	  int returnval = Int32Codec.readI32(buffer, offset + NOTIFICATION_CODE_OFFSET, swap_ != 0);

	  // The exit trace records the decoded value alongside the method name.
	  if (Trace.isOn)
		Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getNotificationCode(boolean)", returnval);

	  return returnval;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getValue(bool swap)
	{
		int swap_ = swap ? 1 : 0;
	  if (Trace.isOn)
	    Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getValue(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	  int returnval = Int32Codec.readI32(buffer, offset + VALUE_OFFSET, swap_ != 0);

	  if (Trace.isOn)
		Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getValue(boolean)", returnval);

	  return returnval;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getHobj(bool swap)
	{
		int swap_ = swap ? 1 : 0;
	  if (Trace.isOn)
	    Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getHobj(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	  // Hobj is returned as a plain int; no lookup or check is done on it here.
	  int returnval = Int32Codec.readI32(buffer, offset + HOBJ_OFFSET, swap_ != 0);

	  if (Trace.isOn)
		Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getHobj(boolean)", returnval);

	  return returnval;
	}

	// Constructors
	// ------------

	[MethodImpl(MethodImplOptions.NoInlining)]
	public RfpNOTIFICATION(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
	{
	}

	/// <summary>
	/// getVersion sits after the constructor but works like the other getters, reading the first
	/// four bytes of the record.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getVersion(bool swap)
	{
		int swap_ = swap ? 1 : 0;
	  if (Trace.isOn)
	    Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getVersion(boolean)", new object[] {Convert.ToBoolean(swap_ != 0)});

	  int returnval = Int32Codec.readI32(buffer, offset + VERSION_OFFSET, swap_ != 0);

	  if (Trace.isOn)
		Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "getVersion(boolean)", returnval);

	  return returnval;
	}

	// Static initialiser
	// ------------------
	static RfpNOTIFICATION()
	{
	  // Runs on first use of the class, before the identifier is traced.
	  EnsureStructureInitialized();

	  if (Trace.isOn)
		Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION", "static", "SCCS id", sccsid);
	}
	}
}
