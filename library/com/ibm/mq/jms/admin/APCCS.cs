/*
 * Converts a CCSID setting between a property map and an MQDestination or MQConnectionFactory, in
 * either direction. setObjectFromProperty reads the value stored under SHORTNAME, turns an Integer
 * or numeric text into an int, and hands it to the target's setCCSID. setPropertyFromObject reads
 * getCCSID from the target and stores its decimal text under LONGNAME. Parse and setter failures
 * surface as BAOException with code 4, while an unsupported target type raises a JMSException
 * carrying JMSADM1016. The class declares no instance fields, and every trace call runs only while
 * Trace.isOn is true.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	using System;

	
	/// <summary>
	/// Maps the coded character set setting between an administration property table and a
	/// destination or connection factory. Only MQDestination and MQConnectionFactory are handled;
	/// any other target type is reported as a JMSADM1016 configuration error.
	/// </summary>
	public class APCCS : AP
	{
		/// <summary>
		/// Declared new, so it hides a member of the same name inherited from AP.
		/// </summary>
		internal new const string copyright_notice = "Licensed Materials - Property of ExampleCo 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright ExampleCo 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with ExampleCo.";
		/// <summary>
		/// Also hides an inherited member; the static constructor writes it to trace.
		/// </summary>
		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCCS.java";

		/// <summary>
		/// This is the key setPropertyFromObject writes under, and the value longName returns.
		/// </summary>
		public new const System.String LONGNAME = "CCSID";

		/// <summary>
		/// This is the key setObjectFromProperty reads from and the property name given to each
		/// BAOException; shortName returns it.
		/// </summary>
		public new const System.String SHORTNAME = "CCS";

		/// <summary>
		/// The body is empty, so a call has no effect.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void mf()
		{
		}

		/// <summary>
		/// Only runs the base constructor; all the behaviour lives in the overrides below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APCCS() : base()
		{
		}

		/// <summary>
		/// Reads the setting from props and applies it to obj, which must be an MQDestination or
		/// MQConnectionFactory.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(System.Object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			}
			try
			{
				// The lookup uses the short name, while setPropertyFromObject writes under the
				// long name.
				System.Object @object = global::com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
				// When getProperty returns null, no setter runs and the method returns normally,
				// so the target's current CCSID is left as it was.
				if (@object != null)
				{
					// Every path below either assigns num or throws, so num is always set before a
					// setter uses it.
					int num;
					// The value may already be an Integer or may still be its text form. A text
					// value such as "1208" is parsed to 1208.
					if (@object is global::java.lang.Integer)
					{
						num = ((global::java.lang.Integer) @object).intValue();
					}
					else
					{
						try
						{
							// The cast assumes any non-Integer value is a String.
							num = global::java.lang.Integer.parseInt((System.String) @object);
						}
						catch (global::java.lang.NumberFormatException exception)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", exception, 1);
							}
							// The error reports the raw stored value, so a value like "abc"
							// appears in the message exactly as it was entered.
							BAOException ex = new BAOException(4, SHORTNAME, @object);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// This throw is caught by the outer BAOException handler, which traces
							// it and rethrows it unchanged.
							throw ex;
						}
					}

					// The destination check comes first, so an object that matched both types
					// would be configured as a destination.
					if (obj is MQDestination)
					{
						// A JMSException from the setter is converted here rather than reaching
						// the outer JMSException handler, so callers see a BAOException for a
						// value the target rejects. For example, if setCCSID(1208) fails, the
						// error carries "CCS" and "1208".
						try
						{
							((MQDestination) obj).setCCSID(num);
						}
						catch (global::javax.jms.JMSException exception2)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", exception2, 2);
							}
							// A value that parsed but was rejected by the target is reported as
							// its decimal text, so the message has the same shape as a parse
							// failure.
							BAOException ex = new BAOException(4, SHORTNAME, global::java.lang.Integer.toString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex, 3);
							}
							throw ex;
						}
					}
					else if (obj is MQConnectionFactory)
					{
						// The conversion matches the destination branch, so both target types
						// report a rejected value in the same way.
						try
						{
							((MQConnectionFactory) obj).setCCSID(num);
						}
						catch (global::javax.jms.JMSException exception3)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", exception3, 3);
							}
							BAOException ex = new BAOException(4, SHORTNAME, global::java.lang.Integer.toString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex, 4);
							}
							throw ex;
						}
					}
					else
					{
						// The message names the runtime class of the target, which identifies the
						// unsupported type.
						System.String string_Renamed = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						// The same code is used twice: getErrorMessage builds the message text
						// from it plus the detail string, and it is also passed to the
						// JMSException as its error code.
						System.String text = "JMSADM1016";
						System.String errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text, string_Renamed);
						global::javax.jms.JMSException ex3 = new global::javax.jms.JMSException(errorMessage, text);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex3, 5);
						}
						// The outer JMSException handler catches this and rethrows it. The setter
						// failures above are already turned into BAOException, so the JMSException
						// reaching that handler is normally this one.
						throw ex3;
					}
				}
			}
			catch (BAOException ex2)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex2, 4);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex2, 6);
				}
				// A bare throw rethrows the same exception object, so the caller receives exactly
				// what was raised inside the try, with its original stack.
				throw;
			}
			catch (global::javax.jms.JMSException ex4)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex4, 5);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)", ex4, 7);
				}
				throw;
			}
			finally
			{
				// Runs on both success and failure, so the trace records leaving the try block
				// either way.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only when no exception escaped, so the exit trace marks a successful return.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCS", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Reads the target's CCSID and stores it as decimal text. For example, a getCCSID result
		/// of 819 is stored as "819" under "CCSID", so the value in props is a String and not an
		/// Integer.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, System.Object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCS", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			}
			// There are no catch clauses here. An exception from getCCSID, getErrorMessage or put
			// goes straight to the caller after the finally trace.
			try
			{
				// Only the two supported branches assign i, and the else branch always throws, so
				// i is set before it is used.
				int i;
				System.String string_Renamed;
				if (obj is MQDestination)
				{
					i = ((MQDestination) obj).getCCSID();
				}
				else if (obj is MQConnectionFactory)
				{
					i = ((MQConnectionFactory) obj).getCCSID();
				}
				else
				{
					// Unlike the apply path, this message does not name the target's class.
					string_Renamed = "object is an unexpected type";
					System.String text = "JMSADM1016";
					System.String errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text, string_Renamed);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCS", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				string_Renamed = global::java.lang.String.valueOf(i);
				// Map.put replaces any earlier entry under the same key, so calling this again
				// overwrites the stored value rather than adding a second one.
				props.put(LONGNAME, string_Renamed);
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCS", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCS", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the fixed long key. The trace calls only record the entry and the result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCS", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCS", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		/// <summary>
		/// Returns the fixed short key, which is the same name setObjectFromProperty looks up.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCS", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCS", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		/// <summary>
		/// The identification string is traced once per type load, and only when tracing is on at
		/// that moment.
		/// </summary>
		static APCCS()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCCS", "static", "SCCS id", sccsid);
			}
		}
	}
}
