/*
 * Copies a connection tag between an administration property map and a connection factory object.
 * setObjectFromProperty reads the tag under the short key, encodes it as UTF-8 and stores the
 * bytes on the factory. setPropertyFromObject decodes the factory's bytes as UTF-8, trims them and
 * writes a non-empty result under the long key. Both methods reject any other object type with
 * JMSADM1016 and report a missing UTF-8 encoding as JMSADM1059.
 */
using com.ibm.mq.jms;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APCNTAG : AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCNTAG.java";

		/// <summary>
		/// Key under which setPropertyFromObject writes the tag into the map.
		/// </summary>
		public const string LONGNAME = "CONNTAG";

		/// <summary>
		/// Key passed to getProperty when setObjectFromProperty reads the tag.
		/// </summary>
		public const string SHORTNAME = "CNTAG";

		private const string CLASS_NAME = "com.ibm.mq.jms.admin.APCNTAG";

		public APCNTAG()
		{
			
		}

		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			const string method = "setObjectFromProperty(Object,Hashtable)";
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, method, new object[] { obj, props });
			}
			try
			{
				// A null result means no tag was given, so the object is neither type-checked nor
				// changed.
				string connTag = (string)getProperty(SHORTNAME, props);
				if (connTag != null)
				{
					if (!(obj is MQConnectionFactory))
					{
						JMSException typeException = new JMSException(ConfigEnvironment.getErrorMessage("JMSADM1016", "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj)), "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, CLASS_NAME, method, typeException, 3);
						}
						throw typeException;
					}
					// Each character becomes its UTF-8 bytes, so "ab" is stored as the two bytes
					// 0x61 0x62.
					try
					{
						((MQConnectionFactory)obj).setConnTag(java.lang.String.instancehelper_getBytes(connTag, "UTF8"));
					}
					catch (UnsupportedEncodingException uee)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, CLASS_NAME, method, uee, 1);
						}
						JMSException encodingException = new JMSException(ConfigEnvironment.getErrorMessage("JMSADM1059", "UTF8 encoding not supported"), "JMSADM1059");
						if (Trace.isOn)
						{
							Trace.throwing(this, CLASS_NAME, method, encodingException, 2);
						}
						throw encodingException;
					}
				}
			}
			catch (JMSException je)
			{
				// Exceptions thrown above, and any other JMSException, are only traced here and
				// rethrown unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS_NAME, method, je, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS_NAME, method, je, 4);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, CLASS_NAME, method);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, method);
			}
		}

		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			const string method = "setPropertyFromObject(Hashtable,Object)";
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, method, new object[] { props, obj });
			}
			try
			{
				// This is always assigned before it is read, because the else branch below throws.
				string connTag;
				if (obj is MQConnectionFactory)
				{
					try
					{
						// Trim drops leading and trailing characters up to and including space, so
						// stored bytes for "ab" followed by two spaces come back as "ab".
						connTag = java.lang.String.instancehelper_trim(java.lang.String.newhelper(((MQConnectionFactory)obj).getConnTag(), "UTF8"));
					}
					catch (UnsupportedEncodingException uee)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, CLASS_NAME, method, uee);
						}
						JMSException encodingException = new JMSException(ConfigEnvironment.getErrorMessage("JMSADM1059", "UTF8 encoding not supported"), "JMSADM1059");
						if (Trace.isOn)
						{
							Trace.throwing(this, CLASS_NAME, method, encodingException, 1);
						}
						throw encodingException;
					}
				}
				else
				{
					JMSException typeException = new JMSException(ConfigEnvironment.getErrorMessage("JMSADM1016", "object is an unexpected type"), "JMSADM1016");
					if (Trace.isOn)
					{
						Trace.throwing(this, CLASS_NAME, method, typeException, 2);
					}
					throw typeException;
				}
				// A null or empty tag adds no entry, so the map gets no empty CONNTAG value.
				if (connTag != null && !java.lang.String.instancehelper_equals(connTag, ""))
				{
					props.put(LONGNAME, connTag);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, CLASS_NAME, method);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, method);
			}
		}

		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		/// <summary>
		/// Runs once before the class is first used, and records the identifier only if tracing is
		/// on at that moment.
		/// </summary>
		static APCNTAG()
		{
			if (Trace.isOn)
			{
				Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}
	}
}
