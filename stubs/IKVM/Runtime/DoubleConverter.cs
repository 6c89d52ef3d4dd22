// Stand-in for the converter's runtime helpers (IKVM.Runtime.DoubleConverter): Java's Double.longBitsToDouble as the converted code calls it.

namespace IKVM.Runtime
{
    public struct DoubleConverter
    {
        public static double ToDouble(long bits, ref DoubleConverter converter)
        {
            return System.BitConverter.Int64BitsToDouble(bits);
        }
    }
}
