/*
 * Copies the temporary-model setting, a plain string, between a property map and an
 * MQConnectionFactory, in both directions. setObjectFromProperty fetches the value with
 * getProperty under SHORTNAME and passes it to the factory unchanged. setPropertyFromObject reads
 * it back and stores it under LONGNAME. Neither method checks the string's content. A target that
 * is not an MQConnectionFactory raises JMSException JMSADM1016, and all trace output depends on
 * Trace.isOn.
 */
using System;
using System.Diagnostics;

using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms.admin
{


	using JMSException = javax.jms.JMSException;


	public class APTM : AP
	{

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " + "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTM.java";


		/// <summary>
		/// LONGNAME keys the value written by setPropertyFromObject; SHORTNAME is passed to
		/// getProperty when reading and returned by shortName.
		/// </summary>
		public const string LONGNAME = "TEMPMODEL";
		public const string SHORTNAME = "TM";



		public override void setObjectFromProperty(object obj, java.util.Map props) 
		{
			if(Trace.isOn) 
			{
				Trace.entry(
					this, 
					"com.ibm.mq.jms.admin.APTM", 
					"setObjectFromProperty(Object,Hashtable)", 
					new object[] {obj, props});
			}
			try
			{
  				// The fetched value is cast straight to string, so a non-string value fails with
  				// InvalidCastException before the null test; that exception is not a JMSException
  				// and skips the catch trace.
  				string newObj = (string) getProperty(SHORTNAME, props);
				if(newObj != null)   // ie it's set
				{
					// The target type is checked only when a value is present, so a wrong target
					// with the property absent returns without error.
					if(obj is MQConnectionFactory) 
					{
						((MQConnectionFactory) obj).setTemporaryModel(newObj);
					}
					else 
					{
  						string inso = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);

						string msgId = "JMSADM1016";
						string msg = ConfigEnvironment.getErrorMessage(msgId, inso);
						JMSException jmse = new JMSException(msg, msgId);
						if(Trace.isOn) 
						{
							Trace.throwing(
								this, "com.ibm.mq.jms.admin.APTM", 
								"setObjectFromProperty(Object,Hashtable)", jmse, 2);
						}
						throw jmse;
					}
				}
			} catch (JMSException jmse) {
				// Traces and rethrows any JMSException raised in the try, including the JMSADM1016
				// thrown above.
				if(Trace.isOn)
				{
				  Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTM", "setObjectFromProperty(Object,Hashtable)", jmse);
				}
				if(Trace.isOn) 
				{
				  Trace.throwing(
  					this, 
					"com.ibm.mq.jms.admin.APTM", 
					"setObjectFromProperty(Object,Hashtable)", 
					jmse, 3);
				}
				throw jmse;
			}				
			finally
			{
				if(Trace.isOn) 
				{
					Trace.finallyBlock(
						this,
						"com.ibm.mq.jms.admin.APTM", 
						"setObjectFromProperty(Object,Hashtable)");
				}
			}
			if(Trace.isOn) 
			{
			    Trace.exit(
					this, 
					"com.ibm.mq.jms.admin.APTM", 
					"setObjectFromProperty(Object,Hashtable)");
			}
		}

		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if(Trace.isOn) 
			{
				Trace.entry(
					this, 
					"com.ibm.mq.jms.admin.APTM",
					"setPropertyFromObject(Hashtable,Object)", 
					new object[] {props, obj});
			}
			try	
			{
				string val;
				if(obj is MQConnectionFactory)
				{
					// A factory whose temporary model is null produces no map entry at all.
					val = ((MQConnectionFactory)obj).getTemporaryModel();
				}
				else
				{
					string inso = "object is an unexpected type";
					string msgId = "JMSADM1016";
					string msg = ConfigEnvironment.getErrorMessage(msgId, inso);
					JMSException jmse = new JMSException(msg, msgId);
					if(Trace.isOn) 
					{
						Trace.throwing(
							this, 
							"com.ibm.mq.jms.admin.APTM", 
							"setPropertyFromObject(Hashtable,Object)", jmse);
					}   
					throw jmse;
				}
				// Skipping null means an unset model leaves any existing LONGNAME entry in props
				// as it was, rather than clearing it.
				if(val != null) 
				{
					props.put(LONGNAME, val); 
				}
			}
			finally
			{
				if(Trace.isOn) 
				{
					Trace.finallyBlock(
						this, 
						"com.ibm.mq.jms.admin.APTM", 
						"setPropertyFromObject(Hashtable,Object)");
				}
			}
			if(Trace.isOn) 
			{
				Trace.exit(
					this, 
					"com.ibm.mq.jms.admin.APTM", 
					"setPropertyFromObject(Hashtable,Object)");
			}       
		}

		public override string longName()
		{
			if(Trace.isOn) 
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTM", "longName()");
			}
			if(Trace.isOn) 
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTM", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		public override string shortName()
		{
		  if(Trace.isOn) 
		  {
   			Trace.entry(this, "com.ibm.mq.jms.admin.APTM", "shortName()");
		  }
		  if(Trace.isOn) 
		  {
			Trace.exit(this, "com.ibm.mq.jms.admin.APTM", "shortName()", SHORTNAME);
		  }
		  return SHORTNAME;
		}

  	/// <summary>
  	/// Records the sccsid once at class initialisation, only if tracing is on at that moment.
  	/// </summary>
  	static APTM() 
		{
  			if(Trace.isOn) 
			  {
				Trace.data("com.ibm.mq.jms.admin.APTM", "static", "SCCS id", sccsid);
			}
		}
	}
}
