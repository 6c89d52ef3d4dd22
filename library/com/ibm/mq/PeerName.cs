/*
 * Parses a distinguished-name string of attribute=value pairs into upper-cased per-attribute
 * fields, then matches one parsed name, used as a pattern, against another. parseDN walks the
 * input one character at a time through a small state machine and passes each completed pair to
 * setValue. setValue files the value under its attribute and rejects repeats of single-valued
 * attributes. wequals compares one pattern value with one real value using leading and trailing
 * "*" wildcards. isMatchingPeerName applies wequals to every attribute the pattern has set.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq
{
	public class PeerName : com.ibm.mq.jmqi.JmqiObject
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract " + "with IBM Corp.";
		internal static readonly System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/PeerName.java";

		/// <summary>
		/// Returned unchanged by getDN; the parsed parts are held in the attribute fields below,
		/// not here.
		/// </summary>
		private System.String originalName;

		/// <summary>
		/// Each single-valued attribute field stays null until setValue stores an upper-cased
		/// value. In isMatchingPeerName, a null field on the pattern side matches any value.
		/// </summary>
		internal System.String CN = null;

		internal System.String T = null;

		internal System.String O = null;

		internal System.String L = null;

		internal System.String ST = null;

		internal System.String C = null;

		/// <summary>
		/// Collects every OU value in input order, with duplicates allowed, because
		/// isMatchingPeerName compares OU entries position by position.
		/// </summary>
		internal java.util.Vector OU;

		/// <summary>
		/// When true, setValue throws for attribute names it does not recognise; when false, such
		/// pairs are silently dropped.
		/// </summary>
		internal bool matcher;

		/// <summary>
		/// Parser states: before a name, inside a name, inside an unquoted value, inside a quoted
		/// value, and after a closing quote.
		/// </summary>
		private const int DNCLEAR = 1;

		private const int DNSYMBOL = 2;

		private const int DNVALUE = 3;

		private const int DNQVALUE = 4;

		private const int DNFINISHED = 5;

		/// <exception cref="com.ibm.mq.MQException">com.ibm.mq.MQException</exception>
		private void  parseDN(System.String n)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.PeerName", "parseDN(String)", new System.Object[]{n});
			
			// Trace of CN=abc, O="x,y": 'C','N' build t, '=' switches to DNVALUE, the comma stores
			// CN=ABC, and the space is skipped. Then O is read, and the quote after '=' switches
			// to DNQVALUE. The inner comma is kept, and the closing quote stores O=X,Y.
			int state = DNCLEAR;
			System.String t = "";
			System.String v = "";
			// Empty input starts finished, so it parses to nothing without error. Whitespace-only
			// input, by contrast, ends in DNCLEAR and throws.
			if (n.Equals(""))
				state = DNFINISHED;
			try
			{
				for (int index = 0; index < n.Length; ++index)
				{
					char ch = n[index];
					switch (state)
					{
						
						case DNCLEAR: 
							// A separator or quote before any name character means the attribute
							// name is missing, as in "=x" or ",CN=a".
							if ((ch == '=') || (ch == ';') || (ch == '=') || (ch == '"') || (ch == ','))
							{
								System.Exception delillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
								if (Trace.isOn)
									Trace.throwing(this, "com.ibm.mq.PeerName", "parseDN(String)", delillmq, 1);
								throw delillmq;
							}
							
							if ((ch != ' ') && (ch != '	'))
							{
								t = t + ch;
								state = DNSYMBOL;
							}
							break;
						
						case DNSYMBOL: 
							// A space or quote inside a name is rejected, so "CN =a" fails, but
							// "CN= a" is accepted.
							if ((ch == ' ') || (ch == '"'))
							{
								System.Exception delillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
								if (Trace.isOn)
									Trace.throwing(this, "com.ibm.mq.PeerName", "parseDN(String)", delillmq, 2);
								throw delillmq;
							}
							else if (ch == '=')
							{
								v = "";
								// When '=' is the last character, the value is empty, and the
								// check after the loop stores it as "".
								if (index + 1 >= n.Length)
								{
									state = DNVALUE;
								}
								else if (n[index + 1] == '\"')
								{
									// Steps past the opening quote so that the quote is not copied
									// into the value.
									index++;
									state = DNQVALUE;
								}
								else
								{
									state = DNVALUE;
								}
							}
							else
								t = t + ch;
							break;
						
						case DNVALUE: 
							if ((ch == ',') || (ch == ';'))
							{
								// A separator preceded by a backslash stays in the value along
								// with the backslash, so O=a\,b stores "A\,B".
								if (index == 0 || n[index - 1] != '\\')
								{
									state = DNCLEAR;
									// Unquoted values are trimmed, while quoted values are stored
									// exactly as written, inner spaces included.
									setValue(t, v.Trim());
									t = "";
									continue;
								}
							}
							v = v + ch;
							break;
						
						case DNQVALUE: 
							if (ch == '"')
							{
								// An escaped quote \" stays inside the value instead of closing
								// it.
								if (index == 0 || n[index - 1] != '\\')
								{
									state = DNFINISHED;
									setValue(t, v);
									t = "";
									continue;
								}
							}
							v = v + ch;
							break;
						
						case DNFINISHED: 
							// After a closing quote, only spaces or tabs may appear before the
							// next separator, so O="x"y throws.
							if (ch == ',' || ch == ';')
								state = DNCLEAR;
							else if ((ch != ' ') && (ch != '	'))
							{
								System.Exception delillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
								if (Trace.isOn)
									Trace.throwing(this, "com.ibm.mq.PeerName", "parseDN(String)", delillmq, 3);
								throw delillmq;
							}
							
							break;
						
					}
				}

				// The last unquoted value has no closing separator, so it is stored here.
				if (state == DNVALUE)
					setValue(t, v.Trim());
				// Ending inside or before an attribute name means an incomplete pair such as "CN"
				// or "CN=a," and is an error, and so is a quoted value left open.
				if (state == DNSYMBOL || state == DNCLEAR || state == DNQVALUE)
				{
					System.Exception delillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "parseDN(String)", delillmq, 4);
					throw delillmq;
				}
			}
			catch (com.ibm.mq.MQException jelillmq)
			{
				// Errors from the parse or from setValue are rethrown unchanged after tracing. The
				// finally block traces on both paths, but the exit trace runs only on success.
				com.ibm.mq.MQException caught = jelillmq;
				
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.PeerName", "parseDN(String)", caught);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.PeerName", "parseDN(String)", caught, 5);
				throw caught;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.PeerName", "parseDN(String)");
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.PeerName", "parseDN(String)");
		}

		/// <exception cref="com.ibm.mq.MQException">com.ibm.mq.MQException</exception>
		private void  setValue(System.String attr, System.String val)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.PeerName", "setValue(String,String)", new System.Object[]{attr, val});
			
			// Attribute names are matched case-insensitively, and stored values are upper-cased
			// too. This keeps them comparable with the upper-cased real value in wequals.
			System.String useattr = attr.ToUpper();
			if (Trace.isOn)
				Trace.data(this, "setValue(String,String)", "PeerName setting " + attr + " term to " + val, "");

			if (useattr.Equals("CN"))
			{
				if (CN == null)
					CN = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 1);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("T"))
			{
				if (T == null)
					T = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 2);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("O"))
			{
				if (O == null)
					O = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 3);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("L"))
			{
				if (L == null)
					L = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 4);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("ST") || useattr.Equals("SP") || useattr.Equals("S"))
			{
				if (ST == null)
					ST = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 5);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("C"))
			{
				if (C == null)
					C = val.ToUpper();
				else
				{
					System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 6);
					throw jelillmq;
				}
			}
			else if (useattr.Equals("OU"))
			{
				// OU values are appended and never rejected as duplicates.
				OU.addElement(val.ToUpper());
			}
			else if (matcher)
			{
				System.Exception jelillmq = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SSL_PEER_NAME_ERROR, this);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.PeerName", "setValue(String,String)", jelillmq, 7);
				throw jelillmq;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.PeerName", "setValue(String,String)");
		}

		/// <summary> Returns the DN of the ASN1 form PeerName.</summary>
		/// <returns> Returns the DN of the ASN1 form PeerName.
		/// </returns>
		public virtual System.String getDN()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.PeerName", "getDN()", "getter", originalName);
			return originalName;
		}

		/// <summary> Compares the provided pattern with the name. A pattern of "*" matches any
		/// name, "*part*" matches a name containing part, "*part" a name ending with part and
		/// "part*" a name starting with part. Otherwise both are compared with backslashes removed.</summary>
		/// <returns> true if pattern and name match as above.
		/// </returns>
		public virtual bool  wequals(System.String pattern, System.String real)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.PeerName", "wequals(String,String)", new System.Object[]{pattern, real});

			if (Trace.isOn)
				Trace.data(this, "wequals(String,String)", "wequals(\"" + pattern + "\",\"" + real + "\"", "");
			// A missing real value matches only a null or empty pattern, so even "*" fails against
			// an attribute the other name lacks.
			if (real == null)
			{
				if (pattern == null || pattern.Length == 0)
				{
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", true, 1);
					return true;
				}
				else
				{
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", false, 2);
					return false;
				}
			}

			// Only the real value is upper-cased here. Patterns reaching this method from
			// isMatchingPeerName are already upper-case because setValue stores them that way.
			System.String searchname = real.ToUpper();

			if (pattern.Equals("*"))
			{
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", true, 3);
				return true;
			}

			bool t1;
			if (pattern.Length > 0 && pattern[0] == '*')
			{
				if (pattern[pattern.Length - 1] == '*')
				{
					// Example: "*ABC*" against "XABCY" searches for "ABC" and returns true. "**"
					// searches for the empty string, which is always found.
					t1 = (searchname.IndexOf(pattern.Substring(1, pattern.Length - 2)) != - 1);
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", t1, 4);
					return t1;
				}
				else
				{
					// Example: "*ABC" matches "XYABC" because the real value ends with "ABC".
					t1 = searchname.EndsWith(pattern.Substring(1));
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", t1, 5);
					return t1;
				}
			}
			else if (pattern.Length > 0 && pattern[pattern.Length - 1] == '*' && pattern[pattern.Length - 2] != '\\')
			{
				t1 = searchname.StartsWith(pattern.Substring(0, (pattern.Length - 1) - (0)));
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", t1, 6);
				return t1;
			}
			else
			{
				// Now have to strip out any backslashes in the pattern.
				System.Text.StringBuilder t3 = new System.Text.StringBuilder(pattern);
				for (int i = 0; i < t3.Length; i++)
				{
					if (t3[i] == '\\')
						t3.Remove(i, 1);
				}

				System.String t4 = t3.ToString();

				// and out of the name
				System.Text.StringBuilder t5 = new System.Text.StringBuilder(searchname);
				for (int i = 0; i < t5.Length; i++)
				{
					if (t5[i] == '\\')
						t5.Remove(i, 1);
				}

				System.String t6 = t5.ToString();

				if (Trace.isOn)
					Trace.data(this, "wequals(String,String)", "Comparing " + t4 + "     with " + t6, "");

				bool t2 = t4.Equals(t6);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.PeerName", "wequals(String,String)", t2, 7);
				return t2;
			}
		}

		/// <summary> Compares this PeerName with the supplied name work out if they match
		/// under the rules of DN patterns - essentially equivalent to wequals
		/// on each name part in turn.
		/// </summary>
		/// <returns> true if irrespective of position these PeerNames match
		/// </returns>
		public virtual bool  isMatchingPeerName(PeerName name)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.PeerName", "isMatchingPeerName(PeerName)", new System.Object[]{name});

			if (Trace.isOn)
				Trace.data(this, "isMatchingPeerName(PeerName)", "Comparing \"" + getDN() + "\" with \"" + name.getDN() + "\"", "");

			// Every attribute is checked even after one fails. The result is true only if all
			// checks pass.
			int match = 1;

			// This object supplies the patterns and name supplies the real values, so the call is
			// not symmetric.
			if (CN != null && !wequals(CN, name.CN))
				match = 0;
			if (T != null && !wequals(T, name.T))
				match = 0;
			if (O != null && !wequals(O, name.O))
				match = 0;
			if (L != null && !wequals(L, name.L))
				match = 0;
			if (ST != null && !wequals(ST, name.ST))
				match = 0;
			if (C != null && !wequals(C, name.C))
				match = 0;

			// Pattern OUs must match the first entries of name's OUs in order. Example: [A]
			// matches [A,B], but [A,B] fails against [A].
			if (OU.size() > name.OU.size())
				match = 0;
			else
			{
				for (int i = 0; i < OU.size(); i++)
				{
					if (!wequals((System.String) OU.elementAt(i), (System.String) name.OU.elementAt(i)))
						match = 0;
				}
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.PeerName", "isMatchingPeerName(PeerName)", match != 0);
			return (match != 0);
		}
		/// <summary>
		/// Runs once when the class is first used, recording the identifier string in the trace
		/// when tracing is on.
		/// </summary>
		static PeerName()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.PeerName", "static", "SCCS id", sccsid);
		}
	}
}
