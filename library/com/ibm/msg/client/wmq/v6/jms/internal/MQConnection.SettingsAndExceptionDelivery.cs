/*
 * Turns connection properties into the values that queue-manager creation and message compression
 * use, and keeps the connection's per-connection state: a one-time initial queue manager, broker
 * and subscription settings, the broken-connection flag and the exception listener. Certificate
 * stores and compression lists can be given either as ready-made collections or as
 * whitespace-separated strings, and strings are parsed into collections here. Non-XA queue-manager
 * creation and the exit mapping both write into the shared mqProperties table. createQMNonXA holds
 * that table's lock while it writes its settings and calls createQM. Exceptions reach the
 * registered listener through a static accessor, and header size and sweep time are checked when
 * they are set.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.@trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using IKVM.Attributes;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection : WMQPropertyContext, ProviderConnection, WMQCommonConnection
	{
		/// <summary>
		/// Prefers the collection stored under the _COL property and only parses the _STR property
		/// when that is null. A null, empty or whitespace-only string leaves the result null, so
		/// callers must accept null. A parse failure becomes JMSException MQJMS1006, which carries
		/// the property name and the offending text.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static Collection getSSLCertStores(JmsPropertyContext props)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSSLCertStores(JmsPropertyContext)", new object[] { props });
			}
			Collection obj = (Collection)props.getObjectProperty("XMSC_WMQ_SSL_CERT_STORES_COL");
			if (obj == null)
			{
				string text = props.getStringProperty("XMSC_WMQ_SSL_CERT_STORES_STR");
				if (text != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(text), ""))
				{
					try
					{
						obj = JmqiUtils.getCertStoreCollectionFromSpaceSeperatedString(text);
					}
					catch (System.Exception ex)
					{
						// MapException returns null for a CLR exception it cannot map to a Java
						// exception, and that exception is rethrown unchanged instead of being
						// wrapped as MQJMS1006.
						java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						if (Trace.isOn)
						{
							Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSSLCertStores(JmsPropertyContext)", ex2);
						}
						JMSException ex4 = ConfigEnvironment.newException("MQJMS1006", "XMSC_WMQ_SSL_CERT_STORES_STR", text);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSSLCertStores(JmsPropertyContext)", ex4);
						}
						throw ex4;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSSLCertStores(JmsPropertyContext)", obj);
			}
			return obj;
		}

		/// <summary>
		/// Hands out initialQm at most once: the field is cleared as it is returned, so later calls
		/// get null. Synchronization stops two threads from both receiving the same queue manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal protected virtual MQQueueManager getInitialQM()
		{
			MQQueueManager mQQueueManager = null;
			if (initialQm != null)
			{
				mQQueueManager = initialQm;
				initialQm = null;
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getInitialQM()", "getter", mQQueueManager);
			}
			return mQQueueManager;
		}

		/// <summary>
		/// Any JMSException from createQM is traced and rethrown unchanged.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		internal protected virtual MQQueueManager createQMNonXA()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMNonXA()");
			}
			try
			{
				MQQueueManager mQQueueManager;
				// The non-XA settings are written and createQM is called inside one lock on
				// mqProperties. Another thread that also locks mqProperties therefore cannot
				// change these entries between the writes and the call. The entries stay in the
				// table after the method returns.
				lock (mqProperties)
				{
					mqProperties.put("Group", nonXAConnectionGroup);
					mqProperties.put("XAReq", java.lang.Boolean.valueOf(false));
					mqProperties.put("Thread affinity", java.lang.Boolean.valueOf(false));
					mqProperties.put("SPI", "SPI_ENABLE");
					mqProperties.put("Use QM CCSID", java.lang.Boolean.valueOf(true));
					mQQueueManager = createQM();
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMNonXA()", mQQueueManager);
				}
				return mQQueueManager;
			}
			catch (JMSException ex9)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMNonXA()", ex9);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMNonXA()", ex9);
				}
				throw;
			}
		}

		internal protected virtual bool getSparseSubscriptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSparseSubscriptions()", "getter", java.lang.Boolean.valueOf(sparseSubscriptions));
			}
			return sparseSubscriptions;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		internal protected virtual string getClientID()
		{
			// Read from the property context on every call rather than cached, so a later change
			// to XMSC_CLIENT_ID is seen.
			string stringProperty = getStringProperty("XMSC_CLIENT_ID");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getClientID()", "getter", stringProperty);
			}
			return stringProperty;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		internal protected virtual int getBrkVersion()
		{
			if (Trace.isOn)
			{
				// Like the neighbouring getters, this returns the field as stored and only adds a
				// trace record.
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkVersion()", "getter", java.lang.Integer.valueOf(brkVersion));
			}
			return brkVersion;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		internal protected virtual int getBrkOptLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkOptLevel()", "getter", java.lang.Integer.valueOf(brkOptLevel));
			}
			return brkOptLevel;
		}

		internal protected virtual int getFailIfQuiesce()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getFailIfQuiesce()", "getter", java.lang.Integer.valueOf(failIfQuiesce));
			}
			return failIfQuiesce;
		}

		/// <summary>
		/// Static accessors give other classes read and write access to the broken-connection flag.
		/// setQmConnectionBroken returns the value it stored so it can be used inside an
		/// expression.
		/// </summary>
		internal static bool accessQmConnectionBroken(MQConnection connection)
		{
			return connection.qmConnectionBrokenEventRecieved;
		}

		internal static bool setQmConnectionBroken(MQConnection connection, bool broken)
		{
			connection.qmConnectionBrokenEventRecieved = broken;
			return broken;
		}

		/// <summary>
		/// Static route into the private deliverException, with the connectionBroken flag passed
		/// through untouched.
		/// </summary>
		internal static void accessDeliverException(MQConnection connection, JMSException exception, bool connectionBroken)
		{
			connection.deliverException(exception, connectionBroken);
		}

		private void deliverException(JMSException exception, bool connectionBroken)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "deliverException(JMSException,boolean)", new object[]
				{
					exception,
					java.lang.Boolean.valueOf(connectionBroken)
				});
			}
			// The listener is copied to a local so the null check and the call use the same
			// reference even if the field is replaced meanwhile. With no listener, the exception
			// is dropped and appears only in trace.
			ProviderExceptionListener providerExceptionListener = exceptionListener;
			if (providerExceptionListener != null)
			{
				providerExceptionListener.onException(exception, connectionBroken);
			}
			else if (Trace.isOn)
			{
				Trace.traceData(this, "No exception listener - exception ignored", exception);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "deliverException(JMSException,boolean)");
			}
		}

		/// <summary>
		/// A Collection value is returned as it is, and a null property yields null. A string is
		/// split on whitespace: NONE becomes 0, SYSTEM becomes 8, and any other token is kept as
		/// the string itself. For example "SYSTEM NONE" gives [8, 0]. A JMSException while reading
		/// the property returns null instead of propagating.
		/// </summary>
		private static Collection getHdrCompList(JmsPropertyContext props)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getHdrCompList(JmsPropertyContext)", new object[] { props });
			}
			try
			{
				object objectProperty = props.getObjectProperty("XMSC_WMQ_HEADER_COMP");
				if (objectProperty is string)
				{
					StringTokenizer stringTokenizer = new StringTokenizer((string)objectProperty);
					Vector vector = new Vector();
					while (stringTokenizer.hasMoreTokens())
					{
						string text = stringTokenizer.nextToken();
						if (java.lang.String.instancehelper_equals(text, "NONE"))
						{
							vector.add(java.lang.Integer.valueOf(0));
						}
						else if (java.lang.String.instancehelper_equals(text, "SYSTEM"))
						{
							vector.add(java.lang.Integer.valueOf(8));
						}
						else
						{
							vector.add(text);
						}
					}
					objectProperty = vector;
				}
				Collection collection = (Collection)objectProperty;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getHdrCompList(JmsPropertyContext)", collection, 1);
				}
				return collection;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getHdrCompList(JmsPropertyContext)", ex);
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getHdrCompList(JmsPropertyContext)", (object)null, 2);
				}
				return null;
			}
		}

		/// <summary>
		/// Parses the same way as getHdrCompList but with the message-compression names. NONE maps
		/// to 0, RLE to 1, ZLIBFAST to 2 and ZLIBHIGH to 4, and unrecognised tokens stay strings.
		/// For example "ZLIBHIGH RLE LZ" gives [4, 1, "LZ"]. A read failure returns null.
		/// </summary>
		private static Collection getMsgCompList(JmsPropertyContext props)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgCompList(JmsPropertyContext)", new object[] { props });
			}
			try
			{
				object objectProperty = props.getObjectProperty("XMSC_WMQ_MSG_COMP");
				if (objectProperty is string)
				{
					StringTokenizer stringTokenizer = new StringTokenizer((string)objectProperty);
					Vector vector = new Vector();
					while (stringTokenizer.hasMoreTokens())
					{
						string text = stringTokenizer.nextToken();
						if (java.lang.String.instancehelper_equals(text, "NONE"))
						{
							vector.add(java.lang.Integer.valueOf(0));
						}
						else if (java.lang.String.instancehelper_equals(text, "RLE"))
						{
							vector.add(java.lang.Integer.valueOf(1));
						}
						else if (java.lang.String.instancehelper_equals(text, "ZLIBFAST"))
						{
							vector.add(java.lang.Integer.valueOf(2));
						}
						else if (java.lang.String.instancehelper_equals(text, "ZLIBHIGH"))
						{
							vector.add(java.lang.Integer.valueOf(4));
						}
						else
						{
							vector.add(text);
						}
					}
					objectProperty = vector;
				}
				Collection collection = (Collection)objectProperty;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgCompList(JmsPropertyContext)", collection, 1);
				}
				return collection;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgCompList(JmsPropertyContext)", ex);
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgCompList(JmsPropertyContext)", (object)null, 2);
				}
				return null;
			}
		}

		internal static bool byteArraysEqual(byte[] first, byte[] second)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "byteArraysEqual(byte [ ],byte [ ])", new object[] { first, second });
			}
			bool flag;
			// The reference check makes two null arguments, or the same array passed twice, equal
			// without reading Length. Apart from that, both arguments are dereferenced.
			if (first == second)
			{
				flag = true;
			}
			else if (first.Length != second.Length)
			{
				flag = false;
			}
			else
			{
				flag = true;
				int length = first.Length;
				// Stops at the first differing index. Arrays of equal length with identical bytes
				// fall through with flag still true.
				for (int i = 0; i < length; i++)
				{
					if (first[i] != second[i])
					{
						flag = false;
						break;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "byteArraysEqual(byte [ ],byte [ ])", java.lang.Boolean.valueOf(flag));
			}
			return flag;
		}

		/// <summary>
		/// Each of the security, receive and send exits is copied into mqProperties only when its
		/// name is set. Its _INIT data is read only inside that branch, so init data given without
		/// an exit name is ignored. Entries already in the table are not cleared when a property is
		/// null.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		private void supportThreeExits()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "supportThreeExits()");
			}
			string stringProperty = getStringProperty("XMSC_WMQ_SECURITY_EXIT");
			if (stringProperty != null)
			{
				mqProperties.put("securityExit", stringProperty);
				string stringProperty2 = getStringProperty("XMSC_WMQ_SECURITY_EXIT_INIT");
				if (stringProperty2 != null)
				{
					mqProperties.put("securitydExitData", stringProperty2);
				}
			}
			string stringProperty3 = getStringProperty("XMSC_WMQ_RECEIVE_EXIT");
			if (stringProperty3 != null)
			{
				mqProperties.put("receiveExit", stringProperty3);
				string stringProperty4 = getStringProperty("XMSC_WMQ_RECEIVE_EXIT_INIT");
				if (stringProperty4 != null)
				{
					mqProperties.put("receiveExitData", stringProperty4);
				}
			}
			string stringProperty5 = getStringProperty("XMSC_WMQ_SEND_EXIT");
			if (stringProperty5 != null)
			{
				mqProperties.put("sendExit", stringProperty5);
				string stringProperty6 = getStringProperty("XMSC_WMQ_SEND_EXIT_INIT");
				if (stringProperty6 != null)
				{
					mqProperties.put("sendExitData", stringProperty6);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "supportThreeExits()");
			}
		}

		/// <summary>
		/// The value is always stored unchanged. The -1 and below-36 checks run only while tracing
		/// is on and just log a note; they never reject the value.
		/// </summary>
		public virtual void setHeaderDataSize(int newHeaderDataSize)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setHeaderDataSize(int)", "setter", java.lang.Integer.valueOf(newHeaderDataSize));
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "setHeaderDataSize(int) - setting headerDataSize to: ", java.lang.Integer.valueOf(newHeaderDataSize));
				if (newHeaderDataSize != -1 && newHeaderDataSize < 36)
				{
					Trace.traceData(this, "headerDataSize (<36) possible incorrect value: ", java.lang.Integer.valueOf(newHeaderDataSize));
				}
			}
			headerDataSize = newHeaderDataSize;
		}

		public virtual void setSweepTime(long newSweepTime)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSweepTime(long)", "setter", java.lang.Long.valueOf(newSweepTime));
			}
			// The accepted range is 1000 to 120000 inclusive, and anything outside it is replaced
			// by 30000. For example 500 becomes 30000, 60000 is kept, and 120001 becomes 30000.
			if (newSweepTime < 1000L || newSweepTime > 120000L)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "sweep_time being set to possible invalid value: " + newSweepTime + " Using default value: ", new java.lang.Integer(SWEEPTIME_DEFAULT));
				}
				sweep_time = 30000L;
			}
			else
			{
				sweep_time = newSweepTime;
			}
		}
	}
}
