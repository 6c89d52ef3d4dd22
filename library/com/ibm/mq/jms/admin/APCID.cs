/*
 * Maps the client ID attribute of a JMS administered object between a property map and an
 * MQConnectionFactory, in both directions. setObjectFromProperty reads the value stored under the
 * short name "CID" and applies it to the factory. setPropertyFromObject reads the factory's client
 * ID and stores it under the long name "CLIENTID", so the two directions use different keys. Both
 * reject any object that is not an MQConnectionFactory with a JMSException carrying code
 * JMSADM1016, and each method's trace calls run only while Trace.isOn is set.
 */
using System;



using com.ibm.msg.client.commonservices.j2se;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	
	//------------------------------------------------------------------------------
	// Property class for JMS administered object field JMSClientId.
	//------------------------------------------------------------------------------
	
	public class APCID:AP
	{
		//----------------------------------------------------------------
		// Private Variables
		//----------------------------------------------------------------
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Read only by the static constructor, which writes it to the trace if tracing is on when
		/// the class loads.
		/// </summary>
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCID.java";
		
		//----------------------------------------------------------------
		//
		// Private data members
		//
		//----------------------------------------------------------------
		
		
		// Attributer Long Name.
		public const System.String LONGNAME = "CLIENTID";
		// Attribute Short Name.
		public const System.String SHORTNAME = "CID";
		
		//----------------------------------------------------------------
		//
		// Public methods
		//
		//----------------------------------------------------------------
		
		
		// ------------------------------------------------
		// default constructor
		// ------------------------------------------------
		public APCID():base()
		{
		}
		
		
		/*
		* Description:
		* Pick up the values from props and interpret them. Some types may
		* need access to obj to be able to make sense of the attribute.
		*/
		public override void  setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			
			
			try
			{
				System.String value_Renamed;
				// The key passed here is SHORTNAME, while setPropertyFromObject writes under
				// LONGNAME.
				value_Renamed = (System.String)AP.getProperty(SHORTNAME, props);
				// A missing value leaves obj untouched and also skips the type check, so a wrong
				// object type goes unreported when the property is absent.
				if (value_Renamed != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory) obj).setClientID(value_Renamed);
					}
					else
					{
						// The insert names the runtime class of obj, so the error message shows
						// what type was actually passed.
						System.String inserts = "object supplied as an unexpected type " + ikvm.runtime.Util.getClassFromObject(obj);
						System.String jmsCode = "JMSADM1016";
						System.String message = ConfigEnvironment.getErrorMessage(jmsCode, inserts);
						// The exception carries both the formatted message and the bare code
						// JMSADM1016 as its error code.
						javax.jms.JMSException e = new javax.jms.JMSException(message, jmsCode);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)", e, 2);
						throw e;
					}
				}
			}
			catch (javax.jms.JMSException jmse)
			{
				// Any JMSException from the setter or from the type check above is traced and
				// rethrown; other exception types pass through without this trace.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)", jmse);
				
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				// A bare throw keeps the original stack trace.
				throw;
			}
			finally
			{
				// Runs on both normal and exceptional exit, so on success this trace comes before
				// the exit trace, and on failure it is the last trace.
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)");
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCID", "setObjectFromProperty(Object,Hashtable)");
		}
		
		// End setObjectFromProperty
		
		/*
		* Description:
		* Set the default value in props given the object.
		*/
		public override void  setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCID", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			
			try
			{
				System.String value_Renamed;
				// Unlike setObjectFromProperty, the type is checked first, so a wrong object fails
				// even when it would have no client ID to write.
				if (obj is MQConnectionFactory)
				{
					value_Renamed = ((MQConnectionFactory) obj).getClientID();
				}
				else
				{
					System.String inserts = "object is an unexpected type";
					System.String jmsCode = "JMSADM1016";
					System.String message = ConfigEnvironment.getErrorMessage(jmsCode, inserts);
					javax.jms.JMSException e = new javax.jms.JMSException(message, jmsCode);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APCID", "setPropertyFromObject(Hashtable,Object)", e);
					throw e;
				}
				// A null client ID writes nothing, so any earlier CLIENTID entry in props stays as
				// it was.
				if (value_Renamed != null)
					props.put(LONGNAME, value_Renamed);
			}
			finally
			{
				// There is no catch here, so exceptions leave after this trace without a
				// catchBlock trace.
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCID", "setPropertyFromObject(Hashtable,Object)");
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCID", "setPropertyFromObject(Hashtable,Object)");
		}
		
		// End setPropertyFromObject
		
		/*
		* Description:
		* Long name of the attribute.
		*/
		public override System.String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCID", "longName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCID", "longName()", LONGNAME);
			// This is the key under which setPropertyFromObject stores the value.
			return LONGNAME;
		}
		
		// End longName
		
		/*
		* Description:
		* Short name of the attribute.
		*/
		public override System.String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCID", "shortName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCID", "shortName()", SHORTNAME);
			// This is the key that setObjectFromProperty passes to AP.getProperty.
			return SHORTNAME;
		}
		
		// End shortName
		static APCID()
		{
			// Runs once before the class is first used, so the sccsid is traced only if tracing is
			// already on at that moment.
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APCID", "static", "SCCS id", sccsid);
		}
	}
}
