using System;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi.remote.rfp.spi;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/*
	 The SUBSCRIBESPIOUT class is used to get/set the parameters passed OUT by a subscribe
	 to the Native MQ SPI V1.
	 The V1 MQSUB output carries the SPI subscription descriptor followed by the
	 subscription descriptor (MQSD), so both offsets depend on the two sizes supplied.
	*/
	/// <summary>
	/// Class RfpSUBSCRIBESPIOUT_V1.
	/// </summary>
	internal sealed class RfpSUBSCRIBESPIOUT_V1 : RfpSUBSCRIBESPIOUT
	{
	  /// <summary>
	  /// The handle is read from bytes 12..15, just before the SPI descriptor at 16.
	  /// </summary>
	  private const int HSUB_OFFSET   = 12;          //   skip eyecatcher and options

	  /// <summary>
	  /// The MQSD follows the SPI descriptor at this fixed start, so its offset is 16 + lpi size.
	  /// </summary>
	  private const int SPISD_OFFSET  = 16;          //   start of the SPI subscription descriptor

	  private int mqsdOffset = 0;                    //   offset within structure of embedded MQSD

	  private int structSize = 0;                    //   size of this structure

	  static RfpSUBSCRIBESPIOUT_V1()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "static", "SCCS id", sccsid);
		}
	  }

	  /// <summary>
	  /// Standard constructor.
	  /// </summary>
	  protected internal RfpSUBSCRIBESPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset, int lpiSdSize, int mqSdSize) : base(env, buffer, offset, 1)
	  {

		// The offset is set before the size because the size is built from it, e.g. lpi 40 and
		// MQSD 200 give 56 and 256.
		mqsdOffset = RfpSUBSCRIBESPIOUT_V1.SPISD_OFFSET + lpiSdSize;
		structSize = mqsdOffset + mqSdSize;
	  }

	  //*******************************************************************
	  //*** Getter methods
	  //*******************************************************************
	  /// <summary>
	  /// Gets the size of the struct.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public override int getStructSize()
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "getStructSize()", "getter", Convert.ToInt32(structSize));
		}

		return structSize;
	  }

	  /// <summary>
	  /// Get the SUB handle
	  /// </summary>
	  /// <param name="reversed">if set to <c>true</c> [reversed].</param>
	  /// <returns>int</returns>
	  public override int getHSub(bool reversed)
	  {
		int iReversed = reversed ? 1 : 0;

		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "getHSub(boolean)", new object[] {Convert.ToBoolean(iReversed != 0)});
		}

		// Reads in the byte order given by the caller, which must match the order the peer used to
		// write the reply.
		int hResp = Int32Codec.readI32(getRfpBuffer(), offset + HSUB_OFFSET, iReversed != 0);

		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "getHSub(boolean)", Convert.ToInt32(hResp));
		}

		return hResp;
	  }

	  /// <summary>
	  /// Gets the MQSD offset.
	  /// </summary>
	  /// <returns>The MQSD offset</returns>
	  public override int getMqsdOffset()
	  {
		// Absolute position in the buffer, made from the structure offset plus the relative MQSD
		// offset.
		int mqsdOffset = offset + this.mqsdOffset;

		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "getMqsdOffset()", "getter", Convert.ToInt32(mqsdOffset));
		}
		return mqsdOffset;
	  }

	  /// <summary>
	  /// Gets the SPISD offset.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public override int getSpiSdOffset()
	  {
		int spiSdOffset = offset + SPISD_OFFSET;

		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "getSpiSdOffset()", "getter", Convert.ToInt32(spiSdOffset));
		}
		return spiSdOffset;
	  }

	  //*******************************************************************
	  //*** Setter methods
	  //*******************************************************************

	  /// <summary>
	  /// Sets the size of the lpi sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  protected internal override void setlpiSdSize(int i)
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "setlpiSdSize(int)", "setter", Convert.ToInt32(i));
		}

		// Changes only the MQSD offset; setmqSdSize must follow for the struct size to agree with
		// it.
		this.mqsdOffset = RfpSUBSCRIBESPIOUT_V1.SPISD_OFFSET + i;
	  }

	  /// <summary>
	  /// Sets the size of the mq sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  protected internal override void setmqSdSize(int i)
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIOUT_V1", "setmqSdSize(int)", "setter", Convert.ToInt32(i));
		}

		// Uses the MQSD offset current at call time, so this must come after setlpiSdSize.
		structSize = mqsdOffset + i;
	  }
	}
}
