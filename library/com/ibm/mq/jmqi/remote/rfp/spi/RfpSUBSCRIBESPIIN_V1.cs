using System;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi.remote.rfp.spi;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/*
	 The SUBSCRIBESPIIN class is used to get/set the parameters passed in on an MQSUB to
	 a Native MQ SPI V1.
	 The V1 MQSUB carries the subscription descriptor (MQSD) on its input, so we need a set of
	 methods to locate an MQSD within this input structure.
	*/
	/// <summary>
	/// Class RfpSUBSCRIBESPIIN_V1.
	/// </summary>
	internal sealed class RfpSUBSCRIBESPIIN_V1 : RfpSUBSCRIBESPIIN
	{
	  /// <summary>
	  /// The handle sits at bytes 12..15 of the structure, so a 4-byte write here stays clear of
	  /// the eyecatcher and options and ends exactly where the SPI subscription descriptor starts
	  /// at 16.
	  /// </summary>
	  private const int HSUB_OFFSET   = 12;          //   skip eyecatcher and options

	  /// <summary>
	  /// Fixed start of the SPI descriptor; the MQSD follows it, so its position depends on the SPI
	  /// descriptor size passed to setlpiSdSize.
	  /// </summary>
	  private const int SPISD_OFFSET  = 16;          //   start of the SPI subscription descriptor

	  /// <summary>
	  /// Relative to the structure start; stays 0 until setlpiSdSize runs, so getMqsdOffset only
	  /// holds after that call.
	  /// </summary>
	  private int mqsdOffset = 0;                    //   offset within structure of embedded MQSD

	  private int structSize = 0;                    //   size of this structure

	  static RfpSUBSCRIBESPIIN_V1()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "static", "SCCS id", sccsid);
		}
	  }

	  /// <summary>
	  /// Standard constructor.
	  /// </summary>
	  protected internal RfpSUBSCRIBESPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
	  {
	  }

	  //*******************************************************************
	  //** Setter methods
	  //*******************************************************************
	  /// <summary>
	  /// Sets the hSub.
	  /// </summary>
	  /// <param name="hSub">The h sub.</param>
	  /// <param name="reversed">if set to <c>true</c> [reversed].</param>
	  public override void setHSub(int hSub, bool reversed)
	  {
		// The flag is folded to an int and back only for tracing; the write uses the same
		// true/false value.
		int iReversed = reversed ? 1 : 0;

		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "setHSub(int,boolean)", new object[] {Convert.ToInt32(hSub), Convert.ToBoolean(iReversed != 0)});
		}

		// Writes at offset + 12 in the byte order chosen by the caller, so the handle matches the
		// byte order the peer expects.
		Int32Codec.writeI32(hSub, getRfpBuffer(), offset + HSUB_OFFSET, iReversed != 0);

		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "setHSub(int,boolean)");
		}
	  }

	  //*******************************************************************
	  //** Getter methods
	  //*******************************************************************
	  /// <summary>
	  /// Gets the MQSD offset.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public override int getMqsdOffset()
	  {
		// Turns the relative MQSD offset into an absolute buffer position, e.g. offset 100 with
		// lpi size 40 gives 100 + 16 + 40 = 156.
		int mqsdOffset = offset + this.mqsdOffset;

		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "getMqsdOffset()", "getter", Convert.ToInt32(mqsdOffset));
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
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "getSpiSdOffset()", "getter", Convert.ToInt32(spiSdOffset));
		}
		return spiSdOffset;
	  }

	  /// <summary>
	  /// Sets the size of the lpi sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  public override void setlpiSdSize(int i)
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "setlpiSdSize(int)", "setter", Convert.ToInt32(i));
		}

		// Must be called before setmqSdSize, since the struct size is built from this value;
		// calling them in the other order leaves structSize based on the old MQSD offset.
		this.mqsdOffset = RfpSUBSCRIBESPIIN_V1.SPISD_OFFSET + i;
	  }

	  /// <summary>
	  /// Sets the size of the mq sd.
	  /// </summary>
	  /// <param name="i">The i.</param>
	  public override void setmqSdSize(int i)
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "setmqSdSize(int)", "setter", Convert.ToInt32(i));
		}

		// Total length is 16 + lpi size + MQSD size, e.g. 16 + 40 + 200 = 256; it is recomputed
		// only here, so a later setlpiSdSize does not update it.
		structSize = mqsdOffset + i;
	  }

	  /// <summary>
	  /// Gets the size of the struct.
	  /// </summary>
	  /// <returns>System.Int32.</returns>
	  public override int getStructSize()
	  {
		if (Trace.isOn)
		{
		  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN_V1", "getStructSize()", "getter", Convert.ToInt32(structSize));
		}

		return structSize;
	  }
	}
}
