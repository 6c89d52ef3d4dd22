/*
 * Maps the broker publish queue property between a property map and an MQTopic. longName and
 * shortName report the property's two names. setObjectFromProperty copies a value found in the map
 * onto a topic, and setPropertyFromObject copies the topic's value back into the map. Both copy
 * methods act only on MQTopic instances and raise a JMSException with code JMSADM1016 for any
 * other object. Entry, exit and finally trace calls run only while Trace.isOn is set.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	public class APTBPUBQ:com.ibm.mq.jms.admin.AP
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTBPUBQ.java";
		/// <summary>
		/// Key under which setPropertyFromObject stores the queue name; longName returns it.
		/// </summary>
		public const System.String LONGNAME = "BROKERPUBQ";
		/// <summary>
		/// Name handed to getProperty when reading the map; shortName returns it.
		/// </summary>
		public const System.String SHORTNAME = "BPUB";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		override public System.String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBPUBQ", "longName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBPUBQ", "longName()", LONGNAME);
			return LONGNAME;
		}
		
		
		/// <summary>
		/// Has an empty body, so calling it has no effect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void pf()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APTBPUBQ():base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			
			try
			{
				// A null result leaves obj untouched, so an object of any type passes without
				// error when the map yields no value.
				System.String s = (System.String) getProperty(SHORTNAME, props);
				if (s != null)
				{
					if (obj is MQTopic)
					{
						((MQTopic) obj).setBrokerPubQueue(s);
					}
					else
					{
						// The text names the runtime class of obj.
						// ConfigEnvironment.getErrorMessage builds the message from the code and
						// this text, and the same code becomes the exception's error code.
						System.String msg = "object supplied as an unexpected type " + ikvm.runtime.Util.getClassFromObject(obj);
						System.String errorNullifiedVar6 = "JMSADM1016";
						System.String errorVar = ConfigEnvironment.getErrorMessage(errorNullifiedVar6, msg);
						javax.jms.JMSException jmse = new javax.jms.JMSException(errorVar, errorNullifiedVar6);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)", jmse, 2);
						throw jmse;
					}
				}
			}
			
			catch (javax.jms.JMSException jmse)
			{
				// The exception thrown above, and any JMSException from getProperty or the setter,
				// is traced and rethrown unchanged. Other exceptions skip this block but still
				// reach the finally trace.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)", jmse);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				throw jmse;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)");
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setObjectFromProperty(Object,Hashtable)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			
			
			try
			{
				System.String s;
				// Here the type is checked before any value is read, so a non-topic obj fails even
				// when it would have had nothing to copy.
				if (obj is MQTopic)
				{
					s = ((MQTopic) obj).getBrokerPubQueue();
				}
				else
				{
					System.String errorNullifiedVar7 = "object is an unexpected type";
					System.String errorNullifiedVar8 = "JMSADM1016";
					System.String errorVar = ConfigEnvironment.getErrorMessage(errorNullifiedVar8, errorNullifiedVar7);
					javax.jms.JMSException jmse = new javax.jms.JMSException(errorVar, errorNullifiedVar8);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setPropertyFromObject(Hashtable,Object)", jmse);
					throw jmse;
				}
				
				// A null queue name adds nothing to the map rather than storing null, and any
				// entry already under LONGNAME is left as it was.
				if (s != null)
				{
					props.put(LONGNAME, s);
				}
			}
			
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setPropertyFromObject(Hashtable,Object)");
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBPUBQ", "setPropertyFromObject(Hashtable,Object)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBPUBQ", "shortName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBPUBQ", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
		/// <summary>
		/// Runs once, before the class is first used: it calls AP.lo and then traces the source id
		/// when tracing is on.
		/// </summary>
		static APTBPUBQ()
		{
			AP.lo();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APTBPUBQ", "static", "SCCS id", sccsid);
		}
	}
}
