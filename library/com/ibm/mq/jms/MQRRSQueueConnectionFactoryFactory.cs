using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using javax.jms;
using javax.naming;
using javax.naming.spi;
using java.lang;
using ikvm.@internal;
using java.util;

namespace com.ibm.mq.jms
{
	/// <summary> <p>This class is a <code>javax.naming.spi.ObjectFactory</code> used to
	/// create instances of type <code>MQRRSQueueConnectionFactory</code>.</p>
	/// </summary>
	[Implements(new System.String[]{"javax.naming.spi.ObjectFactory"})]
	public class MQRRSQueueConnectionFactoryFactory : java.lang.Object, javax.naming.spi.ObjectFactory
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of Example Corp " + "5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               " + " (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or " + "disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
		
		static MQRRSQueueConnectionFactoryFactory()
		{
			// The trace record is emitted once, when the type is first initialised, and only if
			// tracing is already on at that moment.
			if (Trace.isOn) {
				Trace.data("com.ibm.mq.jms.MQRRSQueueConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQRRSQueueConnectionFactoryFactory.java");
			}
		}
		
		/// <summary> This method is used to populate the object with its properties.
		/// </summary>
		/// <param name="rrsqcf">the connection factory to populate</param>
		/// <param name="ref_Renamed">the reference holding the properties</param>
		[LineNumberTable(new byte[]{44, 103, 190, 103, 103, 178})
		]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"javax.jms.JMSException"})]
		protected internal virtual void  populateRRSQCF(MQRRSQueueConnectionFactory rrsqcf, Reference ref_Renamed)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactoryFactory", "populateRRSQCF(MQRRSQueueConnectionFactory,Reference)", new System.Object[]{rrsqcf, ref_Renamed});
			}
			
			// All property parsing is delegated to the connection factory itself, so this method
			// adds only tracing around it and is the override point for subclasses.
			rrsqcf.setFromReference(ref_Renamed);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactoryFactory", "populateRRSQCF(MQRRSQueueConnectionFactory,Reference)");
			}
			
			return ;
		}
		
		/// <summary> Creates an instance of a MQRRS queue connection factory using the 
		/// parameters from a reference object.
		/// 
		/// </summary>
		/// <param name="obj">      should be a JNDI reference object representing the
		/// properties of a MQRRS queue connection factory.
		/// </param>
		/// <exception cref="java.lang.Exception"> If there are any exceptions creating the
		/// instance.
		/// </exception>
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljavax/naming/Name;Ljavax/naming/Context;Ljava/util/Hash" + "table<**>;)Ljava/lang/Object;")]
		[LineNumberTable(new byte[]{19, 103, 255, 8, 69, 130, 104, 103, 103, 
			114, 102, 168, 103, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[]{"java.lang.Exception"})]
		public virtual System.Object getObjectInstance(System.Object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new System.Object[]{obj, name, nameCtx, environment});
			}
			
			MQRRSQueueConnectionFactory rrsqcf = null;
			
			// Anything that is not a Reference, including null, falls through and returns null,
			// which tells the naming context that this factory does not handle the object and lets
			// it try others.
			if (obj is Reference)
			{
				Reference ref_Renamed = (Reference) obj;
				
				System.String className = ref_Renamed.getClassName();
				
				// The match is exact and case-sensitive against the CLR full type name, so a
				// reference stored under any other class name, including a subclass or a null
				// class name, yields no factory.
				if (typeof(MQRRSQueueConnectionFactory).FullName.Equals(className))
				{
					// A fresh instance is built on every lookup; nothing is cached, so each caller
					// gets its own factory object.
					rrsqcf = new MQRRSQueueConnectionFactory();
					// Any JMSException thrown while reading the reference's properties propagates
					// out of the lookup instead of returning a partly filled factory.
					populateRRSQCF(rrsqcf, ref_Renamed);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", rrsqcf);
			}
			return rrsqcf;
		}
	}
}
