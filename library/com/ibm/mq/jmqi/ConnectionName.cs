/*
 * Parses a connection string of the form host(port) into a machine name and a port, using a
 * supplied default port when none is given. It also formats the pair back into the same form, and
 * the setters let callers change either part afterwards.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Represents a TCP/IP host and port, written as host(port).
	/// </summary>
	public class ConnectionName : java.lang.Object
	{
		/// <summary>
		/// The constructor starts with the whole string as the machine and the default port, then
		/// narrows both if an opening parenthesis is found. For example, "myhost (1414)" yields
		/// machine "myhost" and port 1414, while "myhost" keeps defaultPort.
		/// </summary>
		[LineNumberTable(new byte[] { 3, 136, 103, 135, 137, 132, 147, 106, 100, 107, 172 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionName(string @string, int defaultPort)
		{
			machine = @string;
			port = defaultPort;
			// 40 is the character code of '('. Without it, the machine stays the untrimmed input.
			int num = global::java.lang.String.instancehelper_indexOf(@string, 40);
			if (num > -1)
			{
				machine = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(@string, 0, num));
				// Searching for ')' from the '(' position ignores any ')' earlier in the string.
				// If no ')' follows, the port stays at the default, but the machine has already
				// been trimmed.
				int num2 = global::java.lang.String.instancehelper_indexOf(@string, 41, num);
				if (num2 > num)
				{
					string portText = global::java.lang.String.instancehelper_substring(@string, num + 1, num2);
					// parseInt does not trim, so text such as " 1414" or empty parentheses throws
					// NumberFormatException out of the constructor.
					port = global::java.lang.Integer.parseInt(portText);
				}
			}
		}

		public virtual string getMachine()
		{
			return machine;
		}

		[LineNumberTable(new byte[] { 33, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMachine(string machine)
		{
			// Unlike the constructor's path without parentheses, this setter always trims the
			// machine name.
			this.machine = global::java.lang.String.instancehelper_trim(machine);
		}

		public virtual int getPort()
		{
			return port;
		}

		public virtual void setPort(int port)
		{
			this.port = port;
		}

		[LineNumberTable(new byte[] { 55, 102, 109, 108, 109, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces machine(port), which the constructor parses back to the same pair when the
			// machine has no '(' and no surrounding spaces.
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			stringBuffer.append(machine);
			stringBuffer.append("(");
			stringBuffer.append(port);
			stringBuffer.append(")");
			return stringBuffer.toString();
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/ConnectionName.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private string machine;

		private int port;
	}
}
