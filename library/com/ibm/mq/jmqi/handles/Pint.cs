/*
 * Wraps an int in a mutable object so it can be passed by reference and updated through the public
 * field x. The field starts at 0 unless the second constructor supplies a value.
 */
namespace com.ibm.mq.jmqi.handles
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using System.Runtime.CompilerServices;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public class Pint : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Pint(JmqiEnvironment env) : base(env)
		{
			this.x = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Pint(JmqiEnvironment env, int x) : base(env)
		{
			this.x = x;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Gives the decimal text of x; for example, 42 gives "42".
			return System.Convert.ToString(this.x);
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Pint.java";

		/// <summary>
		/// Read and written directly, with no accessors and no trace output when it changes.
		/// </summary>
		public int x;

		static Pint()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.handles.Pint", "static", "SCCS id", sccsid);
		}
	}
}
