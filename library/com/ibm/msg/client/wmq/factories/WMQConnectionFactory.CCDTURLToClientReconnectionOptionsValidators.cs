/*
 * Defines validators for connection-factory properties: the CCDT URL, description, channel,
 * cleanup interval and level, client ID and client reconnect options. Each constructor stores the
 * property's name under domain keys 1, 2 and 4 in domainNames, and some also fill
 * valueToCanMappings with symbolic names for integer values. validate checks or converts a single
 * value, while crossPropertyValidate reads other properties from a JmsPropertyContext to reject
 * combinations of settings. The CCDT URL and channel checks mirror each other, so a CCDT URL set
 * together with a channel other than SYSTEM.DEF.SVRCONN fails both. The shown validators report
 * rejection by returning false, except that the cleanup validators throw JMSException for a
 * MQQueueConnectionFactory context or an out-of-range number.
 */
namespace com.ibm.msg.client.wmq.factories {
	
	using System;
	
	
	public partial class WMQConnectionFactory {
		
		internal sealed partial class WMQCCDTURLPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator {
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQCCDTURLPropertyValidator(int domain) : 
					base(domain) {
				// Stores the property's name under domain keys 1, 2 and 4. Every constructor in
				// this file follows this pattern, each with its own three names.
				this.domainNames.put(java.lang.Integer.valueOf(1), "CCDTURL");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CCDT");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CCDTURL");
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validate(object value, object context) {
				object property = value;
				// A null value is accepted with no further checks, so leaving the property unset
				// always passes this step.
				if ((property == null)) {
					return true;
				}
				// Any value type is first turned into a string and then handed to java.net.URL.
				// Only whether the constructor accepts it matters; the URL object itself is
				// discarded.
				string url = this.convertToString(property);
				try {
					// java.net.URL throws MalformedURLException for a string with no protocol or
					// an unknown one, such as "ccdt.tab" with no "file:" prefix. That exception is
					// caught and the method falls through to return false.
					new java.net.URL(url);
					return true;
				}
				catch (java.net.MalformedURLException) {
				}
				return false;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool crossPropertyValidate(object context) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQCCDTURLPropertyValidator", "crossPropertyValidate(Object)", new object[] {
								context});
				}
				// Other properties are consulted only when a CCDT URL is set. Connection mode must
				// then be non-zero and the channel must still be SYSTEM.DEF.SVRCONN; mode 0 or any
				// other channel refuses the combination.
				if ((((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getStringProperty("XMSC_WMQ_CCDTURL") != null)) {
					if (((((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 0) 
								&& java.lang.String.instancehelper_equals("SYSTEM.DEF.SVRCONN", ((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getStringProperty("XMSC_WMQ_CHANNEL")))) {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQCCDTURLPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 1);
						}
						return true;
					}
					else {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQCCDTURLPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 2);
						}
						return false;
					}
				}
				// With no CCDT URL set there is nothing to conflict with, so the check passes.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQCCDTURLPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 3);
				}
				return true;
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQCCDTURLPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		/// <summary>
		/// Adds no checks of its own. It only supplies the description property's three names and
		/// leaves the string validation to its base class.
		/// </summary>
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQCFDescriptionPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator {
			
			private const long serialVersionUID = 6986879728345123980L;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQCFDescriptionPropertyValidator(int domain) : 
					base(domain) {
				this.domainNames.put(java.lang.Integer.valueOf(1), "DESCRIPTION");
				this.domainNames.put(java.lang.Integer.valueOf(2), "DESC");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CF_DESCRIPTION");
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQCFDescriptionPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		/// <summary>
		/// Leaves the channel-name check to its base class and adds only the cross-property rule
		/// below.
		/// </summary>
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQChannelPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQChannelNamePropertyValidator {
			
			private const long serialVersionUID = -7961979588050326660L;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQChannelPropertyValidator(int domain) : 
					base(domain) {
				this.domainNames.put(java.lang.Integer.valueOf(1), "CHANNEL");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CHAN");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CHANNEL");
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool crossPropertyValidate(object context) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQChannelPropertyValidator", "crossPropertyValidate(Object)", new object[] {
								context});
				}
				// A channel other than SYSTEM.DEF.SVRCONN is allowed only when connection mode is
				// non-zero and no CCDT URL is set. For example, channel "APP.CHL" with a CCDT URL
				// returns false, and so does the same channel with mode 0.
				if ((java.lang.String.instancehelper_equals(((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getStringProperty("XMSC_WMQ_CHANNEL"), "SYSTEM.DEF.SVRCONN") 
							== false)) {
					if (((((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 0) 
								&& (((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getStringProperty("XMSC_WMQ_CCDTURL") == null))) {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQChannelPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 1);
						}
						return true;
					}
					else {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQChannelPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 2);
						}
						return false;
					}
				}
				// Keeping the default channel imposes no requirement, so this path passes whatever
				// the mode or CCDT URL.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQChannelPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 3);
				}
				return true;
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQChannelPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		/// <summary>
		/// Accepts the cleanup interval only as a non-negative long. Across properties, it refuses
		/// a non-default interval when the cleanup level is 0.
		/// </summary>
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQCleanupIntervalPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator {
			
			private const long serialVersionUID = 2300294526348491914L;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQCleanupIntervalPropertyValidator(int domain) : 
					base(domain) {
				this.domainNames.put(java.lang.Integer.valueOf(1), "CLEANUPINT");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CLINT");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CLEANUP_INTERVAL");
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validate(object value, object context) {
				object property = value;
				// The context is checked before the value is looked at. A MQQueueConnectionFactory
				// context always throws JMSMQ1112, naming setCleanupInterval() and the context's
				// class.
				if ((context is com.ibm.mq.jms.MQQueueConnectionFactory)) {
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_INSERT_METHOD", "setCleanupInterval()");
					inserts.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(context).getName());
					javax.jms.JMSException exception = ((javax.jms.JMSException)(com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", inserts)));
					throw exception;
				}
				// Anything other than Integer or Long is converted to a string first, so both
				// strings and other objects go through the Long parse below.
				if (((!(((property is java.lang.Integer)) 
							|| (property is java.lang.Long)) ? 0 : 1) == 0)) {
					property = this.convertToString(property);
				}
				if ((property is string)) {
					try {
						// A string that isn't a whole number, such as "5s", makes Long.valueOf
						// fail, and the method returns false rather than throwing.
						property = java.lang.Long.valueOf(((string)(property)));
					}
					catch (java.lang.NumberFormatException) {
						return false;
					}
				}
				if ((property is java.lang.Integer)) {
					try {
						// Widening an Integer to Long lets one range check below serve both types;
						// for example, Integer 7 becomes Long 7.
						property = java.lang.Long.valueOf(((java.lang.Integer)(property)).longValue());
					}
					catch (java.lang.NumberFormatException) {
						return false;
					}
				}
				if ((property is java.lang.Long)) {
					long interval = ((java.lang.Long)(property)).longValue();
					// A negative interval throws JMSFMQ1006 with the value and the name
					// cleanupInterval, so "-1" parses to -1 and then throws. Zero and every
					// positive value pass.
					if ((interval < 0)) {
						java.util.HashMap inserts = new java.util.HashMap();
						inserts.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(interval));
						inserts.put("XMSC_INSERT_NAME", "cleanupInterval");
						javax.jms.JMSException exception = ((javax.jms.JMSException)(com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", inserts)));
						throw exception;
					}
					return true;
				}
				return false;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool crossPropertyValidate(object context) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQCleanupIntervalPropertyValidator", "crossPropertyValidate(Object)", new object[] {
								context});
				}
				// An interval other than 3600000 is rejected when the cleanup level is 0. Leaving
				// the interval at 3600000, or setting any non-zero level, makes the check pass.
				if (((((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getIntProperty("XMSC_WMQ_CLEANUP_INTERVAL") != 3600000) 
							&& (((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getIntProperty("XMSC_WMQ_CLEANUP_LEVEL") == 0))) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQCleanupIntervalPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQCleanupIntervalPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQCleanupIntervalPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		/// <summary>
		/// Accepts the cleanup level either as one of the symbolic names registered below or as an
		/// integer from -1 to 4.
		/// </summary>
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQCleanupLevelPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator {
			
			private const long serialVersionUID = 6482851624338428343L;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQCleanupLevelPropertyValidator(int domain) : 
					base(domain) {
				this.domainNames.put(java.lang.Integer.valueOf(1), "CLEANUP");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CL");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CLEANUP_LEVEL");
				// One name-to-integer map object is stored under both domain keys 1 and 2.
				java.util.HashMap mappings = new java.util.HashMap();
				mappings.put("SAFE", java.lang.Integer.valueOf(1));
				mappings.put("ASPROP", java.lang.Integer.valueOf(-1));
				mappings.put("NONE", java.lang.Integer.valueOf(0));
				mappings.put("STRONG", java.lang.Integer.valueOf(2));
				this.valueToCanMappings.put(java.lang.Integer.valueOf(1), mappings);
				this.valueToCanMappings.put(java.lang.Integer.valueOf(2), mappings);
				// This runs after both map entries are stored, so it works on the completed
				// mappings.
				this.reverseValueMappings();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validate(object value, object context) {
				object property = value;
				java.util.HashMap map;
				// As with the interval validator, a MQQueueConnectionFactory context throws
				// JMSMQ1112 before the value is examined, here naming setCleanupLevel().
				if ((context is com.ibm.mq.jms.MQQueueConnectionFactory)) {
					map = new java.util.HashMap();
					map.put("XMSC_INSERT_METHOD", "setCleanupLevel()");
					map.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(context).getName());
					javax.jms.JMSException exception = ((javax.jms.JMSException)(com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", map)));
					throw exception;
				}
				// Every non-Integer value is turned into a string, so a Long passed in is parsed
				// as text below rather than used directly.
				if ((!(property is java.lang.Integer))) {
					property = this.convertToString(property);
				}
				if ((property is string)) {
					// For mapper domains 1 and 2, only the symbolic names count. Key 1 is read in
					// both cases, and it holds the same map. For example, "STRONG" becomes 2,
					// while "2" or "strong" is not a key in this case-sensitive HashMap, so the
					// method returns false.
					if (((this.mapperDomain == 1) 
								|| (this.mapperDomain == 2))) {
						map = ((java.util.HashMap)(this.valueToCanMappings.@get(java.lang.Integer.valueOf(1))));
						if (map.containsKey(property)) {
							property = map.@get(property);
						}
						else {
							return false;
						}
					}
					else {
						// For any other domain, the string must be a decimal integer: "3" becomes
						// 3, while "SAFE" fails the parse and returns false.
						try {
							property = java.lang.Integer.valueOf(((string)(property)));
						}
						catch (java.lang.NumberFormatException) {
							return false;
						}
					}
				}
				if ((property is java.lang.Integer)) {
					int level = ((java.lang.Integer)(property)).intValue();
					// Levels -1 through 4 are accepted. Levels 3 and 4 have no symbolic name, so
					// they can arrive only as numbers, through an Integer value or a domain other
					// than 1 and 2.
					switch (level) {
						case -1:
						case 0:
						case 1:
						case 2:
						case 3:
						case 4:
						{
							return true;
						}
						default:
						{
							// Any other integer throws JMSFMQ1006 with the value and the name
							// cleanupLevel instead of returning false; for example, Integer 7
							// throws here.
							java.util.HashMap inserts = new java.util.HashMap();
							inserts.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(level));
							inserts.put("XMSC_INSERT_NAME", "cleanupLevel");
							javax.jms.JMSException exception = ((javax.jms.JMSException)(com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", inserts)));
							throw exception;
						}
					}
				}
				return false;
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQCleanupLevelPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		/// <summary>
		/// Leaves the string check to its base class. Its cross-property check ties the client ID
		/// to the connection mode.
		/// </summary>
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQClientIDPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator {
			
			private const long serialVersionUID = -8932880273620654596L;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQClientIDPropertyValidator(int domain) : 
					base(domain) {
				this.domainNames.put(java.lang.Integer.valueOf(1), "CLIENTID");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CID");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_CLIENT_ID");
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool crossPropertyValidate(object context) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQClientIDPropertyValidator", "crossPropertyValidate(Object)", new object[] {
								context});
				}
				// A client ID is allowed only when connection mode is exactly 1, so any other mode
				// with a non-null ID returns false. When no ID is set, the check passes in every
				// mode.
				if (((((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getObjectProperty("XMSC_CLIENT_ID") != null) 
							&& (((com.ibm.msg.client.jms.JmsPropertyContext)(context)).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 1))) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}
			
			[IKVM.Attributes.HideFromJavaAttribute()]
			protected WMQClientIDPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
					base(info, context) {
			}
		}
		
		[System.Serializable()]
		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed partial class WMQClientReconnectionOptionsPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQIntPropertyValidator {
			
			private const long serialVersionUID = -542695826704636159L;
			
			/// <summary>
			/// Stores three names and a map from symbolic names to integers, shared by domain keys
			/// 1 and 2. Unlike the other constructors here, it is traced on entry and exit.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQClientReconnectionOptionsPropertyValidator(int domain) : 
					base(domain) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "<init>(int)", new object[] {
								java.lang.Integer.valueOf(domain)});
				}
				// The name for key 4 is stored first. Each key is a separate entry, so this order
				// has no effect on lookups.
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS");
				this.domainNames.put(java.lang.Integer.valueOf(1), "CLIENTRECONNECTOPTIONS");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CROPT");
				// The four symbolic names map to distinct integers, with ASDEF mapping to 0.
				java.util.HashMap mappings = new java.util.HashMap();
				mappings.put("ANY", java.lang.Integer.valueOf(16777216));
				mappings.put("QMGR", java.lang.Integer.valueOf(67108864));
				mappings.put("ASDEF", java.lang.Integer.valueOf(0));
				mappings.put("DISABLED", java.lang.Integer.valueOf(33554432));
				this.valueToCanMappings.put(java.lang.Integer.valueOf(1), mappings);
				this.valueToCanMappings.put(java.lang.Integer.valueOf(2), mappings);
				// This is called only after both domain keys 1 and 2 hold the map, so it sees the
				// complete set of names.
				this.reverseValueMappings();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "<init>(int)");
				}
			}
		}
	}
}
