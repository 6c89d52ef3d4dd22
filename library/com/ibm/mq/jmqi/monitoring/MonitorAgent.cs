/*
 * Registers a management bean with the platform MBean server under a name built from
 * productRootName, an optional type and a bean name. The static constructor caches the server and
 * root name, so registerMBean needs no setup. If the name cannot be built, or registration fails,
 * the call returns without reporting it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.mq.jmqi.monitoring
{
	public class MonitorAgent : java.lang.Object
	{
		[LineNumberTable(new byte[] { 19, 226, 71, 102, 105, 99, 159, 12, 159, 2, 
			255, 37, 71, 226, 59, 97, 129, 97, 193, 255, 3, 74, 226, 56, 97, 129, 
			97, 129, 97, 129 })]
		public static void registerMBean(object newMBean, string type, string newBeanName)
		{
			javax.management.ObjectName name;
			try
			{
				// The name has the form productRootName:type=T,name=N. When type is null the type
				// key is left out, so type "Conn" with name "c1" gives ":type=Conn,name=c1", and a
				// null type gives ":name=c1".
				var sb = new java.lang.StringBuffer();
				sb.append(':');
				if (type != null)
				{
					sb.append(new java.lang.StringBuilder().append("type=").append(type).append(",").toString());
				}
				sb.append(new java.lang.StringBuilder().append("name=").append(newBeanName).toString());
				name = new javax.management.ObjectName(new java.lang.StringBuilder().append(productRootName).append(sb.toString()).toString());
			}
			catch (javax.management.MalformedObjectNameException)
			{
				// A malformed name means nothing is registered and the caller is not told.
				return;
			}
			catch (java.lang.NullPointerException)
			{
				return;
			}
			try
			{
				// A duplicate name, a failed registration or a non-compliant bean is caught below
				// and ignored, so the method returns normally.
				mBeanServer.registerMBean(newMBean, name);
			}
			catch (javax.management.InstanceAlreadyExistsException)
			{
			}
			catch (javax.management.MBeanRegistrationException)
			{
			}
			catch (javax.management.NotCompliantMBeanException)
			{
			}
		}

		[LineNumberTable(new byte[] { 1, 102, 170, 106 })]
		static MonitorAgent()
		{
			productRootName = "MQ Classes for Java";
			// Every registerMBean call uses this single platform server.
			mBeanServer = java.lang.management.ManagementFactory.getPlatformMBeanServer();
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/MonitorAgent.java";

		private static javax.management.MBeanServer mBeanServer;

		private static string productRootName;
	}
}
