/*
 * Copies one setting between a string-keyed property map and an MQDestination's receive CCSID, in
 * both directions. setObjectFromProperty looks up the SHORTNAME key through AP.getProperty,
 * accepts either an Integer or a decimal string, and passes the number to setReceiveCCSID.
 * setPropertyFromObject reads getReceiveCCSID and stores it as a decimal string under LONGNAME, so
 * the two directions use different keys. Both reject any target that is not an MQDestination with
 * a JMSException carrying code JMSADM1016. Every method reports entry, exit and exceptions to
 * Trace only while Trace.isOn is set.
 */
using System.Runtime.CompilerServices;
using ikvm.extensions;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class APRCCS : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Written to the trace once, by the static constructor, and only if tracing is on when the
		/// type is first loaded.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCCS.java";

		/// <summary>
		/// setPropertyFromObject writes the CCSID under this key, and longName returns the same
		/// literal.
		/// </summary>
		public const string LONGNAME = "\x0052\x0045\x0043\x0045\x0049\x0056\x0045\x0043\x0043\x0053\x0049\x0044";

		/// <summary>
		/// setObjectFromProperty reads the CCSID from this key, and it is the property name given
		/// in each BAOException; shortName returns the same literal.
		/// </summary>
		public const string SHORTNAME = "\x0052\x0043\x0043\x0053";

		/// <summary>
		/// Declared new, so it hides the base type's static member of the same name instead of
		/// overriding it; its body is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void oe()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public APRCCS()
		{
		}

		/// <summary>
		/// A null lookup result leaves obj unchanged and skips the type check entirely, so a wrong
		/// target type only fails when a value is present. For example, the string "1208" is parsed
		/// to 1208 and applied, while "abc" raises BAOException code 4 naming the key and the raw
		/// value.
		/// </summary>
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] {
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
			})]
		[LineNumberTable(new byte[] {
			36, 103, 254, 70, 172, 99, 104, 108, 162, 251,
			77, 249, 126, 103, 176, 255, 8, 159, 179, 98,
			103, 179, 110, 103, 179, 252, 127, 103, 176, 239,
			2, 136, 252, 78, 250, 106, 103, 176, 255, 10,
			6, 98, 103, 211, 120, 103, 179, 252, 107, 103,
			176, 239, 22, 127, 2, 103, 107, 107, 103, 179,
			252, 94, 103, 176, 236, 60, 106, 144, 233, 36,
			98, 103, 179, 103, 179, 232, 80, 103, 176, 229,
			47, 98, 103, 179, 103, 179, 200, 103, 176, 97,
			103, 144
			})]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", new object[] {
						obj, props});
			}
			try
			{
				object value = AP.getProperty(SHORTNAME, props);
				if (value != null)
				{
					int ccsid;
					if (value is Integer)
					{
						ccsid = ((Integer)value).intValue();
					}
					else
					{
						try
						{
							ccsid = Integer.parseInt((string)value);
						}
						catch (NumberFormatException nfe)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", nfe, 1);
							}
							BAOException badValue = new BAOException(4, SHORTNAME, value);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", badValue, 1);
							}
							throw badValue;
						}
					}
					// When setReceiveCCSID rejects the number, the JMSException is replaced by
					// BAOException code 4 with the number as text, so callers see the same code as
					// for a parse failure; the original exception is not attached.
					if (obj is MQDestination)
					{
						try
						{
							((MQDestination)obj).setReceiveCCSID(ccsid);
						}
						catch (JMSException jmsEx)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", jmsEx, 2);
							}
							BAOException.qc();
							BAOException badValue = new BAOException(4, SHORTNAME, Integer.toString(ccsid));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", badValue, 3);
							}
							throw badValue;
						}
					}
					else
					{
						string detail = "object supplied as an unexpected type " + obj.getClass();
						string errorCode = "JMSADM1016";
						string message = ConfigEnvironment.getErrorMessage(errorCode, detail);
						JMSException ex = new JMSException(message, errorCode);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", ex, 4);
						}
						throw ex;
					}
				}
			}
			catch (BAOException baoEx)
			{
				// These outer handlers only trace and rethrow the same exception object, so
				// callers get exactly what the inner code threw.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", baoEx, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", baoEx, 5);
				}
				throw baoEx;
			}
			catch (JMSException jmsEx)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", jmsEx, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)", jmsEx, 6);
				}
				throw jmsEx;
			}
			finally
			{
				// Runs on success and on failure, whereas the exit trace below is reached only on
				// a normal return.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APRCCS", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// For a destination whose receive CCSID is 819, props ends up mapping LONGNAME to "819".
		/// Exceptions pass to the caller unchanged; the finally block only traces.
		/// </summary>
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] {
			"javax.jms.JMSException"
			})]
		[LineNumberTable(new byte[] {
			160, 83, 103, 254, 71, 104, 140, 162, 102, 102,
			104, 105, 103, 178, 200, 167, 209, 103, 176, 227,
			60, 103, 144, 162, 103, 144
			})]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APRCCS", "setPropertyFromObject(Hashtable,Object)", new object[] {
						props, obj});
			}
			try
			{
				int ccsid;
				if (obj is MQDestination)
				{
					ccsid = ((MQDestination)obj).getReceiveCCSID();
				}
				else
				{
					string detail = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string message = ConfigEnvironment.getErrorMessage(errorCode, detail);
					JMSException ex = new JMSException(message, errorCode);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APRCCS", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// Map.put replaces any value already stored under this key.
				props.put(LONGNAME, Integer.toString(ccsid));
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCCS", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APRCCS", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the same text as LONGNAME and logs it as the exit value.
		/// </summary>
		[LineNumberTable(new byte[] {
			160, 135, 103, 144, 103, 149
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APRCCS", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APRCCS", "longName()", "\x0052\x0045\x0043\x0045\x0049\x0056\x0045\x0043\x0043\x0053\x0049\x0044");
			}
			return "\x0052\x0045\x0043\x0045\x0049\x0056\x0045\x0043\x0043\x0053\x0049\x0044";
		}

		/// <summary>
		/// Returns the same text as SHORTNAME and logs it as the exit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 149, 103, 144, 103, 149
			})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APRCCS", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APRCCS", "shortName()", "\x0052\x0043\x0043\x0053");
			}
			return "\x0052\x0043\x0043\x0053";
		}

		/// <summary>
		/// AP.lo() is called first, before the optional trace record of the sccsid.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 130, 69, 103, 155
			})]
		static APRCCS()
		{
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APRCCS", "static", "SCCS id", sccsid);
			}
		}
	}
}
