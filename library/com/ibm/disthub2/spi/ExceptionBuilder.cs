/*
 * Builds and parses reason strings of the form {type|arg|arg|...|}, where type is an integer, each
 * argument is followed by a pipe, and a backslash or pipe inside an argument is escaped with a
 * backslash. buildReasonString either hands the code and arguments to an installed ClientTranslate
 * or writes the default form through ExStruct.toString. The extract methods parse a string with
 * the ExStruct(string) constructor and read its fields. The translator is static, so setTranslator
 * changes every later buildReasonString call. An unparsable string gives type -1 and null args,
 * which the extract methods report as null or -1.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.disthub2.spi
{
	
	public class ExceptionBuilder : java.lang.Object
	{
		/// <summary>
		/// Shared by all callers; while it is null, the default format is used.
		/// </summary>
		private static ClientTranslate translator = null;
		/// <summary>
		/// Set to true by setTranslator even when it is passed null, so it records that a
		/// translator was set, not that one is present.
		/// </summary>
		private static bool translatorSet = false;
		
		public static void  setTranslator(ClientTranslate ct)
		{
			translator = ct;
			ExceptionBuilder.translatorSet = true;
		}
		
		[LineNumberTable(new byte[] { 42, 103, 143 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string buildReasonString(int i, object[] objarr)
		{
			// With a translator installed, its result is returned unchanged, including null.
			if (translator != null)
			{
				return translator.translateReasonString(i, objarr);
			}
			return new ExStruct(i, objarr, null).toString();
		}
		
		public static bool isTranslatorSet()
		{
			return translatorSet;
		}
		
		/// <summary>
		/// Same output as the no-translator path of buildReasonString;
		/// ClientTranslate.regularTranslate reaches it here.
		/// </summary>
		[LineNumberTable(163)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string defaultBuild(int i, object[] objarr)
		{
			return new ExStruct(i, objarr, null).toString();
		}
		
		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ExceptionBuilder()
		{
		}
		
		[LineNumberTable(99)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ExStruct getExStruct(string str)
		{
			return new ExStruct(str);
		}
		
		[LineNumberTable(112)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int extractType(string str)
		{
			// Returns -1 when str does not parse.
			return ExStruct.accessType(new ExStruct(str));
		}
		
		[LineNumberTable(new byte[] { 76, 103, 183, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string extractArg(string str, int i)
		{
			ExStruct exStruct = new ExStruct(str);
			// Returns null for an unparsable string or for an index outside 0 to argument count
			// minus 1. Arguments produced by parsing are strings, so the cast holds.
			if (ExStruct.accessType(exStruct) == -1 || i < 0 || i >= ExStruct.accessArgs(exStruct).Length)
			{
				return null;
			}
			return (string) ExStruct.accessArgs(exStruct)[i];
		}
		
		[LineNumberTable(new byte[] { 93, 103, 105, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int numArgs(string str)
		{
			ExStruct exStruct = new ExStruct(str);
			// The -1 result separates an unparsable string from a valid one with no arguments, for
			// example {7|}, which gives 0.
			if (ExStruct.accessType(exStruct) == -1)
			{
				return -1;
			}
			return ExStruct.accessArgs(exStruct).Length;
		}
		
		/// <summary>
		/// One reason made of an integer type and its arguments, either parsed from text or built
		/// from values and then written out by toString.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("ExceptionBuilder.java")]
		public class ExStruct : java.lang.Object
		{
			private int type;
			
			private object[] args;
			
			[LineNumberTable(new byte[]
								 {
									 160, 65, 136, 103, 167, 108, 190, 98, 121, 137, 255, 4, 69, 226, 60, 161, 193, 99, 104,
									 110, 234, 71, 104, 130, 176, 171, 100, 187, 193, 169, 166, 103, 108, 110, 132, 121,
									 100, 103, 239, 70, 103, 109, 113
								 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExStruct(string str)
			{
				// Starts invalid, so each early return below leaves type -1 and args null; the
				// fields are only set once the whole string has parsed.
				type = -1;
				args = null;
				if (str == null || java.lang.String.instancehelper_length(str) == 0)
				{
					return;
				}
				// Text before the first { is ignored, and the string must end with }.
				if (java.lang.String.instancehelper_indexOf(str, '{') == -1 ||
				    java.lang.String.instancehelper_charAt(str, java.lang.String.instancehelper_length(str) - 1) != '}')
				{
					return;
				}
				// Strips the braces; for {7|a\|b|c|}, text becomes 7|a\|b|c|.
				string text = java.lang.String.instancehelper_substring(str,
					java.lang.String.instancehelper_indexOf(str, '{') + 1,
					java.lang.String.instancehelper_length(str) - 1);
				int num = java.lang.String.instancehelper_indexOf(text, '|');
				int num2;
				try
				{
					// With no pipe, num is -1 and substring throws; that case and a non-integer
					// type are both caught below and leave the struct invalid.
					num2 = global::java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(text, 0, num));
				}
				catch (Exception ex)
				{
					// Exceptions that do not map to java.lang.Exception are rethrown, while the
					// rest end parsing with the struct invalid.
					if (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
					{
						throw;
					}
					return;
				}
				int num3 = 0;
				// Starts with room for one argument and doubles its size whenever it is full.
				object[] array = new object[1];
				// A type followed only by its pipe, as in {7|}, skips the loop and yields zero
				// arguments.
				if (num + 1 < java.lang.String.instancehelper_length(text))
				{
					text = java.lang.String.instancehelper_substring(text, num + 1);
					while (true)
					{
						int num4 = java.lang.String.instancehelper_length(text);
						num = 0;
						// Scans to the pipe that ends this argument, stepping over escaped
						// characters.
						while (num < num4 && java.lang.String.instancehelper_charAt(text, num) != '|')
						{
							if (java.lang.String.instancehelper_charAt(text, num) == '\\')
							{
								num++;
								// A backslash must be followed by another backslash or by a pipe;
								// anything else, or a backslash at the end, makes the whole string
								// invalid.
								if (num == num4 || (java.lang.String.instancehelper_charAt(text, num) != '\\' &&
								                    java.lang.String.instancehelper_charAt(text, num) != '|'))
								{
									return;
								}
							}
							num++;
						}
						// The last argument lacks its closing pipe, as in {7|a}, so the string is
						// rejected.
						if (num == num4)
						{
							return;
						}
						if (num3 >= array.Length)
						{
							object[] array2 = new object[array.Length * 2];
							ByteCodeHelper.arraycopy(array, 0, array2, 0, array.Length);
							array = array2;
						}
						// Stores the argument with its escapes removed; for {7|a\|b|c|}, the first
						// pass stores a|b.
						array[num3] = descIt(java.lang.String.instancehelper_substring(text, 0, num));
						num3++;
						num++;
						// The consumed pipe was the last character, so every argument has been
						// read.
						if (num == num4)
						{
							break;
						}
						text = java.lang.String.instancehelper_substring(text, num, num4);
					}
				}
				// The args array is trimmed to the number of arguments actually read.
				type = num2;
				args = new object[num3];
				ByteCodeHelper.arraycopy(array, 0, args, 0, num3);
			}
			
			
			public virtual int getType()
			{
				return type;
			}
			
			public virtual object[] getArgs()
			{
				return args;
			}
			
			[LineNumberTable(new byte[] { 124, 104, 103, 103 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private ExStruct(int reasonType, object[] reasonArgs)
			{
				type = reasonType;
				args = reasonArgs;
			}

			
			/// <summary>
			/// Removes escapes in two passes: each doubled backslash becomes one, then each
			/// backslash-pipe becomes a pipe. A null input is returned unchanged.
			/// </summary>
			[LineNumberTable(new byte[]
								 {
									 160, 203, 99, 162, 102, 98, 108, 103, 100, 111, 105, 107, 106, 142, 102, 167, 168,
									 103, 102, 108, 103, 100, 111, 105, 107, 106, 142, 102, 167, 136
								 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string descIt(string value)
			{
				if (value == null)
				{
					return value;
				}
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				string text = value;
				// Each search resumes past the pair just replaced, so text already written to the
				// buffer is not scanned again in this pass.
				int num = java.lang.String.instancehelper_indexOf(text, "\\\\");
				while (num != -1)
				{
					if (num > 0)
					{
						stringBuffer.append(java.lang.String.instancehelper_substring(text, 0, num));
					}
					stringBuffer.append('\\');
					if (num + 2 < java.lang.String.instancehelper_length(text))
					{
						text = java.lang.String.instancehelper_substring(text, num + 2);
						num = java.lang.String.instancehelper_indexOf(text, "\\\\");
					}
					else
					{
						text = "";
						num = -1;
					}
				}
				stringBuffer.append(text);
				text = stringBuffer.toString();
				stringBuffer = new java.lang.StringBuffer();
				num = java.lang.String.instancehelper_indexOf(text, "\\|");
				while (num != -1)
				{
					if (num > 0)
					{
						stringBuffer.append(java.lang.String.instancehelper_substring(text, 0, num));
					}
					stringBuffer.append('|');
					if (num + 2 < java.lang.String.instancehelper_length(text))
					{
						text = java.lang.String.instancehelper_substring(text, num + 2);
						num = java.lang.String.instancehelper_indexOf(text, "\\|");
					}
					else
					{
						text = "";
						num = -1;
					}
				}
				stringBuffer.append(text);
				return stringBuffer.toString();
			}

			
			/// <summary>
			/// Inverse of descIt, used by toString. Backslashes are doubled first so that the
			/// backslashes added before pipes in the second pass are not doubled again; for
			/// example, a|b becomes a\|b.
			/// </summary>
			[LineNumberTable(new byte[]
								 {
									 160, 159, 99, 162, 102, 98, 105, 103, 100, 111, 108, 107, 106, 139, 102, 167, 168,
									 103, 102, 105, 103, 100, 111, 108, 107, 106, 139, 102, 167, 136
								 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string escIt(string value)
			{
				if (value == null)
				{
					return value;
				}
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				string text = value;
				int num = java.lang.String.instancehelper_indexOf(text, '\\');
				while (num != -1)
				{
					if (num > 0)
					{
						stringBuffer.append(java.lang.String.instancehelper_substring(text, 0, num));
					}
					stringBuffer.append("\\\\");
					if (num + 1 < java.lang.String.instancehelper_length(text))
					{
						text = java.lang.String.instancehelper_substring(text, num + 1);
						num = java.lang.String.instancehelper_indexOf(text, '\\');
					}
					else
					{
						text = "";
						num = -1;
					}
				}
				stringBuffer.append(text);
				text = stringBuffer.toString();
				stringBuffer = new java.lang.StringBuffer();
				num = java.lang.String.instancehelper_indexOf(text, '|');
				while (num != -1)
				{
					if (num > 0)
					{
						stringBuffer.append(java.lang.String.instancehelper_substring(text, 0, num));
					}
					stringBuffer.append("\\|");
					if (num + 1 < java.lang.String.instancehelper_length(text))
					{
						text = java.lang.String.instancehelper_substring(text, num + 1);
						num = java.lang.String.instancehelper_indexOf(text, '|');
					}
					else
					{
						text = "";
						num = -1;
					}
				}
				stringBuffer.append(text);
				return stringBuffer.toString();
			}

			[LineNumberTable(new byte[]
								 {
									 160, 140, 102, 105, 109, 105, 104, 108, 106, 156, 108, 233, 59, 230, 72, 105
								 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string toString()
			{
				// Writes {type| then each argument escaped and followed by a pipe, then }. Type 7
				// with a|b and c gives {7|a\|b|c|}, which the parsing constructor reads back. A
				// null argument is written as null and comes back as that text; a null args array
				// gives {7|}.
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				stringBuffer.append('{');
				_ = stringBuffer.append(type);
				stringBuffer.append('|');
				if (args != null)
				{
					for (int i = 0; i < args.Length; i++)
					{
						if (args[i] != null)
						{
							stringBuffer.append(escIt(java.lang.Object.instancehelper_toString(args[i])));
						}
						else
						{
							stringBuffer.append("null");
						}
						stringBuffer.append('|');
					}
				}
				stringBuffer.append('}');
				return stringBuffer.toString();
			}
			
			
			/// <summary>
			/// The ExStructAccess parameter only selects this overload; the calls in this class
			/// pass null, and ExStructAccess's constructor throws.
			/// </summary>
			[LineNumberTable(167)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ExStruct(int reasonType, object[] reasonArgs, ExStructAccess access)
				: this(reasonType, reasonArgs)
			{
			}
			
			
			/// <summary>
			/// Static accessors through which ExceptionBuilder reads the private fields.
			/// </summary>
			[LineNumberTable(167)]
			internal static int accessType(ExStruct exStruct)
			{
				return exStruct.type;
			}
			
			
			[LineNumberTable(167)]
			internal static object[] accessArgs(ExStruct exStruct)
			{
				return exStruct.args;
			}
		}
		
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("ExceptionBuilder.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ExStructAccess : java.lang.Object
		{
			
			/// <summary>
			/// Throws, so the class serves only as a parameter type and no instance is created.
			/// </summary>
			internal ExStructAccess()
			{
				throw new InvalidOperationException();
			}

		}
	}
}
