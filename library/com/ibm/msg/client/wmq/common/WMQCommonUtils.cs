using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.msg.client.wmq.common
{
	/// <summary>
    /// This class contains utility methods for use across the common parts of MQ.
    /// </summary>
	public class WMQCommonUtils : Object
	{
		/// <summary>SCCS id</summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQCommonUtils.java";

		[LineNumberTable(26)]
		public WMQCommonUtils()
		{
		}

		/// <summary>
  		/// This method will escape all semi-colons, colons, double quotes and
  		/// back slashes in a string.
  		/// The escaping is using unicode.
  		/// <p>
  		/// It will return the following characters escaped to the appropriate unicode:
  		///  - <tt>:</tt> : <tt>\u003A</tt>,
  		///  - <tt>;</tt> : <tt>\u003B</tt>,
  		///  - <tt>"</tt> : <tt>\u0022</tt>,
  		///  - <tt>\</tt> : <tt>\u005C</tt>
  		/// <p>
  		/// Any character less than <tt>\u0020</tt> or greater than <tt>\u007E</tt>
  		/// is escaped as well.
  		/// </summary>
  		/// <param name = "bean">The XML string to process.</param>
  		/// <returns>The resulting XML string after escaping.</returns>
        [LineNumberTable(new byte[] { 159, 186, 103, 217, 102, 98, 98, 194, 99, 103, 181, 134, 110, 104, 255, 5, 69, 127, 3, 127, 21, 229, 69, 106, 127, 3, 127, 21, 130, 232, 45, 233, 91, 136, 103, 178 })]
		public static string escapeString(string bean)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.WMQCommonUtils", "escapeString(String)", new object[] { bean });
			}

			StringBuffer sb = new StringBuffer();
			
			// A null input gives an empty string, not null, and the loop is skipped.
			if (bean == null)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.wmq.common.WMQCommonUtils", "escapeString(String)", "", 1);
                }
				return "";
            }
			
			for (int i = 0; i < bean.Length; i++)
			{
				int c = bean[i];
				
				switch (c)
				{
				case '\"': case ':': case ';': case '\\':
					var hex = "0000" + Integer.toString(c, 16);
					sb.append("\\" + "u" + hex.Substring(hex.Length - 4));
					// Skips the range check below so these four printable characters are escaped
					// just once.
					continue;
				}
				
				// Only 32 (space) through 126 ('~') pass through unchanged. Control characters and
				// everything above 126, including DEL, are escaped.
				if (c < 32 || c > 126)
				{
					var hex = "0000" + Integer.toString(c, 16);
					sb.append("\\" + "u" + hex.Substring(hex.Length - 4));
				}
				else
				{
					sb.append((char)c);
				}
			}
				
			string result = sb.toString();
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.WMQCommonUtils", "escapeString(String)", result, 2);
            }
			return result;
		}

		[LineNumberTable(new byte[] { 159, 170, 103, 187 })]
		static WMQCommonUtils()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.WMQCommonUtils", "static", "SCCS id", sccsid);
            }
		}
	}
}
