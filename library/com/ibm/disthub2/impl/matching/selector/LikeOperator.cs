using System;
using ArrayUtil = com.ibm.disthub2.impl.util.ArrayUtil;
using UTF = com.ibm.disthub2.impl.util.UTF;

namespace com.ibm.disthub2.impl.matching.selector
{
	
	
	/// <summary> Like Operator</summary>
	public sealed class LikeOperator:Operator
	{
		
		private const int LikeOp = 4;
		private const int InvalidType = 2;
		
		public System.String pattern;
		public char escape;
		public bool escaped;
		
		/// <summary> Deserializes a Selector from a byte array.</summary>
		internal LikeOperator(byte[] bytes, int b):base(bytes, b)
		{
			escaped = false;
			
			// The pattern starts after one byte of operator header plus the encoded length of the
			// first operand, matching the layout encode writes.
			b += 1 + this.operands[0].length();
			int len = ArrayUtil.readShort(bytes, b);
			System.Char[] temp = new System.Char[len];
			// b is moved past the two-byte length and the UTF bytes first; the decode then reads
			// from b - len, the start of the UTF data.
			b += 2 + len;
			len = UTF.UTFToChars(bytes, b - len, temp, 0, len);
			pattern = new System.String(temp, 0, len);
			
			// One flag byte follows the pattern; when it is non-zero, a two-byte escape character
			// follows it.
			escaped = (bytes[b] != 0);
			if (escaped)
			{
				escape = (char) (ArrayUtil.readShort(bytes, b + 1));
			}
		}
		
		/// <summary> Constructs a new comparison selector of like type.</summary>
		public LikeOperator(Selector s, System.String str, bool b, char ch):base(LikeOp, s)
		{
			escaped = false;
			pattern = str;
			escaped = b;
			escape = ch;
		}
		
		/// <summary> Constructor for use in parser</summary>
		public LikeOperator(Selector s, System.String str1, System.String str2):base(LikeOp, s)
		{
			
			escaped = false;
			// The parser passes the pattern with its surrounding quotes, which are stripped here;
			// for example, "'a%'" becomes "a%".
			pattern = str1.Substring(1, (str1.Length - 1) - (1));
			
			if (str2 != null)
			{
				// The escape literal must be exactly one quoted character, such as "'\\'"; any
				// other length marks the selector invalid rather than throwing.
				if (str2.Length != 3)
				{
					type = InvalidType; //-- invalid!!
					return ;
				}
				
				escape = str2[1];
				escaped = true;
			}
		}
		
		/// <summary> Calculate the size of the selector for use when serializing.</summary>
		internal override int length()
		{
			
			int len = base.length();
			// The extra 3 bytes are the two-byte pattern length plus the escape flag byte; an
			// escape character adds two more.
			len += UTF.lengthUTF(pattern.ToCharArray(), 0, pattern.Length) + 3;
			
			if (escaped)
			{
				len += 2;
			}
			
			return len;
		}
		
		/// <summary> Serialize the Selector to a byte[].</summary>
		internal override int encode(byte[] bytes, int b)
		{
			
			base.encode(bytes, b);
			int b1 = b;
			b += base.length();
			
			char[] strChars = pattern.ToCharArray();
			int uLen = UTF.lengthUTF(strChars, 0, strChars.Length);
			// The UTF length is written as a short, so a pattern whose encoded form exceeds 32767
			// bytes will not read back correctly.
			ArrayUtil.writeShort(bytes, b, (short) uLen);
			UTF.charsToUTF(strChars, 0, bytes, b + 2, strChars.Length);
			b += 2 + uLen;
			
			bytes[b++] = (byte) (escaped?1:0);
			if (escaped)
			{
				ArrayUtil.writeShort(bytes, b, (short) escape);
				b += 2;
			}
			
			return b - b1;
		}
		
		/// <summary> Test this Operator for equality with the argumented Object.</summary>
		/// <returns> true if the argumented Object is a Selector of
		/// the same type and equal operands
		/// </returns>
		public override bool equals(System.Object obj)
		{
			
			if (obj is LikeOperator)
			{
				LikeOperator op = (LikeOperator) obj;
				return base.equals(obj) && pattern.Equals(op.pattern) && escaped == op.escaped && escape == op.escape;
			}
			return false;
		}
		
		public override int hashCode()
		{
			// The escape fields are left out of the hash; this is allowed because equal objects
			// still hash equally.
			return base.hashCode() + pattern.GetHashCode();
		}
		
		/// <summary> Return the expression in human-readable (HR) form.</summary>
		public override System.String ToString()
		{
			return operands[0] + " LIKE '" + pattern + "'" + (escaped?" ESCAPE '" + escape + "'":"");
		}
	}
}
