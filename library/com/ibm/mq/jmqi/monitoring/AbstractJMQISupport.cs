/*
 * Base for monitoring intercepts: it hands env, options and mq to JmqiInterceptAdapter and keeps
 * env and mq in its own fields for subclasses.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	public abstract class AbstractJMQISupport : JmqiInterceptAdapter
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/AbstractJMQISupport.java";

		/// <summary>
		/// Set to the constructor's mq argument, the same object the base adapter receives.
		/// </summary>
		protected internal JmqiMQ @delegate;

		protected internal JmqiEnvironment env;

		[LineNumberTable(new byte[] { 159, 190, 107, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractJMQISupport(JmqiEnvironment env, int options, JmqiMQ mq)
			: base(env, options, mq)
		{
			// Subclasses read env from this field; the base constructor receives the same env.
			this.env = env;
			this.@delegate = mq;
		}
	}
}
