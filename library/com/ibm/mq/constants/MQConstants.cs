using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace com.ibm.mq.constants
{
	/// <summary>
	/// All the constants (those of CMQC) and the decoding of option words into their names, as the
	/// trace shows them.
	/// </summary>
	public class MQConstants : CMQC
	{
		/// <summary>
		/// The names of the options set in an option word, among the integer constants whose
		/// names match the pattern (for example "MQGMO_.*"), joined by " | "; an option word of 0
		/// gives the name of the constant whose value is 0, if there is one.
		/// </summary>
		public static string decodeOptions(int options, string pattern)
		{
			return decodeOptions(typeof(CMQC), options, pattern);
		}

		/// <summary>The same, among the constants that the given class declares or inherits.</summary>
		public static string decodeOptions(Type holder, int options, string pattern)
		{
			Regex regex = new Regex("^(?:" + pattern + ")$");
			System.Text.StringBuilder names = new System.Text.StringBuilder();
			string zeroName = null;
			foreach (FieldInfo field in holder.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				if (!field.IsLiteral || field.FieldType != typeof(int) || !regex.IsMatch(field.Name) || field.Name.Contains("_VERSION_") || field.Name.EndsWith("_VERSION"))
				{
					continue;
				}
				int value = (int) field.GetRawConstantValue();
				if (value == 0)
				{
					zeroName = zeroName ?? field.Name;
				}
				else if ((options & value) == value)
				{
					if (names.Length > 0)
					{
						names.Append(" | ");
					}
					names.Append(field.Name);
				}
			}
			if (names.Length == 0 && options == 0 && zeroName != null)
			{
				return zeroName;
			}
			return names.ToString();
		}
	}
}
