using System;
using System.Collections.Generic;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Function:
	/// <P> Generic class to hold all of the properties for a generic ConnectionFactory.
	/// <P> Does not actually create a ConnectionFactory; one of its subclasses should be used.
	/// </summary>
	public class CFBAO : BAO
	{
		internal const System.String copyright_notice = "Licensed Materials";
		
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/CFBAO.java";
		
		
		/// <summary> properties common to ConnectionFactory, TopicConnectionFactory, and QueueConnectionFactory</summary>
		internal static AP[] COMMONPROPERTIES;
		/// <summary> properties unique to these CF subclasses</summary>
		internal static AP[] PROPERTIES;
		
		/// <summary> the underlying MQConnectionFactory</summary>
		internal MQConnectionFactory cf;
		
		static CFBAO()
		{
			// The static initialiser traces the id once per type load, not once per instance.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.CFBAO", "static", "SCCS id", sccsid);
			}
			
			// The order of these arrays fixes the order of the names returned by the
			// supported-property lists and the order in which properties are applied.
			COMMONPROPERTIES = new AP[]{new APVER(), new APDESC(), new APTRAN(), new APQMGR(), new APPORT(), new APCHAN(), new APCCS(), new APSPAG(), new APMBS(), new APPINT(), new APUCP(), new APCID(), new APAPPNAME(), new APHOST(), new APRCX(), new APRCXI(), new APSCX(), new APSCXI(), new APSDX(), new APSDXI(), new APSCPHS(), new APSPEER(), new APSCRL(), new APFIQ(), new APRESCAN(), new APLA(), new APHC(), new APMC(), new APSRC(), new APCNTAG(), new APCNOPT(), new APSFIPS(), new APTCM(), new APCCDT(), new APSCALD(), new APPVER(), new APSCC(), new APWCFMT(), new APMNST(), new APAEX(), new APCROPT(), new APCRT(), new APCNLIST(), new APCROPT(), new APCRT()};
			PROPERTIES = new AP[]{new APBCON(), new APBPUB(), new APBSUB(), new APCCSUB(), new APBQM(), new APBVER(), new APMSEL(), new APPAI(), new APSRI(), new APSS(), new APMCAST(), new APDAUTH(), new APCL(), new APCLINT(), new APCLS(), new APSBRWS(), new APPHOST(), new APPPORT(), new APRCISO(), new APPRDUR(), new APNTFY(), new APOPPUB(), new APMBSZ(), new APTM(), new APMRET(), new APTQP()};
		}
		
		/// <summary> Gets all of the properties common to all methods of connecting to
		/// the queue manager, i.e. those that are common no matter what
		/// the value of transportType. Does not include those transport-specific
		/// properties that can be set for TOPicConnectionFactory or
		/// QueueConnectionFactory.
		/// 
		/// The properties obtained with this method include the default values used
		/// by those properties whose values have not been explicitly specified;
		/// such properties will therefore *not* be ibmMQ_UNDEF.
		/// 
		/// </summary>
		/// <returns> a Map with the common properties in the form of
		/// (String name, Object value) key-value pairs
		/// </returns>
		public virtual java.util.Map getCommonProperties()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "getCommonProperties()");
			}
			
			try
			{
				// Without a factory there is nothing to read, so callers get null rather than an
				// empty map.
				if (cf == null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "getCommonProperties()", null, 1);
					}
					
					return null;
				}
				
				java.util.HashMap properties = new java.util.HashMap();
				
				AP[] commonProp = COMMONPROPERTIES;
				int numCommonProp = commonProp.Length;
				int i;
				
				for (i = 0; i < numCommonProp; i++)
				{
					AP p = commonProp[i];
					try
					{
						// A property that cannot be read is skipped after tracing, so the map may
						// hold fewer entries than COMMONPROPERTIES without the caller being told.
						p.setPropertyFromObject(properties, cf);
					}
					catch (javax.jms.JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jms.admin.CFBAO", "getCommonProperties()", ex);
						}
					}
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "getCommonProperties()", properties, 2);
				}
				return properties;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.CFBAO", "getCommonProperties()");
				}
			}
		}




		/// <summary> Sets fields in this BAO according to the values of those that are passed in.
		/// </summary>
		/// <param name="a">
		/// a Map containing properties and the values to set
		/// </param>
		internal virtual void  _setFromProperties(java.util.Map a)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "_setFromProperties(Hashtable)", new System.Object[]{a});
			}
			try
			{
				// Common properties are applied before the specific ones. If a name appears in
				// both arrays, the later write wins.
				_commonSetFromProperties(a);
				
				AP[] prop = PROPERTIES;
				int numProp = prop.Length;
				int i;
				
				for (i = 0; i < numProp; i++)
				{
					AP p = prop[i];
					// This uses cf as it stands. It is not created here, so callers other than
					// setFromProperties must have set cf first.
					p.setObjectFromProperty(cf, a);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.CFBAO", "_setFromProperties(Hashtable)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "_setFromProperties(Hashtable)");
			}
		}




		/// <summary> Also checks to see that there is no contradictory information specified for
		/// the MQConnectionFactory, e.g. both local and client transport specified,
		/// multicast specified whilst local transport is specified.
		/// </summary>
		/// <param name="props">
		/// a Map containing property names and the values to set.
		/// If any names are defined that do not apply to the MQConnectionFactory or
		/// any of its superclasses, it is ignored.
		/// </param>
		/// <exception cref="BAOException">
		/// BAOException.MIXED_PARAMETERS if there are other problems
		/// </exception>
		public virtual void  commonSemanticCheck(java.util.Map props)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "commonSemanticCheck(Hashtable)", new System.Object[]{props});
			}
			// The checks run in a fixed order: transport, then multicast, then exits. Only the
			// first conflict found is reported.
			System.Object o = AP.getProperty(ipropTRAN, props);
			
			int transportType;
			if (o != null)
			{
				// A missing TRAN entry is treated as type 0, so a map without TRAN is checked as
				// if type 0 were set.
				transportType = APTRAN.objToInt(o);
			}
			else
			{
				transportType = 0;
			}
			
			if (transportType == 0)
			{
				// With transport type 0, every setting listed here conflicts, so any one of them
				// being present rejects the map. Only presence is tested; the values are not read.
				if ((AP.getProperty(ipropHOST, props)) != null || (AP.getProperty("PORT", props)) != null || (AP.getProperty(ipropCHAN, props)) != null || (AP.getProperty(ipropCCS, props)) != null || (AP.getProperty(ipropRCX, props)) != null || (AP.getProperty(ipropSCX, props)) != null || (AP.getProperty(ipropSDX, props)) != null || (AP.getProperty(ipropSCPHS, props)) != null || (AP.getProperty(ipropSPEER, props)) != null || (AP.getProperty(ipropSCRL, props)) != null || (AP.getProperty(ipropLA, props)) != null || (AP.getProperty(ipropSRC, props)) != null || (AP.getProperty(ipropCCDT, props)) != null || (AP.getProperty(ipropSFIPS, props)) != null)
				{
					
					// Code 3 is the exception code used for every parameter conflict in these
					// checks.
					System.String s = ConfigEnvironment.getMessage("JMSADM4132");
					BAOException ex = new BAOException(3,s,null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.CFBAO", "commonSemanticCheck(Hashtable)", ex, 1);
					}
					throw ex;
				}
			}
			// Multicast is accepted only when the transport type is 2 (DIRECT), the one transport
			// that reads it. For any other type, a present MCAST value is rejected unless it equals
			// "DISABLED". If MCAST is absent, it passes.
			if ((transportType != 2) && (AP.getProperty(ipropMCAST, props)) != null && !AP.getProperty(ipropMCAST, props).Equals("DISABLED"))
			{
				System.String s = ConfigEnvironment.getMessage("JMSADM4053");
				BAOException ex = new BAOException(3,s,null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.CFBAO", "commonSemanticCheck(Hashtable)", ex, 2);
				}
				throw ex;
			}
			else
			{
				// Each of the three exit-init settings (RCXI, SCXI, SDXI) needs its matching exit
				// setting (RCX, SCX, SDX). For example, RCXI without RCX is rejected, while RCX
				// without RCXI is accepted. This check is reached only if the multicast check did
				// not throw.
				if (((AP.getProperty(ipropRCXI, props)) != null && (AP.getProperty(ipropRCX, props)) == null) || ((AP.getProperty(ipropSCXI, props)) != null && (AP.getProperty(ipropSCX, props)) == null) || ((AP.getProperty(ipropSDXI, props)) != null && (AP.getProperty(ipropSDX, props)) == null))
				{
					System.String s = ConfigEnvironment.getMessage("JMSADM4133");
					BAOException ex = new BAOException(3,s,null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.CFBAO", "commonSemanticCheck(Hashtable)", ex, 3);
					}
					throw ex;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "commonSemanticCheck(Hashtable)");
			}
			
			
		}



		/// <summary> Gets the names of all of the properties common to all methods of connecting to
		/// the queue manager, i.e. those that are common no matter what
		/// the value of transportType. Does not include those transport-specific
		/// properties that can be set for TOPicConnectionFactory or
		/// QueueConnectionFactory.
		/// </summary>
		/// <returns> <B>names</B> of the properties common to a ConnectionFactory
		/// and its subclasses, e.g. QueueConnectionFactory. The names
		/// are "short" names, as defined as the AP name
		/// </returns>
		public virtual java.util.List commonSupportedProperties()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "commonSupportedProperties()");
			}
			
			// A new list is built on each call, so callers may change it. supportedProperties
			// relies on this when it appends to the list.
			java.util.ArrayList props = new java.util.ArrayList();
			
			for (int j = 0; j < COMMONPROPERTIES.Length; j++)
			{
				AP p = COMMONPROPERTIES[j];
				props.add(p.shortName());
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "commonSupportedProperties()", props);
			}
			
			return props;
		}




		/// <summary> Sets fields in this BAO according to the values of those that are passed in.
		/// </summary>
		/// <param name="a">
		/// a Map containing properties and the values to set
		/// </param>
		internal virtual void  _commonSetFromProperties(java.util.Map a)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "_commonSetFromProperties(Hashtable)", new System.Object[]{a});
			}
			try
			{
				AP[] prop = COMMONPROPERTIES;
				int numProp = prop.Length;
				
				for (int i = 0; i < numProp; i++)
				{
					AP p = prop[i];
					
					p.setObjectFromProperty(cf, a);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.CFBAO", "_commonSetFromProperties(Map<String,String>)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "_commonSetFromProperties(Hashtable)");
			}
		}




		/// <summary> Gets all of the properties of the MQConnectionFactory. = common + specific
		/// 
		/// The properties obtained with this method include the default values used
		/// by those properties whose values have not been explicitly specified;
		/// such properties will therefore *not* be ibmMQ_UNDEF.
		/// 
		/// </summary>
		/// <returns> a Map with the properties in the form of
		/// (String name, Object value) key-value pairs
		/// </returns>
		public override java.util.Map getProperties()
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "getProperties()");
			}
			try
			{
				// This returns null for the same reason as getCommonProperties. The check must
				// come first, since the common call would also return null.
				if (cf == null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "getProperties()", null, 1);
					}
					return null;
				}
				
				MQConnectionFactory mcf = this.cf;
				// This holds a fresh map built from the common properties, and the specific
				// properties are added to it. It cannot be null here because cf was checked just
				// above.
				java.util.Map properties = getCommonProperties();
				AP[] prop = PROPERTIES;
				int numOfProps = prop.Length;
				
				for (int i = 0; i < numOfProps; i++)
				{
					AP p = prop[i];
					try
					{
						// As in the common pass, a failing property is traced and left out rather
						// than stopping the rest.
						p.setPropertyFromObject(properties, mcf);
					}
					catch (javax.jms.JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jms.admin.CFBAO", "getProperties()", ex);
						}
					}
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "getProperties()", properties, 2);
				}
				
				return properties;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.CFBAO", "getProperties()");
				}
			}
		}




		/// <summary> Sets the object from a Map of
		/// (property name, value) pairs.
		/// 
		/// <P> NB Both JMS-defined and provider-defined properties are examined. If
		/// the names are undefined in both, they are ignored.
		/// 
		/// </summary>
		/// <param name="props">
		/// a Map containing properties and the values to set
		/// </param>
		public override void  setFromProperties(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "setFromProperties(Hashtable)", new System.Object[]{props});
			}
			try
			{
				// The factory is created only when absent. An existing factory, for example one
				// set through setFromObject, is updated in place and keeps any values the map does
				// not name.
				if (cf == null)
				{
					cf = new MQConnectionFactory();
				}
				_setFromProperties(props);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.CFBAO", "setFromProperties(Hashtable)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "setFromProperties(Hashtable)");
			}
		}
		
		
		
		/// <summary> an ID for object's type -- used by Admin</summary>
		/// <returns> the type of this BAO, which is an MQCF</returns>
		public override int getType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.CFBAO", "getType()", "getter", java.lang.Integer.valueOf(8));
			}
			// The value 8 is the type id returned for every CFBAO. Admin code compares against it,
			// so it has to stay stable.
			return 8;
		}




		/// <summary> This method sets the object that was called.
		/// All the default object types are created.
		/// The method is overidden to make sure that an MQ-specific
		/// object has been passed.
		/// 
		/// </summary>
		/// <param name="obj">
		/// the JMS-like object that holds properties to be used
		/// to set the values embedded inside this BAO.
		/// </param>
		public override void  setFromObject(System.Object obj)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "setFromObject(Object)", new System.Object[]{obj});
			}
			
			// Only an MQConnectionFactory or a subclass is accepted. Any other object, including
			// null, leaves cf unchanged and throws code 10.
			if (obj is MQConnectionFactory)
			{
				cf = (MQConnectionFactory) obj;
			}
			else
			{
				BAOException ex = new BAOException(10, null, null);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.CFBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "setFromObject(Object)");
			}
		}


		/// <summary> Used to semantically check a set of properties. For this reason,
		/// BAOs extending CFBAO must first use this method in their own
		/// semanticCheck() method before doing any checking on their own specific
		/// properties.
		/// After the common checks, the method checks that the message selection
		/// setting does not clash with the broker version. In this case, the
		/// method throws a BAOException with MIXED_PARAMETERS in its exception code.
		/// 
		/// </summary>
		/// <param name="props">
		/// a Map containing properties and the values to set
		/// </param>
		public override void  semanticCheck(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "semanticCheck(Hashtable)", new System.Object[]{props});
			}
			
			// The common checks run first, so their conflicts are reported before the selector
			// check.
			commonSemanticCheck(props);
			
			// check that other silly mistakes haven't been made.
			System.Object o = AP.getProperty(ipropMSEL, props);
			
			int messageSel;
			if (o != null)
			{
				messageSel = APMSEL.objToInt(o);
			}
			else
			{
				messageSel = 0;
			}
			
			// Only selector value 1 is tied to the broker version. In that case, a missing BVER
			// counts as 1 and passes. Any other explicit BVER value is rejected.
			if (messageSel == 1)
			{
				o = AP.getProperty(ipropBVER, props);
				int jmsVer;
				if (o != null)
				{
					jmsVer = APBVER.objToInt(o);
				}
				else
				{
					jmsVer = 1;
				}
				
				if (jmsVer != 1)
				{
					System.String blah = " ConnectionFactory attributes clash";
					BAOException ex = new BAOException(3, blah, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.CFBAO", "semanticCheck(Hashtable)", ex);
					}
					throw ex;
				}
			}
			// end of a few obvious eyeballing checks
			
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "semanticCheck(Hashtable)");
			}
		}




		/// <summary> Used to get the name of the class that contains all the default
		/// properties that the administration tool needs to contain for the specific
		/// destination or connection-factory chosen. The basic BAO object always
		/// returns CF which contains all the default properties elements of the
		/// (Queue, Topic, Generic, and All) BAO objects.
		/// </summary>
		/// <returns> the class name that contains the default properties for this BAO
		/// </returns>
		public override System.String name()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "name()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "name()", "CF");
			}
			// "CF" is always returned, including for subclasses that do not override this method.
			return "CF";
		}




		/// <summary> Gets the List of properties supported by this BAO. For this base class
		/// only the properties that are defined for ConnectionFactory and its superclasses
		/// are supported.
		/// </summary>
		/// <returns> a List of String corresponding to the names of the properties supported
		/// by this BAO. null may be returned if the names are not known, though this
		/// shouldn't normally happen.
		/// </returns>
		public override java.util.List supportedProperties()
		{
			java.util.List props;
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "supportedProperties()");
			}
			
			// The specific names are added after the common ones. The result is the common names
			// followed by the PROPERTIES names.
			props = commonSupportedProperties();
			for (int j = 0; j < PROPERTIES.Length; j++)
			{
				AP p = PROPERTIES[j];
				props.add(p.shortName());
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "supportedProperties()", props);
			}
			
			return props;
		}




		/// <summary> Hmmmm.. What is this for? Well, it is certainly used for ConnectionFactories</summary>
		/// <returns> the underlying ConnectionFactory <I>cf</I>
		/// </returns>
		public override System.Object getObject()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.CFBAO", "getObject()", "getter", cf);
			}
			// This returns the live factory, not a copy, so changes made through it are seen by
			// this BAO. It is null until one of the set methods has run.
			return cf;
		}
		
		
		/// <summary> Constructor
		/// 
		/// </summary>
		public CFBAO()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.CFBAO", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.CFBAO", "<init>()");
			}
		}
	}
}
