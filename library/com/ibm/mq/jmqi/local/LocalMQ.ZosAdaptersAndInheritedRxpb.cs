/*
 * Chooses and sets up the native z/OS adapter that LocalMQ binds to, handles one-time
 * initialisation, and builds the recovery parameter block (RXPB) used when a connection inherits a
 * transaction context. Adapter choice uses two configuration values: the server-type property
 * decides the environment code, and the requested-adapter property, when set, names the adapter.
 * The 64-bit path uses only configuration, while the 32-bit path also runs a privileged lookup and
 * asks the native layer what it detects. getInheritedRxpb keeps a per-thread map from queue
 * manager name to context token, tied to one transaction id, so connections to the same queue
 * manager in that transaction share a token. castUnexpectedException writes a failure record and
 * then always throws.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi;
using IKVM.Attributes;
using java.lang;
using java.security;
using java.util;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 162, 168, 103, 144, 134, 130, 140, 108, 99, 103, 159, 16, 98, 130, 103, 144, 162, 108, 102, 100, 115, 101, 100, 115, 101, 100, 115, 133, 159, 29, 103, 176, 103, 147, 200, 103, 191, 6, 172, 109, 
		115, 101, 109, 115, 101, 109, 115, 101, 109, 115, 101, 109, 115, 101, 109, 115, 197, 191, 25, 103, 176, 103, 147, 200, 103, 146 })]
        protected internal virtual com.ibm.mq.jmqi.local.@internal.adapters.Adapter get390Adapter64()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter64()");
			}
			// Environment code 3 means the server-type property is set, and 1 means it is absent.
			// In this method those are the only two values the code can reach.
			com.ibm.mq.jmqi.@internal.Configuration configuration = env.getConfiguration();
			string stringValue = configuration.getStringValue(com.ibm.mq.jmqi.@internal.Configuration.webSphereServerTypeProperty);
			int num;
			if (stringValue != null)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "get390Adapter64()", new StringBuilder().append("WebSphere detected - com.ibm.websphere.ServerType is ").append(stringValue).append("").toString());
				}
				num = 3;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.data(this, "get390Adapter64()", "WebSphere not detected - assuming batch");
				}
				num = 1;
			}
			// A requested adapter overrides the environment default. In 64-bit mode every listed
			// name is accepted whatever the environment code is.
			string text = configuration.getStringValue(com.ibm.mq.jmqi.@internal.Configuration.requestedAdapterProperty);
			com.ibm.mq.jmqi.local.@internal.adapters.Adapter result;
			if (text == null)
			{
				// Each branch calls the adapter class's static initialiser before constructing it,
				// so the class's shared state exists before the instance uses it.
				if (num == 3)
				{
					com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter64.InitializeWas64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter64(env, this);
				}
				else if (num == 1)
				{
					com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter64.InitializeBatch64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter64(env, this);
				}
				else if (num == 2)
				{
					com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter64.InitializeCics64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter64(env, this);
				}
				else
				{
					JmqiException exception = new JmqiException(env, JmqiException.AMQ6271, new string[]
					{
						"requestedAdapter:null",
						Integer.toString(num),
						null,
						null,
						null
					}, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2012, null);
					if (Trace.isOn)
					{
						Trace.data(this, "get390Adapter64()", "In 64-bit mode, but did not detect WebSphere");
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter64()", exception, 1);
					}
					throw exception;
				}
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.data(this, "get390Adapter64()", new StringBuilder().append("com.ibm.mq.adapter is ").append(text).toString());
				}
				// Trimming and lowercasing let values such as " RRS " or "Batch" match the
				// literals below.
				text = text.Trim().ToLower();
				if (text.Equals("batch"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter64.InitializeBatch64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter64(env, this);
				}
				else if (text.Equals("rrs"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter64.InitializeWas64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter64(env, this);
				}
				else if (text.Equals("internalrrs"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.InternalRRSAdapter64.InitializeInternalRRS64();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.InternalRRSAdapter64(env, this);
				}
				else if (text.Equals("externalrrs"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.ExternalRRSAdapter64.InitializeExternalRRS64();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.ExternalRRSAdapter64(env, this);
				}
				else if (text.Equals("wmb"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.WMBAdapter64.InitializeWmb64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.WMBAdapter64(env, this);
				}
				else if (text.Equals("cics"))
				{
					com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter64.InitializeCics64Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter64(env, this);
				}
				else
				{
					// Any other name, for example "foo" with no server type set, raises AMQ6271
					// with reason 2012 and inserts "foo" and "1", so the rejected value and the
					// environment code can be seen.
					JmqiException exception = new JmqiException(env, JmqiException.AMQ6271, new string[]
					{
						text,
						Integer.toString(num),
						null,
						null,
						null
					}, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2012, null);
					if (Trace.isOn)
					{
						Trace.data(this, "get390Adapter64()", "Not permitted to use non-RRS adapter in 64-bit mode");
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter64()", exception, 2);
					}
					throw exception;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter64()", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 163, 16, 103, 144, 102, 108, 130, 98, 246, 111, 99, 104, 98, 103, 146, 231, 70, 109, 100, 103, 143, 112, 99, 130, 
		112, 131, 130, 103, 103, 109, 106, 109, 146, 195, 109, 100, 151, 114, 130, 114, 130, 178, 133, 103, 103, 109, 106, 109, 146, 110, 110, 109, 
		114, 133, 110, 104, 114, 133, 110, 109, 114, 133, 110, 109, 114, 133, 110, 106, 114, 130, 110, 106, 242, 75, 110, 103, 109, 106, 109, 105, 
		105, 109, 103, 147, 168, 113, 103, 145 })]
        protected internal virtual com.ibm.mq.jmqi.local.@internal.adapters.Adapter get390Adapter()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter()");
			}
			// result stays null until a branch below assigns it. The check near the end turns any
			// null into an error.
			com.ibm.mq.jmqi.@internal.Configuration configuration = env.getConfiguration();
			com.ibm.mq.jmqi.local.@internal.adapters.Adapter result = null;
			// The lookup runs as a privileged action and reports failure by returning an exception
			// rather than throwing it. A non-null result is rethrown here, before any detection
			// happens.
			JmqiException exception = (JmqiException)AccessController.doPrivileged(new AdapterLookupAction(this));
			if (exception != null)
			{
				JmqiException ex2 = exception;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter()", ex2, 1);
				}
				throw ex2;
			}
			string stringValue = configuration.getStringValue(com.ibm.mq.jmqi.@internal.Configuration.webSphereServerTypeProperty);
			int num;
			// When no server type is configured, the native layer is asked which adapter it
			// detects. Only an exact match with getZosCicsLibraryName() gives code 2, and anything
			// else falls back to code 1.
			if (stringValue == null)
			{
				string text = com.ibm.mq.jmqi.local.@internal.@base.Native.adapter_detect();
				if (text.Equals(getZosCicsLibraryName()))
				{
					Trace.data(this, "get390Adapter()", "CICS detected");
					num = 2;
				}
				else
				{
					Trace.data(this, "get390Adapter()", "Neither CICS nor WebSphere detected");
					num = 1;
				}
			}
			else
			{
				if (Trace.isOn)
				{
					StringBuffer stringBuffer = new StringBuffer();
					stringBuffer.append("WebSphere detected - com.ibm.websphere.ServerType is '");
					stringBuffer.append(stringValue);
					stringBuffer.append("'");
					Trace.data(this, "get390Adapter()", stringBuffer.ToString());
				}
				num = 3;
			}
			string text2 = configuration.getStringValue(com.ibm.mq.jmqi.@internal.Configuration.requestedAdapterProperty);
			if (text2 == null)
			{
				// The code is always 1, 2 or 3 here, so with no requested adapter one of the three
				// 32-bit adapters is always chosen.
				switch (num)
				{
				case 1:
					com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter32.InitializeBatch32Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter32(env, this);
					break;
				case 2:
					com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter32.InitializeCics32Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter32(env, this);
					break;
				case 3:
					com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter32.InitializeWas32Statics();
					result = new com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter32(env, this);
					break;
				}
			}
			else
			{
				if (Trace.isOn)
				{
					StringBuffer stringBuffer2 = new StringBuffer();
					stringBuffer2.append("com.ibm.mq.adapter is '");
					stringBuffer2.append(text2);
					stringBuffer2.append("'");
					Trace.data(this, "get390Adapter()", stringBuffer2.ToString());
				}
				// Unlike the 64-bit path, a requested name is honoured only when it fits the
				// detected environment. "cics" requires code 2, and every other name requires code
				// 1 or 3. A mismatch, or an unknown name, leaves result null.
				text2 = text2.Trim().ToLower();
				if (text2.Equals("batch"))
				{
					if (num == 1 || num == 3)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter32.InitializeBatch32Statics();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.BatchAdapter32(env, this);
					}
				}
				else if (text2.Equals("cics"))
				{
					if (num == 2)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter32.InitializeCics32Statics();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.CICSAdapter32(env, this);
					}
				}
				else if (text2.Equals("rrs"))
				{
					if (num == 1 || num == 3)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter32.InitializeWas32Statics();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.WASAdapter32(env, this);
					}
				}
				else if (text2.Equals("internalrrs"))
				{
					if (num == 1 || num == 3)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.InternalRRSAdapter32.InitializeInternalRRS32();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.InternalRRSAdapter32(env, this);
					}
				}
				else if (text2.Equals("externalrrs"))
				{
					if (num == 1 || num == 3)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.ExternalRRSAdapter32.InitializeExternalRRS32();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.ExternalRRSAdapter32(env, this);
					}
				}
				else if (text2.Equals("wmb"))
				{
					if (num == 1 || num == 3)
					{
						com.ibm.mq.jmqi.local.@internal.adapters.WMBAdapter32.InitializeWmb32Statics();
						result = new com.ibm.mq.jmqi.local.@internal.adapters.WMBAdapter32(env, this);
					}
				}
			}
			// Both a missing adapter and an adapter that reports no library name fail here with a
			// java.lang.Error, not a JmqiException. For example, requesting "cics" while the
			// server type is set gives code 3, a null result, and the message "com.ibm.mq.adapter
			// set to 'cics', which is invalid.".
			if (result == null || result.getLibraryName() == null)
			{
				StringBuffer stringBuffer3 = new StringBuffer();
				stringBuffer3.append("com.ibm.mq.adapter set to '");
				stringBuffer3.append(text2);
				stringBuffer3.append("', which is invalid.");
				string text3 = stringBuffer3.ToString();
				Error ex = new Error(text3);
				Trace.data(this, "get390Adapter()", text3);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter()", ex, 2);
				}
				throw ex;
			}
			// This trace call is not guarded by Trace.isOn, so the library name is passed on every
			// successful call.
			Trace.data(this, "get390Adapter()", result.getLibraryName());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "get390Adapter()", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 160, 118, 103, 176, 103, 218, 103, 108, 103, 102, 134, 175, 103, 186, 103, 144 })]
        private void initialise()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise()");
			}
			if (Trace.isOn)
			{
				// ptrSize is traced both before and after initialisation so the two values can be
				// compared in the trace.
				Trace.data(this, "initialise()", "Before initialise_inner ptrSize", ptrSize);
			}
			// This is double-checked locking. The unlocked test skips the lock once initialisation
			// is done, and the second test inside the lock stops two threads that both passed the
			// first test from running initialise_inner twice.
			if (!isInitialised)
			{
				lock (initialiseLock)
				{
					if (!isInitialised)
					{
						initialise_inner();
						// The flag is set only after initialise_inner returns, so if it throws,
						// the flag stays false and a later call tries again.
						isInitialised = true;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.data(this, "initialise()", "After initialise_inner ptrSize", ptrSize);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 165, 8, 103, 186, 147, 103, 145 })]
        public virtual LocalHconn getLocalHconn(com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "getLocalHconn(Hconn)", new object[] { hconn });
			}
			// The lookup is delegated together with this instance's environment and its
			// worker-thread setting.
			LocalHconn localHconn = LocalHconn.getLocalHconn(env, useWorkerThread, hconn);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "getLocalHconn(Hconn)", localHconn);
			}
			return localHconn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 208, 33, 217, 103, 191, 3, 102, 103, 176, 135, 98, 162, 199, 108, 98, 106, 127, 20, 130, 99, 98, 103, 112, 162, 103, 104, 98, 103, 
		240, 70, 103, 101, 226, 71, 134, 109, 104, 104, 114, 146, 103, 255, 43, 78, 108, 103, 191, 6, 104, 110, 108, 110, 103, 223, 46, 106, 148, 103, 
		112, 226, 69, 229, 69, 134, 204, 105, 140, 112, 103, 255, 12, 70, 136, 229, 69, 103, 159, 27, 104, 231, 69, 135, 204, 105, 172, 176, 137, 103, 
		255, 12, 69, 130, 168, 103, 178 })]
        private RXPB getInheritedRxpb(LocalTls localTls, com.ibm.mq.jmqi.system.JmqiTls jmqiTls, LocalHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new object[] { localTls, jmqiTls, hconn });
			}
			if (Trace.isOn)
			{
				Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", "LocalMQ.getInheritedRxpb() >>");
			}
			string text = hconn.getOriginalQueueManagerName();
			byte[] array = null;
			// The per-thread inheritance is used only if it is enabled and every check below
			// passes. A command level below 701, a null or blank queue manager name, or a local id
			// of -1 turns it off.
			bool flag = inheritRRSContext;
			if (cmdLevel < 701)
			{
				flag = false;
				if (Trace.isOn)
				{
					Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("cmdLevel: ").append(cmdLevel).append(", The Queue Manager does not support RXPB version 3").toString());
				}
			}
			else if (text == null)
			{
				flag = false;
				if (Trace.isOn)
				{
					Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", "QMGR name is null. Can't check the Queue Manager name");
				}
			}
			else
			{
				// The trimmed name is kept and used as both the RXPB queue manager id and the map
				// key, so "QM1 " and "QM1" share one entry.
				text = text.Trim();
				if (text.Length == 0)
				{
					flag = false;
					if (Trace.isOn)
					{
						Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", "QMGR name is empty string. Can't check the Queue Manager name");
					}
				}
			}
			long wASLocalWOWD = hconn.getWASLocalWOWD();
			if (wASLocalWOWD == -1)
			{
				flag = false;
			}
			RXPB rXPB;
			if (flag)
			{
				// A new version-3 block is built, and its flags and transaction id are copied from
				// the connection's own block. Only the context token differs, and it is chosen
				// below.
				rXPB = sysenv.newRXPB();
				rXPB.setVersion(3);
				rXPB.setQMId(text);
				rXPB.setFlags(hconn.getRxpb().getFlags());
				rXPB.setWasTranId(hconn.getRxpb().getWasTranId());
				if (Trace.isOn)
				{
					Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("About to do RRS Optimization: TranID=").append(wASLocalWOWD).append(" QMID=").append(text).append(" rxpb now=").append(hconn.getRxpb())
						.toString());
				}
				// If the thread's recorded id equals this connection's id, a stored token for the
				// same queue manager is reused. This is how later connections in one transaction
				// pick up the first connection's context.
				if (wASLocalWOWD == jmqiTls.getWASTranID())
				{
					if (Trace.isOn)
					{
						Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("TranId unchanged as ").append(wASLocalWOWD).toString());
					}
					Map connections = jmqiTls.getConnections();
					Iterator iterator = connections.keySet().iterator();
					// The keys are scanned in order and the loop stops at the first key equal to
					// the trimmed name.
					while (iterator.hasNext())
					{
						string text2 = (string)iterator.next();
						if (Trace.isOn)
						{
							Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("Checking Store data ").append(text2).append(" ").append(com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString((byte[])connections.get(text2)))
								.toString());
						}
						if (text2.Equals(text))
						{
							array = (byte[])connections.get(text2);
							if (Trace.isOn)
							{
								Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", "Found matching ctx ");
							}
							break;
						}
					}
					// With no stored entry, a copy of this connection's token is stored, but the
					// block gets the connection's own array. Later callers in the same transaction
					// then receive the stored copy.
					if (array == null)
					{
						array = hconn.getRxpb().getCtxTkn();
						byte[] array2 = new byte[array.Length];
						System.Array.Copy(array, 0, array2, 0, array.Length);
						connections.put(text, array2);
						if (Trace.isOn)
						{
							Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("Storing new context as ").append(com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(array2)).toString());
						}
					}
					rXPB.setCtxTkn(array);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("Altered trand id: current=").append(wASLocalWOWD).append(" previous=").append(jmqiTls.getWASTranID())
							.toString());
					}
					// A different id starts a new transaction for this thread. Tokens from every
					// queue manager are dropped, the new id is recorded, and the copied token is
					// both stored and used. For example, the first call for id 42 to "QM1" leaves
					// the map holding only "QM1" and records 42.
					Map connections = jmqiTls.getConnections();
					connections.clear();
					jmqiTls.setWASTranID(wASLocalWOWD);
					array = hconn.getRxpb().getCtxTkn();
					byte[] value = new byte[array.Length];
					System.Array.Copy(array, 0, value, 0, array.Length);
					connections.put(text, value);
					rXPB.setCtxTkn(value);
					if (Trace.isOn)
					{
						Trace.data(this, "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", new StringBuilder().append("Storing new context=").append(com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(value)).toString());
					}
				}
			}
			else
			{
				// When inheritance is off, the connection's own block object is returned rather
				// than a new one, so callers that change it change the connection's block.
				rXPB = hconn.getRxpb();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "getInheritedRxpb(LocalTls,JmqiTls,LocalHconn)", rXPB);
			}
			return rXPB;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 32, 104, 236, 71, 98, 103, 104, 127, 14, 130, 135, 103, 98, 99, 103, 104, 127, 14, 130, 231, 69, 103, 120, 110, 110, 114, 176, 104, 140, 104, 172 })]
		private void castUnexpectedException(string insert1, int insert2, System.Exception ex)
		{
			// ThreadDeath is rethrown at once, with no failure record, so thread termination is
			// not reported as an error.
			if (ex is ThreadDeath)
			{
				throw (ThreadDeath)ex;
			}
			StackTraceElement[] stackTrace = Throwable.instancehelper_getStackTrace(ex);
			string text;
			// Each summary is the first stack frame followed by ": " and the message, or just the
			// message when no frames are available.
			if (stackTrace != null && stackTrace.Length > 0)
			{
				text = new StringBuilder().append(stackTrace[0].toString()).append(": ").append(ex.Message).toString();
			}
			else
			{
				text = ex.Message;
			}
			// The cause summary stays null when the exception has no cause, and the map below
			// records that null.
			System.Exception ex3 = Throwable.instancehelper_getCause(ex);
			string text3 = null;
			if (ex3 != null)
			{
				stackTrace = Throwable.instancehelper_getStackTrace(ex3);
				if (stackTrace != null && stackTrace.Length > 0)
				{
					text3 = new StringBuilder().append(stackTrace[0].toString()).append(": ").append(ex3.Message).toString();
				}
				else
				{
					text3 = ex3.Message;
				}
			}
			// The failure record holds the exception class, both summaries and a fixed description
			// that is the same for every exception. insert1 and insert2 go to the record as its
			// location and probe id.
			HashMap dictionary = new HashMap();
			dictionary.put("Exception class", ikvm.runtime.Util.getClassFromObject(ex).getName());
			dictionary.put("Exception summary", text);
			dictionary.put("Cause summary", text3);
			dictionary.put("Description", "No request with this id found");
			Trace.ffst(this, insert1, Integer.toString(insert2), dictionary, null);
            // The method never returns normally. Unchecked throwables are rethrown unchanged, and
            // any other exception is wrapped in a RuntimeException, so callers can use it for
            // exceptions that are not declared.
            if (ex is RuntimeException)
			{
				throw (RuntimeException)ex;
			}
            if (ex is Error)
			{
				throw (Error)ex;
			}
			System.Exception ex2 = ex;
			throw new RuntimeException(ex2);
		}
	}
}
