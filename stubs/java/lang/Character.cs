// Stand-in for the Java class library (java.lang.Character): the boxed char and Java's character tests.
using System.Globalization;

namespace java.lang
{
    /// <summary>
    /// compareTo with an object of another type throws .NET's InvalidCastException, where Java
    /// throws ClassCastException.
    /// </summary>
    [global::System.Serializable]
    public sealed class Character : Object, Comparable
    {
        public const int MIN_RADIX = 2;
        public const int MAX_RADIX = 36;
        public static readonly Class TYPE = Class.forType(typeof(char));
        private static readonly Character[] cache = new Character[128];
        private readonly char value;

        public Character(char value) { this.value = value; }

        public static Character valueOf(char c) => c < 128 ? cache[c] ??= new Character(c) : new Character(c);

        /// <summary>
        /// A surrogate code point such as 0xD800 throws here, where Java returns it as one char.
        /// </summary>
        public static char[] toChars(int codePoint) => char.ConvertFromUtf32(codePoint).ToCharArray();
        public static int digit(char ch, int radix) => digit((int)ch, radix);
        /// <summary>
        /// Decimal digits above U+FFFF give -1 here, though Java's digit reads them.
        /// </summary>
        public static int digit(int cp, int radix)
        {
            if (radix < MIN_RADIX || radix > MAX_RADIX) return -1;
            int d = -1;
            if (cp >= '0' && cp <= '9') d = cp - '0';
            else if (cp >= 'a' && cp <= 'z') d = cp - 'a' + 10;
            else if (cp >= 'A' && cp <= 'Z') d = cp - 'A' + 10;
            else if (cp >= 0xFF21 && cp <= 0xFF3A) d = cp - 0xFF21 + 10;
            else if (cp >= 0xFF41 && cp <= 0xFF5A) d = cp - 0xFF41 + 10;
            else if (cp < 0x10000 && char.IsDigit((char)cp)) d = (int)char.GetNumericValue((char)cp);
            return d < radix ? d : -1;
        }

        public static char forDigit(int digit, int radix)
        {
            if (digit >= radix || digit < 0 || radix < MIN_RADIX || radix > MAX_RADIX) return '\0';
            return (char)(digit < 10 ? '0' + digit : 'a' - 10 + digit);
        }

        public static bool isJavaIdentifierStart(char ch) => char.IsLetter(ch) || ch == '$' || ch == '_' || CharUnicodeInfo.GetUnicodeCategory(ch) is UnicodeCategory.LetterNumber or UnicodeCategory.CurrencySymbol or UnicodeCategory.ConnectorPunctuation;
        public static bool isJavaIdentifierPart(char ch) => isJavaIdentifierStart(ch) || char.IsDigit(ch) || isIdentifierIgnorable(ch)
            || CharUnicodeInfo.GetUnicodeCategory(ch) is UnicodeCategory.NonSpacingMark or UnicodeCategory.SpacingCombiningMark or UnicodeCategory.DecimalDigitNumber;
        private static bool isIdentifierIgnorable(char ch) => ch <= 8 || (ch >= 0xE && ch <= 0x1B) || (ch >= 0x7F && ch <= 0x9F) || CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.Format;
        public static bool isUpperCase(char ch) => char.IsUpper(ch);

        public char charValue() => value;
        public override string toString() => value.ToString();
        public override bool equals(object obj) => obj is Character o && o.value == value;
        public override int hashCode() => value;
        public int compareTo(Character other) => value - other.value;
        public int compareTo(object obj) => compareTo((Character)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
