// Stand-in for the converter's runtime helpers (IKVM.Runtime.FloatConverter): Java's Float.intBitsToFloat as the converted code calls it.

namespace IKVM.Runtime
{
    public struct FloatConverter
    {
        public static float ToFloat(int bits, ref FloatConverter converter)
        {
            return System.BitConverter.Int32BitsToSingle(bits);
        }
    }
}
