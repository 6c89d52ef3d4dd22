using System;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{


	using JMSException = javax.jms.JMSException;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using String = java.lang.String;
	using ArrayList = java.util.ArrayList;
	using Map = java.util.Map;


	/// <summary>
	/// Maps the PVER (PROVIDERVERSION) property of an MQConnectionFactory. The value passes through
	/// as a string, with no parsing in this class.
	/// </summary>
	public class APPVER : com.ibm.mq.jms.admin.AP
	{
		static APPVER()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APPVER", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public APPVER() : base()
		{
		}

		/// <summary>
		/// Perform validation within the object, then set the property to the specified object.
		/// This method should only need to read the properties from a hashtable that have been
		/// populated by the <code>AP</code> parent class's <code>getProperty</code> method.
		/// The construct:
		/// </p>
		/// 
		/// <pre>
		/// if (obj instanceof SomeObject)
		/// {
		///   SomeObjectspecificObject = (SomeObject)obj;
		///   ... act based on the specific object ...
		/// }
		/// </pre>
		/// 
		/// <p>
		/// can be used to determine which actions to take.
		/// </p>
		/// </summary>
		/// <param name="obj"> The object upon which to act on </param>
		/// <param name="props"> A </code>Hashtable</code> containing the properties to use
		/// </param>
		/// <exception cref="JMSException"> </exception>
		/// <exception cref="BAOException">
		/// @since 1.4 jms1.1 </exception>
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPVER", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}

			// A non-string property value fails this cast before the try block, so it is not
			// turned into BAOException.
			string val = (string)com.ibm.mq.jms.admin.AP.getProperty(com.ibm.mq.jms.admin.APPVER.SHORTNAME, props);
			try
			{
				// If the property is absent the method does nothing, and the object type is not
				// checked.
				if (val != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setProviderVersion(val);
					}
					else
					{
						string excString = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string errorCode = "JMSADM1016";
						string errorString = ConfigEnvironment.getErrorMessage(errorCode, excString);
						JMSException je = new JMSException(errorString, errorCode);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPVER", "setObjectFromProperty(Object,Hashtable)", je, 2);
						}
						throw je;
					}
				}
			}
			catch (JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPVER", "setObjectFromProperty(Object,Hashtable)", jmse);
				}
				BAOException baoe = new BAOException(4, com.ibm.mq.jms.admin.APPVER.SHORTNAME, val);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPVER", "setObjectFromProperty(Object,Hashtable)", baoe, 3);
				}
				throw baoe;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPVER", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Populate the supplied Hashtable with administered object specific properties
		/// and their values obtained from the supplied administered object instance.
		/// It can be called from outside the class to avoid users to be dependent upon
		/// the constants held here.
		/// The construct:
		/// </p>
		/// 
		/// <pre>
		/// if (obj instanceof SomeObject)
		/// {
		///   SomeObjectspecificObject = (SomeObject)obj;
		///   ... act based on the specific object ...
		/// }
		/// </pre>
		/// 
		/// <p>
		/// can be used to determine which actions to take.
		/// </p>
		/// </summary>
		/// <param name="props"> a </code>Hashtable</code> to be populated with properties
		/// </param>
		/// <param name="obj">   The object from which to obtain the properties
		/// </param>
		/// <exception cref="JMSException"> </exception>
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPVER", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}

			string result;
			// Only MQConnectionFactory is supported here. Any other object raises JMSADM1016 and
			// leaves props unchanged.
			if (obj is MQConnectionFactory)
			{
				result = ((MQConnectionFactory)obj).getProviderVersion();
			}
			else
			{
				string excString = "object is an unexpected type";
				string errorCode = "JMSADM1016";
				string errorString = ConfigEnvironment.getErrorMessage(errorCode, excString);
				JMSException je = new JMSException(errorString, errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPVER", "setPropertyFromObject(Hashtable,Object)", je);
				}
				throw je;
			}

			// Any casing of "unspecified" is written back as the canonical upper-case UNSPECIFIED.
			if (String.instancehelper_equalsIgnoreCase(result, com.ibm.mq.jms.admin.APPVER.UNSPECIFIED))
			{
				result = com.ibm.mq.jms.admin.APPVER.UNSPECIFIED;
			}

			// A null provider version is left out of props, so the key is absent rather than
			// mapped to null.
			if (result != null)
			{
				// The output is stored under the long name PROVIDERVERSION, while input is read by
				// the short name PVER.
				props.put(LONGNAME, result);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPVER", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Return the property name of this object. </p>
		/// </summary>
		/// <returns> The property name of this object </returns>
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPVER", "longName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPVER", "longName()", LONGNAME);
			}
			return com.ibm.mq.jms.admin.APPVER.LONGNAME;
		}

		/// <summary>
		/// Return the shortName of this object. </p>
		/// </summary>
		/// <returns> The shortName of this object </returns>
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPVER", "shortName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPVER", "shortName()", SHORTNAME);
			}
			return com.ibm.mq.jms.admin.APPVER.SHORTNAME;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPVER.java";

		/// <summary>
		/// property name </summary>
		public const string LONGNAME = "PROVIDERVERSION";

		/// <summary>
		/// shorthand name </summary>
		public const string SHORTNAME = "PVER";

		public const string UNSPECIFIED = "UNSPECIFIED";
	}

}
