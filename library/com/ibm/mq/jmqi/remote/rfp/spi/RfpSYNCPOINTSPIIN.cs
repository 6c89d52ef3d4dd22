using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;

	/// <summary>
	/// Class RfpSYNCPOINTSPIIN.
	/// </summary>
	public abstract class RfpSYNCPOINTSPIIN : RfpVERBSTRUCT
	{
	  /// <summary>Called to make this class's static initializer run first.</summary>
	  public static void InitializeType()
	  {
	  }

	  static RfpSYNCPOINTSPIIN()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN", "static", "SCCS id", sccsid);
		}
	  }

	  /// <summary>
	  /// Initializes a new instance of the <see cref="RfpSYNCPOINTSPIIN"/> class.
	  /// </summary>
	  protected internal RfpSYNCPOINTSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
	  {
	  }

	  /// <summary>
	  /// Gets the instance.
	  /// </summary>
	  /// <param name="env">The env.</param>
	  /// <param name="remoteSession">The remote session.</param>
	  /// <param name="buffer">The buffer.</param>
	  /// <param name="offset">The offset.</param>
	  /// <param name="targetVersion">The target version.</param>
	  /// <returns>RfpSYNCPOINTSPIIN.</returns>
	  public static RfpSYNCPOINTSPIIN getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
	  {

		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion)});
		}

		// One instance per session is cached under the pair (5, 1) and rebound to the new buffer
		// on each syncpoint.
		RfpSYNCPOINTSPIIN rfpStructure = (RfpSYNCPOINTSPIIN) remoteSession.getSpiStruct(5, 1);

		if (rfpStructure == null)
		{
		  // The V1 layout is always built here; targetVersion is only traced.
		  rfpStructure = new RfpSYNCPOINTSPIIN_V1(env, buffer, offset);
		  remoteSession.putSpiStruct(5, 1, rfpStructure);
		}
		else // re-use is ok
		{
		  // No sizes vary for this structure, so rebinding the buffer and offset is enough on
		  // reuse.
		  rfpStructure.setRfpBuffer(buffer);
		  rfpStructure.setRfpOffset(offset);
		}

		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfpStructure);
		}

		return rfpStructure;
	  }

	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	  /// <summary>
	  /// Source control identifier.
	  /// </summary>
	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSYNCPOINTSPIIN.java";

	  //
	  // The eyecatchers used to validate the record structures.
	  //
	  private static byte[] rfpVB_ID_SYNCPOINT_IN        = new byte[] {83, 80, 83, 73};   // "SPSI"
	  /// <summary>
	  /// Matches the bytes written by initEyecatcher.
	  /// </summary>
	  private static byte[] rfpVB_ID_SYNCPOINT_IN_ASCII  = new byte[] {83, 80, 83, 73};   // "SPSI" in ASCII   (0x53, 0x50, 0x53, 0x49)
	  /// <summary>
	  /// The EBCDIC form of the same eyecatcher, for peers that use that code page.
	  /// </summary>
	  private static byte[] rfpVB_ID_SYNCPOINT_IN_EBCDIC = new byte[] {0xe2, 0xd7, 0xe2, 0xc9}; // "SPSI" in EBCDIC  (0xE2, 0xD7, 0xE2, 0xC9)
	  /// <summary>
	  /// lpiSYNCPT_NONE has a value of '0'
	  /// </summary>
	  public const int lpiSYNCPT_NONE = 0;

	  /// <summary>
	  /// lpiSYNCPT_ASYNC_COMMIT has a value of '6'
	  /// </summary>
	  public const int lpiSYNCPT_ASYNC_COMMIT = 6;

	  // Set methods
	  /// <summary>
	  /// Sets the options.
	  /// </summary>
	  /// <param name="options">The options.</param>
	  /// <param name="reversed">if set to <c>true</c> [reversed].</param>
	  public abstract void setOptions(int options, bool reversed);

	  /// <summary>
	  /// Sets the action.
	  /// </summary>
	  /// <param name="action">The action.</param>
	  /// <param name="reversed">if set to <c>true</c> [reversed].</param>
	  public abstract void setAction(int action, bool reversed);

	  /// <summary>
	  /// Method initEyecatcher
	  /// </summary>
	  public virtual void initEyecatcher()
	  {
		// Writes the ASCII form of the eyecatcher into the buffer at this structure's offset.
		base.initEyecatcher(rfpVB_ID_SYNCPOINT_IN);
	  }
	}
}
