/*
 * Declares an abstract base class whose static initializer writes its SCCS id to trace output when
 * tracing is on, and Placeholder exists only so callers can force that initializer to run. Each
 * instance carries a public array of the same type, allComponentsTls.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.mq.jmqi.system
{
	[Implements(new string[] {})]
	[SourceFile("JmqiComponentTls.java")]
                [Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
	public abstract class JmqiComponentTls : global::java.lang.Object
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void Placeholder()
		{
		}

		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiComponentTls.java";

		
		[LineNumberTable(new byte[]
			{
				159, 172, 103, 187
			})]
		static JmqiComponentTls()
		{
			// This check runs once, at class initialization, so the SCCS id is traced at most once
			// per load; turning tracing on later does not record it.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.JmqiComponentTls", "static", "SCCS id", sccsid);
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(28)]
		[Modifiers(Modifiers.Public)]
		public JmqiComponentTls()
		{
		}

		
		public global::com.ibm.mq.jmqi.system.JmqiComponentTls[] allComponentsTls;
	}
}
