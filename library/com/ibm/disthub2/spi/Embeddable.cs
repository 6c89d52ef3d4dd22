/*
 * Declares the contract for a host that registers and hands out named services and entry points,
 * takes string parameters singly or as java.util.Properties, reports a state, and routes debug and
 * log output. The IKVM ThrowsAttribute on many members records, as type-name strings, the checked
 * exceptions each may throw. C# does not enforce them, so callers are not forced to catch
 * anything. registerService declares ConfigurationLockedException, while getService,
 * getServiceNames, getEntryPoint and start declare ConfigurationNotLockedException.
 */
using System;

namespace com.ibm.disthub2.spi
{
	public interface Embeddable
	{
		/// <summary>
		/// The ST_ values run from 1 to 4 with no zero, so an int left at its default of 0 matches
		/// none of them.
		/// </summary>
		const int ST_STOPPED = 1;
			
		const int ST_RUNNING = 2;
			
		const int ST_SUSPENDED = 3;
			
		const int ST_NOTLOCKED = 4;
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ConfigurationNotLockedException"})]
		com.ibm.disthub2.spi.Service getService(string name);

		void fatalError(global::System.Exception t);
		int debugRegister(com.ibm.disthub2.spi.DebugHandle dh);

		/// <summary>
		/// The @ prefix lets the parameter be named with the C# keyword params. It is an ordinary
		/// array argument, not a params list, so callers must build and pass an object[]
		/// themselves.
		/// </summary>
		void debug(long level, object src, string msg, object[] @params);

		int getState();

		/// <summary>
		/// Each setParameter pair differs only by the trailing bool inform. The two overloads
		/// without it take a single name and value or a whole Properties set.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
		void setParameter(string propertyName, string value, bool inform);

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
		void setParameter(string propertyName, string value);

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
		void setParameter(java.util.Properties p, bool inform);

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
		void setParameter(java.util.Properties p);

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
		string getParameter(string propertyName);

		java.util.Properties getParameter();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ServiceNotStoppedException", "com.ibm.disthub2.spi.ServiceStartupException", "com.ibm.disthub2.spi.ConfigurationNotLockedException"})]
		void start();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ServiceNotStartedException"})]
		void stop();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ServiceNotStartedException"})]
		void suspend();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ServiceNotSuspendedException"})]
		void resume();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ConfigurationLockedException"})]
		void registerService(string name, com.ibm.disthub2.spi.Service s);

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ConfigurationNotLockedException"})]
		java.util.Enumeration getServiceNames();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.IllegalServiceException"})]
		void checkAndLockServices();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ServiceNotStoppedException"})]
		void terminate();

		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"com.ibm.disthub2.spi.ConfigurationNotLockedException"})]
		com.ibm.disthub2.spi.EntryPoint getEntryPoint(string name);

		/// <summary>
		/// mask is a long, the same type as the log constants in ClientLogConstants.
		/// </summary>
		bool logIt(long mask);

		void log(long mask, string messageText, object[] values);

		void serviceFailed(com.ibm.disthub2.spi.Service s, string msg, global::System.Exception t);
	}
}
