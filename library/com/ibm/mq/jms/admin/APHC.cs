/*
 * Maps the HC / COMPHDR administration property between a property map and an MQConnectionFactory,
 * carrying a string through unchanged. setObjectFromProperty hands the map's string value to
 * setHdrCompList, and setPropertyFromObject stores getHdrCompListAsString back under LONGNAME.
 * Only MQConnectionFactory is accepted as a target. Any other target type, or a map value that is
 * not a string, raises JMSException JMSADM1016. The public methods are bracketed by trace calls
 * that fire only while Trace.isOn is set.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Subclass of AP, which supplies getProperty and the methods overridden here; the class
	/// declares no fields beyond its constants.
	/// </summary>
	public class APHC : AP
	{
		[LineNumberTable(new byte[] { 159, 130, 69, 103, 155 })]
		static APHC()
		{
			// Runs once per type, so the source identifier is logged only if tracing is on at
			// first use of the class.
			lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APHC", "static", "SCCS id", sccsid);
			}
		}

		[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
		public APHC() : base()
		{
		}

		[LineNumberTable(new byte[] { 36, 103, 254, 70, 172, 166, 104, 135, 162, 127, 1, 102, 105, 106,
103, 179, 200, 168, 140, 162, 127, 1, 102, 105, 106, 103, 179, 244, 82, 103, 176, 231,
60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A null result means the map has no entry, so the factory is left untouched and
				// no error is raised.
				object property = getProperty(SHORTNAME, props);
				if (property != null)
				{
					string idx_val;
					// Unlike a flag property, no Integer or Boolean conversion is made here: the
					// value must already be a string, and it reaches setHdrCompList without being
					// checked in this method.
					if (property is string)
					{
						idx_val = (string)property;
					}
					else
					{
						// The value type is checked before the target type, so a bad value on a
						// non-factory object reports the value error (trace code 1) rather than
						// the object error (trace code 2).
						string idx_classname = new java.lang.StringBuilder().append("value supplied as an unexpected object type ").append(java.lang.Object.instancehelper_getClass(property)).toString();
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", idx_classname);
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)", ex, 1);
						}
						throw ex;
					}
					// Only MQConnectionFactory carries this setting; an MQDestination is rejected
					// like any other type.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setHdrCompList(idx_val);
					}
					else
					{
						string idx_classname = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", idx_classname);
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (javax.jms.JMSException exception)
			{
				// JMSExceptions raised in the try block, including both errors above, are traced
				// again and rethrown unchanged; the finally trace still runs afterwards.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)", exception);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)", exception, 3);
				}
				throw exception;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only on normal completion, so the exit trace never follows a throw.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APHC", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[LineNumberTable(new byte[] { 120, 103, 222, 130, 104, 108, 162, 102, 102, 104, 105, 103, 178, 168,
131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APHC", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				string list;
				// The list is read in its string form, which is the same type
				// setObjectFromProperty accepts, so a written value can be fed back in.
				if (obj is MQConnectionFactory)
				{
					list = ((MQConnectionFactory)obj).getHdrCompListAsString();
				}
				else
				{
					// Any target other than MQConnectionFactory fails before props is touched,
					// leaving the map unchanged.
					string idx_classname = "object is an unexpected type";
					string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", idx_classname);
					javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, "JMSADM1016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APHC", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null list leaves props unmodified instead of storing null under COMPHDR.
				if (list != null)
				{
					props.put(LONGNAME, list);
				}
			}
			finally
			{
				// There is no catch in this method, so the error above is traced only by the
				// throwing call and by this finally trace.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APHC", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APHC", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns LONGNAME, the key setPropertyFromObject writes under.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 105, 103, 144, 103, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APHC", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APHC", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		/// <summary>
		/// Returns SHORTNAME, the key passed to getProperty when reading the map.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 119, 103, 144, 103, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APHC", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APHC", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// The source identifier is read only by the static constructor's trace call.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APHC.java";

		/// <summary>
		/// The long and short names of the one property; changing either one changes the map keys
		/// read or written.
		/// </summary>
		public const string LONGNAME = "COMPHDR";

		public const string SHORTNAME = "HC";
	}
}
