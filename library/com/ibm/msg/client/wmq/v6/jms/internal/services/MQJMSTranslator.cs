/*
 * Translates integer reason codes from the disthub client layer into localized JMS error message
 * text. A static table, filled once by the static constructor, maps each code to a message
 * identifier. translateReasonString looks the code up, formats that message with up to three
 * inserts through ConfigEnvironment, and falls back to the generic MQJMS1031 message when the code
 * is unknown or its text is not found. The table is the only shared state, and the translation
 * path reads it without changing it.
 */
using System;
using ikvm.runtime;
using com.ibm.msg.client.commonservices.util;
using com.ibm.msg.client.commonservices.trace;

using com.ibm.msg.client.wmq.v6.jms.@internal.services;


namespace com.ibm.msg.client.wmq.v6.jms.@internal.services
{
	/// <summary>
	/// Serves as the client layer's translator by overriding translateReasonString; instances carry
	/// no state of their own.
	/// </summary>
	public class MQJMSTranslator : com.ibm.disthub2.spi.ClientTranslate
	{
		/// <summary>
		/// Source identification string; nothing in this class reads it.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/services/MQJMSTranslator.java";

		/// <summary>
		/// Notice text kept as a constant; the translation logic does not use it.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Shared table from boxed int reason code to message identifier string. Because it is
		/// public and static, every instance and any other caller see the same entries. Values are
		/// cast to string when read, so an entry of any other type would throw there.
		/// </summary>
		public static java.util.Hashtable disthubMsgMap; public static void apy() { }

		/// <summary>
		/// Nothing to set up here, since all lookup state lives in the static table.
		/// </summary>
		public MQJMSTranslator(){
			
		}
		/// <summary>
		/// Returns formatted message text for a reason code, or the MQJMS1031 text when no usable
		/// message exists; args supplies the message inserts and may be null.
		/// </summary>
		public override string translateReasonString(int type, object[] args)
		{
			string message = null;
			// Boxing is needed because the Hashtable matches keys by equals, so this Integer finds
			// the entry stored for the same int value.
			java.lang.Integer key = java.lang.Integer.valueOf(type);
			// Null here means the code has no entry, which leaves message null and leads to the
			// fallback below.
			string jmsErrorCode = (string)MQJMSTranslator.disthubMsgMap.get(key);
			if (jmsErrorCode != null)
			{
				// Picks the overload by insert count: a null or empty array uses none, and one or
				// two inserts pass through as given. With four or more, only the first three are
				// passed and the rest are dropped.
				if (args == null || args.Length == 0)
					message = ConfigEnvironment.getErrorMessage(jmsErrorCode);
				else if (args.Length == 1)
					message = ConfigEnvironment.getErrorMessage(jmsErrorCode, args[0]);
				else if (args.Length == 2)
					message = ConfigEnvironment.getErrorMessage(jmsErrorCode, args[0], args[1]);
				else
					message = ConfigEnvironment.getErrorMessage(jmsErrorCode, args[0], args[1], args[2]);
			}
			// Text ending with the not-found marker is treated the same as no message at all, so
			// the caller never receives that placeholder.
			if (message == null || java.lang.String.instancehelper_endsWith(message, "<message not found>"))
			{
				// The guard skips building the trace string when tracing is off. When it is on,
				// the trace records the raw code so unmapped values can be identified.
				if (Trace.isOn)
					Trace.traceData(this, string.Concat ("Error code is ",type), null);
				// Generic fallback used for every code without usable text, whatever args were
				// supplied.
				message = ConfigEnvironment.getErrorMessage("MQJMS1031");
			}
			return message;
		}
		/// <summary>
		/// Runs once, before the first use of the class, so the table is fully populated before any
		/// translateReasonString call reads it.
		/// </summary>
		static MQJMSTranslator()
		{
			
			MQJMSTranslator.disthubMsgMap = new java.util.Hashtable();
			// Each put adds one code-to-identifier pair. Several codes may share an identifier:
			// the entries for -1603263993 and 1967595332 both give MQJMS0006.
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-228824350), "MQJMS0007");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(2144856379), "MQJMS0008");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1019955564), "MQJMS0005");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1603263993), "MQJMS0006");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-181372107), "MQJMS6079");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1967595332), "MQJMS0006");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-881562132), "MQJMS6081");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(66471145), "MQJMS6083");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1442602204), "MQJMS6085");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1676719413), "MQJMS6088");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1509413953), "MQJMS3038");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1839392006), "MQJMS6090");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1165683931), "MQJMS6091");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1984288331), "MQJMS6093");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1305206872), "MQJMS1042");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-540408008), "MQJMS1010");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-522107999), "MQJMS6096");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-297750435), "MQJMS6097");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-597439962), "MQJMS0003");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(556454374), "MQJMS6105");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1422303942), "MQJMS6106");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1923708604), "MQJMS6115");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1924738140), "MQJMS6116");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(231319338), "MQJMS6117");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(166257773), "MQJMS6118");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(800870265), "MQJMS6119");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(793507705), "MQJMS6120");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-179745901), "MQJMS6121");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-873358984), "MQJMS6228");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1015179332), "MQJMS6229");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-210787062), "MQJMS6232");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1200843245), "MQJMS6233");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1617888306), "MQJMS6234");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-980208654), "MQJMS6235");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1374292958), "MQJMS6236");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1090247690), "MQJMS6237");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(475213519), "MQJMS6238");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(447680256), "MQJMS6239");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(906763490), "MQJMS6240");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(404727568), "MQJMS6241");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(973908005), "MQJMS6242");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1954331796), "MQJMS6243");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(61872650), "MQJMS6244");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(142186165), "MQJMS6245");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1462961341), "MQJMS6246");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-2052046540), "MQJMS6247");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1090878551), "MQJMS6248");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1817627243), "MQJMS6249");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(848340020), "MQJMS6250");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1005717551), "MQJMS6251");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-943238968), "MQJMS6252");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(269306113), "MQJMS6040");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1266173347), "MQJMS6041");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(347943087), "MQJMS6056");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(754669422), "MQJMS6057");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1104995892), "MQJMS6058");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(111981380), "MQJMS6059");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(322992620), "MQJMS6060");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(32172136), "MQJMS6061");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-359372290), "MQJMS6062");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1024325086), "MQJMS6063");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1124040193), "MQJMS6064");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1612396596), "MQJMS6065");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1714011970), "MQJMS6066");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-405169512), "MQJMS6067");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1623779279), "MQJMS6350");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1368123826), "MQJMS6068");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-412851445), "MQJMS6069");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-784342957), "MQJMS6070");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-402291761), "MQJMS6071");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(698806460), "MQJMS6072");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(1472973823), "MQJMS6073");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-2048318799), "MQJMS6351");
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-1155560158), "MQJMS6312");
			// Worked example: for type -117071853 with args holding one value x, the lookup yields
			// MQJMS1106 and the result is getErrorMessage("MQJMS1106", x). If that text is
			// missing, the result is the MQJMS1031 text instead.
			MQJMSTranslator.disthubMsgMap.put(java.lang.Integer.valueOf(-117071853), "MQJMS1106");
		}
	}
}
