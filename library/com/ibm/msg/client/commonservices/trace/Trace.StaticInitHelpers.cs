/*
 * Two PrivilegedActions read the trace error-stream and startup system properties and return null
 * if a security check denies access. ThreadLocalFlag gives each thread its own Boolean that starts
 * as FALSE.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.security;

namespace com.ibm.msg.client.commonservices.trace
{
	internal sealed class ErrorStreamPropertyAction : java.lang.Object, PrivilegedAction
	{
		internal ErrorStreamPropertyAction()
		{
		}

		public object run()
		{
			object result;
			try
			{
				result = java.lang.System.getProperty("com.ibm.msg.client.commonservices.trace.errorStream");
			}
			catch (AccessControlException)
			{
				return null;
			}
			return result;
		}
	}

	internal sealed class StartupPropertyAction : java.lang.Object, PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(464)]
		internal StartupPropertyAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 96, 153, 97 })]
		public object run()
		{
			object result;
			try
			{
				result = java.lang.System.getProperty("com.ibm.msg.client.commonservices.trace.startup");
			}
			catch (AccessControlException)
			{
				return null;
			}
			return result;
		}
	}

	internal sealed class ThreadLocalFlag : java.lang.ThreadLocal
	{
		internal ThreadLocalFlag()
		{
		}

		protected override object initialValue()
		{
			return java.lang.Boolean.FALSE;
		}
	}
}
