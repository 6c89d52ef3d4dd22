using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// What the two ends of the sign-in exchange share: the authentication protocols named by the
	/// letters of AUTH_PROTOCOLS (P and M go over the plain connection, S and R over SSL) and the
	/// frames that carry them.
	/// </summary>
	public abstract class AuthBase : java.lang.Object
	{
		/// <summary>Starts every frame of the exchange.</summary>
		protected internal const int PROTOCOL_ID = 122605;

		/// <summary>Follows the protocol id in the opening frame, before the proposals.</summary>
		protected internal const short HELLO = 22600;

		/// <summary>The client's answer to the chosen proposal, before its name and password.</summary>
		protected internal const short CHALLENGE_REPLY = 85;

		/// <summary>Results: accepted with the peer's name and properties, or accepted without them.</summary>
		protected internal const short RESULT_OK = 111;

		protected internal const short RESULT_OK_NO_DATA = 79;

		/// <summary>The letters the SSL mode of the connection factory sets (AUTH_PROTOCOLS "SR").</summary>
		protected internal const short PROTOCOL_SSL = 83;

		protected internal const short PROTOCOL_SSL_REVERSE = 82;

		/// <summary>
		/// One protocol per letter, in the order given (the order of preference); blanks are skipped.
		/// For example "PM" gives { 'P', 'M' }.
		/// </summary>
		public static short[] parseAuthProtocols(string protocols)
		{
			if (protocols == null)
			{
				return new short[0];
			}
			java.util.Vector vector = new java.util.Vector();
			for (int i = 0; i < java.lang.String.instancehelper_length(protocols); i++)
			{
				char c = java.lang.String.instancehelper_charAt(protocols, i);
				if (c > ' ')
				{
					vector.add(java.lang.Short.valueOf((short)c));
				}
			}
			short[] result = new short[vector.size()];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = ((java.lang.Short)vector.elementAt(i)).shortValue();
			}
			return result;
		}

		/// <summary>True when any of the protocols runs over SSL.</summary>
		public static bool SSLrequired(short[] protocols)
		{
			for (int i = 0; i < protocols.Length; i++)
			{
				if (isSSL(protocols[i]))
				{
					return true;
				}
			}
			return false;
		}

		protected internal static bool isSSL(short protocol)
		{
			return protocol == PROTOCOL_SSL || protocol == PROTOCOL_SSL_REVERSE;
		}

		/// <summary>Properties in the exchange's text form, e.g. "[release=1.2]".</summary>
		protected internal static string propertiesToString(java.util.Properties props)
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			java.util.Enumeration names = props.propertyNames();
			while (names.hasMoreElements())
			{
				string name = (string)names.nextElement();
				buffer.append("[").append(name).append("=").append(props.getProperty(name)).append("]");
			}
			return buffer.toString();
		}

		/// <summary>The properties of a "[name=value]..." text; text outside brackets is ignored.</summary>
		protected internal static java.util.Properties stringToProperties(string text)
		{
			java.util.Properties props = new java.util.Properties();
			int start = java.lang.String.instancehelper_indexOf(text, 91);
			while (start >= 0)
			{
				int end = java.lang.String.instancehelper_indexOf(text, 93, start);
				if (end < 0)
				{
					break;
				}
				string pair = java.lang.String.instancehelper_substring(text, start + 1, end);
				int eq = java.lang.String.instancehelper_indexOf(pair, 61);
				if (eq > 0)
				{
					props.setProperty(java.lang.String.instancehelper_substring(pair, 0, eq), java.lang.String.instancehelper_substring(pair, eq + 1));
				}
				start = java.lang.String.instancehelper_indexOf(text, 91, end);
			}
			return props;
		}
	}
}
