/*
 * Wraps a single queue-manager connection handle behind the managed-connection contract of a
 * resource-adapter pool. The constructor reads a caller-supplied property table, builds two sets
 * of connect options from it, connects through an MQSESSION, and records platform and command
 * level, asking the queue manager for them if the connect call did not supply them. getConnection
 * builds MQQueueManager objects from this instance and keeps them in qmgrs; cleanup cleans them up
 * and backs out so the handle can be handed out again, while destroy cleans them up and
 * disconnects. The connected and reusable flags gate these calls, and allowErrorEvents decides
 * whether error events reach the listeners kept in mqListeners.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.net;
using java.lang;
using java.util;
using javax.resource;
using javax.resource.spi;
using javax.transaction.xa;
using javax.net.ssl;
using Boolean = java.lang.Boolean;
using IllegalStateException = javax.resource.spi.IllegalStateException;
using NotSupportedException = javax.resource.NotSupportedException;
using Object = java.lang.Object;
using Thread = System.Threading.Thread;
namespace com.ibm.mq
{
	public class MQManagedConnectionJ11 : JmqiObject
	{
		
		/// <summary>
		/// Untyped constructor overload; casts the factory argument and forwards to the typed
		/// constructor, so an object of another type fails with an InvalidCastException before any
		/// connection work starts.
		/// </summary>
		[HideFromJava]
		[NameSig("<init>", "(Ljava.lang.String;Ljava.util.Hashtable;Ljavax.resource.spi.ConnectionRequestInfo;Lcom.ibm.mq.MQManagedConnectionFactory;)V")]
		public MQManagedConnectionJ11(string qmgrName1, Hashtable properties, ConnectionRequestInfo cxRequestInfo, object mcf) : this(qmgrName1, properties, cxRequestInfo, (MQManagedConnectionFactory)mcf)
		{
		}
		
		/// <summary>
		/// Untyped overload that casts and forwards to the typed addMQConnectionEventListener.
		/// </summary>
		[HideFromJava]
		[NameSig("addMQConnectionEventListener", "(Lcom.ibm.mq.MQConnectionEventListener;)V")]
		public void addMQConnectionEventListener(object listener)
		{
			this.addMQConnectionEventListener((MQConnectionEventListener)listener);
		}
		
		/// <summary>
		/// Untyped overload that casts and forwards to the typed removeMQConnectionEventListener.
		/// </summary>
		[HideFromJava]
		[NameSig("removeMQConnectionEventListener", "(Lcom.ibm.mq.MQConnectionEventListener;)V")]
		public void removeMQConnectionEventListener(object listener)
		{
			this.removeMQConnectionEventListener((MQConnectionEventListener)listener);
		}
		
		/// <summary>
		/// Returns the same session object as getMQSESSION, typed as JmqiObject.
		/// </summary>
		[HideFromJava]
		[NameSig("getMQSESSION", "()Lcom.ibm.mq.MQSESSION;")]
		public JmqiObject ga()
		{
			return this.getMQSESSION();
		}

		/// <summary>
		/// Connects to the named queue manager while the object is being built, so an instance that
		/// is returned is connected. Any connect failure surfaces as MQException and no instance is
		/// produced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
		public MQManagedConnectionJ11(string qmgrName1, Hashtable properties, ConnectionRequestInfo cxRequestInfo, MQManagedConnectionFactory mcf) : base(MQSESSION.getJmqiEnv())
		{
			// Handle holder that MQCONNX_j fills in and that every later session call reads the
			// connection handle from.
			Hconn = MQSESSION.getJmqiEnv().newPhconn();
			connected = false;
			// The barrier follows writes to volatile fields so that other threads see the initial
			// field values.
			Thread.MemoryBarrier();
			this.properties = new Hashtable();
			reusable = true;
			qmgrs = new Vector();
			metaData = null;
			mqListeners = new Vector();
			allowErrorEvents = false;
			Thread.MemoryBarrier();
			// Placeholders until the connect options or the inquiry below supply real values.
			cmdLevel = -1;
			platform = -1;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "<init>(String,Hashtable,javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", new object[]
				{
					qmgrName1,
					properties,
					cxRequestInfo,
					mcf
				});
			}
			Pint pint = new Pint();
			Pint pint2 = new Pint();
			this.qmgrName = qmgrName1;
			// A null name becomes the empty string, so later code such as constructMQCD never sees
			// null here.
			if (this.qmgrName == null)
			{
				this.qmgrName = "";
			}
			// All three arguments are required, and the check runs before any connect attempt, so
			// a bad call leaves no open handle behind.
			if (properties == null || cxRequestInfo == null || mcf == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "<init>(String,Hashtable,javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", ex, 1);
				}
				GC.KeepAlive(this);
				throw ex;
			}
			this.initialCxReqInf = cxRequestInfo;
			// isSuitable compares later factories against this stored clone rather than against
			// the caller's factory object.
			this.initialMCF = (MQManagedConnectionFactory)mcf.clone();
			this.properties = properties;
			this.connected = false;
			Thread.MemoryBarrier();
			this.session = MQSESSION.getSession(this);
			Thread.MemoryBarrier();
			// The transport string picks the connection style; "MQSeries Client" turns on client
			// options and the CCDT lookup, and "MQSeries Bindings" turns on user credentials in
			// constructCNO.
			string text = this.getStringProperty("transport");
			URL url = null;
			if (java.lang.String.instancehelper_equals(text, "MQSeries Client"))
			{
				// A CCDT URL is used only with the client transport and only when the stored value
				// really is a URL; any other value is ignored and url stays null.
				object property = this.getProperty("CCDT URL");
				if (property != null && property is URL)
				{
					url = (URL)property;
				}
			}
			// Both option objects are built before connecting; either may throw MQException, for
			// example on a bad KeyResetCount or cipher suite, and nothing has been connected at
			// that point.
			MQConnectionOptions mqconnectionOptions = this.constructCNO(text, url);
			com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions = this.constructJmqiCNO(text, url);
			this.session.MQCONNX_j(this.qmgrName, jmqiConnectOptions, mqconnectionOptions, this.Hconn, pint, pint2);
			// Completion code 1 with reason 2267 is cleared to 0/0, so this one combination counts
			// as a successful connect and does not throw.
			if (pint.x == 1 && pint2.x == 2267)
			{
				pint.x = 0;
				pint2.x = 0;
			}
			// Any other nonzero completion or reason aborts construction; connected stays false
			// and the session's last JMQI exception is attached as the cause.
			if (pint.x != 0 || pint2.x != 0)
			{
				this.session.getLastJmqiException();
				GC.KeepAlive(this);
				throw new MQException(pint.x, pint2.x, this, this.session.getLastJmqiException());
			}
			this.platform = jmqiConnectOptions.getPlatform();
			this.cmdLevel = jmqiConnectOptions.getCmdLevel();
			// If the connect options left either value negative, both are read from the queue
			// manager instead. Object type 5 is opened with option 32 and selectors 32 and 31 are
			// inquired, filling array2[0] into platform and array2[1] into cmdLevel.
			if (this.platform < 0 || this.cmdLevel < 0)
			{
				Phobj phobj = MQSESSION.getJmqiEnv().newPhobj();
				MQOD mqod = new MQOD();
				mqod.ObjectType = 5;
				int[] array = new int[]
				{
					32,
					31
				};
				int[] array2 = new int[2];
				this.session.MQOPEN(this.Hconn.getHconn(), mqod, 32, phobj, pint, pint2);
				// When the open fails with completion 2 the inquiry and close are skipped; a
				// failed inquiry keeps the values from the connect options. Neither case throws,
				// so the constructor can still succeed with a negative platform or cmdLevel.
				if (pint.x != 2)
				{
					this.session.MQINQ(this.Hconn.getHconn(), phobj.getHobj(), 2, array, 2, array2, 0, null, pint, pint2);
					if (pint.x == 0)
					{
						this.platform = array2[0];
						this.cmdLevel = array2[1];
					}
					this.session.MQCLOSE(this.Hconn.getHconn(), phobj, 0, pint, pint2);
				}
			}
			// connected becomes true only after every step above has succeeded.
			this.connected = true;
			Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "<init>(String,Hashtable,javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)");
			}
			GC.KeepAlive(this);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void cg()
		{
		}
		
		/// <summary>
		/// Turns on session bindings authentication when the metadata command level is 531 or
		/// higher, then authenticates the configured user. For example, userID "  " or no userID
		/// skips session.authenticate, leaves pCompCode at MQCC_OK and returns true. The method
		/// never returns false: it either returns true or throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
		protected internal virtual bool authenticate(Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", new object[]
				{
					pCompCode,
					pReason
				});
			}
			int result;
			try
			{
				MQSESSION session = MQSESSION.getSession(this);
				if (Trace.isOn)
				{
					Trace.data(this, "authenticate(Pint,Pint)", "Session associated with this managed connection is ", session);
				}
				MQManagedConnectionMetaData mqmanagedConnectionMetaData = (MQManagedConnectionMetaData)this.getMetaData();
				if (Trace.isOn)
				{
					Trace.data(this, "authenticate(Pint,Pint)", "MetaData associated with this managed connection is ", mqmanagedConnectionMetaData.ToString());
				}
				int commandLevel = mqmanagedConnectionMetaData.getCommandLevel();
				if (commandLevel >= 531)
				{
					session.setAuthenticateBindings(true);
				}
				else
				{
					session.setAuthenticateBindings(false);
				}
				string userName = this.getStringProperty("userID", "");
				string password = this.getStringProperty("password", "");
				pCompCode.x = MQException.MQCC_OK;
				if (userName != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(userName), ""))
				{
					session.authenticate(this.Hconn.getHconn(), userName, password, pCompCode, pReason);
				}
				// A failed authenticate throws here; that MQException then reaches the catch block
				// below and leaves it unchanged.
				if (pCompCode.x == MQException.MQCC_FAILED)
				{
					if (Trace.isOn)
					{
						Trace.data(this, "authenticate(Pint,Pint)", "Failed to authenticate userId and Password: rc=", Integer.toString(pReason.x));
					}
					session.getLastJmqiException();
					throw new MQException(pCompCode.x, pReason.x, this, session.getLastJmqiException());
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", Boolean.valueOf(true));
				}
				result = 1;
			}
			catch (System.Exception x3)
			{
				// Java runtime exceptions are rethrown as they are.
				RuntimeException ex2 = ByteCodeHelper.MapException<RuntimeException>(x3, 0);
				if (ex2 != null)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex2, 1);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex2, 2);
					}
					throw ex2;
				}
				// Exceptions that do not map to a Java exception type are rethrown untouched.
				java.lang.Exception ex4 = ByteCodeHelper.MapException<java.lang.Exception>(x3, 0);
				if (ex4 == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex4, 2);
				}
				if (ex4 is MQException)
				{
					MQException ex5 = (MQException)ex4;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex5, 3);
					}
					throw ex5;
				}
				// A ResourceException whose linked exception is an MQException is unwrapped, so
				// callers see the MQException itself.
				if (ex4 is ResourceException && ((ResourceException)ex4).getLinkedException() != null && ((ResourceException)ex4).getLinkedException() is MQException)
				{
					MQException ex5 = (MQException)((ResourceException)ex4).getLinkedException();
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex5, 4);
					}
					throw ex5;
				}
				// Any other Java exception is replaced by a new MQException with completion
				// MQCC_FAILED and reason 2102, so callers receive an MQException in every case
				// handled here.
				MQException ex6 = new MQException(MQException.MQCC_FAILED, 2102, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)", ex6, 5);
				}
				throw ex6;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.MQManagedConnectionJ11", "authenticate(Pint,Pint)");
				}
			}
			return result != 0;
		}
		
		/// <summary>
		/// Returns the platform recorded by the constructor, which may still be negative if neither
		/// the connect options nor the inquiry supplied it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPlatform()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getPlatform()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getPlatform()", Integer.valueOf(this.platform));
			}
			return this.platform;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual void setLogWriter(PrintWriter @out)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "setLogWriter(java.io.PrintWriter)", "setter", @out);
			}
			this.logWriter = @out;
		}
		
		/// <summary>
		/// A pooled connection may serve a request when it is connected, reusable and was created
		/// by a factory equal to mcf. A ClientConnectionRequestInfo then decides for itself through
		/// its own isSuitable(this); any other request info must equal the one given to the
		/// constructor. If setNotReusable has been called, the result is false whatever the
		/// arguments are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isSuitable(ConnectionRequestInfo cxRequestInfo, MQManagedConnectionFactory mcf)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "isSuitable(javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", new object[]
				{
					cxRequestInfo,
					mcf
				});
			}
			if (this.connected && this.reusable && Object.instancehelper_equals(this.initialMCF, mcf))
			{
				if (cxRequestInfo is ClientConnectionRequestInfo)
				{
					int num = ((ClientConnectionRequestInfo)cxRequestInfo).isSuitable(this) ? 1 : 0;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "isSuitable(javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", Boolean.valueOf(num != 0), 1);
					}
					return num != 0;
				}
				int num2 = Object.instancehelper_equals(this.initialCxReqInf, cxRequestInfo) ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "isSuitable(javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", Boolean.valueOf(num2 != 0), 2);
				}
				return num2 != 0;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "isSuitable(javax.resource.spi.ConnectionRequestInfo,MQManagedConnectionFactory)", Boolean.valueOf(false), 3);
				}
				return false;
			}
		}
		
		/// <summary>
		/// Returns the command level recorded by the constructor; authenticate compares it, through
		/// the metadata object, against 531.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCmdLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getCmdLevel()", "getter", Integer.valueOf(this.cmdLevel));
			}
			return this.cmdLevel;
		}
		
		/// <summary>
		/// Same as the two-argument overload with a null default, so a missing or non-string value
		/// gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStringProperty(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object)", new object[]
				{
					key
				});
			}
			string stringProperty = this.getStringProperty(key, null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object)", (key != "password") ? stringProperty : "********");
			}
			return stringProperty;
		}
		
		/// <summary>
		/// Reads straight from the property table given to the constructor; every typed getter in
		/// this class goes through here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getProperty(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getProperty(Object)", new object[]
				{
					key
				});
			}
			object obj = this.properties.get(key);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getProperty(Object)", (key != "password") ? obj : "********");
			}
			return obj;
		}

		/// <summary>
		/// Builds the connect options for MQCONNX_j. The version starts at 1 and is raised to 3 for
		/// a connection tag, 4 for SSL options and 5 for bindings credentials; each later step
		/// overwrites the version, so bindings with both a tag and a user end at 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
		private MQConnectionOptions constructCNO(string transport, URL ccdturl)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "constructCNO(String,URL)", new object[]
				{
					transport,
					ccdturl
				});
			}
			MQConnectionOptions mqconnectionOptions = new MQConnectionOptions();
			// If none of bits 0x20, 0x40 or 0x80 (mask 224) is set, 0x40 is added: a missing
			// property gives 0 and becomes 64, while 32 stays 32 unchanged.
			int num = this.getIntegerProperty("connectOptions");
			if ((num & 224) == 0)
			{
				num |= 64;
			}
			// The client transport also sets bit 0x2000000 (33554432).
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Client"))
			{
				num |= 33554432;
			}
			mqconnectionOptions.setOptions(num);
			mqconnectionOptions.setVersion(1);
			// A channel definition is built from properties only for a client connection without a
			// CCDT URL; with a URL the channel comes from the connect options set in
			// constructJmqiCNO.
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Client") && ccdturl == null)
			{
				mqconnectionOptions.setMQCD(this.constructMQCD());
			}
			object property = this.getProperty("ConnTag Property");
			int num2 = 0;
			if (property != null && property is byte[])
			{
				byte[] array = (byte[])property;
				// The tag is sent only if at least one byte is nonzero; a tag made entirely of
				// zero bytes leaves the version and tag unset.
				for (int i = 0; i < array.Length; i++)
				{
					if ((sbyte)array[i] != 0)
					{
						num2 = 1;
					}
				}
				if (num2 == 1)
				{
					mqconnectionOptions.setVersion(3);
					mqconnectionOptions.setConnTag(array);
				}
			}
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Client"))
			{
				int integerProperty = this.getIntegerProperty("KeyResetCount", 0);
				int num3 = 0;
				Boolean @boolean = (Boolean)this.getProperty("SSL Fips Required");
				if (@boolean != null)
				{
					num3 = (@boolean.booleanValue() ? 1 : 0);
				}
				// KeyResetCount must lie in 0..999999999; a value outside that range throws
				// MQException with reason 2409 before any connect attempt. A missing or
				// non-Integer property counts as 0.
				if (integerProperty < 0 || integerProperty > 999999999)
				{
					MQException ex = new MQException(MQException.MQCC_FAILED, 2409, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "constructCNO(String,URL)", ex);
					}
					throw ex;
				}
				// SSL configuration options are attached only when a reset count above zero or a
				// FIPS requirement is present; otherwise the version set earlier stands.
				if (integerProperty > 0 || num3 != 0)
				{
					mqconnectionOptions.setVersion(4);
					MQSSLConfigurationOptions mqsslconfigurationOptions = new MQSSLConfigurationOptions();
					mqsslconfigurationOptions.setKeyResetCount(integerProperty);
					if (num3 != 0)
					{
						mqsslconfigurationOptions.setFipsRequired(num3 != 0);
					}
					mqsslconfigurationOptions.setVersion(2);
					mqconnectionOptions.setMQSCO(mqsslconfigurationOptions);
				}
			}
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Bindings"))
			{
				string userName = this.getStringProperty("userID", null);
				string password = this.getStringProperty("password", null);
				if (Trace.isOn)
				{
					Trace.data(this, "constructCNO(String,URL)", "MQCSP UserName = ", userName);
				}
				if (userName != null && Trace.isOn)
				{
					Trace.data(this, "constructCNO(String,URL)", "MQCSP UserName length = ", Integer.toString(java.lang.String.instancehelper_length(userName)));
				}
				// Credentials go into the connection security parameters only when both values are
				// strings and the user ID is not blank after trimming; an empty password string
				// still counts.
				if (userName != null && password != null)
				{
					if (java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(userName)) > 0)
					{
						mqconnectionOptions.setVersion(5);
						MQConnectionSecurityParameters mqconnectionSecurityParameters = new MQConnectionSecurityParameters();
						mqconnectionSecurityParameters.setCSPUserId(userName);
						mqconnectionSecurityParameters.setCSPPassword(password);
						mqconnectionSecurityParameters.setAuthenticationType(1);
						mqconnectionOptions.setMQCSP(mqconnectionSecurityParameters);
						if (Trace.isOn)
						{
							Trace.data(this, "constructCNO(String,URL)", " Constructed CSP AuthType ", Integer.toString(mqconnectionSecurityParameters.getAuthenticationType()));
						}
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "constructCNO(String,URL)", mqconnectionOptions);
			}
			return mqconnectionOptions;
		}

		/// <summary>
		/// Builds the JMQI-level connect options that accompany the classic options in MQCONNX_j;
		/// MQCONNX_j reports the platform and command level back through this same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
		private com.ibm.mq.jmqi.system.JmqiConnectOptions constructJmqiCNO(string transport, URL ccdturl)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "constructJmqiCNO(String,URL)", new object[]
				{
					transport,
					ccdturl
				});
			}
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSystemEnvironment = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)MQSESSION.getJmqiEnv();
			com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions = jmqiSystemEnvironment.newJmqiConnectOptions();
			// User ID and password are copied only when non-empty, so empty strings and missing
			// values leave the defaults of newJmqiConnectOptions in place.
			string text = this.getStringProperty("userID");
			if (text != null && java.lang.String.instancehelper_length(text) > 0)
			{
				jmqiConnectOptions.setUserIdentifier(text);
			}
			string text2 = this.getStringProperty("password");
			if (text2 != null && java.lang.String.instancehelper_length(text2) > 0)
			{
				jmqiConnectOptions.setPassword(text2);
			}
			// The application name and CCDT URL are set on every call, null included.
			jmqiConnectOptions.setApplicationName(this.getStringProperty("APPNAME"));
			jmqiConnectOptions.setCcdtUrl(ccdturl);
			// For each exit kind, the "channel..." key wins when present and its matching
			// user-data key is used with it; otherwise the plain key pair is used, even when both
			// are null.
			if (this.getProperty("channelSecurityExit") != null)
			{
				jmqiConnectOptions.setSecurityExit(this.getProperty("channelSecurityExit"));
				jmqiConnectOptions.setSecurityExitUserData((string)this.getProperty("channelSecurityExitUserData"));
			}
			else
			{
				jmqiConnectOptions.setSecurityExit(this.getProperty("securityExit"));
				jmqiConnectOptions.setSecurityExitUserData((string)this.getProperty("securityExitUserData"));
			}
			if (this.getProperty("channelReceiveExit") != null)
			{
				jmqiConnectOptions.setReceiveExits(this.getProperty("channelReceiveExit"));
				jmqiConnectOptions.setReceiveExitsUserData((string)this.getProperty("channelReceiveExitUserData"));
			}
			else
			{
				jmqiConnectOptions.setReceiveExits(this.getProperty("receiveExit"));
				jmqiConnectOptions.setReceiveExitsUserData((string)this.getProperty("receiveExitUserData"));
			}
			if (this.getProperty("channelSendExit") != null)
			{
				jmqiConnectOptions.setSendExits(this.getProperty("channelSendExit"));
				jmqiConnectOptions.setSendExitsUserData((string)this.getProperty("channelSendExitUserData"));
			}
			else
			{
				jmqiConnectOptions.setSendExits(this.getProperty("sendExit"));
				jmqiConnectOptions.setSendExitsUserData((string)this.getProperty("sendExitUserData"));
			}
			if (this.getProperty("exitClasspath") != null)
			{
				jmqiConnectOptions.setExitClassPath((string)this.getProperty("exitClasspath"));
			}
			// CCSID, cert stores, socket factory and flags are applied only when present with the
			// expected type and, for the integers, positive or nonzero; anything else leaves the
			// option unset.
			int integerProperty = this.getIntegerProperty("CCSID");
			if (integerProperty > 0)
			{
				jmqiConnectOptions.setQueueManagerCCSID(integerProperty);
			}
			object property = this.getProperty("SSL CertStores");
			if (property != null && property is java.util.Collection)
			{
				jmqiConnectOptions.setCrlCertStores((java.util.Collection)property);
			}
			object property2 = this.getProperty("SSL Socket Factory");
			if (property2 != null && property2 is SSLSocketFactory)
			{
				jmqiConnectOptions.setSslSocketFactory((SSLSocketFactory)property2);
			}
			int integerProperty2 = this.getIntegerProperty("JMQI FLAGS");
			if (integerProperty2 != 0)
			{
				jmqiConnectOptions.setFlags(integerProperty2);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "constructJmqiCNO(String,URL)", jmqiConnectOptions);
			}
			return jmqiConnectOptions;
		}

		/// <summary>
		/// Builds a client channel definition from the properties; only constructCNO calls it, for
		/// a client connection without a CCDT URL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
		private MQChannelDefinition constructMQCD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "constructMQCD()");
			}
			MQChannelDefinition channelDefinition = new MQChannelDefinition();
			channelDefinition.maxMessageLength = 104857600;
			// The channel name is passed through setStringToLength with length 20.
			channelDefinition.channelName = this.getStringProperty("channel", "", 20);
			channelDefinition.queueManagerName = this.qmgrName;
			// The connection name takes the form host(port). For example, with no hostname and no
			// port it becomes "localhost(1414)", and hostname "qm1" with port 1415 gives
			// "qm1(1415)". A port stored as something other than Integer counts as missing.
			channelDefinition.connectionName = this.getStringProperty("hostname", "");
			if (channelDefinition.connectionName == null || java.lang.String.instancehelper_equals(channelDefinition.connectionName, ""))
			{
				channelDefinition.connectionName = "localhost";
			}
			int port = this.getIntegerProperty("port", -1);
			if (port == -1)
			{
				port = 1414;
			}
			channelDefinition.connectionName = channelDefinition.connectionName + "(" + Integer.toString(port) + ")";
			string userName = this.getStringProperty("userID", "");
			string password = this.getStringProperty("password", "");
			if (Trace.isOn)
			{
				Trace.data(this, "constructMQCD()", "Setting CD.userID = ", userName);
			}
			channelDefinition.remoteUserId = userName;
			if (Trace.isOn)
			{
				Trace.data(this, "constructMQCD()", "Setting CD.remotePassword = ", "********");
			}
			channelDefinition.remotePassword = password;
			string cipherSuite = this.getStringProperty("SSL Cipher Suite");
			// A non-blank cipher suite must map to a cipher spec under the current FIPS setting;
			// if it does not, MQException reason 2400 is thrown. A null or blank suite is not
			// checked and is stored as it is.
			if (cipherSuite != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(cipherSuite)) > 0)
			{
				Boolean fipsProperty = (Boolean)this.getProperty("SSL Fips Required");
				bool fipsRequired = fipsProperty != null && fipsProperty.booleanValue();
				if (JmqiUtils.toCipherSpec(cipherSuite, fipsRequired) == null)
				{
					MQException ex = new MQException(MQException.MQCC_FAILED, 2400, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "constructMQCD()", ex);
					}
					throw ex;
				}
			}
			channelDefinition.sslCipherSuite = cipherSuite;
			channelDefinition.sslPeerName = this.getStringProperty("SSL Peer Name");
			// The compression lists are cast directly, so a value that is not a Vector fails here
			// with a cast exception.
			channelDefinition.hdrCompList = (Vector)this.getProperty("Header Compression Property");
			channelDefinition.msgCompList = (Vector)this.getProperty("Message Compression Property");
			channelDefinition.localAddress = this.getStringProperty("Local Address Property");
			// Defaults to 10 when the property is absent or not an Integer.
			channelDefinition.sharingConversations = this.getIntegerProperty("sharingConversations", 10);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "constructMQCD()", channelDefinition);
			}
			return channelDefinition;
		}
		
		/// <summary>
		/// Returns the stored value only when it is a string; for example, an Integer stored under
		/// "channel" yields defaultValue instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStringProperty(object key, string defaultValue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object,String)", new object[]
				{
					key,
					defaultValue
				});
			}
			object property = this.getProperty(key);
			string text;
			if (property != null && property is string)
			{
				text = (string)property;
			}
			else
			{
				text = defaultValue;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object,String)", (key != "password") ? text : "********");
			}
			return text;
		}
		
		/// <summary>
		/// Synchronized so that concurrent callers share one metadata object, which is created on
		/// first use and kept for the life of this connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual ManagedConnectionMetaData getMetaData()
		{
			if (this.metaData == null)
			{
				this.metaData = new MQManagedConnectionMetaData(this);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getMetaData()", "getter", this.metaData);
			}
			return this.metaData;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual string getStringProperty(object key, string defaultValue, int maxLength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object,String,int)", new object[]
				{
					key,
					defaultValue,
					Integer.valueOf(maxLength)
				});
			}
			// The looked-up string, or the default, is passed through MQSESSION.setStringToLength
			// with maxLength.
			string text = MQSESSION.setStringToLength(this.getStringProperty(key, defaultValue), maxLength);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getStringProperty(Object,String,int)", (key != "password") ? text : "********");
			}
			return text;
		}
		
		/// <summary>
		/// A missing or non-Integer value gives 0, which the option builders read as not set, for
		/// example a CCSID of 0 is not applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int getIntegerProperty(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getIntegerProperty(Object)", new object[]
				{
					key
				});
			}
			int integerProperty = this.getIntegerProperty(key, 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getIntegerProperty(Object)", Integer.valueOf(integerProperty));
			}
			return integerProperty;
		}
		
		/// <summary>
		/// Only java.lang.Integer values count; a stored string such as "1414" falls back to
		/// defaultValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getIntegerProperty(object key, int defaultValue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getIntegerProperty(Object,int)", new object[]
				{
					key,
					Integer.valueOf(defaultValue)
				});
			}
			object property = this.getProperty(key);
			int result;
			if (property != null && property is Integer)
			{
				result = ((Integer)property).intValue();
			}
			else
			{
				result = defaultValue;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getIntegerProperty(Object,int)", Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Null is rejected. Vector.addElement appends without checking, so a listener added twice
		/// is called twice for each event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addMQConnectionEventListener(MQConnectionEventListener listener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "addMQConnectionEventListener(MQConnectionEventListener)", new object[]
				{
					listener
				});
			}
			if (listener == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "addMQConnectionEventListener(MQConnectionEventListener)", ex);
				}
				throw ex;
			}
			this.mqListeners.addElement(listener);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "addMQConnectionEventListener(MQConnectionEventListener)");
			}
		}
		
		/// <summary>
		/// Vector.removeElement drops only the first matching entry, so a listener added twice must
		/// be removed twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeMQConnectionEventListener(MQConnectionEventListener listener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "removeMQConnectionEventListener(MQConnectionEventListener)", new object[]
				{
					listener
				});
			}
			if (listener == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "removeMQConnectionEventListener(MQConnectionEventListener)", ex);
				}
				throw ex;
			}
			this.mqListeners.removeElement(listener);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "removeMQConnectionEventListener(MQConnectionEventListener)");
			}
		}
		
		/// <summary>
		/// Closes every queue manager handed out and disconnects the handle. Error events are
		/// switched off first so that failures while cleaning up the queue managers do not reach
		/// listeners.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual void destroy()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "destroy()");
			}
			Pint pint = new Pint();
			Pint pint2 = new Pint();
			this.allowErrorEvents = false;
			Thread.MemoryBarrier();
			Enumeration enumeration = this.qmgrs.elements();
			while (enumeration.hasMoreElements())
			{
				MQQueueManager mqqueueManager = (MQQueueManager)enumeration.nextElement();
				MQQueueManager mqqueueManager2;
				// Each queue manager is cleaned up while holding its own monitor, so its cleanup
				// does not run alongside other code that locks the same object.
				Monitor.Enter(mqqueueManager2 = mqqueueManager);
				try
				{
					if (mqqueueManager.isConnected())
					{
						mqqueueManager.cleanup();
					}
				}
				finally
				{
					Monitor.Exit(mqqueueManager2);
				}
			}
			// The list is emptied before the connected check, so even a call that then fails with
			// IllegalStateException leaves no queue managers recorded.
			this.qmgrs.removeAllElements();
			// Disconnecting needs a live handle; a second destroy, or a destroy after a failed
			// state change, throws IllegalStateException with message MQJI040.
			if (this.connected)
			{
				this.session.MQDISC(this.Hconn, pint, pint2);
			}
			else
			{
				string nlsmsg = MQException.getNLSMsg("MQJI040");
				IllegalStateException ex = new IllegalStateException(nlsmsg);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "destroy()", ex, 1);
				}
				throw ex;
			}
			this.session.getLastJmqiException();
			// The state is cleared whether or not MQDISC succeeded; afterwards getMQSESSION
			// returns null and any failure code is still thrown below.
			this.connected = false;
			this.session = null;
			Thread.MemoryBarrier();
			if (pint.x != 0 || pint2.x != 0)
			{
				throw new MQException(pint.x, pint2.x, this, global::com.ibm.mq.@internal.MQCommonServices.jmqiEnv.getLastException());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "destroy()");
			}
		}

		/// <summary>
		/// Hands out a new MQQueueManager built from this connection. The state checks run in
		/// order: connected (MQJI040), reusable (MQJI042), then suitable for the request against
		/// the stored factory (MQJI039).
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual object getConnection(ConnectionRequestInfo cxRequestInfo)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", new object[]
				{
					cxRequestInfo
				});
			}
			if (!this.connected)
			{
				string nlsmsg = MQException.getNLSMsg("MQJI040");
				IllegalStateException ex = new IllegalStateException(nlsmsg);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", ex, 1);
				}
				throw ex;
			}
			if (!this.reusable)
			{
				string nlsmsg2 = MQException.getNLSMsg("MQJI042");
				IllegalStateException ex2 = new IllegalStateException(nlsmsg2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", ex2, 2);
				}
				throw ex2;
			}
			if (!this.isSuitable(cxRequestInfo, this.initialMCF))
			{
				string nlsmsg3 = MQException.getNLSMsg("MQJI039");
				IllegalStateException ex3 = new IllegalStateException(nlsmsg3);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", ex3, 3);
				}
				throw ex3;
			}
			MQQueueManager mqqueueManager;
			try
			{
				mqqueueManager = new MQQueueManager(this);
			}
			catch (MQException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", ex4);
				}
				ResourceException resourceException = ReasonCodeInfo.getResourceException(ex4);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", resourceException, 4);
				}
				throw resourceException;
			}
			// The new queue manager is recorded so that cleanup, destroy and finalize can clean it
			// up, and error events are turned on from this point.
			this.qmgrs.addElement(mqqueueManager);
			this.allowErrorEvents = true;
			Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "getConnection(javax.resource.spi.ConnectionRequestInfo)", mqqueueManager);
			}
			return mqqueueManager;
		}
		
		/// <summary>
		/// Readies the connection for reuse: cleans up and forgets every handed-out queue manager,
		/// then backs out the unit of work on the handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual void cleanup()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "cleanup()");
			}
			Pint pint = new Pint();
			Pint pint2 = new Pint();
			this.allowErrorEvents = false;
			Thread.MemoryBarrier();
			Enumeration enumeration = this.qmgrs.elements();
			while (enumeration.hasMoreElements())
			{
				MQQueueManager mqqueueManager = (MQQueueManager)enumeration.nextElement();
				MQQueueManager mqqueueManager2;
				Monitor.Enter(mqqueueManager2 = mqqueueManager);
				try
				{
					if (mqqueueManager.isConnected())
					{
						mqqueueManager.cleanup();
					}
				}
				finally
				{
					Monitor.Exit(mqqueueManager2);
				}
			}
			this.qmgrs.removeAllElements();
			// A SINGLE_THREAD connection refuses cleanup with MQJI042, but only after its queue
			// managers have already been cleaned up and removed above.
			string text = this.getStringProperty("Thread access");
			if (text != null && java.lang.String.instancehelper_equals(text, "SINGLE_THREAD"))
			{
				if (Trace.isOn)
				{
					Trace.data(this, "cleanup()", "cleanup attempted on SINGLE_THREAD MQManagedConnection", "");
				}
				string nlsmsg = MQException.getNLSMsg("MQJI042");
				IllegalStateException ex = new IllegalStateException(nlsmsg);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "cleanup()", ex, 1);
				}
				throw ex;
			}
			// The backout runs before the reusable check, so a connection marked not reusable is
			// still backed out and then reported with MQJI042.
			if (this.connected)
			{
				this.session.MQBACK(this.Hconn.getHconn(), pint, pint2);
			}
			else
			{
				string nlsmsg2 = MQException.getNLSMsg("MQJI040");
				IllegalStateException ex2 = new IllegalStateException(nlsmsg2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "cleanup()", ex2, 2);
				}
				throw ex2;
			}
			if (!this.reusable)
			{
				string nlsmsg3 = MQException.getNLSMsg("MQJI042");
				IllegalStateException ex3 = new IllegalStateException(nlsmsg3);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "cleanup()", ex3, 3);
				}
				throw ex3;
			}
			if (pint.x != 0 || pint2.x != 0)
			{
				// Reason 2012 from the backout is tolerated; any other failure throws MQException
				// with the session's last JMQI exception.
				if (pint2.x != 2012)
				{
					this.session.getLastJmqiException();
					throw new MQException(pint.x, pint2.x, this, this.session.getLastJmqiException());
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "cleanup()");
			}
		}
		
		/// <summary>
		/// Not supported: always throws NotSupportedException with message MQJI041 naming this
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual void associateConnection(object connection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "associateConnection(Object)", new object[]
				{
					connection
				});
			}
			string nlsmsg = MQException.getNLSMsg("MQJI041", "associateConnection");
			NotSupportedException ex = new NotSupportedException(nlsmsg);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "associateConnection(Object)", ex);
			}
			throw ex;
		}
		
		/// <summary>
		/// Not supported: always throws NotSupportedException with message MQJI041 naming this
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual XAResource getXAResource()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getXAResource()");
			}
			string nlsmsg = MQException.getNLSMsg("MQJI041", "getXAResource");
			NotSupportedException ex = new NotSupportedException(nlsmsg);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getXAResource()", ex);
			}
			throw ex;
		}
		
		/// <summary>
		/// Not supported: always throws NotSupportedException with message MQJI041 naming this
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual LocalTransaction getLocalTransaction()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "getLocalTransaction()");
			}
			string nlsmsg = MQException.getNLSMsg("MQJI041", "getLocalTransaction");
			NotSupportedException ex = new NotSupportedException(nlsmsg);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQManagedConnectionJ11", "getLocalTransaction()", ex);
			}
			throw ex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
		public virtual PrintWriter getLogWriter()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getLogWriter()", "getter", this.logWriter);
			}
			return this.logWriter;
		}
		
		/// <summary>
		/// Tells every listener that qmgr was closed, then stops tracking it. If a listener throws,
		/// the exception propagates and qmgr stays in qmgrs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void fireConnectionClosedEvent(MQQueueManager qmgr, bool calledFromFinalizer)
		{
			int num = calledFromFinalizer ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "fireConnectionClosedEvent(MQQueueManager,boolean)", new object[]
				{
					qmgr,
					Boolean.valueOf(num != 0)
				});
			}
			Vector vector;
			// The listener list is copied while holding the same monitor that the synchronized
			// methods use, and the copy is iterated, so listeners added or removed during a
			// callback do not disturb the loop.
			lock (this)
			{
				vector = (Vector)this.mqListeners.clone();
			}
			Iterator iterator = vector.iterator();
			while (iterator.hasNext())
			{
				MQConnectionEventListener mqconnectionEventListener = (MQConnectionEventListener)iterator.next();
				mqconnectionEventListener.connectionClosed(this, qmgr, num != 0);
			}
			this.qmgrs.removeElement(qmgr);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "fireConnectionClosedEvent(MQQueueManager,boolean)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void fireConnectionErrorEvent(MQQueueManager qmgr, java.lang.Exception exception)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "fireConnectionErrorEvent(MQQueueManager,Exception)", new object[]
				{
					qmgr,
					exception
				});
			}
			// Events are delivered only while allowErrorEvents is true, that is, after a
			// getConnection and before the next cleanup or destroy; at other times they are
			// silently dropped.
			if (this.allowErrorEvents)
			{
				Vector vector;
				lock (this)
				{
					vector = (Vector)this.mqListeners.clone();
				}
				Enumeration enumeration = vector.elements();
				while (enumeration.hasMoreElements())
				{
					MQConnectionEventListener mqconnectionEventListener = (MQConnectionEventListener)enumeration.nextElement();
					mqconnectionEventListener.connectionErrorOccurred(this, qmgr, exception);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "fireConnectionErrorEvent(MQQueueManager,Exception)");
			}
		}
		
		/// <summary>
		/// Releases resources for a connection that was never destroyed: cleans up the queue
		/// managers, optionally backs out, and then calls destroy. Java exceptions from that
		/// sequence are traced and swallowed; any other exception propagates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void finalize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "finalize()");
			}
			Pint pint = new Pint();
			Pint pint2 = new Pint();
			Enumeration enumeration = this.qmgrs.elements();
			while (enumeration.hasMoreElements())
			{
				MQQueueManager mqqueueManager = (MQQueueManager)enumeration.nextElement();
				MQQueueManager mqqueueManager2;
				Monitor.Enter(mqqueueManager2 = mqqueueManager);
				try
				{
					if (mqqueueManager.isConnected())
					{
						mqqueueManager.cleanup();
					}
					// The monitor is released on both the normal and the exception path, matching
					// the try/finally pattern used in cleanup and destroy.
					Monitor.Exit(mqqueueManager2);
				}
				catch
				{
					Monitor.Exit(mqqueueManager2);
					throw;
				}
			}
			this.qmgrs.removeAllElements();
			if (this.connected)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "finalize()", "implicit disconnect", "");
				}
				try
				{
					// Backout runs only when MQSESSION asks for backout on implicit disconnect;
					// reason 2012 is tolerated, while any other failure throws into the catch
					// below, so destroy is skipped in that case.
					if (MQSESSION.backoutOnImplicitDisc())
					{
						if (Trace.isOn)
						{
							Trace.data(this, "finalize()", "Backout on implicit disconnect", "");
						}
						this.session.MQBACK(this.Hconn.getHconn(), pint, pint2);
						if (pint.x != 0)
						{
							if (pint2.x == 2012)
							{
								if (Trace.isOn)
								{
									Trace.data(this, "finalize()", "Backout on implicit disconnect not performed due to environment", "");
								}
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.data(this, "finalize()", "Backout on implicit disconnect failed", "");
								}
								this.session.getLastJmqiException();
								throw new MQException(pint.x, pint2.x, this, this.session.getLastJmqiException());
							}
						}
					}
					this.destroy();
				}
				catch (System.Exception x3)
				{
					java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(x3, 0);
					if (ex == null)
					{
						throw;
					}
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.MQManagedConnectionJ11", "finalize()", ex);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "finalize()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isConnected()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "isConnected()", "getter", Boolean.valueOf(this.connected));
			}
			return this.connected;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQSESSION getMQSESSION()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getMQSESSION()", "getter", this.session);
			}
			return this.session;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Phconn getHConn()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getHConn()", "getter", this.Hconn);
			}
			return this.Hconn;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getQmgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "getQmgrName()", "getter", this.qmgrName);
			}
			return this.qmgrName;
		}
		
		/// <summary>
		/// Once called, isSuitable returns false, and getConnection and cleanup throw MQJI042;
		/// nothing in this class sets the flag back to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNotReusable()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQManagedConnectionJ11", "setNotReusable()");
			}
			this.reusable = false;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQManagedConnectionJ11", "setNotReusable()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isReusable()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQManagedConnectionJ11", "isReusable()", "getter", Boolean.valueOf(this.reusable));
			}
			return this.reusable;
		}

		/// <summary>
		/// Traces the sccsid constant when the class is initialized.
		/// </summary>
		static MQManagedConnectionJ11()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQManagedConnectionJ11", "static", "SCCS id", sccsid);
			}
		}
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQManagedConnectionJ11.java";
		
		private string qmgrName;
		
		/// <summary>
		/// Volatile; set once by the constructor and cleared to null by destroy.
		/// </summary>
		private volatile MQSESSION session;
		
		/// <summary>
		/// Connection handle holder filled by MQCONNX_j and passed to every later session call.
		/// </summary>
		private Phconn Hconn;
		
		/// <summary>
		/// Volatile; becomes true at the end of a successful constructor and false again in
		/// destroy.
		/// </summary>
		private volatile bool connected;
		
		/// <summary>
		/// The caller's property table, read by every property getter.
		/// </summary>
		[Signature("Ljava/util/Hashtable<Ljava/lang/String;Ljava/lang/Object;>;")]
		private Hashtable properties;
		
		private bool reusable;
		
		/// <summary>
		/// Queue managers handed out by getConnection and not yet closed; emptied by cleanup,
		/// destroy and finalize.
		/// </summary>
		[Signature("Ljava/util/Vector<Lcom/ibm/mq/MQQueueManager;>;")]
		internal Vector qmgrs;
		
		internal ConnectionRequestInfo initialCxReqInf;
		
		/// <summary>
		/// Clone of the creating factory, compared in isSuitable.
		/// </summary>
		internal MQManagedConnectionFactory initialMCF;
		
		internal PrintWriter logWriter;
		
		/// <summary>
		/// Created lazily by getMetaData.
		/// </summary>
		internal ManagedConnectionMetaData metaData;
		
		[Signature("Ljava/util/Vector<Lcom/ibm/mq/MQConnectionEventListener;>;")]
		internal Vector mqListeners;
		
		/// <summary>
		/// Gates fireConnectionErrorEvent; set by getConnection and cleared by cleanup and destroy.
		/// </summary>
		internal volatile bool allowErrorEvents;
		
		/// <summary>
		/// -1 until the constructor fills it from the connect options or the inquiry.
		/// </summary>
		private int cmdLevel;
		
		private int platform;
	}
}
