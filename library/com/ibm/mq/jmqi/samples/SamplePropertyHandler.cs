/*
 * Serves a property lookup by name to the environment built through JmqiFactory, reading Java
 * system properties.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 108, 109, 169, 219, 436, 437, 1591

namespace com.ibm.mq.jmqi.samples
{
	[Implements(new string[] { "com.ibm.mq.jmqi.JmqiPropertyHandler" })]
	public class SamplePropertyHandler : global::com.ibm.mq.jmqi.JmqiPropertyHandler
	{

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		new public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/SamplePropertyHandler.java";
		
		
		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SamplePropertyHandler() : base()
		{
		}
		
		
		// Returns the Java system property for name, or null when it is not set. The value is
		// returned as System.getProperty gives it.
		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getProperty(string name)
		{
			return java.lang.System.getProperty(name);
		}
	}
}
