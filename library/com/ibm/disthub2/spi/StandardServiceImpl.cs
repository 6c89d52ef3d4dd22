/*
 * Provides a base service with a synchronized lifecycle state machine and a validated parameter
 * store. A service goes from registered to stopped, through stop() or locked(), and from stopped
 * to running through start(). A running service can be suspended and then resumed. Once a service
 * has been started, reset() refuses to return it to registered. Parameter updates are checked
 * against a copy of the settings and are written only if verify() accepts them.
 */
using System;
using java.util;
using java.io;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.spi
{
	public abstract class StandardServiceImpl : java.lang.Object, Service
	{
		internal protected const int ST_REGISTERED = 1;
		internal protected const int ST_STOPPED = 2;
		internal protected const int ST_RUNNING = 3;
		internal protected const int ST_SUSPENDED = 4;
		
		/// <summary>
		/// A new instance starts as registered, but start() accepts only stopped. It must therefore
		/// pass through stop() or locked() before it can run.
		/// </summary>
		internal protected int state = ST_REGISTERED;
		/// <summary>
		/// Set by the first successful start() and never cleared here. Once it is true, reset()
		/// always throws.
		/// </summary>
		internal protected bool lockError = false;
		/// <summary>
		/// Holds the known parameter names and values. With checking on, verify() accepts only keys
		/// already present here, so the settings must be seeded before checked updates can succeed.
		/// </summary>
		internal protected java.util.Properties paramSettings = new java.util.Properties();
		
		public virtual void  deregister()
		{
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  locked()
		{
			// Forces the stopped state from any state with no check, unlike stop(), which throws
			// if the service is already stopped.
			state = ST_STOPPED;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void  reset()
		{
			if (lockError)
			{
				throw new java.lang.RuntimeException("Illegal reset: service started previously");
			}
			state = ST_REGISTERED;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void  start()
		{
			if (state != ST_STOPPED)
			{
				throw new ServiceNotStoppedException();
			}
			lockError = true;
			state = ST_RUNNING;
		}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void  stop()
		{
			// Any other state can be stopped, including registered and suspended.
			if (state == ST_STOPPED)
			{
				throw new ServiceNotStartedException();
			}
			state = ST_STOPPED;
		}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void  suspend()
		{
			// A registered service cannot be suspended, so stopped and registered states are
			// rejected.
			if (state == ST_STOPPED || state == ST_REGISTERED)
			{
				throw new ServiceNotStartedException();
			}
			
			state = ST_SUSPENDED;
		}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void  resume()
		{
			if (state != ST_SUSPENDED)
			{
				throw new ServiceNotSuspendedException();
			}
			
			state = ST_RUNNING;
		}
		
		public void  setParameter(System.String str1, System.String str2)
		{
			// The shorter overloads always turn on name checking.
			setParameter(str1, str2, true);
		}
		
		public void  setParameter(Properties p)
		{
			setParameter(p, true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setParameter(System.String str1, System.String str2, bool b)
		{
			System.Object obj;
			System.Threading.Monitor.Enter(obj = paramSettings);
			try
			{
				// Checks a copy that holds the new value, so a rejected name leaves paramSettings
				// unchanged.
				Properties p = (Properties) paramSettings.clone();
				p.put(str1, str2);
				verify(p, b);
				paramSettings.put(str1, str2);
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setParameter(Properties p, bool b)
		{
			System.Object obj;
			System.Threading.Monitor.Enter(obj = paramSettings);
			try
			{
				// Merges all incoming values into a copy first. They are written only after
				// verify() passes on the merged whole, so a batch is applied completely or not at
				// all.
				Properties p1 = (Properties) paramSettings.clone();
				Enumeration e = p.propertyNames();
				while (e.hasMoreElements())
				{
					System.String propname = (System.String) e.nextElement();
					System.String val_Renamed = p.getProperty(propname);
					p1.put(propname, val_Renamed);
				}
				verify(p1, b);
				e = p.propertyNames();
				while (e.hasMoreElements())
				{
					System.String propname = (System.String) e.nextElement();
					System.String val_Renamed = p.getProperty(propname);
					paramSettings.put(propname, val_Renamed);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void  verify(Properties p, bool b)
		{
			if (b)
			{
				// The keys in p are the existing keys plus the new ones, so only new names can
				// fail. For example, setting "x" when "x" is not already known throws "Unknown
				// parameter: x".
				java.util.Enumeration e = p.keys();
				while (e.hasMoreElements())
				{
					System.String str = (System.String) e.nextElement();
					if (!paramSettings.containsKey(str))
					{
						System.String failMessage = "Unknown parameter: " + str;
						throw new IllegalParameterException(failMessage);
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual System.String getParameter(System.String str)
		{
			System.String s = paramSettings.getProperty(str);
			// A name that has never been set has no value, so it is reported as unknown instead of
			// returning null.
			if (s == null)
			{
				System.String failMessage = "Unknown property: " + str;
				throw new IllegalParameterException(failMessage);
			}
			return s;
		}
		
		public virtual Properties getParameter()
		{
			Properties result;
			// Returns a copy, so changes the caller makes do not reach the service's settings.
			result = (Properties) paramSettings.clone();
			return result;
		}
	}
}
