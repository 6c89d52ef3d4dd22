using System;

namespace com.ibm.mq.jmqi.local
{
	public abstract partial class LocalMQ
	{
		/// <summary>
		/// Loads the z/OS bootstrap library that the z/OS adapters need, with this code's own
		/// rights; the load failure is returned (not thrown) for the caller to throw, null when the
		/// library is loaded.
		/// </summary>
		internal sealed class AdapterLookupAction : java.lang.Object, java.security.PrivilegedAction
		{
			private readonly LocalMQ owner;

			internal AdapterLookupAction(LocalMQ owner)
			{
				this.owner = owner;
			}

			public object run()
			{
				try
				{
					owner.loadLib(owner.getZosBootstrapLibraryName());
					return null;
				}
				catch (JmqiException e)
				{
					return e;
				}
			}
		}
	}
}
