/*
 * Provides static helpers for trace output: shortening dotted class names, rendering objects as
 * text, and converting between byte arrays and hex. formatObject and formatObjectDetailed look up
 * an adapter by the input's exact runtime class in a table held by one private TraceUtils
 * instance, which the static constructor builds. Only byte[] has its own adapter; everything else
 * goes to the generic toString adapter. A maxLength of -1 means no limit throughout.
 */
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	public class TraceUtils : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			229,
			255,
			0,
			70,
			99,
			166,
			108,
			104,
			136,
			98,
			103,
			100,
			172,
			103,
			112,
			130,
			234,
			55,
			230,
			76,
			130,
			167,
			106
		})]
		public static string foldPackageName(string qualifiedClassName)
		{
			// Brackets the work with FlightRecorder entry and exit records, and a null name
			// returns early with "<Unknown>".
			FlightRecorder.entry(new StringBuilder().append("TraceUtils.foldPackageName: ").append(qualifiedClassName).toString());
			if (qualifiedClassName == null)
			{
				return "<Unknown>";
			}
			// split takes a regular expression, so the dot is escaped; an unescaped dot would
			// match every character.
			string[] array = String.instancehelper_split(qualifiedClassName, "\\.");
			StringBuilder stringBuilder;
			// With more than three segments, every segment except the last three is cut to its
			// first letter. "com.ibm.msg.client.jms.Foo" has six segments, so it becomes
			// "c.i.m.client.jms.Foo". Names with three or fewer segments are returned unchanged.
			if (array.Length > 3)
			{
				stringBuilder = new StringBuilder(64);
				for (int i = 0; i < array.Length; i++)
				{
					if (0 != i)
					{
						stringBuilder.append(".");
					}
					if (i < array.Length - 3)
					{
						stringBuilder.append(String.instancehelper_charAt(array[i], 0));
					}
					else
					{
						stringBuilder.append(array[i]);
					}
				}
			}
			else
			{
				stringBuilder = new StringBuilder(qualifiedClassName);
			}
			FlightRecorder.exit("TraceUtils.foldPackageName");
			return stringBuilder.toString();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			83,
			123,
			99,
			171
		})]
		public static StringBuilder formatObjectDetailed(object input, int maxLength)
		{
			// The table is keyed by exact class, so only a true byte[] reaches the byte adapter.
			// Any other type falls back to genericAdapter, whose detailed form is the same as its
			// plain form.
			TraceUtils.ObjectFormatAdapter objectFormatAdapter = (TraceUtils.ObjectFormatAdapter)TraceUtils.utils.objectAdapters.get(java.lang.Object.instancehelper_getClass(input));
			if (objectFormatAdapter == null)
			{
				objectFormatAdapter = TraceUtils.utils.genericAdapter;
			}
			return objectFormatAdapter.formatObjectDetailed(input, maxLength);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			102,
			166,
			99,
			108,
			194,
			99,
			104,
			162,
			102,
			132,
			100,
			136,
			101,
			169,
			242,
			54,
			230,
			77
		})]
		internal static StringBuilder bytesToHex(byte[] bb, int maxLength)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (bb == null)
			{
				stringBuilder.append("<null>");
				return stringBuilder;
			}
			int num = bb.Length;
			// A limit of -1, or one at or above the length, prints the whole array. A smaller
			// limit prints only that many leading bytes, and a negative limit other than -1 prints
			// nothing.
			if (maxLength != -1 && maxLength < num)
			{
				num = maxLength;
			}
			for (int i = 0; i < num; i++)
			{
				// Maps the signed byte to 0..255; for example 0xF0 reads as -16, becomes 240 and
				// prints as "F0".
				int num2 = (sbyte)bb[i];
				if (num2 < 0)
				{
					num2 += 256;
				}
				// Pads single-digit values so each byte takes exactly two characters. The output
				// has no separators, so {0x0A, 0xFF} gives "0AFF".
				if (num2 < 16)
				{
					stringBuilder.append('0');
				}
				stringBuilder.append(String.instancehelper_toUpperCase(Integer.toHexString(num2)));
			}
			return stringBuilder;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			50,
			123,
			99,
			171
		})]
		public static StringBuilder formatObject(object input, int maxLength)
		{
			TraceUtils.ObjectFormatAdapter objectFormatAdapter = (TraceUtils.ObjectFormatAdapter)TraceUtils.utils.objectAdapters.get(java.lang.Object.instancehelper_getClass(input));
			if (objectFormatAdapter == null)
			{
				objectFormatAdapter = TraceUtils.utils.genericAdapter;
			}
			return objectFormatAdapter.formatObject(input, maxLength);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			155,
			102,
			99,
			162,
			99,
			104,
			162,
			105,
			107,
			103,
			103,
			107,
			102,
			185,
			103,
			112,
			126,
			158,
			111,
			202,
			108,
			107,
			130,
			234,
			45,
			235,
			89,
			168,
			150,
			134,
			105,
			42,
			232,
			70,
			127,
			2,
			114,
			105,
			172,
			110,
			110,
			233,
			14,
			234,
			117
		})]
		protected internal static StringBuilder getFormattedHexBytes(byte[] toDump, int maxLength)
		{
			// Produces a multi-line dump with one line per 16 bytes: a four-digit offset, then ":
			// ", then hex grouped two bytes per word, then the printable characters. Unlike
			// bytesToHex, this method requires toDump to be non-null.
			StringBuilder stringBuilder = new StringBuilder();
			if (maxLength == 0)
			{
				return stringBuilder;
			}
			int num = toDump.Length;
			if (maxLength != -1 && maxLength < num)
			{
				num = maxLength;
			}
			for (int i = 0; i < num; i += 16)
			{
				int num2 = Math.min(i + 16, num);
				StringBuilder stringBuilder2 = new StringBuilder();
				StringBuilder stringBuilder3 = new StringBuilder();
				for (int j = i; j < num2; j++)
				{
					int num3 = (sbyte)toDump[j];
					num3 += 256;
					num3 %= 256;
					int num4 = num3 / 16;
					int num5 = num3 % 16;
					// Offsets from 48 and 97 give the digits 0-9 and letters a-f, so this dump is
					// lowercase while bytesToHex is uppercase.
					stringBuilder2.append((char)((num4 >= 10) ? (97 + num4 - 10) : (48 + num4)));
					stringBuilder2.append((char)((num5 >= 10) ? (97 + num5 - 10) : (48 + num5)));
					// j and i share parity because i steps by 16, so a space follows every second
					// byte of the line, giving words like "0102 0304 ".
					int num6 = j % 2;
					if (num6 != 0)
					{
						stringBuilder2.append(' ');
					}
					// Only bytes 32 to 126, the printable ASCII range, are shown as characters;
					// all others appear as dots.
					if (num3 >= 32 && num3 <= 126)
					{
						stringBuilder3.append((char)num3);
					}
					else
					{
						stringBuilder3.append('.');
					}
				}
				// Pads a short last line so the character column lines up. A full line has 32 hex
				// digits plus 8 spaces and gets 3 more. A 5-byte line has 10 digits and 2 spaces
				// and gets (11*5+1)/2+3 = 31. Both lines reach 43 characters.
				int num7 = 16 - (num2 - i);
				int num8 = (num7 * 5 + num7 % 2) / 2 + 3;
				for (int k = 0; k < num8; k++)
				{
					stringBuilder2.append(' ');
				}
				// Prefixes zeros and keeps the last four hex digits, so offset 32 prints as
				// "0020"; offsets of 0x10000 and above show only their low four digits.
				string text = new StringBuilder().append("0000").append(Integer.toHexString(i)).toString();
				text = String.instancehelper_substring(text, String.instancehelper_length(text) - 4);
				stringBuilder.append(text);
				stringBuilder.append(":  ");
				stringBuilder.append(stringBuilder2.toString());
				stringBuilder.append(stringBuilder3.toString());
				stringBuilder.append('\n');
			}
			return stringBuilder;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			23,
			104,
			107,
			119,
			108
		})]
		private TraceUtils()
		{
			// Registers only byte[]; genericAdapter is kept apart and used for every class without
			// an entry.
			this.objectAdapters = new java.util.HashMap();
			this.objectAdapters.put(ClassLiteral<byte[]>.Value, new TraceUtils.ByteArrayFormatAdapter(this));
			this.genericAdapter = new TraceUtils.GenericFormatAdapter(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(86)]
		public static StringBuilder formatObject(object input)
		{
			return TraceUtils.formatObject(input, -1);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(117)]
		public static StringBuilder formatObjectDetailed(object input)
		{
			return TraceUtils.formatObjectDetailed(input, -1);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(193)]
		internal static StringBuilder bytesToHex(byte[] bb)
		{
			return TraceUtils.bytesToHex(bb, -1);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			95,
			130,
			102,
			135,
			110,
			171,
			100,
			135,
			102,
			113,
			116,
			105,
			139,
			235,
			58,
			230,
			74
		})]
		public static byte[] hexToBytes(string hex)
		{
			// Null input returns null and an empty string returns an empty array. An odd length or
			// any non-hex character throws NumberFormatException. Each pair of characters forms
			// one byte, high digit first and in either case, so "0aFF" gives {0x0A, 0xFF}.
			byte[] array = null;
			if (hex != null)
			{
				int num = String.instancehelper_length(hex);
				int num2 = num % 2;
				if (num2 != 0)
				{
					throw new NumberFormatException();
				}
				num /= 2;
				array = new byte[num];
				for (int i = 0; i < num; i++)
				{
					int num3 = Character.digit(String.instancehelper_charAt(hex, 2 * i), 16);
					int num4 = Character.digit(String.instancehelper_charAt(hex, 2 * i + 1), 16);
					if (num3 == -1 || num4 == -1)
					{
						throw new NumberFormatException();
					}
					array[i] = (byte)(num3 * 16 + num4);
				}
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			160,
			129,
			100,
			98,
			130,
			102,
			98,
			130,
			98,
			99,
			102,
			104,
			98,
			226,
			61,
			230,
			72
		})]
		internal static bool byteArraysEqual(byte[] a, byte[] b)
		{
			bool result;
			// The reference check comes first, so two nulls or the same array compare equal.
			// Otherwise the lengths are compared, then the bytes in order, stopping at the first
			// difference.
			if (a == b)
			{
				result = true;
			}
			else if (a.Length != b.Length)
			{
				result = false;
			}
			else
			{
				result = true;
				for (int i = 0; i < a.Length; i++)
				{
					if ((sbyte)a[i] != (sbyte)b[i])
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			26,
			99,
			162,
			236,
			70,
			108,
			104,
			136,
			98,
			103,
			100,
			172,
			103,
			112,
			130,
			234,
			55,
			230,
			76,
			130,
			167,
			253,
			71,
			108,
			108,
			112,
			236,
			70,
			108,
			146
		})]
		public static string objectToString(object obj, string parentClassName)
		{
			// A null object returns parentClassName as it is, which may itself be null.
			if (obj == null)
			{
				return parentClassName;
			}
			string name = java.lang.Object.instancehelper_getClass(obj).getName();
			string[] array = String.instancehelper_split(name, "\\.");
			StringBuilder stringBuilder;
			if (array.Length > 3)
			{
				stringBuilder = new StringBuilder(64);
				for (int i = 0; i < array.Length; i++)
				{
					if (0 != i)
					{
						stringBuilder.append(".");
					}
					if (i < array.Length - 3)
					{
						stringBuilder.append(String.instancehelper_charAt(array[i], 0));
					}
					else
					{
						stringBuilder.append(array[i]);
					}
				}
			}
			else
			{
				stringBuilder = new StringBuilder(name);
			}
			// Adds the parent's last segment in parentheses only when a parent is given, differs
			// from the folded name, and the runtime class name has no character code 36. For
			// example, a com.ibm.msg.client.jms.Foo object with parent com.ibm.msg.client.jms.Bar
			// gives "c.i.m.client.jms.Foo(Bar)@" followed by its hash.
			if (null != parentClassName && !String.instancehelper_equals(stringBuilder.toString(), parentClassName) && String.instancehelper_indexOf(name, 36) == -1)
			{
				int num = String.instancehelper_lastIndexOf(parentClassName, ".");
				stringBuilder.append("(");
				stringBuilder.append(String.instancehelper_substring(parentClassName, num + 1));
				stringBuilder.append(")");
			}
			stringBuilder.append("@");
			// Ends with the identity hash in hex, which is not affected by any override of
			// hashCode or toString.
			stringBuilder.append(Integer.toHexString(java.lang.System.identityHashCode(obj)));
			return stringBuilder.toString();
		}

		/// <summary>
		/// The method is empty; calling it makes sure the static constructor, and with it the
		/// adapter table, has run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			1,
			230,
			79,
			106
		})]
		static TraceUtils()
		{
			// Creates the single instance, whose constructor fills the adapter table before any
			// static formatting call can use it.
			TraceUtils.utils = null;
			TraceUtils.utils = new TraceUtils();
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/TraceUtils.java";

		private static TraceUtils utils;

		[Signature("Ljava/util/HashMap<Ljava/lang/Class<*>;Lcom/ibm/msg/client/commonservices/j2se/trace/TraceUtils$ObjectFormatAdapter;>;")]
		internal java.util.HashMap objectAdapters;

		internal TraceUtils.ObjectFormatAdapter genericAdapter;

		/// <summary>
		/// Formats byte arrays: the plain form is a single hex string from bytesToHex, and the
		/// detailed form is the multi-line dump from getFormattedHexBytes.
		/// </summary>
		internal sealed class ByteArrayFormatAdapter : TraceUtils.ObjectFormatAdapter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal TraceUtils OwnerUtils2;

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(529)]
			internal ByteArrayFormatAdapter(TraceUtils owner) : base(owner)
			{
				this.OwnerUtils2 = owner;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"java.lang.ClassCastException"
			})]
			[LineNumberTable(new byte[]
			{
				161,
				167,
				140,
				104
			})]
			internal override StringBuilder formatObject(object obj, int maxLength)
			{
				// The cast fails for any input that is not a byte[]; the class lookup routes only
				// byte[] here.
				byte[] bb = (byte[])obj;
				return TraceUtils.bytesToHex(bb, maxLength);
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"java.lang.ClassCastException"
			})]
			[LineNumberTable(new byte[]
			{
				161,
				180,
				140,
				104
			})]
			internal override StringBuilder formatObjectDetailed(object obj, int maxLength)
			{
				byte[] toDump = (byte[])obj;
				return TraceUtils.getFormattedHexBytes(toDump, maxLength);
			}
		}

		[SourceFile("TraceUtils.java")]
		internal sealed class GenericFormatAdapter : TraceUtils.ObjectFormatAdapter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal TraceUtils OwnerUtils3;

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(494)]
			internal GenericFormatAdapter(TraceUtils owner) : base(owner)
			{
				this.OwnerUtils3 = owner;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"java.lang.ClassCastException"
			})]
			[LineNumberTable(new byte[]
			{
				161,
				128,
				134,
				99,
				162,
				141,
				109,
				226,
				69,
				103,
				120,
				103
			})]
			internal override StringBuilder formatObject(object obj, int maxLength)
			{
				// Formats any object through its toString, and a limit of 0 returns empty text
				// before toString is called.
				StringBuilder stringBuilder = new StringBuilder();
				if (maxLength == 0)
				{
					return stringBuilder;
				}
				stringBuilder.append(java.lang.Object.instancehelper_toString(obj));
				// Truncation keeps maxLength - 1 characters, so "abcdef" with a limit of 4 becomes
				// "abc"; -1 never truncates.
				if (maxLength >= 0 && stringBuilder.length() > maxLength)
				{
					string text = stringBuilder.toString();
					text = String.instancehelper_substring(text, 0, maxLength - 1);
					stringBuilder = new StringBuilder(text);
				}
				return stringBuilder;
			}
		}

		/// <summary>
		/// Base class for per-type formatters. The detailed form defaults to the plain one unless a
		/// subclass overrides it, as the byte adapter does.
		/// </summary>
		[InnerClass(null, Modifiers.Abstract)]
		[SourceFile("TraceUtils.java")]
		internal abstract class ObjectFormatAdapter : java.lang.Object
		{
			[Throws(new string[]
			{
				"java.lang.ClassCastException"
			})]
			internal abstract StringBuilder formatObject(object obj, int maxLength);

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(459)]
			internal ObjectFormatAdapter(TraceUtils owner)
			{
				this.OwnerUtils = owner;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"java.lang.ClassCastException"
			})]
			[LineNumberTable(483)]
			internal virtual StringBuilder formatObjectDetailed(object obj, int maxLength)
			{
				return this.formatObject(obj, maxLength);
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal TraceUtils OwnerUtils;
		}
	}
}
