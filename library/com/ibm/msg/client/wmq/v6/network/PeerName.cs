/*
 * Parses a distinguished-name string into upper-cased attribute fields and tests whether one
 * parsed name, acting as a pattern, matches another. The constructor stores the raw text and runs
 * parseDN, a character-by-character state machine. parseDN hands each finished key and value pair
 * to setValue, which fills the single-valued fields (rejecting repeats) and appends to the OU
 * list. isMatchingPeerName then compares each field set on this instance against the other
 * instance with wequals, which supports leading, trailing or surrounding '*' wildcards. Malformed
 * input surfaces as an MQException with reason code 2399 thrown out of the constructor.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq;
using IKVM.Attributes;
using java.lang;
using java.util;


namespace com.ibm.msg.client.wmq.v6.network
{
	[SourceFile("SSLHelper.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class PeerName : Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// States of the parseDN state machine: DNCLEAR waits for the start of a key, DNSYMBOL
		/// reads the key, DNVALUE reads an unquoted value, DNQVALUE reads a quoted value, and
		/// DNFINISHED allows only whitespace or a separator after a closing quote.
		/// </summary>
		private const int DNCLEAR = 1;

		private const int DNFINISHED = 5;

		private const int DNQVALUE = 4;

		private const int DNSYMBOL = 2;

		private const int DNVALUE = 3;

		/// <summary>
		/// Each single-valued attribute field stays null until setValue sees its key; a second
		/// occurrence of the same key throws, and isMatchingPeerName skips null fields on the
		/// pattern side.
		/// </summary>
		private string C;

		private string CN;

		private string L;

		/// <summary>
		/// When true, setValue rejects keys it does not recognise; when false such keys are
		/// ignored.
		/// </summary>
		private bool matcher;

		private string O;

		/// <summary>
		/// The DN text exactly as passed to the constructor, returned by getDN for tracing.
		/// </summary>
		private string originalName;

		/// <summary>
		/// Holds every OU value, upper-cased, in the order it appears; unlike the other keys, OU
		/// may repeat.
		/// </summary>
		private Vector OU;

		/// <summary>
		/// Filled by any of the keys ST, SP or S, so those three count as one attribute for the
		/// duplicate check.
		/// </summary>
		private string ST;

		private string T;

		[LineNumberTable(new byte[]
		{
			162,
			4,
			103,
			187
		})]
		static PeerName()
		{
			// Emits an identifying trace record once, when the type is first initialised, and only
			// if tracing is on.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.network.PeerName", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/network/SSLHelper.java");
			}
		}

		[LineNumberTable(new byte[]
		{
			162,
			161,
			103,
			186,
			130,
			102,
			230,
			74,
			109,
			194,
			110,
			105,
			103,
			120,
			110,
			103,
			179,
			136,
			114,
			120,
			98,
			165,
			103,
			108,
			110,
			103,
			179,
			136,
			102,
			102,
			107,
			98,
			133,
			109,
			100,
			98,
			133,
			162,
			133,
			184,
			101,
			135,
			124,
			130,
			109,
			102,
			133,
			184,
			101,
			100,
			118,
			98,
			104,
			102,
			133,
			184,
			98,
			100,
			108,
			98,
			98,
			108,
			110,
			103,
			179,
			232,
			159,
			176,
			233,
			160,
			92,
			100,
			205,
			104,
			110,
			103,
			179,
			250,
			77,
			226,
			54,
			98,
			103,
			178,
			103,
			179,
			136,
			103,
			144
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private void parseDN(string dn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", new object[]
				{
					dn
				});
			}
			int state = DNCLEAR;
			string symbol = "";
			string value = "";
			// An empty DN jumps straight to the finished state, so the loop is skipped, no error
			// is raised and every field stays null.
			if ("".Equals(dn))
			{
				state = DNFINISHED;
			}
			try
			{
				int index = 0;
				// Example: for "CN=QM1, OU=A" the key CN is built in DNSYMBOL, '=' switches to
				// DNVALUE, the ',' stores CN=QM1 and returns to DNCLEAR, the leading space is
				// skipped, and after the loop the pending OU value A is stored.
				while (index < String.instancehelper_length(dn))
				{
					int ch = String.instancehelper_charAt(dn, index);
					if (state == DNCLEAR)
					{
						// A key may not begin with a double quote, comma, semicolon or equals
						// sign; leading spaces and tabs are skipped without changing state.
						if (ch == 34 || ch == 44 || ch == 59 || ch == 61)
						{
							MQException ex = new MQException(MQException.MQCC_FAILED, 2399, this);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex, 1);
							}
							throw ex;
						}
						if (ch != 32 && ch != 9)
						{
							symbol = String.instancehelper_concat(symbol, new StringBuilder().append("").append((char)ch).toString());
							state = DNSYMBOL;
						}
					}
					else if (state == DNSYMBOL)
					{
						// Spaces and double quotes inside a key are errors, so "CN =x" is
						// rejected; the key ends only at '='.
						if (ch == 32 || ch == 34)
						{
							MQException ex2 = new MQException(MQException.MQCC_FAILED, 2399, this);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex2, 2);
							}
							throw ex2;
						}
						if (ch == 61)
						{
							value = "";
							// If '=' is the last character, the value is empty and is stored after
							// the loop. If the next character is a double quote, it is consumed
							// here so the quoted value starts after it.
							if (index + 1 >= String.instancehelper_length(dn))
							{
								state = DNVALUE;
							}
							else if (String.instancehelper_charAt(dn, index + 1) == '"')
							{
								index++;
								state = DNQVALUE;
							}
							else
							{
								state = DNVALUE;
							}
						}
						else
						{
							symbol = String.instancehelper_concat(symbol, new StringBuilder().append("").append((char)ch).toString());
						}
					}
					else if (state == DNVALUE)
					{
						// A comma or semicolon ends the value unless the preceding character is a
						// backslash. An escaped separator is appended together with its backslash,
						// which wequals strips later. The value is trimmed before storing.
						if ((ch == 44 || ch == 59) && (index == 0 || String.instancehelper_charAt(dn, index - 1) != '\\'))
						{
							state = DNCLEAR;
							setValue(symbol, String.instancehelper_trim(value));
							symbol = "";
						}
						else
						{
							value = String.instancehelper_concat(value, new StringBuilder().append("").append((char)ch).toString());
						}
					}
					else if (state == DNQVALUE)
					{
						// Only an unescaped double quote closes a quoted value, which is stored
						// untrimmed; escaped quotes stay in the value with their backslash.
						if (ch == 34 && (index == 0 || String.instancehelper_charAt(dn, index - 1) != '\\'))
						{
							state = DNFINISHED;
							setValue(symbol, value);
							symbol = "";
						}
						else
						{
							value = String.instancehelper_concat(value, new StringBuilder().append("").append((char)ch).toString());
						}
					}
					else if (state == DNFINISHED)
					{
						// After a closing quote, only spaces or tabs may appear before the next
						// comma or semicolon; any other character, such as letters directly after
						// the quote, throws.
						if (ch == 44 || ch == 59)
						{
							state = DNCLEAR;
						}
						else if (ch != 32 && ch != 9)
						{
							MQException ex3 = new MQException(MQException.MQCC_FAILED, 2399, this);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex3, 3);
							}
							throw ex3;
						}
					}
					index++;
				}
				// An unquoted value that runs to the end of the string has no separator to trigger
				// storage, so it is stored here.
				if (state == DNVALUE)
				{
					setValue(symbol, String.instancehelper_trim(value));
				}
				// Ending inside a key or right after a separator is an error, so "CN" alone or
				// "CN=a," with a trailing comma both throw.
				if (state == DNSYMBOL || state == DNCLEAR || state == DNQVALUE)
				{
					// An unterminated quoted value ends in the quoted-value state and is rejected
					// here as well.
					MQException ex4 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex4, 4);
					}
					throw ex4;
				}
			}
			catch (MQException ex5)
			{
				// Exceptions from setValue, such as a duplicate key, also reach this handler,
				// which only traces and rethrows the same exception.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex5);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)", ex5, 5);
				}
				throw ex5;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "parseDN(String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			162,
			89,
			103,
			187
		})]
		protected internal string getDN()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "getDN()", "getter", originalName);
			}
			// Returns the unparsed text rather than a rebuilt DN, so spacing and quoting are
			// exactly as supplied.
			return originalName;
		}

		[LineNumberTable(new byte[]
		{
			163,
			172,
			103,
			254,
			69,
			195,
			99,
			103,
			183,
			194,
			103,
			183,
			226,
			69,
			135,
			109,
			103,
			183,
			194,
			142,
			114,
			124,
			103,
			183,
			226,
			69,
			110,
			103,
			183,
			226,
			71,
			127,
			5,
			118,
			103,
			183,
			226,
			78,
			103,
			107,
			107,
			8,
			230,
			69,
			136,
			104,
			110,
			109,
			10,
			232,
			69,
			137,
			103,
			159,
			3,
			103,
			159,
			3,
			107,
			103,
			184
		})]
		private bool wequals(string pattern, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", new object[]
				{
					pattern,
					value
				});
			}
			// Two nulls count as equal; a null value against a non-null pattern never matches.
			// Only the value is upper-cased here, because every pattern passed by
			// isMatchingPeerName comes from a field that setValue already upper-cased.
			if (value == null)
			{
				if (pattern != null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(true), 2);
				}
				return true;
			}
			string upperValue = String.instancehelper_toUpperCase(value);
			// A lone '*' matches any non-null value.
			if (String.instancehelper_equals(pattern, "*"))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(true), 3);
				}
				return true;
			}
			// With a leading '*' and a trailing '*', the inner text must appear anywhere in the
			// value, e.g. *QM* matches MYQM1. With only a leading '*', the rest of the pattern
			// must end the value, e.g. *.COM matches A.COM.
			if (String.instancehelper_length(pattern) > 0 && String.instancehelper_charAt(pattern, 0) == '*')
			{
				if (String.instancehelper_charAt(pattern, String.instancehelper_length(pattern) - 1) == '*')
				{
					int contains = String.instancehelper_indexOf(upperValue, String.instancehelper_substring(pattern, 1, String.instancehelper_length(pattern) - 1)) != -1 ? 1 : 0;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(contains != 0), 4);
					}
					return contains != 0;
				}
				int endsWith = String.instancehelper_endsWith(upperValue, String.instancehelper_substring(pattern, 1)) ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(endsWith != 0), 5);
				}
				return endsWith != 0;
			}
			// The pattern is at least two characters long here, because a lone '*' returned above.
			// A trailing '*' not preceded by a backslash makes a prefix test, e.g. QM* matches
			// QM1; a pattern ending in an escaped '*' falls through to the literal comparison
			// below.
			if (String.instancehelper_length(pattern) > 0 && String.instancehelper_charAt(pattern, String.instancehelper_length(pattern) - 1) == '*' && String.instancehelper_charAt(pattern, String.instancehelper_length(pattern) - 2) != '\\')
			{
				int startsWith = String.instancehelper_startsWith(upperValue, String.instancehelper_substring(pattern, 0, String.instancehelper_length(pattern) - 1)) ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(startsWith != 0), 6);
				}
				return startsWith != 0;
			}
			// Backslashes are removed from both sides before the exact comparison. Because i still
			// advances after a deletion, the character that follows a removed backslash is kept,
			// so a doubled backslash leaves one backslash.
			StringBuffer patternBuffer = new StringBuffer(pattern);
			int i = 0;
			while (i < patternBuffer.length())
			{
				if (patternBuffer.charAt(i) == '\\')
				{
					patternBuffer.deleteCharAt(i);
				}
				i++;
			}
			string cleanPattern = patternBuffer.toString();
			StringBuffer valueBuffer = new StringBuffer(upperValue);
			int j = 0;
			while (j < valueBuffer.length())
			{
				if (valueBuffer.charAt(j) == '\\')
				{
					valueBuffer.deleteCharAt(j);
				}
				j++;
			}
			string cleanValue = valueBuffer.toString();
			if (Trace.isOn)
			{
				Trace.traceData(this, new StringBuilder().append("Comparing ").append(cleanPattern).toString(), null);
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, new StringBuilder().append("     with ").append(cleanValue).toString(), null);
			}
			int equal = String.instancehelper_equals(cleanPattern, cleanValue) ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "wequals(String,String)", Boolean.valueOf(equal != 0), 7);
			}
			return equal != 0;
		}

		[LineNumberTable(new byte[]
		{
			163,
			55,
			103,
			190,
			135,
			109,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			109,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			109,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			109,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			127,
			8,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			109,
			104,
			108,
			133,
			109,
			103,
			178,
			167,
			109,
			114,
			162,
			104,
			109,
			103,
			178,
			167,
			103,
			146
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private void setValue(string key, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", new object[]
				{
					key,
					value
				});
			}
			// Keys are compared case-insensitively and every stored value is upper-cased, which
			// makes later matching case-insensitive on both sides.
			string upperKey = String.instancehelper_toUpperCase(key);
			if (String.instancehelper_equals(upperKey, "CN"))
			{
				if (CN == null)
				{
					CN = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex, 1);
					}
					throw ex;
				}
			}
			else if (String.instancehelper_equals(upperKey, "T"))
			{
				if (T == null)
				{
					T = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex2 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex2, 2);
					}
					throw ex2;
				}
			}
			else if (String.instancehelper_equals(upperKey, "O"))
			{
				if (O == null)
				{
					O = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex3 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex3, 3);
					}
					throw ex3;
				}
			}
			else if (String.instancehelper_equals(upperKey, "L"))
			{
				if (L == null)
				{
					L = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex4 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex4, 4);
					}
					throw ex4;
				}
			}
			else if (String.instancehelper_equals(upperKey, "ST") || String.instancehelper_equals(upperKey, "SP") || String.instancehelper_equals(upperKey, "S"))
			{
				if (ST == null)
				{
					ST = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex5 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex5, 5);
					}
					throw ex5;
				}
			}
			else if (String.instancehelper_equals(upperKey, "C"))
			{
				if (C == null)
				{
					C = String.instancehelper_toUpperCase(value);
				}
				else
				{
					MQException ex6 = new MQException(MQException.MQCC_FAILED, 2399, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex6, 6);
					}
					throw ex6;
				}
			}
			else if (String.instancehelper_equals(upperKey, "OU"))
			{
				// OU has no duplicate check; each occurrence is appended in order.
				OU.addElement(String.instancehelper_toUpperCase(value));
			}
			else if (matcher)
			{
				MQException ex7 = new MQException(MQException.MQCC_FAILED, 2399, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)", ex7, 7);
				}
				throw ex7;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "setValue(String,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			158,
			225,
			162,
			232,
			35,
			103,
			103,
			231,
			71,
			231,
			71,
			199,
			107,
			103,
			231,
			72,
			103,
			191,
			4,
			103,
			103,
			103,
			103,
			146
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		protected internal PeerName(string name, bool isMatcher)
		{
			// Fields are reset before parsing. originalName is stored before parseDN runs, and any
			// MQException from parsing propagates out of the constructor.
			int num = isMatcher ? 1 : 0;
			C = null;
			CN = null;
			L = null;
			O = null;
			originalName = null;
			// The OU list must exist before parseDN runs, since setValue appends to it.
			OU = new Vector();
			ST = null;
			T = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "<init>(String,boolean)", new object[]
				{
					name,
					Boolean.valueOf(num != 0)
				});
			}
			originalName = name;
			matcher = (num != 0);
			parseDN(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "<init>(String,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			162,
			103,
			103,
			186,
			103,
			191,
			38,
			130,
			124,
			130,
			124,
			130,
			124,
			130,
			124,
			130,
			124,
			130,
			124,
			226,
			72,
			120,
			98,
			130,
			112,
			127,
			11,
			2,
			230,
			71,
			103,
			182
		})]
		protected internal bool isMatchingPeerName(PeerName other)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "isMatchingPeerName(PeerName)", new object[]
				{
					other
				});
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, new StringBuilder().append("Comparing \"").append(getDN()).append("\" with \"").append(other.getDN()).append("\"").toString(), null);
			}
			// This instance acts as the pattern: only its non-null fields are checked, so an
			// attribute absent from the pattern accepts anything, and a pattern built from an
			// empty DN matches every peer. All checks run even after a mismatch, and the result is
			// their logical AND.
			int num = 1;
			if (CN != null && !wequals(CN, other.CN))
			{
				num = 0;
			}
			if (T != null && !wequals(T, other.T))
			{
				num = 0;
			}
			if (O != null && !wequals(O, other.O))
			{
				num = 0;
			}
			if (L != null && !wequals(L, other.L))
			{
				num = 0;
			}
			if (ST != null && !wequals(ST, other.ST))
			{
				num = 0;
			}
			if (C != null && !wequals(C, other.C))
			{
				num = 0;
			}
			// OU values match by position. The pattern's OU list must not be longer than the
			// other's, and each pattern OU is compared only with the OU at the same index, so
			// pattern OU=A matches a peer with OU=A, OU=B, but pattern OU=B does not.
			if (OU.size() > other.OU.size())
			{
				num = 0;
			}
			else
			{
				int index = 0;
				while (index < OU.size())
				{
					if (!wequals((string)OU.elementAt(index), (string)other.OU.elementAt(index)))
					{
						num = 0;
					}
					index++;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.network.PeerName", "isMatchingPeerName(PeerName)", Boolean.valueOf(num != 0));
			}
			return num != 0;
		}
	}
}
