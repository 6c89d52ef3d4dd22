/*
 * Reads a version-1 query reply from a byte buffer at a base offset: a 32-bit entry count sits 12
 * bytes in, and the entries follow from byte 16. getArray takes the count from getArraySize,
 * checks it against the bytes left, and decodes the entries back to back into RfpVerbArray
 * objects.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	sealed class RfpQUERYSPIOUT_V1 : RfpQUERYSPIOUT
	{
		private static int ARRAYSIZE_OFFSET;

		private static int ARRAY_OFFSET;

		static RfpQUERYSPIOUT_V1()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "static", "SCCS id", sccsid);
			}
			ARRAYSIZE_OFFSET = 12;
			// The entries start right after the 4-byte count: 12 + 4 = 16.
			ARRAY_OFFSET = ARRAYSIZE_OFFSET + 4;
		}

		protected internal RfpQUERYSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}

		public override int getArraySize(bool swap)
		{
			int swapFlag = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "getArraySize(boolean)", new object[]{java.lang.Boolean.valueOf(swapFlag != 0)});
			}
			int arraySize = Int32Codec.readI32(buffer, offset + ARRAYSIZE_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "getArraySize(boolean)", java.lang.Integer.valueOf(arraySize));
			}
			return arraySize;
		}

		public override RfpVerbArray[] getArray(bool swap)
		{
			int swapFlag = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "getArray(boolean)", new object[]{java.lang.Boolean.valueOf(swapFlag != 0)});
			}
			int arraySize = getArraySize(swapFlag != 0);
			int position = offset + ARRAY_OFFSET;
			// Rejects a negative count, or one above the bytes left after the header: with a
			// 100-byte buffer at offset 0, 84 bytes remain, so a count of 85 throws, while 0 gives
			// an empty array.
			if (arraySize < 0 || (arraySize > 0 && arraySize > buffer.Length - position))
			{
				throw new IndexOutOfRangeException();
			}
			RfpVerbArray[] verbArrays = new RfpVerbArray[arraySize];
			for (int i = 0; i < arraySize; i++)
			{
				verbArrays[i] = new RfpVerbArray(env);
				// readFromBuffer returns the position just past the entry it read, which is where
				// the next entry starts.
				position = verbArrays[i].readFromBuffer(buffer, position, swapFlag != 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "getArray(boolean)", verbArrays);
			}
			return verbArrays;
		}

		public override int getStructSize()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(ARRAY_OFFSET));
			}
			// This is the fixed part only; the entries are not counted.
			return ARRAY_OFFSET;
		}
	}
}
