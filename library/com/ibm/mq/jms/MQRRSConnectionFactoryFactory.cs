/*
 * Rebuilds an MQRRSConnectionFactory from a JNDI Reference when a naming context looks one up.
 * getObjectInstance accepts only a Reference whose class name equals the Java class name of
 * MQRRSConnectionFactory. It creates a fresh factory and hands it to populateRRSCF, which copies
 * the stored settings through setFromReference. Any other input yields null, which the
 * ObjectFactory contract treats as this factory declining the object. Both methods record entry
 * and exit when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using java.util;
using javax.naming;
using javax.naming.spi;

using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Implements(new string[] {
		"javax.naming.spi.ObjectFactory"
	})]
	public class MQRRSConnectionFactoryFactory : Object, ObjectFactory
	{
		// Kept virtual and protected internal so a subclass can change how reference settings are
		// applied. A JMSException from setFromReference passes straight to the caller, so
		// getObjectInstance throws rather than returning a partly filled factory.
		[ThrowsAttribute(new string[] {
			"javax.jms.JMSException"
		})]
		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void populateRRSCF(MQRRSConnectionFactory rrscf, Reference reference)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactoryFactory", "populateRRSCF(MQRRSConnectionFactory,Reference)", new object[] {
				rrscf,
				reference
			});
			}
			rrscf.setFromReference(reference);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactoryFactory", "populateRRSCF(MQRRSConnectionFactory,Reference)");
			}
		}
		[LineNumberTable(38)]
		public MQRRSConnectionFactoryFactory()
		{
		}
		[LineNumberTable(new byte[] {
			12,
			103,
			255,
			8,
			69,
			130,
			104,
			103,
			103,
			114,
			102,
			168,
			103,
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"java.lang.Exception"
		})]
		[Signature("(Ljava/lang/Object;Ljavax/naming/Name;Ljavax/naming/Context;Ljava/util/Hashtable<**>;)Ljava/lang/Objec" +
				"t;")]
		public virtual object getObjectInstance(object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[] {
				obj,
				name,
				nameCtx,
				environment
			});
			}
			// Stays null unless both checks below pass, so a non-Reference object or a Reference
			// naming another class returns null.
			MQRRSConnectionFactory mqrrsconnectionFactory = null;
			if (obj is Reference)
			{
				Reference reference = (Reference)obj;
				String className = reference.getClassName();
				// Uses exact string equality, so a reference stored under a subclass name does not
				// match.
				if (className.Equals(ClassLiteral<MQRRSConnectionFactory>.Value.getName()))
				{
					mqrrsconnectionFactory = new MQRRSConnectionFactory();
					populateRRSCF(mqrrsconnectionFactory, reference);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", mqrrsconnectionFactory);
			}
			return mqrrsconnectionFactory;
		}
		// Runs once when the class is initialised and writes identifying trace data only if
		// tracing is already on.
		[LineNumberTable(new byte[] { 159, 182, 103, 187 })]
		static MQRRSConnectionFactoryFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQRRSConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm" +
					"/mq/jms/MQRRSConnectionFactoryFactory.java");
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82               " +
			" (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Res" +
			"tricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule C" +
			"ontract with IBM Corp.";
	}
}
