/*
 * Rebuilds an XA queue connection factory from a naming Reference when a directory lookup asks
 * this object factory for an instance. getObjectInstance checks that the incoming object is a
 * Reference whose class name matches the factory type's full name. If so, it creates a fresh
 * factory and passes it to populateXAQCF, which copies the reference's stored settings into it.
 * Any other input yields null.
 */
using System;
namespace com.ibm.mq.jms
{
	using com.ibm.msg.client.commonservices.trace;
	public class MQXAQueueConnectionFactoryFactory : java.lang.Object, javax.naming.spi.ObjectFactory
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Receives a newly constructed factory; subclasses can override this to change how the
		/// reference's settings are applied.
		/// </summary>
		protected internal virtual void  populateXAQCF(MQXAQueueConnectionFactory xaqcf, javax.naming.Reference reference)
		{
			
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory", "populateXAQCF(MQXAQueueConnectionFactory,Reference)", xaqcf, reference);
			
			xaqcf.setFromReference(reference);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory", "populateXAQCF(MQXAQueueConnectionFactory,Reference)");
		}
		
		/// <summary>
		/// Runs once when the type is initialized, and records an identifier string only if tracing
		/// is already on.
		/// </summary>
		static MQXAQueueConnectionFactoryFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAQueueConnectionFactoryFactory.java");
		}
		
		public virtual Object getObjectInstance(Object obj, javax.naming.Name name, javax.naming.Context nameCtx, java.util.Hashtable environment)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", obj, name, nameCtx, environment);
			
			MQXAQueueConnectionFactory result = null;


            if (obj is javax.naming.Reference)
			{


                javax.naming.Reference reference = (javax.naming.Reference)obj;
				string classname = reference.getClassName();


                // The match uses the C# full type name, so a Reference naming any other class
                // returns null.
                if (classname.Equals(typeof(MQXAQueueConnectionFactory).FullName))
				{
					result = new MQXAQueueConnectionFactory();
					populateXAQCF(result, reference);
				}
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", result);
			
			return result;
		}
	}
}
