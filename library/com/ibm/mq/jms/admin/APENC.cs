/*
 * Converts a destination's encoding setting between an integer bit mask and its text form, and
 * copies it between a property map and an MQDestination. The text form is either NATIVE or three
 * letters; each letter fills a separate bit field in the mask. stringToVal and valToString do the
 * conversion in each direction. setObjectFromProperty reads the text or integer from the map and
 * applies it to the destination. setPropertyFromObject reads the destination's mask and writes its
 * text back into the map.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	
	/// <summary>
	/// Handles the ENCODING property, also known by the short name ENC, for the AP-based property
	/// mapping.
	/// </summary>
	public class APENC : AP
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void nb()
		{
		}
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APENC.java";
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string LONGNAME = "ENCODING";

		public const string SHORTNAME = "ENC";

		/// <summary>
		/// NATIVE stands for the whole mask 273, which is 1|16|256, the same value the letters NNN
		/// produce.
		/// </summary>
		public const string NATIVE = "NATIVE";

		/// <summary>
		/// The four character constants match the letters stringToVal and valToString use in each
		/// position, with '?' written for a field that has no bit set.
		/// </summary>
		public const char NORMAL = 'N';

		public const char REVERSED = 'R';

		public const char S390 = '3';

		public const char UNKNOWN = '?';

		/// <summary>
		/// Parses text without regard to case, into a mask in which each of the three positions
		/// owns one bit field. Position 0 uses 1 or 2, position 1 uses 16 or 32, and position 2
		/// uses 256, 512 or 768.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" })]
		[LineNumberTable(new byte[]
		{
			108, 103, 185, 135, 109, 102, 101, 236, 
			69, 98, 107, 100, 98, 107, 164, 107, 
			101, 98, 107, 165, 107, 104, 101, 107, 104, 
			98, 107, 104, 194, 109, 103, 144, 167, 
			103, 149
		})]
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APENC", "stringToVal(String)", new object[] { s });
			}
			// Upper-casing first lets "native" or "rrn" be accepted as well.
			string text = java.lang.String.instancehelper_toUpperCase(s);
			if (java.lang.String.instancehelper_equals(text, "NATIVE"))
			{
				int num = 273;
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.mq.jms.admin.APENC", "stringToVal(String)", Integer.valueOf(num));
                }
				return num;
			}
			// Any three-character string passes this check. A letter other than N or R, or 3 in
			// the last position, adds no bits, so "XYZ" yields 0.
			if (java.lang.String.instancehelper_length(text) == 3)
			{
				int num = 0;
				// For example, "RRN" gives 2 | 32 | 256 = 290, and "NN3" gives 1 | 16 | 768 = 785.
				if (java.lang.String.instancehelper_charAt(text, 0) == 'N')
				{
					num |= 1;
				}
				else if (java.lang.String.instancehelper_charAt(text, 0) == 'R')
				{
					num |= 2;
				}
				if (java.lang.String.instancehelper_charAt(text, 1) == 'N')
				{
					num |= 16;
				}
				else if (java.lang.String.instancehelper_charAt(text, 1) == 'R')
				{
					num |= 32;
				}
				if (java.lang.String.instancehelper_charAt(text, 2) == 'N')
				{
					num |= 256;
				}
				else if (java.lang.String.instancehelper_charAt(text, 2) == 'R')
				{
					num |= 512;
				}
				else if (java.lang.String.instancehelper_charAt(text, 2) == '3')
				{
					// 768 sets both the 256 and 512 bits, so valToString has to test for it before
					// testing either one.
					num |= 768;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APENC", "stringToVal(String)", Integer.valueOf(num));
				}
				return num;
			}
			else
			{
				// Any input that is neither NATIVE nor three characters long is rejected with code
				// 4, naming the ENC property and the upper-cased text.
				BAOException ex = new BAOException(4, "ENC", text);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APENC", "stringToVal(String)", ex);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Builds the text form of a mask, one letter per field, or NATIVE for 273. NNN parsed by
		/// stringToVal therefore comes back as "NATIVE".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			48, 103, 190, 102, 104, 108, 133, 101, 105, 98, 
			101, 105, 130, 169, 102, 105, 98, 102, 105, 130, 
			169, 110, 105, 98, 110, 105, 98, 110, 105, 130, 
			201, 103, 103, 144
		})]
		public static string valToString(int iVal)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APENC", "valToString(int)", new object[] { Integer.valueOf(iVal) });
			}
			StringBuffer stringBuffer = new StringBuffer();
			if (iVal == 273)
			{
				stringBuffer.append("NATIVE");
			}
			else
			{
				// If both bits of a field are set, the N bit wins because it is tested first, so 3
				// (1|2) gives 'N' here.
				if ((iVal & 1) != 0)
				{
					stringBuffer.append('N');
				}
				else if ((iVal & 2) != 0)
				{
					stringBuffer.append('R');
				}
				else
				{
					stringBuffer.append('?');
				}
				if ((iVal & 16) != 0)
				{
					stringBuffer.append('N');
				}
				else if ((iVal & 32) != 0)
				{
					stringBuffer.append('R');
				}
				else
				{
					stringBuffer.append('?');
				}
				// This full-mask test must come before the 256 and 512 tests. Otherwise 785 would
				// print "NNN" instead of "NN3". For 290, 290 & 768 is 256, so the result is "RRN".
				if ((iVal & 768) == 768)
				{
					stringBuffer.append('3');
				}
				else if ((iVal & 256) == 256)
				{
					stringBuffer.append('N');
				}
				else if ((iVal & 512) == 512)
				{
					stringBuffer.append('R');
				}
				else
				{
					// A mask of 0 produces "???".
					stringBuffer.append('?');
				}
			}
			string text = stringBuffer.toString();
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APENC", "valToString(int)", text);
			}
			return text;
		}

		/// <summary>
		/// Applies the ENC entry from props to obj. If the entry is absent, the method returns
		/// without changing anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 109, 103, 254, 70, 172, 99, 104, 108, 162, 
			204, 136, 251, 78, 249, 107, 103, 176, 255, 8, 
			5, 98, 103, 211, 120, 103, 179, 252, 108, 103, 
			176, 239, 22, 127, 2, 103, 107, 107, 103, 179, 
			252, 94, 103, 176, 236, 60, 106, 144, 233, 36, 
			98, 103, 179, 103, 179, 232, 80, 103, 176, 229, 
			47, 98, 103, 179, 103, 179, 200, 103, 176, 97, 
			103, 144
		})]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				object property = AP.getProperty(APENC.SHORTNAME, props);
				if (property != null)
				{
					int encodingInt;
					// An Integer value is used as the mask as it stands. Any other value is parsed
					// as text through stringToVal, which may throw BAOException.
					if (property is Integer)
					{
						encodingInt = ((Integer)property).intValue();
					}
					else
					{
						encodingInt = APENC.stringToVal((string)property);
					}
					if (obj is MQDestination)
					{
						try
						{
							((MQDestination)obj).setEncoding(encodingInt);
						}
						catch (JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// A rejection from setEncoding is reported as a BAOException that
							// carries the mask as a decimal string. The outer catch then traces it
							// and rethrows it.
							BAOException ex2 = new BAOException(4, "ENC", Integer.toString(encodingInt));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex2, 2);
							}
							throw ex2;
						}
					}
					else
					{
						// Only MQDestination can take an encoding. Any other object gets a
						// JMSException with code JMSADM1016.
						string text = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string text2 = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
						JMSException ex2 = new JMSException(errorMessage, text2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex2, 3);
						}
						throw ex2;
					}
				}
			}
			catch (BAOException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex, 4);
				}
				throw ex;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)", ex, 5);
				}
				throw ex;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APENC", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Reads the destination's mask and stores its text form in props. This stores it under the
		/// long name ENCODING, while setObjectFromProperty looks it up by ENC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 207, 103, 254, 71, 104, 108, 162, 102, 102, 
			104, 105, 103, 178, 200, 167, 209, 103, 176, 227, 
			60, 103, 144, 162, 103, 144
		})]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APENC", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
                int number;
			    string text;
				// Here too, only an MQDestination is accepted. Anything else throws JMSADM1016
				// before props is touched.
				if (obj is MQDestination)
				{
					number = ((MQDestination)obj).getEncoding();
				}
				else
				{
					text = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
					JMSException ex = new JMSException(errorMessage, text2);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APENC", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				text = APENC.valToString(number);
				props.put("ENCODING", text);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APENC", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APENC", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the LONGNAME value, the key setPropertyFromObject writes under.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 3, 103, 144, 103, 149 })]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APENC", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APENC", "longName()", "ENCODING");
			}
			return "ENCODING";
		}

		/// <summary>
		/// Returns the SHORTNAME value, the key setObjectFromProperty looks up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 20, 103, 144, 103, 149 })]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APENC", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APENC", "shortName()", "ENC");
			}
			return "ENC";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public APENC()
		{
		}

		/// <summary>
		/// Runs AP.lo(), then records the sccsid string in the trace once the class is loaded and
		/// tracing is on.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 130, 133, 103, 155 })]
		static APENC()
		{
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APENC", "static", "SCCS id", APENC.sccsid);
			}
		}
	}
}
