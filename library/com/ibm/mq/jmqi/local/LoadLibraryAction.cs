using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using ikvm.extensions;

using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using HashMap = java.util.HashMap;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>Privileged action that loads the native library and records
	/// any failure in the thread-local JMQI state.</summary>
	internal sealed class LoadLibraryAction : java.lang.Object, java.security.PrivilegedAction
	{
		internal JmqiTls jmqiTls;
		internal LocalMQ localMQ;

		internal LoadLibraryAction(LocalMQ localMQ, JmqiTls jmqiTls)
		{
			this.localMQ = localMQ;
			this.jmqiTls = jmqiTls;
		}

		/// <summary>Loads the library.</summary>
		/// <returns>null, or the JmqiException raised while loading</returns>
		public object run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ.initialise_inner", "run()");
			}

			JmqiException jmqiException = null;
			try
			{
				localMQ.loadLib(localMQ.getAdapter());
			}
			catch (JmqiException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ.initialise_inner", "run()", exception, 1);
				}

				// Keep the failure on the thread-local state as well as returning it, so the
				// caller can read it after the privileged call returns.
				jmqiTls.lastException = exception;
				jmqiException = exception;

				// Ignore these, but Ffst for anything else
				if (!(exception.getCause() is java.lang.UnsatisfiedLinkError))
				{
					HashMap info = new HashMap();
					info.put("exception", exception);
					info.put("Exception summary", JmqiTools.getExSumm(exception));
					info.put("Description", "Unexpected Exception");
					Trace.ffst(this, "run()", "01", info, exception.getClass());
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ.initialise_inner", "run()", jmqiException);
			}

			// null means the library loaded; otherwise this is the same exception that was stored
			// in lastException.
			return jmqiException;
		}
	}
}
