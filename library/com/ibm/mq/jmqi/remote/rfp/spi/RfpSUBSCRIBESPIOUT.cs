using System;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi.remote.impl;

using com.ibm.mq.jmqi.remote.rfp.spi;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;

	/*
	 The main structure used is included at the end of MQRFH2. In the first instance it is used for MQSUB.
	 Both the IN and OUT structure are embedded as MQRFH2 under a Request header.

	 The MQSUB out structure carries the SPI subscription descriptor followed by the MQSD.
	*/
	/// <summary>
	/// Class RfpSUBSCRIBESPIOUT.
	/// </summary>
	public abstract class RfpSUBSCRIBESPIOUT : RfpVERBSTRUCT
	{
	  static RfpSUBSCRIBESPIOUT()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT", "static", "SCCS id", sccsid);
		}
	  }

	  /// <summary>
	  /// Initializes a new instance of the <see cref="RfpSUBSCRIBESPIOUT"/> class.
	  /// </summary>
	  protected internal RfpSUBSCRIBESPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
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
	  /// <param name="lpiSdSize">Size of the lpi sd.</param>
	  /// <param name="mqSdSize">Size of the mq sd.</param>
	  /// <returns>RfpSUBSCRIBESPIOUT.</returns>
	  public static RfpSUBSCRIBESPIOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int lpiSdSize, int mqSdSize)
	  {
		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion), Convert.ToInt32(lpiSdSize), Convert.ToInt32(mqSdSize)});
		}

		// One instance per session is cached under the pair (7, 2) and reused on every subscribe
		// reply, so it must not be held across calls expecting its buffer to stay fixed.
		RfpSUBSCRIBESPIOUT rfpStructure = (RfpSUBSCRIBESPIOUT) remoteSession.getSpiStruct(7, 2);

		if (rfpStructure == null)
		{
		  // A new instance takes both sizes in its constructor, so its offsets are ready at once.
		  rfpStructure = new RfpSUBSCRIBESPIOUT_V1(env, buffer, offset, lpiSdSize, mqSdSize);
		  remoteSession.putSpiStruct(7, 2, rfpStructure);
		}
		else // re-use is ok
		{
		  // A reused instance is pointed at the new buffer and offset; its old state stays
		  // otherwise.
		  rfpStructure.setRfpBuffer(buffer);
		  rfpStructure.setRfpOffset(offset);
		  // The lpi size is set before the MQSD size because the struct size is derived from the
		  // MQSD offset that this call sets.
		  rfpStructure.setlpiSdSize(lpiSdSize);
		  rfpStructure.setmqSdSize(mqSdSize);
		}

		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", rfpStructure);
		}

		return rfpStructure;
	  }

	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	  /// <summary>
	  /// Source control identifier.
	  /// </summary>
	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSUBSCRIBESPIOUT.java";

	  //
	  // The eyecatchers used to validate the record structures.
	  //
	  private static byte[] rfpVB_ID_SUBSCRIBE_OUT       = new byte[] {83, 80, 66, 79};
	  /// <summary>
	  /// Same bytes as the eyecatcher written by initEyecatcher, so replies built by this client
	  /// pass checkID.
	  /// </summary>
	  private static byte[] rfpVB_ID_SUBSCRIBE_OUT_ASCII = new byte[] {83, 80, 66, 79}; // "SPBO" in ASCII   (0x53, 0x50, 0x42, 0x4F)

	  /// <summary>
	  /// Replies may come from a peer that uses EBCDIC, so the EBCDIC form is accepted as well.
	  /// </summary>
	  private static byte[] rfpVB_ID_SUBSCRIBE_OUT_EBCDIC = new byte[] {0xe2, 0xd7, 0xc2, 0xd6}; // "SPBO" in EBCDIC  (0xE2, 0xD7, 0xC2, 0xD6)
	  // Get and set methods
	  /// <summary>
	  /// Gets the h sub.
	  /// </summary>
	  /// <param name="reversed">if set to <c>true</c> [reversed].</param>
	  /// <returns>System.Int32.</returns>
	  public abstract int getHSub(bool reversed);

	  /// <summary>
	  /// Gets the SPI sd offset.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public abstract int getSpiSdOffset();

	  /// <summary>
	  /// Gets the MQSD offset.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public abstract int getMqsdOffset();

	  /// <summary>
	  /// Sets the size of the lpi sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  protected internal abstract void setlpiSdSize(int i);

	  /// <summary>
	  /// Sets the size of the mq sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  protected internal abstract void setmqSdSize(int i);

	  /// <summary>
	  /// Method checkID
	  /// </summary>
	  /// <returns>bool</returns>
	  public virtual bool checkID()
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT", "checkID()");
		}

		// Reads four bytes from offset with no length check, so the buffer must hold at least
		// offset + 4 bytes.
		bool retcode = false;

		// Accept the eyecatcher in either ASCII or EBCDIC
		if ((buffer[offset] == rfpVB_ID_SUBSCRIBE_OUT_ASCII[0] && buffer[offset + 1] == rfpVB_ID_SUBSCRIBE_OUT_ASCII[1] && buffer[offset + 2] == rfpVB_ID_SUBSCRIBE_OUT_ASCII[2] && buffer[offset + 3] == rfpVB_ID_SUBSCRIBE_OUT_ASCII[3]) || (buffer[offset] == rfpVB_ID_SUBSCRIBE_OUT_EBCDIC[0] && buffer[offset + 1] == rfpVB_ID_SUBSCRIBE_OUT_EBCDIC[1] && buffer[offset + 2] == rfpVB_ID_SUBSCRIBE_OUT_EBCDIC[2] && buffer[offset + 3] == rfpVB_ID_SUBSCRIBE_OUT_EBCDIC[3]))
		{
		  // Either code page is enough; mixed bytes, such as ASCII in part and EBCDIC in part,
		  // fail.
		  retcode = true;
		}

		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT", "checkID()", Convert.ToBoolean(retcode));
		}

		return retcode;
	  }

	  /// <summary>
	  /// Method initEyecatcher
	  /// </summary>
	  public virtual void initEyecatcher()
	  {
		// Always writes the ASCII form; the EBCDIC form is only ever read.
		base.initEyecatcher(rfpVB_ID_SUBSCRIBE_OUT);
	  }
	}
}
