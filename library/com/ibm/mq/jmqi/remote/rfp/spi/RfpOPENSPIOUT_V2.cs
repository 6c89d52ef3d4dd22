/*
 * Extends the V1 open-reply layout with a 48-byte policy error queue field and two 4-byte policy
 * data fields. These sit between the options block and the object descriptor. The getters for the
 * object-descriptor offset and the struct size, and setOdSize, come from V1; they stay correct
 * because this class keeps odOffset current.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;


	internal sealed class RfpOPENSPIOUT_V2 : RfpOPENSPIOUT_V1
	{

		private int policyErrorQueueOffset;

		private int policyDataOffsetOffset;

		private int policyDataLengthOffset;


		protected internal RfpOPENSPIOUT_V2(JmqiEnvironment env, byte[] buffer, int offset, int optionsSize, int odSize) : base(env, buffer, offset, optionsSize, odSize, 2)
		{
			// Example: options 4 gives a policy error queue at 16, a data offset at 64, a data
			// length at 68, odOffset 72, and a structSize of 72 plus odSize.
			this.policyErrorQueueOffset = OPTIONS_OFFSET + optionsSize;

			this.policyDataOffsetOffset = this.policyErrorQueueOffset + 48;

			this.policyDataLengthOffset = this.policyDataOffsetOffset + 4;

			this.odOffset = this.policyDataLengthOffset + 4;

			this.structSize = this.odOffset + odSize;
		}


		protected internal override void setOptionsSize(int optionsSize)
		{
			if (Trace.isOn) { Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "setOptionsSize(int)", "setter", Convert.ToInt32(optionsSize)); }
			// Recomputes the policy chain and odOffset but not structSize; the inherited setOdSize
			// then adds odSize to the new odOffset.
			this.policyErrorQueueOffset = OPTIONS_OFFSET + optionsSize;

			this.policyDataOffsetOffset = this.policyErrorQueueOffset + 48;

			this.policyDataLengthOffset = this.policyDataOffsetOffset + 4;

			this.odOffset = this.policyDataLengthOffset + 4;
		}


		public override int getPolicyErrorQueueOffset()
		{
			return offset + policyErrorQueueOffset;
		}


		public override int getPolicyDataOffsetOffset()
		{
			return offset + policyDataOffsetOffset;
		}


		public override int getPolicyDataLengthOffset()
		{
			return offset + policyDataLengthOffset;
		}

		public static void InitOpenSpiOutV2()
		{
		}

		static RfpOPENSPIOUT_V2()
		{
			// Calling the empty InitOpenSpiOutV1 makes the V1 static setup, and through it the
			// base setup, run first.
			RfpOPENSPIOUT_V1.InitOpenSpiOutV1();
			if (Trace.isOn) { Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT_V1", "static", "SCCS id", sccsid); }
		}
	}
}
