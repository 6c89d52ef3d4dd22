/*
 * Holds a message's starting header values and its report and grouping options, keeping each
 * option in a dedicated field while the shared property map records where the value lives. The
 * constructor sets every field to its default, including fixed-length byte buffers preset to the
 * value 32. Each setter stores its argument in a field and then puts the HELD_INTERNAL object
 * under the matching property key. Each getter checks whether that key still holds exactly that
 * object: if so it returns the field, otherwise it reads the property map through getIntProperty
 * or getBooleanProperty. A value is therefore read from its field only while its marker stays in
 * the map.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : global::java.lang.Object, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, com.ibm.msg.client.provider.ProviderMessage, ISerializable
	{
		/// <summary>
		/// Assigns every instance field a starting value, then emits trace entry and exit one right
		/// after the other. The trace entry is therefore only written after all fields are already
		/// in place.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 15, 232, 154, 209, 235, 125, 231, 72, 231,
			75, 231, 75, 103, 240, 93, 103, 103, 103, 103,
			104, 104, 103, 103, 104, 231, 73, 103, 103, 103,
			103, 199, 103, 167, 103, 103, 103, 167, 103, 231,
			72, 231, 93, 159, 45, 191, 160, 77, 159, 21,
			255, 21, 106, 167, 167, 231, 164, 54, 103, 176,
			103, 146
		})]
		public JMSMessage()
		{
			// messageClass starts as CLASS_NONE. Fields below default to null, false or zero,
			// except where a specific value is assigned.
			this.messageClass = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_NONE;
			this.session = null;
			this.gotByConsume = false;
			this.jmsStrings = null;
			this.propertiesReadOnly = false;
			// Wrapping the map with Collections.synchronizedMap synchronizes each single get or
			// put on the map. Every accessor in this file reads or writes this one map, keyed by
			// property name.
			this.properties = global::java.util.Collections.synchronizedMap(new global::java.util.HashMap());
			this.correlationId = null;
			this.nativeCorrelId = null;
			// 2 is the JMS persistent delivery mode, which is the JMS default for a new message.
			this.deliveryMode = 2;
			this.hideDeliveryMode = false;
			// Expiration and time-to-live of 0 follow the JMS convention that 0 means the message
			// never expires.
			this.expiration = 0L;
			this.timeToLive = 0L;
			// 4 is the JMS default priority, in the middle of the 0 to 9 range.
			this.priority = 4;
			this.redelivered = false;
			// The timestamp starts at -1 rather than 0, so it stays negative until a real
			// timestamp is assigned.
			this.timestamp = -1L;
			this.type = null;
			this.destinationFactory = null;
			this.destination = null;
			this.destinationString = null;
			this.replyTo = null;
			this.replyToString = null;
			this.messageId = null;
			this.nativeMessageId = null;
			this.msDomain = null;
			this.msFormat = null;
			this.msSet = null;
			this.msType = null;
			this.psTopic = null;
			this.psConnID = null;
			// A newly constructed message starts with this flag set to true.
			this.isNullMessage = true;
			// Fixed 12-byte buffer. Every byte is preset to 32 instead of being left at zero.
			this.userIDAsBytes = new byte[12]
			{
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32
            };
			// Fixed 28-byte buffer, filled with the same byte value 32 as the 12-byte buffer
			// above.
			this.putApplNameAsBytes = new byte[28]
			{
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32
            };
			// Fixed 8-byte buffer, filled with 32 in every position.
			this.putDateAsBytes = new byte[8]
			{
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32
            };
			// Same length and fill as the 8-byte buffer just above.
			this.putTimeAsBytes = new byte[8]
			{
                32,
                32,
                32,
                32,
                32,
                32,
                32,
                32
            };
			// The cached CCSID string and both correlators start as null.
			this.cachedCcsidAsStr = null;
			this.armCorrelator = null;
			this.wrmCorrelator = null;
			// Checking Trace.isOn before each call means the trace call, and any argument array it
			// would need, is skipped when tracing is off.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "<init>()");
			}
		}

		/// <summary>
		/// Stores the option as a raw int in reportExceptionAsInt and marks
		/// "JMS_IBM_Report_Exception" with HELD_INTERNAL. No range check is made, so 0, negative or
		/// any other int is kept exactly as passed.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 255, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportExceptionFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportExceptionFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			// The field is written before the marker is put. The two are separate steps, so a
			// reader that runs between them still sees whatever entry the map held before.
			this.reportExceptionAsInt = report;
			// The map entry records only that the value is held in the field. The getter depends
			// on this exact key string, so the key here must stay identical to the one the getter
			// tests.
			this.properties.put("JMS_IBM_Report_Exception", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportExceptionFromInt(int)");
			}
		}

		/// <summary>
		/// Returns the report-exception option. For example, after
		/// _setJMSIBMReportExceptionFromInt(5) the key holds HELD_INTERNAL and this returns 5
		/// without calling getIntProperty. If another put has since replaced the marker, the field
		/// is ignored and the map value is used. Unlike the setter, this is declared to throw
		/// JMSException.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 24, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int _getJMSIBMReportExceptionAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportExceptionAsInt()");
			}
			int num;
			// == here compares references, so only the exact HELD_INTERNAL instance selects the
			// field. Any other object under the key, including a missing entry, takes the fallback
			// branch.
			if (this.properties.get("JMS_IBM_Report_Exception") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportExceptionAsInt;
			}
			else
			{
				// Fallback path: the value comes from the general int-property lookup instead of
				// the stored field.
				num = this.getIntProperty("JMS_IBM_Report_Exception");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportExceptionAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Uses the same marker pattern for the expiration report option: the value goes into
		/// reportExpirationAsInt and the key is "JMS_IBM_Report_Expiration". Any int is accepted
		/// unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 52, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportExpirationFromInt(int expiration)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportExpirationFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(expiration)
				});
			}
			this.reportExpirationAsInt = expiration;
			this.properties.put("JMS_IBM_Report_Expiration", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportExpirationFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportExpirationAsInt while "JMS_IBM_Report_Expiration" still holds the marker.
		/// Otherwise it reads the key through getIntProperty. It must use the same key string as
		/// the setter above.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 77, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int _getJMSIBMReportExpirationAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportExpirationAsInt()");
			}
			int num;
			// Reference comparison against the marker object, as in the other getters.
			if (this.properties.get("JMS_IBM_Report_Expiration") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportExpirationAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_Expiration");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportExpirationAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Uses the marker pattern for the COA report option, stored in reportCOAAsInt under key
		/// "JMS_IBM_Report_COA".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 105, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportCOAFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportCOAFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			this.reportCOAAsInt = report;
			this.properties.put("JMS_IBM_Report_COA", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportCOAFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportCOAAsInt when "JMS_IBM_Report_COA" holds the marker. For example, after
		/// _setJMSIBMReportCOAFromInt(3) it returns 3; any other entry under the key is read with
		/// getIntProperty.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 130, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int _getJMSIBMReportCOAAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportCOAAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_COA") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportCOAAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_COA");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportCOAAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Uses the marker pattern for the COD report option, stored in reportCODAsInt under key
		/// "JMS_IBM_Report_COD".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 158, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportCODFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportCODFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			this.reportCODAsInt = report;
			this.properties.put("JMS_IBM_Report_COD", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportCODFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportCODAsInt when "JMS_IBM_Report_COD" holds the marker, and otherwise the int
		/// property read from the map.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 183, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		public virtual int _getJMSIBMReportCODAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportCODAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_COD") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportCODAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_COD");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportCODAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Uses the marker pattern for the PAN report option, stored in reportPANAsInt under key
		/// "JMS_IBM_Report_PAN".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 211, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportPANFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportPANFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			this.reportPANAsInt = report;
			this.properties.put("JMS_IBM_Report_PAN", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportPANFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportPANAsInt when "JMS_IBM_Report_PAN" holds the marker, and otherwise falls
		/// back to getIntProperty on the same key.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 236, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		public virtual int _getJMSIBMReportPANAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportPANAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_PAN") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportPANAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_PAN");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportPANAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Uses the marker pattern for the NAN report option, stored in reportNANAsInt under key
		/// "JMS_IBM_Report_NAN".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 8, 103, 223, 0, 103, 150, 103, 178
		})]
		public virtual void _setJMSIBMReportNANFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportNANFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			this.reportNANAsInt = report;
			this.properties.put("JMS_IBM_Report_NAN", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportNANFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportNANAsInt when "JMS_IBM_Report_NAN" holds the marker, and otherwise falls
		/// back to getIntProperty on that key.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 33, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual int _getJMSIBMReportNANAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportNANAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_NAN") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportNANAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_NAN");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportNANAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Stores the correlation-ID pass option in passCorrelIDAsInt. Its key is
		/// "JMS_IBM_Report_Pass_Correl_ID", which contains "Report" even though the method name
		/// does not, and the getter tests that exact string.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 61, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMPassCorrelIDFromInt(int correlIdOpt)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPassCorrelIDFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(correlIdOpt)
				});
			}
			this.passCorrelIDAsInt = correlIdOpt;
			// Any caller looking up this option by property name must use this full key.
			this.properties.put("JMS_IBM_Report_Pass_Correl_ID", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPassCorrelIDFromInt(int)");
			}
		}

		/// <summary>
		/// Returns passCorrelIDAsInt while "JMS_IBM_Report_Pass_Correl_ID" holds the marker.
		/// Otherwise it reads that key with getIntProperty.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			165, 86, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int _getJMSIBMPassCorrelIDAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMPassCorrelIDAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_Pass_Correl_ID") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.passCorrelIDAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_Pass_Correl_ID");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMPassCorrelIDAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Stores the message-ID report option in reportMsgIDAsInt. The key is
		/// "JMS_IBM_Report_Pass_Msg_ID", not a name built from the method name, so a search for
		/// "MsgID" will not find it.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 114, 103, 223, 0, 103, 150, 103, 178
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void _setJMSIBMReportMsgIDFromInt(int report)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportMsgIDFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(report)
				});
			}
			this.reportMsgIDAsInt = report;
			// The getter below must test this same key for the stored field to be used.
			this.properties.put("JMS_IBM_Report_Pass_Msg_ID", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportMsgIDFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportMsgIDAsInt while "JMS_IBM_Report_Pass_Msg_ID" holds the marker. Otherwise
		/// it reads that key through getIntProperty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			165, 139, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		public virtual int _getJMSIBMReportMsgIDAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportMsgIDAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_Pass_Msg_ID") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportMsgIDAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_Pass_Msg_ID");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportMsgIDAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Stores the discard report option in reportDiscardAsInt under key
		/// "JMS_IBM_Report_Discard_Msg". Note the "_Msg" suffix that the method name lacks.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 167, 103, 223, 0, 103, 150, 103, 178
		})]
		public virtual void _setJMSIBMReportDiscardFromInt(int discard)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportDiscardFromInt(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(discard)
				});
			}
			this.reportDiscardAsInt = discard;
			this.properties.put("JMS_IBM_Report_Discard_Msg", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMReportDiscardFromInt(int)");
			}
		}

		/// <summary>
		/// Returns reportDiscardAsInt while "JMS_IBM_Report_Discard_Msg" holds the marker, and
		/// otherwise the int read from the map under that key.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 193, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual int _getJMSIBMReportDiscardAsInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportDiscardAsInt()");
			}
			int num;
			if (this.properties.get("JMS_IBM_Report_Discard_Msg") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				num = this.reportDiscardAsInt;
			}
			else
			{
				num = this.getIntProperty("JMS_IBM_Report_Discard_Msg");
			}
			int result = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMReportDiscardAsInt()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Boolean version of the marker pattern. The flag goes into lastMsgInGroupAsBool and
		/// HELD_INTERNAL goes under "JMS_IBM_Last_Msg_In_Group".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 251, 162, 103, 223, 0, 103, 150, 103, 178
		})]
		public virtual void _setJMSIBMLastMsgInGroupFromBool(bool last)
		{
			// The bool is turned into 1 or 0 and back with num != 0, so true stays true and false
			// stays false. The round trip does not change the value.
			int num = last ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Boolean.valueOf wraps the flag as an object, because the trace takes an object
				// array.
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMLastMsgInGroupFromBool(boolean)", new object[1]
				{
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			// The field is set before the marker is put, in the same order as the int setters.
			this.lastMsgInGroupAsBool = num != 0;
			this.properties.put("JMS_IBM_Last_Msg_In_Group", global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMLastMsgInGroupFromBool(boolean)");
			}
		}

		/// <summary>
		/// Returns the last-in-group flag. It uses lastMsgInGroupAsBool while the key holds the
		/// marker, and otherwise calls getBooleanProperty. For example, after
		/// _setJMSIBMLastMsgInGroupFromBool(true) it returns true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 246, 103, 240, 69, 119, 103, 130, 172, 103,
			182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual bool _getJMSIBMLastMsgInGroupAsBool()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMLastMsgInGroupAsBool()");
			}
			int num;
			// Reference comparison again: only the exact marker object selects the field.
			if (this.properties.get("JMS_IBM_Last_Msg_In_Group") == global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.HELD_INTERNAL)
			{
				// The stored bool is carried as 1 or 0 so both branches produce the same int form
				// before it is converted back.
				num = (this.lastMsgInGroupAsBool ? 1 : 0);
			}
			else
			{
				// Fallback path: the flag is read from the map through getBooleanProperty, which
				// is the step that can raise the declared JMSException.
				num = (this.getBooleanProperty("JMS_IBM_Last_Msg_In_Group") ? 1 : 0);
			}
			int num2 = num;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMLastMsgInGroupAsBool()", global::java.lang.Boolean.valueOf(num2 != 0));
			}
			// A nonzero num gives true, so the int round trip returns the same flag that was
			// chosen above.
			return num2 != 0;
		}
	}
}
