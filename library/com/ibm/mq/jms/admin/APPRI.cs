using System;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{


	using JMSException = javax.jms.JMSException;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using Integer = java.lang.Integer;
	using NumberFormatException = java.lang.NumberFormatException;
	using String = java.lang.String;
	using StringBuilder = java.lang.StringBuilder;
	using ArrayList = java.util.ArrayList;
	using Map = java.util.Map;

	/// <summary>
	/// Maps the PRI (PRIORITY) property of an MQDestination between its admin text and the int the
	/// destination stores. "APP" is stored as -2, "QDEF" as -1, and any other value as its parsed
	/// integer.
	/// </summary>
	public class APPRI : com.ibm.mq.jms.admin.AP
	{
		static APPRI()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APPRI", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public APPRI() : base()
		{
		}

		/// <summary>
		/// Check if the supplied </code>String</code> is one of the permitted constant values, and if so, return the value
		/// for use in internal processing. If the </code>String</code> supplied is not one of the constant values, check if 
		/// it is an integral value and if so return that. Otherwise throw a BAOException
		/// </summary>
		/// <param name="s"> a <code>String</code> to be examined for validity
		/// </param>
		/// <returns> an <code>int</code> value corresponding to the
		/// validity of the supplied <code>String</code>
		/// </returns>
		/// <exception cref="BAOException"> </exception>
		/// <exception cref="com.ibm.mq.jms.admin.BAOException">
		/// @since 1.4 jms1.1 </exception>
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APPRI", "stringToVal(String)", new object[]{s});
			}

			// The input is upper-cased before matching, so "app", "App" and "APP" all map to -2. A
			// null input fails here, before any match is tried.
			string SS = String.instancehelper_toUpperCase(s);
			int ret;

			if (String.instancehelper_equals(SS, com.ibm.mq.jms.admin.APPRI.PRI_APP))
			{
				// -2 and -1 are reserved for the two symbolic values. valToString must keep the
				// same pairs, or a value written out will not read back as the same one.
				ret = -2;
			}

			else if (String.instancehelper_equals(SS, com.ibm.mq.jms.admin.APPRI.PRI_QDEF))
			{
				ret = -1;
			}

			else
			{
				try
				{
					// Any integer is accepted at this point, including negative ones and values
					// out of range. Range checking is left to MQDestination.setPriority. For
					// example, "7" gives 7 and " 7" fails to parse.
					ret = Integer.parseInt(SS);
				}
				catch (NumberFormatException nfe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.mq.jms.admin.APPRI", "stringToVal(String)", nfe);
					}
					// The exception carries the upper-cased text, not the caller's original
					// spelling, so "abc" is reported as "ABC".
					BAOException baoe = new BAOException(4, com.ibm.mq.jms.admin.APPRI.SHORTNAME, SS);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APPRI", "stringToVal(String)", baoe);
					}
					throw baoe;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APPRI", "stringToVal(String)", Integer.valueOf(ret));
			}
			return ret;
		}

		/// <summary>
		/// Check if the supplied </code>int</code> is one of the currently permitted constant values, and if so, return
		/// the appropriate </code>String</code> for use in the user interface. If the </code>int</code> supplied is not
		/// one of the constant values, just return the value as the appropriate </code>String</code> type
		/// </summary>
		/// <param name="pri"> an <code>int</code> to be examined for a symbolic value
		/// </param>
		/// <returns> an <code>String</code> for usage in a management user
		/// interface of the supplied <code>int</code>
		/// </returns>
		/// <exception cref="JMSException">
		/// @since 1.4 jms1.1 </exception>
		public static string valToString(int pri)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APPRI", "valToString(int)", new object[]{Integer.valueOf(pri)});
			}

			string ret;
			// This is the reverse of stringToVal. Any int that is not -2 or -1 is written as plain
			// decimal, so an out-of-range stored value still comes back as text.
			if (pri == -2)
			{
				ret = com.ibm.mq.jms.admin.APPRI.PRI_APP;
			}
			else if (pri == -1)
			{
				ret = com.ibm.mq.jms.admin.APPRI.PRI_QDEF;
			}
			else
			{
				ret = String.valueOf(pri);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APPRI", "valToString(int)", ret);
			}
			return ret;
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
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}

			try
			{
				int val;
				// The property is looked up by the short name, PRI. If nothing is found the method
				// does nothing, and a non-MQDestination object is not checked or reported.
				object o = com.ibm.mq.jms.admin.AP.getProperty(com.ibm.mq.jms.admin.APPRI.SHORTNAME, props);
				if (o != null)
				{
					// The value may arrive as an Integer, which is used as is, or as text. Any
					// other type fails the string cast with a cast error rather than an admin
					// error.
					if (o is Integer)
					{
						val = ((Integer)o).intValue();
					}
					else
					{
						val = com.ibm.mq.jms.admin.APPRI.stringToVal((string)o);
					}

					// The value is parsed before the object type is checked. Bad text therefore
					// raises BAOException even when the object is also of the wrong type.
					if (obj is MQDestination)
					{
						try
						{
							((MQDestination)obj).setPriority(val);
						}
						catch (JMSException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", e, 1);
							}
							// A priority the destination rejects is reported as a bad-value
							// BAOException holding the number. The original JMSException cause is
							// not kept.
							BAOException priorityException = new BAOException(4, com.ibm.mq.jms.admin.APPRI.SHORTNAME, Integer.toString(val));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", priorityException, 2);
							}
							throw priorityException;
						}
					}
					else
					{
						// A wrong object type is reported as JMSException JMSADM1016, not as
						// BAOException. Both kinds are rethrown unchanged by the handlers below.
						string excString = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string errorCode = "JMSADM1016";
						string errorString = ConfigEnvironment.getErrorMessage(errorCode, excString);
						JMSException je = new JMSException(errorString, errorCode);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", je, 3);
						}
						throw je;
					}
				}
			}
			catch (BAOException baoe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", baoe, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", baoe, 4);
				}
				throw;
			}
			catch (JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)", jmse, 5);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRI", "setObjectFromProperty(Object,Hashtable)");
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
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRI", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}

			try
			{
				int val;
				// Only MQDestination is supported here. Any other object raises JMSADM1016 and
				// leaves props unchanged.
				if (obj is MQDestination)
				{
					val = ((MQDestination)obj).getPriority();
				}
				else
				{
					string excString = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string errorString = ConfigEnvironment.getErrorMessage(errorCode, excString);
					JMSException je = new JMSException(errorString, errorCode);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APPRI", "setPropertyFromObject(Hashtable,Object)", je);
					}
					throw je;
				}

				string result = com.ibm.mq.jms.admin.APPRI.valToString(val);
				// The output is stored under the long name PRIORITY, while input is read by the
				// short name PRI. The output uses the symbolic text where one applies, for example
				// -1 is written as "QDEF".
				props.put(LONGNAME, result);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPRI", "setPropertyFromObject(Hashtable,Object)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRI", "setPropertyFromObject(Hashtable,Object)");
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
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRI", "longName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRI", "longName()", LONGNAME);
			}
			return com.ibm.mq.jms.admin.APPRI.LONGNAME;
		}

		/// <summary>
		/// Return the shortName of this object. </p>
		/// </summary>
		/// <returns> The shortName of this object </returns>
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRI", "shortName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRI", "shortName()", SHORTNAME);
			}
			return com.ibm.mq.jms.admin.APPRI.SHORTNAME;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPRI.java";

		/// <summary>
		/// property name </summary>
		public const string LONGNAME = "PRIORITY";

		/// <summary>
		/// shorthand name </summary>
		public const string SHORTNAME = "PRI";

		/// <summary>
		/// various constant strings for use in User Interfaces </summary>
		public const string PRI_APP = "APP";
		public const string PRI_QDEF = "QDEF";
	}

}
