/*
 * Maps the broker publish queue manager property between a property map and an MQTopic, following
 * the same pattern as the publish queue property. Reading uses the short name with getProperty and
 * sets the value on the topic. Writing takes the value from the topic and stores it under the long
 * name. Any object that is not an MQTopic causes a JMSException with code JMSADM1016. Trace calls
 * around each method run only while Trace.isOn is set.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	public class APTBQM:com.ibm.mq.jms.admin.AP
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTBQM.java";
		/// <summary>
		/// Key that setPropertyFromObject writes the queue manager name under; longName returns it.
		/// </summary>
		public const System.String LONGNAME = "BROKERPUBQMGR";
		/// <summary>
		/// Name used to look the value up through getProperty; shortName returns it.
		/// </summary>
		public const System.String SHORTNAME = "BPQM";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		override public System.String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBQM", "longName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBQM", "longName()", LONGNAME);
			return LONGNAME;
		}
		
		
		/// <summary>
		/// Has an empty body and does nothing when called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void pg()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APTBQM():base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			
			try
			{
				// A null value means nothing is set, and the type of obj is then never checked.
				System.String s = (System.String) getProperty(SHORTNAME, props);
				if (s != null)
				{
					if (obj is MQTopic)
					{
						((MQTopic) obj).setBrokerPubQueueManager(s);
					}
					else
					{
						// The runtime class of obj goes into the message text. The code JMSADM1016
						// is used both to build the message and as the exception's error code.
						System.String msg = "object supplied as an unexpected type " + ikvm.runtime.Util.getClassFromObject(obj);
						System.String errorNullifiedVar6 = "JMSADM1016";
						System.String errorVar = ConfigEnvironment.getErrorMessage(errorNullifiedVar6, msg);
						javax.jms.JMSException jmse = new javax.jms.JMSException(errorVar, errorNullifiedVar6);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)", jmse, 2);
						throw jmse;
					}
				}
			}
			
			catch (javax.jms.JMSException jmse)
			{
				// Every JMSException raised in the try block, the one above included, is traced
				// and rethrown as is. Exceptions of other types bypass this block, though the
				// finally trace still runs for them.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)", jmse);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				throw jmse;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)");
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBQM", "setObjectFromProperty(Object,Hashtable)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBQM", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			
			
			try
			{
				System.String s;
				// The type check comes first here, so a non-topic obj always fails, unlike the
				// read direction.
				if (obj is MQTopic)
				{
					s = ((MQTopic) obj).getBrokerPubQueueManager();
				}
				else
				{
					System.String errorNullifiedVar7 = "object is an unexpected type";
					System.String errorNullifiedVar8 = "JMSADM1016";
					System.String errorVar = ConfigEnvironment.getErrorMessage(errorNullifiedVar8, errorNullifiedVar7);
					javax.jms.JMSException jmse = new javax.jms.JMSException(errorVar, errorNullifiedVar8);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTBQM", "setPropertyFromObject(Hashtable,Object)", jmse);
					throw jmse;
				}
				
				// When the topic holds no queue manager name, no key is added and an existing
				// LONGNAME entry is kept.
				if (s != null)
				{
					props.put(LONGNAME, s);
				}
			}
			
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTBQM", "setPropertyFromObject(Hashtable,Object)");
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBQM", "setPropertyFromObject(Hashtable,Object)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTBQM", "shortName()");
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTBQM", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
		/// <summary>
		/// Static initializer that runs once per type: it calls AP.lo first and then traces the
		/// source id if tracing is on.
		/// </summary>
		static APTBQM()
		{
			AP.lo();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APTBQM", "static", "SCCS id", sccsid);
		}
	}
}
