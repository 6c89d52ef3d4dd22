/*
 * Abstract unit of work bound to a JMQI environment, whose subclasses supply run, declared as able
 * to throw any Exception. The public jmqiRunnableException field starts as null and can carry an
 * exception for code that reads it afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.system
{
	public abstract class JmqiRunnable : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		new static public void TriggerStaticInit()
		{
		}

		// SCCS info 
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiRunnable.java";
		
		public Exception jmqiRunnableException;

		/// <summary>
		/// Nothing in this class calls run, catches what it throws or writes jmqiRunnableException.
		/// </summary>
		[Throws(new String[] {"java.lang.Exception"})]
		public abstract void run();

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{19, 233, 58, 231, 71, 103, 186, 103, 146})]
		public JmqiRunnable(JmqiEnvironment env) : base(env)
		{
			// Set to null before tracing, so a newly constructed instance reports no exception.
			jmqiRunnableException = null;
			
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiRunnable", "<init>(JmqiEnvironment)", env);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiRunnable", "<init>(JmqiEnvironment)");
		}

		[LineNumberTable(new byte[]{159, 184, 103, 187})]
		static JmqiRunnable()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.JmqiRunnable", "static", "SCCS id", sccsid);
		}
	}
}
