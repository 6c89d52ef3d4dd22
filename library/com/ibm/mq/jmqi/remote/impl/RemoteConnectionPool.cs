/*
 * Keeps one shared registry of connection specifications and hands out sessions through them.
 * getSession builds a specification from the channel, TLS and user settings, swaps it for an equal
 * one already registered so that matching requests reuse the same instance, and then asks that
 * instance for a session outside the lock. removeSpec takes specifications out again, and both
 * methods guard the map by locking on the pool itself, so only one thread touches it at a time.
 * After the session is obtained, the specification is put back if it went missing in the meantime.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.api;
using javax.net.ssl;
using j =global::java;

namespace com.ibm.mq.jmqi.remote.impl
{
	[SourceFile("RemoteConnectionPool.java")]
	public class RemoteConnectionPool : JmqiObject
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteConnectionPool.java";

		/// <summary>
		/// Protocol object passed through to each specification's getSession; assigned only in the
		/// constructor.
		/// </summary>
		private RemoteFAP fap;

		/// <summary>
		/// Maps each specification to itself so that a lookup with an equal key returns the stored,
		/// canonical instance; what counts as equal is defined by RemoteConnectionSpecification.
		/// </summary>
		[Signature("Ljava/util/HashMap<Lcom/ibm/mq/jmqi/remote/impl/RemoteConnectionSpecification;Lcom/ibm/mq/jmqi/remote/impl/RemoteConnectionSpecification;>;")]
		private j.util.HashMap allConnectionSpecs;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeStatics()
		{
		}

		[LineNumberTable(new byte[]
		{
			34, 233, 47, 231, 72, 235, 74, 103, 190, 135,
			103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteConnectionPool(JmqiEnvironment jmqiEnv, RemoteFAP fap)
			: base(jmqiEnv)
		{
			RemoteConnectionPool remoteConnectionPool = this;
			this.fap = null;
			allConnectionSpecs = new j.util.HashMap();
			if (Trace.isOn)
			{
				Trace.entry(remoteConnectionPool, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "<init>(JmqiEnvironment,RemoteFAP)", new object[]
				{
					jmqiEnv,
					fap
				});
			}
			this.fap = fap;
			if (Trace.isOn)
			{
				Trace.exit(remoteConnectionPool, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "<init>(JmqiEnvironment,RemoteFAP)");
			}
		}

		/// <summary>
		/// Only the arguments used to build the specification (mqcd, mqsco, flags, SSL factory and
		/// cert stores, user id, password, ccsid) decide which specification is reused; qMgrName,
		/// connect options, exits and maxFapLevel go only to the session request. connectOptions
		/// must not be null, since its options are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		}), Signature("(Lcom/ibm/mq/jmqi/remote/impl/RemoteTls;Lcom/ibm/mq/jmqi/MQCNO;Lcom/ibm/mq/exits/MQCSP;Lcom/ibm/mq/exits/MQCD;Lcom/ibm/mq/jmqi/MQSCO;Ljava/lang/String;ILjavax/net/ssl/SSLSocketFactory;Ljava/util/Collection<*>;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;II)Lcom/ibm/mq/jmqi/remote/impl/RemoteSession;"), LineNumberTable(new byte[]
		{
			83, 106, 255, 126, 72, 159, 3, 136, 110, 114,
			103, 177, 162, 110, 103, 241, 69, 149, 255, 8,
			69, 104, 110, 142, 143, 103, 209
		})]
		public virtual RemoteSession getSession(RemoteTls tls, MQCNO connectOptions, com.ibm.mq.exits.MQCSP mqcsp, MQCD mqcd, MQSCO mqsco, string qMgrName, int jmqiFlags, SSLSocketFactory sslSocketFactory, j.util.Collection sslCertStores, string uidFlowUserid, string uidFlowPassword, object securityExit, string securityExitUserData, object sendExits, string sendExitsUserData, object receiveExits, string receiveExitsUserData, string exitClassPath, int ccsid, int maxFapLevel)
		{
			if (Trace.isOn)
			{
				// A non-null password is traced as asterisks and a null one as null, so the trace
				// shows whether a password was given without revealing it.
				object obj = uidFlowPassword != null ? "********" : uidFlowPassword;
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "getSession(RemoteTls,MQCNO,MQCSP,MQCD,MQSCO,String,int,SSLSocketFactory,Collection<?>,String,String,Object,String,Object,String,Object,String,String,int,int)", new object[]
				{
					tls,
					connectOptions,
					mqcsp,
					mqcd,
					mqsco,
					qMgrName,
					j.lang.Integer.valueOf(jmqiFlags),
					sslSocketFactory,
					sslCertStores,
					uidFlowUserid,
					obj,
					securityExit,
					securityExitUserData,
					sendExits,
					sendExitsUserData,
					receiveExits,
					receiveExitsUserData,
					exitClassPath,
					j.lang.Integer.valueOf(ccsid),
					j.lang.Integer.valueOf(maxFapLevel)
				});
			}
			RemoteConnectionSpecification.DoNothing();
			// This fresh object ends up only as a lookup key when an equal one is already
			// registered.
			RemoteConnectionSpecification connectionSpecification = new RemoteConnectionSpecification(env, this, mqcd, mqsco, jmqiFlags, sslSocketFactory, sslCertStores, uidFlowUserid, uidFlowPassword, ccsid);
			j.lang.Object @object = this;
			// Locks on the pool, the same monitor removeSpec uses, so lookups, insertions and
			// removals never interleave.
			Monitor.Enter(@object);
			try
			{
				if (allConnectionSpecs.containsKey(connectionSpecification))
				{
					// Replace the new object with the registered one; for example, two calls with
					// equal settings both end up using the first call's instance.
					connectionSpecification = (RemoteConnectionSpecification)allConnectionSpecs.@get(connectionSpecification);
					if (Trace.isOn)
					{
						Trace.data(this, "getSession(RemoteTls,MQCNO,MQCSP,MQCD,MQSCO,String,int,SSLSocketFactory,Collection<?>,String,String,Object,String,Object,String,Object,String,String,int,int)", "A suitable spec was found", connectionSpecification);
					}
				}
				else
				{
					// No match, so this instance becomes the canonical entry for its settings.
					allConnectionSpecs.put(connectionSpecification, connectionSpecification);
					if (Trace.isOn)
					{
						Trace.data(this, "getSession(RemoteTls,MQCNO,MQCSP,MQCD,MQSCO,String,int,SSLSocketFactory,Collection<?>,String,String,Object,String,Object,String,Object,String,String,int,int)", "A suitable spec was not found - adding this one", connectionSpecification);
					}
				}
				Monitor.Exit(@object);
			}
			catch
			{
				Monitor.Exit(@object);
				throw;
			}
			// Called without the pool lock held, so a slow connect through one specification does
			// not block lookups or removals by other threads.
			RemoteSession remoteSession = connectionSpecification.getSession(tls, mqcsp, fap, qMgrName, connectOptions.getOptions(), maxFapLevel, securityExit, securityExitUserData, sendExits, sendExitsUserData, receiveExits, receiveExitsUserData, exitClassPath);
			j.lang.Object object2 = this;
			Monitor.Enter(object2);
			try
			{
				// removeSpec may have dropped the specification while the session was being
				// obtained; putting it back keeps the one just used findable for later calls.
				if (!allConnectionSpecs.containsKey(connectionSpecification))
				{
					allConnectionSpecs.put(connectionSpecification, connectionSpecification);
				}
			}
			catch
			{
				// Release the monitor on any failure before rethrowing, so the pool is not left
				// locked.
				Monitor.Exit(object2);
				throw;
			}
			Monitor.Exit(object2);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "getSession(RemoteTls,MQCNO,MQCSP,MQCD,MQSCO,String,int,SSLSocketFactory,Collection<?>,String,String,Object,String,Object,String,Object,String,String,int,int)", remoteSession);
			}
			return remoteSession;
		}

		[LineNumberTable(new byte[]
		{
			160, 70, 103, 186, 104, 109, 143, 103, 176
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void removeSpec(RemoteConnectionSpecification aspec)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "removeSpec(RemoteConnectionSpecification)", new object[]
				{
					aspec
				});
			}
			j.lang.Object @object = this;
			Monitor.Enter(@object);
			try
			{
				allConnectionSpecs.remove(aspec);
			}
			catch
			{
				Monitor.Exit(@object);
				throw;
			}
			Monitor.Exit(@object);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "removeSpec(RemoteConnectionSpecification)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 187, 103, 187
		})]
		static RemoteConnectionPool()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool", "static", "SCCS id", sccsid);
			}
		}
	}
}
