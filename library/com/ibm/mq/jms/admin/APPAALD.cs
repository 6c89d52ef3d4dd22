/*
 * Converts the put-async-allowed setting between a property map and a destination object, as one
 * of the admin property handlers derived from AP. setObjectFromProperty reads the entry looked up
 * under SHORTNAME, turns an Integer or a YES, NO or AS_* keyword into an int, and stores it with
 * setPutAsyncAllowed. setPropertyFromObject reads that int back and writes the matching keyword
 * under LONGNAME. Both methods require the target to be an MQDestination and report error
 * JMSADM1016 otherwise. The class holds no instance state; only constants and the trace identifier
 * are shared.
 */
#pragma warning disable 1591

namespace com.ibm.mq.jms.admin
{
	public class APPAALD : global::com.ibm.mq.jms.admin.AP
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(47)]
		public APPAALD()
		{
		}
		
		/// <summary>
		/// Parses the property and applies it to obj. A missing or null entry leaves obj untouched,
		/// and the method returns normally. Any JMSException raised inside the try, including the
		/// unexpected-type one below, is caught and rethrown as a BAOException carrying SHORTNAME
		/// and the raw value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException"})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			48, 103, 254, 69, 236, 69, 134, 104, 108, 133, 
			108, 109, 98, 101, 109, 98, 101, 109, 98, 98, 
			109, 98, 98, 109, 98, 130, 109, 103, 178, 231, 
			69, 104, 108, 162, 127, 1, 103, 106, 107, 103, 
			179, 250, 80, 226, 53, 98, 103, 178, 110, 103, 
			179, 136, 103, 144
		})]
		public override void setObjectFromProperty(object obj, global::java.util.Map props) {
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)", new object[] {obj, props});
			}
			// The value is looked up by the short name, while setPropertyFromObject writes under
			// LONGNAME.
			object value = global::com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
			try
			{
				if(value != null)
				{
					int putAsyncAllowed;
					// An Integer is used as it stands, with no range check, so any int reaches
					// setPutAsyncAllowed.
					if(value is global::java.lang.Integer)
					{
						putAsyncAllowed = ((global::java.lang.Integer)value).intValue();
					}
					else
					{
						// Keywords match regardless of case because the text is upper-cased first;
						// for example, "as_q_def" becomes "AS_Q_DEF" and yields -1. Any value that
						// is not an Integer is cast to string here.
						string upper = global::java.lang.String.instancehelper_toUpperCase((string)value);
						if(global::java.lang.String.instancehelper_equals(upper, "YES"))
						{
							putAsyncAllowed = 1;
						}
						else if(global::java.lang.String.instancehelper_equals(upper, "NO"))
						{
							putAsyncAllowed = 0;
						}
						else if(global::java.lang.String.instancehelper_equals(upper, AS_DEST))
						{
							// All three AS_* keywords collapse to -1, so the object does not
							// record which of them was given.
							putAsyncAllowed = -1;
						}
						else if(global::java.lang.String.instancehelper_equals(upper, AS_Q_DEF))
						{
							putAsyncAllowed = -1;
						}
						else if(global::java.lang.String.instancehelper_equals(upper, AS_TOPIC_DEF))
						{
							putAsyncAllowed = -1;
						}
						else
						{
							// Reason code 4, together with the upper-cased text, reports an
							// unrecognised keyword.
							global::com.ibm.mq.jms.admin.BAOException badValue = new global::com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, upper);
							if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)", badValue, 1);
							}
							throw badValue;
						}
					}
					// Only MQDestination and its subtypes accept the value; the error detail names
					// the actual runtime class of obj.
					if(obj is MQDestination)
					{
						((MQDestination)obj).setPutAsyncAllowed(putAsyncAllowed);
					}
					else
					{
						string detail = new global::java.lang.StringBuilder().append("object supplied as an unexpected type ").append(global::java.lang.Object.instancehelper_getClass(obj)).toString();
						string errorCode = "JMSADM1016";
						string message = ConfigEnvironment.getErrorMessage(errorCode, detail);
						global::javax.jms.JMSException unexpectedType = new global::javax.jms.JMSException(message, errorCode);
						if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)", unexpectedType, 3);
						}
						throw unexpectedType;
					}
				}
			}
			catch(global::javax.jms.JMSException ex)
			{
				if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)", ex);
				}
				// The original value is reported, not its upper-cased form, so an Integer or
				// mixed-case text appears as supplied.
				global::com.ibm.mq.jms.admin.BAOException failure = new global::com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, value);
				if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)", failure, 4);
				}
				throw failure;
			}
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPAALD", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary>
		/// Writes the current setting of an MQDestination into props as a keyword. A
		/// non-MQDestination obj raises JMSADM1016 directly from this method, without being
		/// wrapped.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 71, 103, 222, 130, 104, 140, 162, 102, 102, 
			105, 106, 103, 178, 168, 100, 102, 98, 99, 102, 
			98, 100, 102, 98, 100, 102, 98, 100, 166, 131, 
			173, 103, 146
		})]
		public override void setPropertyFromObject(global::java.util.Map props, object obj) {
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPAALD", "setPropertyFromObject(Hashtable,Object)", new object[] {props, obj});
			}
			string text = null;
			int putAsyncAllowed;
			if(obj is MQDestination)
			{
				putAsyncAllowed = ((MQDestination)obj).getPutAsyncAllowed();
			}
			else
			{
				string detail = "object is an unexpected type";
				string errorCode = "JMSADM1016";
				string message = ConfigEnvironment.getErrorMessage(errorCode, detail);
				global::javax.jms.JMSException unexpectedType = new global::javax.jms.JMSException(message, errorCode);
				if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPAALD", "setPropertyFromObject(Hashtable,Object)", unexpectedType);
				}
				throw unexpectedType;
			}
			// 1 maps to YES, 0 to NO, and -1 to AS_DEST because that test comes first. So a
			// destination set from AS_Q_DEF or AS_TOPIC_DEF is written back as AS_DEST.
			if(putAsyncAllowed == 1)
			{
				text = "YES";
			}
			else if(putAsyncAllowed == 0)
			{
				text = "NO";
			}
			else if(putAsyncAllowed == -1)
			{
				text = AS_DEST;
			}
			else if(putAsyncAllowed == -1)
			{
				text = AS_Q_DEF;
			}
			else if(putAsyncAllowed == -1)
			{
				text = AS_TOPIC_DEF;
			}
			// Any other int leaves text null, so props keeps whatever it already held under
			// LONGNAME.
			if(text != null)
			{
				props.put(LONGNAME, text);
			}
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPAALD", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		/// <summary>
		/// Returns LONGNAME, the key setPropertyFromObject writes under; the trace calls only wrap
		/// the return.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 129, 103, 144, 103, 149
		})]
		public override string longName() {
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPAALD", "longName()");
			}
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPAALD", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		
		/// <summary>
		/// Returns SHORTNAME, the key setObjectFromProperty reads.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 143, 103, 144, 103, 149
		})]
		public override string shortName() {
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPAALD", "shortName()");
			}
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPAALD", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
		
		public const string LONGNAME = "PUTASYNCALLOWED";
		
		public const string SHORTNAME = "PAALD";
		
		/// <summary>
		/// Both methods compare against the literals "YES" and "NO" rather than ENABLED and
		/// DISABLED, so the literals and these constants must change together.
		/// </summary>
		public const string ENABLED = "YES";
		
		public const string DISABLED = "NO";
		
		public const string AS_DEST = "AS_DEST";
		
		public const string AS_Q_DEF = "AS_Q_DEF";
		
		public const string AS_TOPIC_DEF = "AS_TOPIC_DEF";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPAALD.java";
		
		/// <summary>
		/// Runs once when the type is initialised and sends sccsid to trace only if tracing is
		/// already on at that moment.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 130, 133, 103, 155
		})]
		static APPAALD() {
			if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APPAALD", "static", "SCCS id", sccsid);
			}
		}
	}
}
