/*
 * Computes the V1 open-reply layout: a fixed 12-byte lead-in, then the options block, then the
 * object descriptor, with both block sizes given by the caller. The constructors and the two
 * setters keep odOffset and structSize relative to the struct start, and each getter adds the
 * current buffer offset. The layout has no policy fields, so their getters return -1.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;


	internal class RfpOPENSPIOUT_V1 : RfpOPENSPIOUT
	{

		protected internal const int OPTIONS_OFFSET = 12;

		protected internal int odOffset;

		protected internal int structSize;


		protected internal RfpOPENSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset, int optionsSize, int odSize) : base(env, buffer, offset, 1)
		{
			this.initStructSizes(optionsSize, odSize);
		}

		private void initStructSizes(int @object, int objectDescriptor)
		{
			// Example: options 4 and descriptor 400 give odOffset 16 and structSize 416.
			this.odOffset = OPTIONS_OFFSET + @object;
			this.structSize = this.odOffset + objectDescriptor;
		}


		/// <summary>
		/// Used by V2 to pass its own SPI version; V2 then overwrites the offsets computed here.
		/// </summary>
		protected internal RfpOPENSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset, int @object, int objectDescriptor, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
			this.initStructSizes(@object, objectDescriptor);
		}


		public override int getStructSize()
		{
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "getStructSize()", "getter", Convert.ToInt32(this.structSize)); }
			return this.structSize;
		}


		public override int getOdOffset()
		{
			int ret = offset + odOffset;
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "getOdOffset()", "getter", Convert.ToInt32(ret)); }
			return ret;
		}


		public override int getOptionsOffset()
		{
			int ret = offset + OPTIONS_OFFSET;
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "getOptionsOffset()", "getter", Convert.ToInt32(ret)); }
			return ret;
		}


		protected internal override void setOptionsSize(int optionsSize)
		{
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "setOptionsSize(int)", "setter", Convert.ToInt32(optionsSize)); }
			// Leaves structSize untouched; setOdSize must follow to bring it back in line.
			odOffset = OPTIONS_OFFSET + optionsSize;
		}


		protected internal override void setOdSize(int odSize)
		{
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "setOdSize(int)", "setter", Convert.ToInt32(odSize)); }
			structSize = odOffset + odSize;
		}


		public override int getPolicyErrorQueueOffset()
		{
			// -1 marks a field that this layout does not contain.
			return -1;
		}


		public override int getPolicyDataOffsetOffset()
		{
			return -1;
		}


		public override int getPolicyDataLengthOffset()
		{
			return -1;
		}

		public static void InitOpenSpiOutV1()
		{
		}

		static RfpOPENSPIOUT_V1()
		{
			// Calling the empty InitOpenSpiOut makes the RfpOPENSPIOUT static constructor run
			// first.
			RfpOPENSPIOUT.InitOpenSpiOut();
			if (Trace.isOn) { Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "static", "SCCS id", sccsid); }
		}
	}
}
