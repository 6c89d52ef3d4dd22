using System;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// The root of the connection layer: it hands out the MQI implementation for a transport, makes
	/// the MQI structures and parameter holders bound to itself, and holds the configuration, the
	/// thread pool factory and the flight recorder shared by everything made from it.
	/// </summary>
	public abstract class JmqiEnvironment : java.lang.Object
	{
		private readonly JmqiThreadPoolFactory threadPoolFactory;
		private readonly JmqiPropertyHandler propertyHandler;
		private readonly com.ibm.mq.jmqi.monitoring.FlightRecorder flightRecorder;
		private com.ibm.mq.jmqi.@internal.Configuration configuration;
		private readonly java.util.HashMap mqiCache;
		private char caller;
		private bool environmentAccessible;

		protected internal JmqiEnvironment(JmqiThreadPoolFactory threadPoolFactory, JmqiPropertyHandler propertyHandler)
		{
			this.threadPoolFactory = threadPoolFactory;
			this.propertyHandler = propertyHandler;
			flightRecorder = new com.ibm.mq.jmqi.monitoring.FlightRecorder();
			mqiCache = new java.util.HashMap();
			caller = 'J';
			environmentAccessible = true;
		}

		/// <summary>Sets the flag that records whether environment variables can be read.</summary>
		internal static bool accessSetEnvironmentAccessible(JmqiEnvironment env, bool accessible)
		{
			env.environmentAccessible = accessible;
			return accessible;
		}

		/// <summary>"64" or "32": the pointer width of the running process.</summary>
		public static string getBitmode()
		{
			return IntPtr.Size == 8 ? "64" : "32";
		}

		public static int getMqExitNameLength()
		{
			return com.ibm.mq.exits.MQCD.MQ_EXIT_NAME_LENGTH;
		}

		public virtual com.ibm.mq.jmqi.monitoring.FlightRecorder getFlightRecorder()
		{
			return flightRecorder;
		}

		public virtual JmqiThreadPoolFactory getThreadPoolFactory()
		{
			return threadPoolFactory;
		}

		public virtual JmqiPropertyHandler getPropertyHandler()
		{
			return propertyHandler;
		}

		public virtual com.ibm.mq.jmqi.@internal.Configuration getConfiguration()
		{
			lock (mqiCache)
			{
				if (configuration == null)
				{
					configuration = new com.ibm.mq.jmqi.@internal.Configuration(this);
				}
				return configuration;
			}
		}

		/// <summary>The letter of the layer above (e.g. 'M' JMS, 'B' base classes) carried in the product identifier.</summary>
		public virtual void setCaller(char caller)
		{
			this.caller = caller;
		}

		/// <summary>The 12-character product identifier sent to the queue manager: "MQJ", the caller letter and the level 07500600.</summary>
		public virtual string getProductIdentifier()
		{
			return "MQJ" + caller + "07500600";
		}

		public virtual JmqiException getLastException()
		{
			return null;
		}

		/// <summary>
		/// The MQI for a transport (JmqiFactory.LOCAL_SERVER, LOCAL_CLIENT or REMOTE) and the
		/// options it is tuned with; one instance is kept and shared for each pair.
		/// </summary>
		public virtual JmqiMQ getMQI(int type)
		{
			return getMQI(type, 0);
		}

		public virtual JmqiMQ getMQI(int type, int options)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiEnvironment", "getMQI(int,int)", new object[] { java.lang.Integer.valueOf(type), java.lang.Integer.valueOf(options) });
			}
			string key = type + ":" + options;
			JmqiMQ mqi;
			lock (mqiCache)
			{
				mqi = (JmqiMQ) mqiCache.get(key);
				if (mqi == null)
				{
					switch (type)
					{
						case JmqiFactory.LOCAL_SERVER:
							mqi = new com.ibm.mq.jmqi.local.LocalServer(this, options);
							break;
						case JmqiFactory.LOCAL_CLIENT:
							mqi = new com.ibm.mq.jmqi.local.LocalClient(this, options);
							break;
						case JmqiFactory.REMOTE:
							mqi = new com.ibm.mq.jmqi.remote.api.RemoteFAP(this, options);
							break;
						default:
							JmqiException ex = new JmqiException(this, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2012, null);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jmqi.JmqiEnvironment", "getMQI(int,int)", ex);
							}
							throw ex;
					}
					mqiCache.put(key, mqi);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiEnvironment", "getMQI(int,int)", mqi);
			}
			return mqi;
		}

		/// <summary>The codepage of the platform's default character set.</summary>
		public virtual com.ibm.mq.jmqi.system.JmqiCodepage getNativeCharSet()
		{
			com.ibm.mq.jmqi.system.JmqiCodepage cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this, java.nio.charset.Charset.defaultCharset().name());
			if (cp == null)
			{
				cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this, 1208);
			}
			return cp;
		}

		/// <summary>The Java character set name of a CCSID, or null when the CCSID is not known.</summary>
		public virtual string getJavaCharacterSet(int ccsid)
		{
			com.ibm.mq.jmqi.system.JmqiCodepage cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this, ccsid);
			return cp == null ? null : cp.charsetId;
		}

		public virtual Pint newPint()
		{
			return new Pint(this);
		}

		public virtual Pint newPint(int value)
		{
			return new Pint(this, value);
		}

		public virtual Phobj newPhobj()
		{
			return new Phobj(this);
		}

		public virtual Phconn newPhconn()
		{
			return new Phconn(this);
		}

		public virtual PbyteBuffer newPbyteBuffer()
		{
			return new PbyteBuffer(this);
		}

		public virtual PbyteBuffer newPbyteBuffer(java.nio.ByteBuffer buffer)
		{
			return new PbyteBuffer(this, buffer);
		}

		public virtual MQOD newMQOD()
		{
			return new MQOD(this);
		}

		public virtual ObjectRecord newMQOR()
		{
			return new ObjectRecord(this);
		}

		public virtual MQRR newMQRR()
		{
			return new MQRR(this);
		}

		public virtual MQMD newMQMD()
		{
			return new MQMD(this);
		}

		public virtual MQMD copyMQMD(MQMD source)
		{
			return new MQMD(this, source);
		}

		/// <summary>Copies source into target as MQMD.conditionalCopy does (target keeps its version).</summary>
		public virtual void conditionalCopyMQMD(MQMD source, MQMD target)
		{
			MQMD.conditionalCopy(source, target);
		}

		public virtual MQCHARV newMQCHARV()
		{
			return new MQCHARV(this);
		}

		public virtual MQGMO newMQGMO()
		{
			return new MQGMO(this);
		}

		public virtual MQPMO newMQPMO()
		{
			return new MQPMO(this);
		}

		public virtual MQPMR newMQPMR()
		{
			return new MQPMR(this);
		}

		public virtual MQHeader newMQHeader()
		{
			return new MQHeader(this);
		}

		public virtual MQRFH newMQRFH(int capacity)
		{
			return new MQRFH(this, capacity);
		}

		public virtual MQDLH newMQDLH()
		{
			return new MQDLH(this);
		}

		public virtual MQCNO newMQCNO()
		{
			return new MQCNO(this);
		}

		public virtual com.ibm.mq.exits.MQCD newMQCD()
		{
			return new com.ibm.mq.exits.MQCD(this);
		}

		public virtual com.ibm.mq.exits.MQCSP newMQCSP()
		{
			return new com.ibm.mq.exits.MQCSP(this);
		}

		public virtual MQSCO newMQSCO()
		{
			return new MQSCO(this);
		}

		public virtual MQCBD newMQCBD()
		{
			return new MQCBD(this);
		}

		public virtual MQCBC newMQCBC()
		{
			return new MQCBC(this);
		}

		public virtual MQCTLO newMQCTLO()
		{
			return new MQCTLO(this);
		}

		public virtual MQSD newMQSD()
		{
			return new MQSD(this);
		}

		public virtual MQSRO newMQSRO()
		{
			return new MQSRO(this);
		}

		public virtual MQSTS newMQSTS()
		{
			return new MQSTS(this);
		}

		public virtual MQPD newMQPD()
		{
			return new MQPD(this);
		}

		public virtual JmqiXid newJmqiXid()
		{
			return new JmqiXid(this);
		}

		/// <summary>The XA resource shared by every caller on the connection (JmqiXAResource.getInstance).</summary>
		public virtual JmqiXAResource newJmqiXAResource(JmqiXA xa, Hconn hconn)
		{
			return JmqiXAResource.getInstance(this, xa, hconn);
		}

		public virtual JmqiWorkerThread newJmqiWorkerThread()
		{
			return new JmqiWorkerThread(this);
		}
	}
}
