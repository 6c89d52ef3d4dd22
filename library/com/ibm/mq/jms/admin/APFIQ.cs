/*
 * Maps one administration property between a property map and the fail-if-quiesce integer held on
 * MQConnectionFactory or MQDestination objects. The property is keyed FIQ in short form and
 * FAILIFQUIESCE in long form. stringToVal and valToString translate between the text form and the
 * integers 0 and 1, using the NO and YES constants. setObjectFromProperty reads the map entry,
 * converts it and pushes it into the object; setPropertyFromObject reads the object and writes the
 * text form back. Each method except the constructor brackets its work with entry, exit and
 * exception trace calls, which fire only while Trace.isOn is set.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Subclass of AP, which supplies getProperty, the YES and NO constants and the methods
	/// overridden here; it declares no fields of its own beyond constants.
	/// </summary>
	public class APFIQ : AP
	{
		[LineNumberTable(new byte[] { 159, 130, 165, 103, 155 })]
		static APFIQ()
		{
			// A static constructor runs once per type, so the source identifier is logged only if
			// tracing is already on when the class is first used; enabling tracing later does not
			// replay it.
			lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APFIQ", "static", "SCCS id", sccsid);
			}
		}

		[LineNumberTable(48), MethodImpl(MethodImplOptions.NoInlining)]
		public APFIQ() : base()
		{
		}

		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" }), LineNumberTable(new byte[] { 61, 103, 185, 135, 109, 98, 98, 109, 98, 130, 109, 103, 
144, 167, 103, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APFIQ", "stringToVal(String)", new object[1] { s });
			}
			// The input is upper-cased before being compared, so the match ignores the caller's
			// case as long as NO and YES are themselves upper case.
			string oldValue = java.lang.String.instancehelper_toUpperCase(s);
			int result;
			if (java.lang.String.instancehelper_equals(oldValue, NO))
			{
				result = 0;
			}
			else
			{
				// NO gives 0 and YES gives 1; any other text, including an empty string, falls
				// through to BAOException with reason 4.
				if (!java.lang.String.instancehelper_equals(oldValue, YES))
				{
					// The exception carries SHORTNAME and the upper-cased text rather than the
					// caller's original spelling.
					BAOException ex = new BAOException(4, SHORTNAME, oldValue);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APFIQ", "stringToVal(String)", ex);
					}
					throw ex;
				}
				result = 1;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APFIQ", "stringToVal(String)", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 33, 103, 254, 69, 100, 102, 130, 166, 103, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static string valToString(int fiq)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APFIQ", "valToString(int)", new object[1] { java.lang.Integer.valueOf(fiq) });
			}
			// Only 1 maps to YES; every other value, such as 0, 2 or -1, maps to NO, so an
			// out-of-range integer comes back as NO and does not round-trip through stringToVal.
			string text = (fiq == 1) ? YES : NO;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APFIQ", "valToString(int)", text);
			}
			return text;
		}

		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" }), LineNumberTable(new byte[] { 98, 103, 254, 70, 140, 130, 102, 104, 108, 98,
136, 140, 99, 98, 130, 130, 130, 204, 136, 140, 101, 136, 140, 194, 127, 1, 103, 106,
107, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179,
200, 103, 176, 97, 103, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A null result means the map has no entry, and the method returns without
				// touching obj or raising an error.
				object property = getProperty(SHORTNAME, props);
				if (property != null)
				{
					int idx_objval;
					// An Integer is passed through unchecked, so a stored 5 reaches
					// setFailIfQuiesce as 5; only the string path is limited to 0 or 1.
					if (property is java.lang.Integer)
					{
						idx_objval = ((java.lang.Integer)property).intValue();
					}
					else
					{
						if (property is java.lang.Boolean)
						{
							// A Boolean maps true to 1 and false to 0, matching the integers
							// stringToVal produces for YES and NO.
							int num = ((java.lang.Boolean)property).booleanValue() ? 1 : 0;
							idx_objval = ((num != 0) ? 1 : 0);
						}
						else
						{
							// Any value that is neither Integer nor Boolean is cast to string and
							// parsed, so an unrecognised text raises BAOException from
							// stringToVal.
							idx_objval = stringToVal((string)property);
						}
					}
					// Both supported targets expose setFailIfQuiesce; any other object is rejected
					// with JMSADM1016, and the message names the object's runtime class.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setFailIfQuiesce(idx_objval);
					}
					else if (obj is MQDestination)
					{
						((MQDestination)obj).setFailIfQuiesce(idx_objval);
					}
					else
					{
						string idx_classname = new java.lang.StringBuilder().append("object supplied as an unexpected type").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", idx_classname);
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (javax.jms.JMSException exception)
			{
				// A JMSException raised in the try block is traced and rethrown unchanged;
				// exceptions of other types skip this block but still pass through the finally
				// trace.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)", exception);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)", exception, 3);
				}
				throw exception;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only on normal completion, so the exit trace is never written after a throw.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APFIQ", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[] { 160, 122, 103, 254, 71, 104, 108, 103, 101, 104, 140, 135,
162, 102, 102, 105, 106, 103, 178, 168, 131, 241, 70, 103, 176, 227, 60, 103, 144, 162,
103, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APFIQ", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				int idx_objttl;
				string idx_strFIQ;
				// The integer is read from whichever supported type obj is and converted with
				// valToString. A factory holding 1, for example, ends up as FAILIFQUIESCE mapped
				// to YES.
				if (obj is MQConnectionFactory)
				{
					idx_objttl = ((MQConnectionFactory)obj).getFailIfQuiesce();
					idx_strFIQ = valToString(idx_objttl);
				}
				else
				{
					// Any other type fails before props is touched, so the map is unchanged on
					// error.
					if (!(obj is MQDestination))
					{
						string idx_classname = "object is an unexpected type";
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", idx_classname);
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APFIQ", "setPropertyFromObject(Hashtable,Object)", ex);
						}
						throw ex;
					}
					idx_objttl = ((MQDestination)obj).getFailIfQuiesce();
					idx_strFIQ = valToString(idx_objttl);
				}
				// The entry is written under LONGNAME, not the SHORTNAME key that
				// setObjectFromProperty passes to getProperty; a null text skips the put and
				// leaves any earlier entry in place.
				if (idx_strFIQ != null)
				{
					props.put(LONGNAME, idx_strFIQ);
				}
			}
			finally
			{
				// There is no catch in this method, so an error is traced only by the throwing
				// call above and by this finally trace.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APFIQ", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APFIQ", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns LONGNAME, the key setPropertyFromObject writes under.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 181, 103, 144, 103, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APFIQ", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APFIQ", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		/// <summary>
		/// Returns SHORTNAME, the key used for lookup in setObjectFromProperty and reported in
		/// stringToVal's error.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 198, 103, 144, 103, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APFIQ", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APFIQ", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// The source identifier is read only by the static constructor's trace call.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APFIQ.java";

		/// <summary>
		/// The long and short names of the same property; changing either one changes the map keys
		/// this class reads or writes.
		/// </summary>
		public const string LONGNAME = "FAILIFQUIESCE";

		public const string SHORTNAME = "FIQ";
	}
}
