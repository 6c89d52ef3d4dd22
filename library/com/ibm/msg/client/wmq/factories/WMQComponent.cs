/*
 * Registers the WebSphere MQ JMS provider as a component and reports its identity, version and
 * build details. The constructor sets the name, title and type, then reads a version.properties
 * resource to fill the version array and a CMVC entry in implementationInfo. The factory methods
 * hand out WMQFactoryFactory. getImplementationInfo asks the JMQI layer for the native library's
 * metadata and stores its level, or on one failure reason stores the error text, before returning
 * the base class's info.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.componentmanager;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi;

using IKVM.Attributes;
using IKVM.Runtime;

using java.lang;
using java.util;
using java.net;

using ikvm.@internal;

namespace com.ibm.msg.client.wmq.factories
{
    /// <summary>
    /// A component descriptor whose identity fields and implementationInfo map are filled in by the
    /// constructor and later added to by getImplementationInfo.
    /// </summary>
    public class WMQComponent : Component
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/WMQComponent.java";

        [LineNumberTable(new byte[] {
            159, 100, 162, 102, 134, 230, 75, 137, 169, 105, 138, 105, 105, 114, 169, byte.MaxValue, 
            4, 76, 229, 54, 98, 102, 105, 105, 105, 116, 127, 10, 239, 70
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Map getImplementationInfo(bool quiet)
        {
            WMQThreadPoolFactory threadPoolFactory = new WMQThreadPoolFactory();
            WMQPropertyHandler propertyHandler = new WMQPropertyHandler();
            // The same map key is used for both the metadata level on success and the error text
            // on failure.
            string key = "mqjbnd level";
            try
            {
                // The environment is built with a new thread pool factory and property handler on
                // every call, so nothing is cached between calls.
                JmqiEnvironment environment = JmqiFactory.getInstance(threadPoolFactory, propertyHandler);

                // The cast needs the returned environment to be a JmqiSystemEnvironment, because
                // only that type is used here to create the metadata object.
                JmqiSystemEnvironment environment2 = (JmqiSystemEnvironment)environment;
                JmqiMetaData metaData = environment2.newJmqiMetaData();
                JmqiMQ mQI = environment.getMQI(0);

                // The Pint holders receive the output values that getMetaData writes.
                Pint pint = environment.newPint();
                Pint pint2 = environment.newPint();
                ((JmqiSP)mQI).getMetaData(metaData, pint, pint2);
                
                string cmvcLevel = metaData.getCmvcLevel();
                implementationInfo.put(key, cmvcLevel);
            }
            catch (JmqiException ex)
            {
                ByteCodeHelper.MapException<JmqiException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                // Other reasons, and every failure when quiet is true, are swallowed and leave the
                // key unchanged. A message "load failed" with cause "no lib" is stored as "load
                // failed::no lib", or as "load failed::" when there is no cause.
                if (!quiet && ex.getReason() == 2495)
                {
                    System.Exception cause = Throwable.instancehelper_getCause(ex);
                    string text = (cause == null) ? "" : Throwable.instancehelper_getMessage(cause);
                    string response = new java.lang.StringBuilder().append(Throwable.instancehelper_getLocalizedMessage(ex)).append("::").append(text).toString();
                    implementationInfo.put(key, response);
                }
            }
            // The success path and the handled-failure path both end by returning what the base
            // class reports.
            return base.getImplementationInfo();
        }

        [LineNumberTable(new byte[]
		{
			30, 104, 107, 139, 235, 71, 113, 99, 171, 102,
			134, 172, 109, 99, 108, 136, 108, 110, 105, 235,
			61, 232, 72, 109, 100, 107, 255, 13, 70, 226,
			61, 130, 191, 11
		})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WMQComponent()
        {
            this.name = "com.ibm.msg.client.wmq";
            this.title = "IBM WebSphere MQ JMS Provider";
            this.type = "MPI";
            // The resource is looked up next to this class first and then, failing that, through
            // the system class loader under META-INF.
            URL url = java.lang.Object.instancehelper_getClass(this).getResource("version.properties");
            if (url == null)
            {
                url = ClassLoader.getSystemResource("META-INF/version.properties");
            }
            // If neither lookup finds the resource, the version and implementationInfo are left as
            // they were.
            if (url != null)
            {
                try
                {
                    Properties properties = new Properties();
                    properties.load(url.openStream());
                    string property = properties.getProperty(this.name);
                    if (property != null)
                    {
                        this.version = new int[4];
                        StringTokenizer stringTokenizer = new StringTokenizer(property);
                        int num = 0;
                        while (stringTokenizer.hasMoreElements())
                        {
                            string text = stringTokenizer.nextToken(".");
                            int num2 = Integer.parseInt(text);
                            this.version[num] = num2;
                            num++;
                        }
                    }
                    string property2 = properties.getProperty("CMVC");
                    if (property2 != null)
                    {
                        // A new map replaces any earlier one, so at this point it holds only the
                        // CMVC entry.
                        this.implementationInfo = new HashMap();
                        this.implementationInfo.put("CMVC", property2);
                    }
                }
                catch (System.Exception ex2)
                {
                    // Exceptions that don't map to a Java exception are rethrown. Mapped ones are
                    // printed to standard error, and construction still completes with whatever
                    // fields were set before the failure.
                    java.lang.Exception ex3 = ByteCodeHelper.MapException<java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None);
                    if (ex3 == null)
                    {
                        throw;
                    }
                    java.lang.System.err.println(new java.lang.StringBuilder().append("WMQComponent failed to initialize ").append(Throwable.instancehelper_getMessage(ex3)).toString());
                }
            }
        }

        [LineNumberTable(133)]
        public override Class getFactoryClass()
        {
            return ClassLiteral<WMQFactoryFactory>.Value;
        }

        [LineNumberTable(140)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object getFactoryInstance()
        {
            return WMQFactoryFactory.getInstance();
        }

        public override bool isSuitable(HashMap filters)
        {
            // Accepts any filters, since the argument is never read.
            return true;
        }

        [LineNumberTable(160)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Map getImplementationInfo()
        {
            // Delegates with quiet set to false, so a failure with reason 2495 is recorded in the
            // map.
            return getImplementationInfo(false);
        }
    }
}
