/*
 * Moves one administrative setting, the maximum buffer size, between a property map and a
 * connection factory by overriding the AP hooks. setObjectFromProperty reads the value under the
 * short key, accepts an Integer or a decimal string, and pushes it into the factory.
 * setPropertyFromObject reads the factory's value back and stores it as text under the long key.
 * longName and shortName report the two keys. Every method wraps its work in trace entry, exit,
 * throwing and finally calls, each guarded by Trace.isOn so nothing is built or logged while
 * tracing is off.
 */
namespace com.ibm.mq.jms.admin
{
	using System;
	using ikvm.extensions;
	
	public class APMBSZ : AP
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMBSZ" + ".java";
		/// <summary>
		/// The long key is what setPropertyFromObject writes; the short key is what
		/// setObjectFromProperty reads and what its error reports name.
		/// </summary>
		public const System.String LONGNAME = "MAXBUFFSIZE";
		public const System.String SHORTNAME = "MBSZ";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APMBSZ()
		{
		}
		
		/// <summary>
		/// Reads the setting from props and applies it to obj; both parse failures and rejected
		/// values surface as BAOException, and type rejections as JMSException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", new System.Object[] { obj, props });
			
			try
			{
				System.Object v_val = getProperty(SHORTNAME, props);
				// A null result means the setting is absent, so the method leaves obj unchanged
				// and returns without error.
				if (v_val != null)
				{
					int maxBufferSize;
					// An Integer is used directly, so Integer 8192 gives 8192 without parsing.
					if (v_val is java.lang.Integer)
						maxBufferSize = ((java.lang.Integer) v_val).intValue();
					else
					{
						try
						{
							// Any non-Integer is cast to String and parsed as a decimal int:
							// "8192" gives 8192, while "8k" throws NumberFormatException.
							maxBufferSize = java.lang.Integer.parseInt((System.String) v_val);
						}
						catch (java.lang.NumberFormatException nfe)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", nfe, 1);
							// Code 4 carries the raw value exactly as found in props, so the
							// report shows the unparsed text such as "8k".
							BAOException badValue = new BAOException(4, SHORTNAME, v_val);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", badValue, 1);
							throw badValue;
						}
					}
					
					// An MQQueueConnectionFactory is refused here; any other object is cast to
					// MQConnectionFactory before the setter runs.
					if (!(obj is MQQueueConnectionFactory))
					{
						try
						{
							((MQConnectionFactory) obj).setMaxBufferSize(maxBufferSize);
						}
						catch (javax.jms.JMSException setError)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", setError, 2);
							// Unlike the parse error, this report carries the parsed number
							// re-rendered as text, so Integer 8192 is reported as "8192".
							BAOException badValue = new BAOException(4, SHORTNAME, java.lang.Integer.toString(maxBufferSize));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", badValue, 3);
							throw badValue;
						}
					}
					else
					{
						System.String detail = "object supplied as an unexpected type " + obj.getClass();
						System.String key = "JMSADM1016";
						System.String message = ConfigEnvironment.getErrorMessage(key, detail);
						javax.jms.JMSException typeError = new javax.jms.JMSException(message, key);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", typeError, 4);
						// Because this throw sits inside the outer try, the exception passes
						// through the JMSException catch below, which traces it again before
						// rethrowing.
						throw typeError;
					}
				}
			}
			catch (BAOException bao)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", bao, 3);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", bao, 5);
				throw;
			}
			catch (javax.jms.JMSException je)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", je, 4);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)", je, 6);
				throw;
			}
			finally
			{
				// Runs on both the normal and the exception path, whereas the exit trace after the
				// try is reached only on a normal return.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)");
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMBSZ", "setObjectFromProperty(Object,Hashtable)");
		}
		
		/// <summary>
		/// Writes obj's current maximum buffer size into props; it rejects the same factory type as
		/// the read path, with its own detail text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMBSZ", "setPropertyFromObject(Hashtable,Object)", new System.Object[] { props, obj });
			
			try
			{
				int temp;
				if (!(obj is MQQueueConnectionFactory))
					temp = ((MQConnectionFactory) obj).getMaxBufferSize();
				else
				{
					System.String detail = "object is an unexpected type";
					System.String key = "JMSADM1016";
					System.String message = ConfigEnvironment.getErrorMessage(key, detail);
					javax.jms.JMSException typeError = new javax.jms.JMSException(message, key);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMBSZ", "setPropertyFromObject(Hashtable,Object)", typeError);
					throw typeError;
				}
				
				// Stored as a decimal string under the long key, not the short one, so a factory
				// holding 4096 yields MAXBUFFSIZE = "4096".
				props.put(LONGNAME, java.lang.String.valueOf(temp));
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMBSZ", "setPropertyFromObject(Hashtable,Object)");
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMBSZ", "setPropertyFromObject(Hashtable,Object)");
		}
		
		/// <summary>
		/// Returns the key that setPropertyFromObject writes under.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMBSZ", "longName()");
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMBSZ", "longName()", LONGNAME);
			return LONGNAME;
		}
		
		/// <summary>
		/// Returns the key that setObjectFromProperty reads and that the BAOException reports name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMBSZ", "shortName()");
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMBSZ", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
		
		/// <summary>
		/// Runs once when the type is first used and records the identification string to trace
		/// only if tracing is already on at that moment.
		/// </summary>
		static APMBSZ()
		{
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APMBSZ", "static", "SCCS id", sccsid);
				}
			}
		}
	}
}
