/*
 * Moves a proxy port value between an administration property table and a connection factory
 * object. setObjectFromProperty reads the short-named entry, accepts either an Integer or a
 * decimal string, and passes the number to an MQConnectionFactory. Parse failures and setter
 * failures both become a BAOException. setPropertyFromObject does the reverse: it reads the
 * factory's port and stores its decimal text under the long name. Both methods reject a target
 * that is not an MQConnectionFactory with a JMSException carrying error id JMSADM1016, and both
 * wrap their work in trace calls.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using ikvm.@internal;

using com.ibm.msg.client.commonservices.trace;


namespace com.ibm.mq.jms.admin
{
	
	public class APPPORT : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPPORT.java";

		
		/// <summary>
		/// Long and short names of the property; longName and shortName return these same literals.
		/// </summary>
		public const string LONGNAME = "PROXYPORT";
		
		public const string SHORTNAME = "PPORT";

		/// <summary>
		/// Runs once when the class is first used and, when tracing is on, records the sccsid
		/// string.
		/// </summary>
		static APPPORT()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APPPORT", "static", "SCCS id", sccsid);
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APPPORT()
		{
			
		}

		[Throws(new string[] {"com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}
			
			// Set only when the try body completes. The finally block traces only while it is
			// still false, so a normal return logs its finally trace after the try instead, once
			// per call either way.
			bool flag = false;
			
			try
			{
				object o = getProperty("PPORT", props);
				// A missing entry leaves the object untouched, and the method returns normally.
				if (o != null)
				{
					int portNumber;
					if (o is global::java.lang.Integer)
					{
						portNumber = ((global::java.lang.Integer) o).intValue();
					}
					else
					{
						// A String value must be plain decimal text. For example, "1414" gives
						// 1414, while "14x" makes parseInt throw, which becomes a BAOException
						// with code 4 naming PPORT and the raw value.
						try
						{
							portNumber = global::java.lang.Integer.parseInt((string) o);
						}
						catch (global::java.lang.NumberFormatException nfe)
						{
                            global::java.lang.NumberFormatException nfe_1 = ByteCodeHelper.MapException<global::java.lang.NumberFormatException>(nfe, ByteCodeHelper.MapFlags.NoRemapping);
							
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", nfe_1, 1);
							}
							BAOException conversion_exception = new BAOException(4, "PPORT", o);
                            BAOException conversion_exception1 = conversion_exception;
							
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", conversion_exception1, 1);
							}
                            throw conversion_exception1;
                        }
					}
					// The port is parsed before the target type is checked, so bad text is
					// reported even when obj is the wrong type.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory) obj).setProxyPort(portNumber);
						}
						catch (global::javax.jms.JMSException je)
						{
							global::javax.jms.JMSException je_1 = ByteCodeHelper.MapException<global::javax.jms.JMSException>(je, ByteCodeHelper.MapFlags.NoRemapping);
							
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", je_1, 2);
							}
                            // A failure from setProxyPort is rethrown as the same code-4
                            // BAOException, carrying the port as text, so callers see one
                            // exception type for a rejected value.
                            BAOException conversion_exception = new BAOException(4, "PPORT", global::java.lang.Integer.toString(portNumber));
							BAOException conversion_exception1 = conversion_exception;
							
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", conversion_exception1, 3);
							}
							throw conversion_exception1;
						}
					}
					else
					{
						// Any other target type is an error; the message names the runtime class,
						// and the text is looked up by error id.
						string message = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string errorId = "JMSADM1016";
						string message_1 = ConfigEnvironment.getErrorMessage(errorId, message);
						global::javax.jms.JMSException conversion_exception = new global::javax.jms.JMSException(message_1, errorId);
						
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", conversion_exception, 4);
						}
						throw conversion_exception;
					}
				}
				
				flag = true;
			}
			catch (global::com.ibm.mq.jms.admin.BAOException ex)
			{
                // BAOExceptions thrown by the nested handlers above also land here. Each one is
                // therefore traced at its throw site and traced again here before being rethrown
                // unchanged.
                BAOException BAOException = ByteCodeHelper.MapException<global::com.ibm.mq.jms.admin.BAOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);

				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", BAOException, 3);
				}
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", BAOException, 5);
				}
				throw BAOException;
			}
			catch (global::javax.jms.JMSException ex)
			{
                // This handler sees the JMSADM1016 error built above, along with any JMSException
                // raised by getProperty. Setter failures never arrive here because they were
                // already converted to BAOException.
                global::javax.jms.JMSException JMSException = ByteCodeHelper.MapException<global::javax.jms.JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);

				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", JMSException, 4);
				}
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)", JMSException, 6);
				}
				throw JMSException;
			}
			finally
			{
				if (!flag)
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)");
					}
				}
			}
			
			if (Trace.isOn)
			{
				Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPPORT", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		[Throws(new string[] {"javax.jms.JMSException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPPORT", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}
			
			bool flag = false;
			try
			{
				int portNo;
				
				if (obj is MQConnectionFactory)
				{
					// Only an MQConnectionFactory can supply a port; any other object throws
					// before props is touched.
					portNo = ((MQConnectionFactory) obj).getProxyPort();
				}
				else
				{
					string message = "object is an unexpected type";
					string errorId = "JMSADM1016";
					string message_1 = ConfigEnvironment.getErrorMessage(errorId, message);
					global::javax.jms.JMSException conversion_exception1 = new global::javax.jms.JMSException(message_1, errorId);
					global::javax.jms.JMSException JMSException = conversion_exception1;
					
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APPPORT", "setPropertyFromObject(Hashtable,Object)", JMSException);
					}
					throw JMSException;
				}
				
				// The port is stored as decimal text under the long name, so 1080 becomes "1080",
				// whereas setObjectFromProperty reads the short name.
				props.put("PROXYPORT", global::java.lang.String.valueOf(portNo));
				
				
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setPropertyFromObject(Hashtable,Object)");
					}
				}
			}
			
			if (Trace.isOn)
			{
				Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPPORT", "setPropertyFromObject(Hashtable,Object)");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPPORT", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPPORT", "longName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPPORT", "longName()", "PROXYPORT");
			}
			return "PROXYPORT";
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPPORT", "shortName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPPORT", "shortName()", "PPORT");
			}
			return "PPORT";
		}
	}
}
