/*
 * A command-line entry point that prints the console.encoding system property to standard output.
 */
using java.lang;
using IKVM.Attributes;
namespace com.ibm.msg.client.commonservices.nls
{
	public class CodepageSetUp : Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/nls/CodepageSetUp.java";

		[LineNumberTable(33)]
		public CodepageSetUp()
			: base()
		{
		}

		/// <summary>
		/// Arguments are ignored. When the property is unset, getProperty returns null and println
		/// prints "null".
		/// </summary>
		[LineNumberTable(new byte[] { 1, 118 })]
		public static void main(string[] args)
		{
			string text = java.lang.System.getProperty("console.encoding");
			java.lang.System.@out.println(text);
		}
	}
}
