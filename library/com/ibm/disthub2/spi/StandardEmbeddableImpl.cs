/*
 * Holds the configuration parameters and a named registry of services and entry points, and drives
 * all registered services through a lifecycle kept in the integer state field. Services can be
 * registered only while state is 4, its value after construction. checkAndLockServices then calls
 * locked() on each service and moves state to 1, after which start, stop, suspend and resume can
 * be used and services and entry points can be looked up. Each lifecycle method sets the new state
 * first and then calls every service; if one fails, it undoes the call on the services already
 * handled and restores the prior state before rethrowing.
 */
namespace com.ibm.disthub2.spi
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using java.lang;
	using System = global::System;
	using java.util;

	[ImplementsAttribute(new string[] { "com.ibm.disthub2.spi.Embeddable", "com.ibm.disthub2.spi.ServerLogConstants" })]
	public abstract class StandardEmbeddableImpl : java.lang.Object, Embeddable, ServerLogConstants
	{
		[HideFromReflectionAttribute()]
		public abstract void fatalError(global::System.Exception exception);

		// Lifecycle value read by every lifecycle and lookup method: 4 after construction (or
		// after a failed lock), 1 after checkAndLockServices or stop, 2 while started, 3 while
		// suspended.
		protected internal int state;
		// Current parameters. It is also the lock object for both setParameter overloads and the
		// set of known keys that verify checks against.
		protected internal Properties paramSettings;
		// Service name to Service; only registerService adds to it, and only while state is 4.
		protected internal Hashtable serviceRegistry;
		protected internal Hashtable entryPointRegistry;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		protected internal virtual void verify(Properties p, bool b)
		{
			// With b false nothing is checked. With b true, every key in p must already exist in
			// paramSettings. For example, paramSettings {a} and p {a, b} throws for b, so only
			// existing parameters can be changed.
			if (b)
			{
				Enumeration enumerator = p.keys();
				while (enumerator.hasMoreElements())
				{
					string key = (string)enumerator.nextElement();
					if (!paramSettings.containsKey(key))
					{
						string s = new java.lang.StringBuffer().append("Unknown parameter: ").append(key).toString();
						throw new IllegalParameterException(s);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		public virtual void setParameter(string str1, string str2, bool b)
		{
			lock (paramSettings)
			{
				// The change is tried on a clone first, so a rejected key leaves paramSettings
				// untouched; the live table is written only after verify passes.
				Properties properties = (Properties)paramSettings.clone();
				properties.put(str1, str2);
				verify(properties, b);
				paramSettings.put(str1, str2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		public virtual void setParameter(Properties p, bool b)
		{
			lock (paramSettings)
			{
				Properties properties = (Properties)paramSettings.clone();
				// Merges every name of p into the clone, including names p takes from its
				// defaults, because propertyNames includes them.
				Enumeration enumerator = p.propertyNames();
				while (enumerator.hasMoreElements())
				{
					string name = (string)enumerator.nextElement();
					string value = p.getProperty(name);
					properties.put(name, value);
				}
				verify(properties, b);
				// This second pass repeats the first on the live table, so either all of p is
				// applied or none of it.
				enumerator = p.propertyNames();
				while (enumerator.hasMoreElements())
				{
					string name = (string)enumerator.nextElement();
					string value = p.getProperty(name);
					paramSettings.put(name, value);
				}
			}
		}

		// Both log hooks do nothing here, so the log calls in checkAndLockServices only take
		// effect when a subclass overrides them.
		public virtual bool logIt(long l)
		{
			return false;
		}

		public virtual void log(long l, string str, object[] objarr)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal StandardEmbeddableImpl()
        {
            paramSettings = new Properties();
            serviceRegistry = new Hashtable();
            entryPointRegistry = new Hashtable();
            // Starts in state 4, the only state in which registerService accepts services.
            state = 4;
        }

		// Shared by all instances. The first checkAndLockServices call on any instance creates it,
		// and start uses it for debug output.
		protected internal static DebugHandle ux = null;

		public virtual int getState()
		{
			return state;
		}

		// This one-argument form always checks, so unknown keys are rejected.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		public void setParameter(string str1, string str2)
		{
			setParameter(str1, str2, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		public void setParameter(Properties p)
		{
			setParameter(p, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalParameterException" })]
		public virtual string getParameter(string str)
		{
			// A missing key is reported as unknown. getProperty also consults any defaults of
			// paramSettings.
			string s = paramSettings.getProperty(str);
			if(s == null)
			{
				string s1 = new java.lang.StringBuffer().append("Unknown property: ").append(str).toString();
				throw new IllegalParameterException(s1);
			}
			return s;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Properties getParameter()
		{
			// Returns a copy, so changes made to the result never reach paramSettings.
			return (Properties)paramSettings.clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ServiceNotStoppedException", "com.ibm.disthub2.spi.ConfigurationNotLockedException", "com.ibm.disthub2.spi.ServiceStartupException" })]
		public virtual void start()
		{
			// The configuration must be locked (state not 4) and the component stopped (state 1).
			if (state == 4)
			{
				throw new ConfigurationNotLockedException();
			}
			if (state != 1)
			{
				throw new ServiceNotStoppedException();
			}
			// State becomes 2 before any service starts. Each started service is recorded in
			// vector, so a failure can stop exactly those.
			state = 2;
			Vector vector = new Vector();
			// Declared outside the try so the catch can report which service name was being
			// started.
			string key = null;
			try
			{
				Enumeration enumerator = serviceRegistry.keys();
				while (enumerator.hasMoreElements())
				{
					key = (string)enumerator.nextElement();
					Service service = (Service)serviceRegistry.get(key);
					service.start();
					vector.addElement(service);
				}
			}
			catch (System.Exception exception)
			{
				// Only failures that map to java.lang.Exception are handled; any other rethrows at
				// once with state left at 2.
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (e == null)
					throw;
				// On failure, state returns to 1 and each service started so far is stopped.
				// Exceptions from those stops are swallowed when they map to java.lang.Exception.
				state = 1;
				if (ux.debugIt(2))
					ux.debug(-175584356845707L, "start", "while starting service: ", key, e);
				Enumeration enumerator1 = vector.elements();
				while (enumerator1.hasMoreElements())
				{
					Service service = (Service)enumerator1.nextElement();
					try
					{
						if (ux.debugIt(16))
							ux.debug(-153415734321212L, "start", "emergency stop service: ", java.lang.Object.instancehelper_getClass(service));
						service.stop();
					}
					catch (System.Exception stopException)
					{
						if (ByteCodeHelper.MapException<java.lang.Exception>(stopException, ByteCodeHelper.MapFlags.Unused) == null)
							throw;
					}
				}
				if (e is ServiceNotStoppedException)
					throw (ServiceNotStoppedException)e;
				if (e is ServiceStartupException)
					throw (ServiceStartupException)e;
				throw (RuntimeException)e;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ServiceNotStartedException" })]
		public virtual void stop()
		{
			// Allowed from started (2) or suspended (3). num remembers which one, so a failed stop
			// can put it back.
			if (state != 2 && state != 3)
			{
				throw new ServiceNotStartedException();
			}
			int num = state;
			// State is set to 1 before the services are stopped.
			state = 1;
			Vector vector = new Vector();
			try
			{
				Enumeration enumerator = serviceRegistry.elements();
				while (enumerator.hasMoreElements())
				{
					Service service = (Service)enumerator.nextElement();
					service.stop();
					vector.addElement(service);
				}
			}
			catch (System.Exception exception)
			{
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (e == null)
					throw;
				// Services already stopped are started again, with errors from that swallowed, and
				// then state returns to num.
				Enumeration enumerator1 = vector.elements();
				while (enumerator1.hasMoreElements())
				{
					Service service = (Service)enumerator1.nextElement();
					try
					{
						service.start();
					}
					catch (System.Exception startException)
					{
						if (ByteCodeHelper.MapException<java.lang.Exception>(startException, ByteCodeHelper.MapFlags.Unused) == null)
							throw;
					}
				}
				state = num;
				if (e is ServiceNotStartedException)
					throw (ServiceNotStartedException)e;
				throw (RuntimeException)e;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ServiceNotStartedException" })]
		public virtual void suspend()
		{
			// Suspending when already suspended returns at once; any state other than started
			// fails.
			if (state == 3)
				return;
			if (state != 2)
			{
				throw new ServiceNotStartedException();
			}
			state = 3;
			Vector vector = new Vector();
			try
			{
				Enumeration enumerator = serviceRegistry.elements();
				while (enumerator.hasMoreElements())
				{
					Service service = (Service)enumerator.nextElement();
					service.suspend();
					vector.addElement(service);
				}
			}
			catch (System.Exception exception)
			{
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (e == null)
					throw;
				// Undo: services already suspended are resumed and state goes back to 2.
				Enumeration enumerator1 = vector.elements();
				while (enumerator1.hasMoreElements())
				{
					Service service = (Service)enumerator1.nextElement();
					try
					{
						service.resume();
					}
					catch (System.Exception resumeException)
					{
						if (ByteCodeHelper.MapException<java.lang.Exception>(resumeException, ByteCodeHelper.MapFlags.Unused) == null)
							throw;
					}
				}
				state = 2;
				if (e is ServiceNotStartedException)
					throw (ServiceNotStartedException)e;
				throw (RuntimeException)e;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ServiceNotSuspendedException" })]
		public virtual void resume()
		{
			// Resume is allowed only from the suspended state 3.
			if (state != 3)
			{
				throw new ServiceNotSuspendedException();
			}
			state = 2;
			Vector vector = new Vector();
			try
			{
				Enumeration enumerator = serviceRegistry.elements();
				while (enumerator.hasMoreElements())
				{
					Service service = (Service)enumerator.nextElement();
					service.resume();
					vector.addElement(service);
				}
			}
			catch (System.Exception exception)
			{
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (e == null)
					throw;
				// Undo: services already resumed are suspended again and state goes back to 3.
				Enumeration enumerator1 = vector.elements();
				while (enumerator1.hasMoreElements())
				{
					Service service = (Service)enumerator1.nextElement();
					try
					{
						service.suspend();
					}
					catch (System.Exception suspendException)
					{
						if (ByteCodeHelper.MapException<java.lang.Exception>(suspendException, ByteCodeHelper.MapFlags.Unused) == null)
							throw;
					}
				}
				state = 3;
				if (e is ServiceNotSuspendedException)
					throw (ServiceNotSuspendedException)e;
				throw (RuntimeException)e;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ConfigurationLockedException" })]
		public virtual void registerService(string str, Service s)
		{
			// Registration is only possible before locking. A service already under the same name
			// gets deregister() before it is replaced, so registering a name twice keeps only the
			// last service.
			if (state != 4)
			{
				throw new ConfigurationLockedException();
			}
			Service service = (Service)serviceRegistry.get(str);
			if(service != null)
			{
				service.deregister();
			}
			serviceRegistry.put(str, s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ConfigurationNotLockedException" })]
		public virtual Service getService(string str)
		{
			// Lookups require the locked configuration. An unknown name yields null from the
			// Hashtable.
			if (state == 4)
			{
				throw new ConfigurationNotLockedException();
			}
			return (Service)serviceRegistry.get(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ConfigurationNotLockedException" })]
		public virtual Enumeration getServiceNames()
		{
			if (state == 4)
			{
				throw new ConfigurationNotLockedException();
			}
			return serviceRegistry.keys();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.IllegalServiceException" })]
		public virtual void checkAndLockServices()
		{
			// The static handle is created outside any lock, on the first call by any instance.
			if(ux == null)
			{
				ux = new DebugHandle("StandardEmbeddableImpl", this);
			}
			// Only the state test and change run under the lock; the services' locked() calls run
			// after it is released.
			lock (this)
			{
				if(state != 4)
				{
					string s = "Embeddable already locked";
					throw new IllegalServiceException(s);
				}
				state = 1;
			}
			Vector vector = new Vector();
			try
			{
				Enumeration enumerator = serviceRegistry.elements();
				while (enumerator.hasMoreElements())
				{
					Service service = (Service)enumerator.nextElement();
					service.locked();
					vector.addElement(service);
				}
			}
			catch (System.Exception exception)
			{
				// Only RuntimeException failures are caught here; any other leaves state at 1. On
				// a caught failure, state goes back to 4, every service already locked is reset
				// (reset failures are only logged), and the original exception is rethrown.
				RuntimeException runtimeException = ByteCodeHelper.MapException<RuntimeException>(exception, ByteCodeHelper.MapFlags.None);
				if (runtimeException == null)
					throw;
				if (logIt(13599467049345320L))
					log(13599467049345320L, "StandardEmbeddableImpl.checkAndLockServices", new object[] { DebugHandle.wrapException(runtimeException) });
				lock (this)
				{
					state = 4;
				}
				Enumeration enumerator1 = vector.elements();
				while (enumerator1.hasMoreElements())
				{
					Service service = (Service)enumerator1.nextElement();
					try
					{
						service.reset();
					}
					catch (System.Exception resetException)
					{
						System.Exception mappedException = ByteCodeHelper.MapException<System.Exception>(resetException, ByteCodeHelper.MapFlags.None);
						if (logIt(13583952876367446L))
							log(13583952876367446L, "StandardEmbeddableImpl.checkAndLockService", new object[] { DebugHandle.wrapException(mappedException) });
					}
				}
				throw runtimeException;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ServiceNotStoppedException" })]
		public virtual void terminate()
		{
			// Only checks that state is 1; it changes no state and touches no service.
			if (state != 1)
			{
				throw new ServiceNotStoppedException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void registerEntryPoint(string str, EntryPoint ep)
		{
			// Entry points can be registered in any state, and a duplicate name replaces the
			// earlier entry; getEntryPoint still requires the lock.
			entryPointRegistry.put(str, ep);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.ConfigurationNotLockedException" })]
		public virtual EntryPoint getEntryPoint(string str)
		{
			if (state == 4)
			{
				throw new ConfigurationNotLockedException();
			}
			return (EntryPoint)entryPointRegistry.get(str);
		}

		// The debug and failure hooks are no-ops here: debugRegister returns 0, and debug and
		// serviceFailed ignore their arguments.
		public virtual int debugRegister(DebugHandle dh)
		{
			return 0;
		}

		public virtual void debug(long l, object obj, string str, object[] objarr)
		{
		}

		public virtual void serviceFailed(Service s, string str, global::System.Exception t)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string toString(Properties p)
		{
			StringBuffer stringBuffer = new java.lang.StringBuffer();
			if(p != null)
			{
				// Keys are sorted so the output is stable. For example, {b=2, a=1} gives
				// "a=1\nb=2\n", and a null p gives an empty string.
				string[] arr = (string[])p.keySet().toArray(new string[0]);
				Arrays.sort(arr);
				for(int i = 0; i < arr.Length; i++)
				{
					stringBuffer.append(arr[i]);
					stringBuffer.append("=");
					stringBuffer.append(p.getProperty(arr[i]));
					stringBuffer.append("\n");
				}
			}
			return stringBuffer.toString();
		}
	}
}
