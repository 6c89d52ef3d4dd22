/*
 * Builds and configures the local binding: the constructor registers the instance with the system
 * environment, initialises it, then reads the adapter's capabilities and the option bits to decide
 * whether calls use a shared connection handle and a worker thread. loadLib(Adapter) loads the
 * adapter's native library and falls back to the alternate name if the first load fails.
 * newTlsObject supplies a fresh LocalTls object for the component. The remaining getters return
 * the environment, the component id assigned at registration, and the static pointer size, swap
 * flag and native codepage. Each method wraps its work in trace calls guarded by Trace.isOn.
 */
namespace com.ibm.mq.jmqi.local
{
	public abstract partial class LocalMQ : global::com.ibm.mq.jmqi.JmqiImplementation, global::com.ibm.mq.jmqi.JmqiMQ, global::com.ibm.mq.jmqi.system.JmqiSP, global::com.ibm.mq.jmqi.JmqiXA, global::com.ibm.mq.jmqi.system.JmqiComponent
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			251,
			103,
			144,
			134,
			103,
			145
		})]
		public override global::com.ibm.mq.jmqi.system.JmqiComponentTls newTlsObject()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "newTlsObject()");
			}
			// A new LocalTls is built on each call and returned as is; nothing is cached on this
			// instance.
			global::com.ibm.mq.jmqi.local.LocalTls localTls = new global::com.ibm.mq.jmqi.local.LocalTls();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "newTlsObject()", localTls);
			}
			return localTls;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			199,
			103,
			186,
			254,
			103,
			229,
			26,
			97,
			103,
			242,
			76,
			103,
			102,
			103,
			255,
			6,
			69,
			249,
			71,
			226,
			58,
			162,
			103,
			243,
			71,
			103,
			146,
			199,
			103,
			144
		})]
		public virtual void loadLib(global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter)
		{
			// ex holds the primary load failure so that the alternate attempt runs outside the
			// catch block and the primary exception can still be rethrown afterwards.
			global::com.ibm.mq.jmqi.JmqiException ex = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)", new object[]{adapter});
			}
			try
			{
				// If this load fails and getAlternateLibraryName returns a name that loads, the
				// method returns normally from the inner try. If it returns null, the primary
				// exception is rethrown at once with no second attempt.
				this.loadLib(adapter.getLibraryName());
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex2)
			{
				ex = ex2;
			}
			if (ex != null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)", ex, 1);
				}
				string alternateLibraryName = adapter.getAlternateLibraryName();
				if (alternateLibraryName != null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(Adater", "Loading Alternate JMQI library: " + alternateLibraryName);
					}
					global::com.ibm.mq.jmqi.JmqiException alternateEx = null;
					try
					{
						this.loadLib(alternateLibraryName);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)");
						}
						// Returning here skips the rethrow below, so the primary failure is
						// discarded once the alternate library has loaded.
						return;
					}
					catch (global::com.ibm.mq.jmqi.JmqiException ex3)
					{
						alternateEx = ex3;
					}
					// A failure of the alternate library is only traced. The caller then
					// receives the exception from the primary library.
					if (alternateEx != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)", alternateEx, 2);
						}
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)", ex, 2);
				}
				// The primary library's exception is rethrown when no alternate library loaded,
				// so loadLib(Adapter) succeeds when either library loads.
				throw ex;
			}
			// This exit is reached only when the primary library loaded on the first try.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(Adapter)");
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			164,
			179,
			233,
			155,
			180,
			167,
			231,
			164,
			74,
			103,
			191,
			4,
			102,
			135,
			104,
			140,
			146,
			102,
			102,
			103,
			104,
			167,
			104,
			103,
			98,
			104,
			103,
			107,
			103,
			162,
			135,
			130,
			103,
			106,
			103,
			130,
			199,
			106,
			112,
			135,
			106,
			112,
			135,
			107,
			112,
			167,
			103,
			108,
			109,
			108,
			109,
			108,
			109,
			145,
			119,
			112,
			167,
			140,
			103,
			146
		})]
		public LocalMQ(global::com.ibm.mq.jmqi.JmqiEnvironment env, int options) : base(env)
		{
			// useWorkerThreadForAsyncOnly starts false, and only the RRS branch below can set it
			// to true; isPrepared is cleared here as well.
			this.useWorkerThreadForAsyncOnly = false;
			this.isPrepared = false;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "<init>(JmqiEnvironment,int)", new object[]{env, global::java.lang.Integer.valueOf(options)});
			}
			// The raw option bits are kept in mqiOptions and tested one by one below: bits 1, 4,
			// 8, 16, 32 and 64 each steer one decision.
			this.mqiOptions = options;
			if (env is global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)
			{
				this.sysenv = (global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env;
			}
			// sysenv is taken from env only when env is a JmqiSystemEnvironment. The id that
			// registerComponent returns is stored for getJmqiCompId.
			this.jmqiCompId = this.sysenv.registerComponent(this);
			this.initialise();
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter = this.getAdapter();
			// Every branch of this block assigns both useSharedHconn and useWorkerThread, so the
			// force bits that follow always override a value that is already set. Without
			// shared-handle support, option bit 1 is never consulted.
			if (!adapter.isSharedHandlesSupported())
			{
				this.useSharedHconn = false;
				if (!adapter.isWorkerThreadSupported())
				{
					this.useWorkerThread = false;
				}
				else
				{
					// For an RRS adapter the worker thread stays off, and option bit 32 only marks
					// it for asynchronous use. Example: options 32 with an RRS adapter give
					// useWorkerThread false and useWorkerThreadForAsyncOnly true.
					if (adapter.isRRS())
					{	
						this.useWorkerThread = false;
						if ((this.mqiOptions & 32) != 0)
						{
							this.useWorkerThreadForAsyncOnly = true;
						}
					}
					else
					{
						this.useWorkerThread = true;
					}
				}
			}
			else
			{
				this.useSharedHconn = true;
				// With shared handles, bit 1 alone decides whether the worker thread is used.
				if ((this.mqiOptions & 1) != 0)
				{
					this.useWorkerThread = true;
				}
				else
				{
					this.useWorkerThread = false;
				}
			}
			// The force bits are applied after the capability choice and in this order, so bit 8
			// wins over bit 4. Example: with shared handles and options 1|8 = 9, bit 1 sets
			// useWorkerThread true and bit 8 then sets it false, while useSharedHconn stays true.
			if ((this.mqiOptions & 4) != 0)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("<init>(JmqiEnvironment,int)", "The option FORCE_USE_WORKER_THREAD is set", null);
				this.useWorkerThread = true;
			}
			if ((this.mqiOptions & 8) != 0)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("<init>(JmqiEnvironment,int)", "The option FORCE_DONT_USE_WORKER_THREAD is set", null);
				this.useWorkerThread = false;
			}
			// Bit 16 clears useSharedHconn even when the adapter supports shared handles, and
			// nothing later sets it back.
			if ((this.mqiOptions & 16) != 0)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("<init>(JmqiEnvironment,int)", "The option FORCE_DONT_USE_SHARED_HCONN is set", null);
				this.useSharedHconn = false;
			}
			// The three resulting flags are written as one line. This Trace.data call is not
			// wrapped in a Trace.isOn check.
			stringBuffer.setLength(0);
			stringBuffer.append("useWorkerThread = ");
			stringBuffer.append(this.useWorkerThread);
			stringBuffer.append(", useWorkerThreadForAsyncOnly = ");
			stringBuffer.append(this.useWorkerThreadForAsyncOnly);
			stringBuffer.append(", useSharedHconn = ");
			stringBuffer.append(this.useSharedHconn);
			global::com.ibm.msg.client.commonservices.trace.Trace.data("<init>(JmqiEnvironment,int)", stringBuffer.ToString(), null);
			// INHERIT RRS CONTEXT (bit 64) only takes effect on the platform CSSystem reports as
			// PLATFORM_ZSERIES; on any other platform the bit is ignored and inheritRRSContext keeps its prior
			// value.
			if ((this.mqiOptions & 64) != 0 && global::com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == global::com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ZSERIES)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("<init>(JmqiEnvironment,int)", "The option INHERIT RRS CONTEXT is set", null);
				this.inheritRRSContext = true;
			}
			// adapterIsRRS copies the adapter's RRS flag whatever the options were, so it can
			// differ from the worker-thread choice made above.
			this.adapterIsRRS = adapter.isRRS();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "<init>(JmqiEnvironment,int)");
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			165,
			85,
			103,
			155
		})]
		public virtual global::com.ibm.mq.jmqi.JmqiEnvironment getEnv()
		{
            bool is_on = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (is_on)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalMQ", "getEnv()", "getter", this.env);
			}
			return this.env;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			165,
			95,
			103,
			190
		})]
		public static int getPtrSize()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalMQ", "getPtrSize()", "getter", global::java.lang.Integer.valueOf(global::com.ibm.mq.jmqi.local.LocalMQ.ptrSize));
			}
			// ptrSize, swap and nativeCp are static, so getPtrSize, getSwap and getCp report
			// values shared by every LocalMQ instance; they are only read here, never set.
			return global::com.ibm.mq.jmqi.local.LocalMQ.ptrSize;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			165,
			106,
			103,
			158
		})]
		public static bool getSwap()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalMQ", "getSwap()", "getter", global::java.lang.Boolean.valueOf(global::com.ibm.mq.jmqi.local.LocalMQ.swap));
			}
			return global::com.ibm.mq.jmqi.local.LocalMQ.swap;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			165,
			116,
			103,
			153
		})]
		public static global::com.ibm.mq.jmqi.system.JmqiCodepage getCp()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalMQ", "getCp()", "getter", global::com.ibm.mq.jmqi.local.LocalMQ.nativeCp);
			}
			return global::com.ibm.mq.jmqi.local.LocalMQ.nativeCp;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			165,
			126,
			103,
			191,
			1
		})]
		public virtual int getJmqiCompId()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalMQ", "getJmqiCompId()", "getter", global::java.lang.Integer.valueOf(this.jmqiCompId));
			}
			// jmqiCompId is the value registerComponent returned in the constructor and is not
			// changed here.
			return this.jmqiCompId;
		}
	}
}
