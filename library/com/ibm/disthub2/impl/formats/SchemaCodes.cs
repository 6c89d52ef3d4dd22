/*
 * Numeric codes shared by the schema and message formats: a format version, four access levels,
 * and one type code per field kind. The fixed-size primitives run from 1 to 8, and the variable
 * kinds sit at the top of the byte range, from 252 to 255. __Fields repeats every constant with
 * equal values for the Java-hidden view, and also exposes typeNames and typeSizes from the
 * interface.
 */
namespace com.ibm.disthub2.impl.formats
{
    public interface SchemaCodes
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const byte CURRENT_VERSION = 1;
            public const byte HIGHEST_ACCESS = unchecked(156);
            public const byte HIGH_ACCESS = unchecked(155);
            public const byte TYPICAL_ACCESS = unchecked(146);
            public const byte NO_ACCESS = unchecked(128);
            public const byte SCHEMA = 0;
            /// <summary>
            /// Read as signed bytes, these four are -1, -2, -3 and -4. That makes BYTEARRAY equal
            /// to LEAST, so all type codes run from -4 to 8, with SCHEMA at 0.
            /// </summary>
            public const byte DYNAMIC = unchecked(255);
            public const byte STRING = unchecked(254);
            public const byte OBJECT = unchecked(253);
            public const byte BYTEARRAY = unchecked(252);
            public const byte BOOLEAN = 1;
            public const byte BYTE = 2;
            public const byte SHORT = 3;
            public const byte CHAR = 4;
            public const byte INT = 5;
            public const byte LONG = 6;
            public const byte FLOAT = 7;
            public const byte DOUBLE = 8;
            public const int LEAST = -4;
            public const int LEAST_FIXED = 1;
            public static readonly string[] typeNames = SchemaCodes.typeNames;
            public static readonly int[] typeSizes = SchemaCodes.typeSizes;
        }

        public const byte CURRENT_VERSION = 1;
        public const byte HIGHEST_ACCESS = unchecked(156);
        public const byte HIGH_ACCESS = unchecked(155);
        public const byte TYPICAL_ACCESS = unchecked(146);
        public const byte NO_ACCESS = unchecked(128);
        public const byte SCHEMA = 0;
        public const byte DYNAMIC = unchecked(255);
        public const byte STRING = unchecked(254);
        public const byte OBJECT = unchecked(253);
        public const byte BYTEARRAY = unchecked(252);
        public const byte BOOLEAN = 1;
        public const byte BYTE = 2;
        public const byte SHORT = 3;
        public const byte CHAR = 4;
        public const byte INT = 5;
        public const byte LONG = 6;
        public const byte FLOAT = 7;
        public const byte DOUBLE = 8;
        public const int LEAST = -4;
        /// <summary>
        /// LEAST_FIXED is BOOLEAN's code; the only codes below it are SCHEMA, DYNAMIC, STRING,
        /// OBJECT and BYTEARRAY.
        /// </summary>
        public const int LEAST_FIXED = 1;

        public static readonly string[] typeNames;

        public static readonly int[] typeSizes;
    }
}
