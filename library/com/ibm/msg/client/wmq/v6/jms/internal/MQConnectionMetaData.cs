/*
 * Reports fixed version and name metadata for a messaging connection through the provider metadata
 * interface, along with the JMSX message properties the connection supports. Every getter returns
 * a constant and, only when tracing is on, records the returned value with Trace.data first. The
 * only per-instance state is the connection type passed to the constructor. It affects only
 * getJMSXPropertyNames, which returns a fresh enumeration over a shared static name array when the
 * type is 0 or 1, and an empty enumeration otherwise. The static constructor fills that array
 * before any instance exists.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.ibm.msg.client.provider.ProviderMetaData"})]public class MQConnectionMetaData:global::java.lang.Object, global::com.ibm.msg.client.provider.ProviderMetaData
	{internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQConnectionMetaData.java";
		
		// Shared by every instance and set once by the static constructor, which lists five
		// property names. getJMSXPropertyNames copies it into a new Vector on each call, so
		// callers never enumerate the array itself.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Static)]private static string[] SUPPORTED_JMSX;
		// Starts at 0 and is replaced only by the int constructor. getJMSXPropertyNames reads it,
		// and 0 or 1 selects the full JMSX list.
		private int connectionType;
		
		// Together with JMS_MINOR this gives version 1.1, the same as the "1.1" string from
		// getJMSVersion and the values from the major and minor getters.
		private const int JMS_MAJOR = 1;
		
		private const int JMS_MINOR = 1;
		
		// Together with PROV_MINOR this gives 6.0, matching getProviderVersion,
		// getProviderMajorVersion and getProviderMinorVersion.
		private const int PROV_MAJOR = 6;
		
		private const int PROV_MINOR = 0;
		
		// Returned by both getJMSProviderName and getProviderName, so the two names can never
		// differ.
		private const string PROV_NAME = "IBM WebSphere MQ";

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::System.Runtime.CompilerServices.SpecialName]public static void amm()
				{
				}
				
		
		// Leaves connectionType at 0, so an instance built this way reports the full JMSX list.
		// Entry and exit are traced only when Trace.isOn is set.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{24, 232, 53, 231, 76, 103, 176, 103, 103, 146})]public MQConnectionMetaData()
		
		{
			this.connectionType = 0
				;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "<init>()");
			}
			this.connectionType = 0
				;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "<init>()");
			}
		}
		
		// Returns the version as one string, unlike the pair of int getters. With tracing on, the
		// value is logged under the "getter" tag before it is returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{69, 102, 103, 182})]public virtual string getJMSVersion()
		{
			var version = "1.1";
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSVersion()", "getter", version);
			}
			return version
				;
		}
		
		// Gives the provider version as the string "6.0". getProviderMajorVersion and
		// getProviderMinorVersion return the same version as the ints 6 and 0.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 76, 102, 103, 182})]public virtual string getProviderVersion()
		{
			var version = "6.0";
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getProviderVersion()", "getter", version);
			}
			return version;
		}
		
		// Accepts any int and stores it unchecked. For example, passing 1 keeps the JMSX list,
		// while passing 2 makes getJMSXPropertyNames return an empty enumeration. The argument is
		// boxed for the entry trace only when tracing is on.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{49, 232, 28, 231, 101, 103, 191, 0, 103, 103, 178})]public MQConnectionMetaData(int conntype)
		
		{
			this.connectionType = 0
				;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				var parameters = new object[] { global::java.lang.Integer.valueOf(conntype) };
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "<init>(int)", parameters);
			}
			this.connectionType = conntype;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "<init>(int)");
			}
		}
		// The value is boxed with Integer.valueOf only inside the trace branch, so with tracing
		// off the call costs just the flag check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{84, 103, 187})]public virtual int getJMSMajorVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSMajorVersion()", "getter", global::java.lang.Integer.valueOf(1));
			}
			return 1;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{98, 103, 187})]public virtual int getJMSMinorVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSMinorVersion()", "getter", global::java.lang.Integer.valueOf(1));
			}
			return 1;
		}
		// Returns the same constant as getProviderName.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{112, 103, 186})]public virtual string getJMSProviderName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSProviderName()", "getter", PROV_NAME);
			}
			return PROV_NAME;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{126, 103, 186})]public virtual string getProviderName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getProviderName()", "getter", PROV_NAME);
			}
			return PROV_NAME;
		}
		// Returns 6 as an int. getProviderMinorVersion returns 0, and the two together match the
		// "6.0" string.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 91, 103, 187})]public virtual int getProviderMajorVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getProviderMajorVersion()", "getter", global::java.lang.Integer.valueOf(6));
			}
			return 6;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 105, 103, 187})]public virtual int getProviderMinorVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getProviderMinorVersion()", "getter", global::java.lang.Integer.valueOf(0));
			}
			return 0;
		}
		// Does not throw under the conditions shown, although it declares JMSException. Each
		// return path passes its own final argument, 1 or 2, to Trace.exit, so a trace shows which
		// branch was taken.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 119, 103, 240, 69, 241, 69, 108, 107, 45, 198, 103, 103, 178, 194, 108, 103, 178})]public virtual global::java.util.Enumeration getJMSXPropertyNames()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSXPropertyNames()");
			}
			
			// Only connection types 0 and 1 support JMSX properties. For example, type 0 yields
			// the five names in array order, from JMSXUserID to JMSXGroupSeq.
			if (this.connectionType == 0 || this.connectionType == 1)
			{
				// The Vector is sized to the array length, so filling it never grows it. Because
				// the Vector is new on each call, changes a caller makes through it cannot reach
				// SUPPORTED_JMSX.
				var vector = new global::java.util.Vector(SUPPORTED_JMSX.Length);
				for (int i = 0; i < SUPPORTED_JMSX.Length; i++)
				{
					vector.addElement(SUPPORTED_JMSX[i]);
				}
				
				var returnValue = vector.elements();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSXPropertyNames()", returnValue, 1);
				}
				return returnValue;
			}
			
			// For any other connection type the caller still gets a valid enumeration with no
			// elements, never null.
			var returnValue2 = new global::java.util.Vector(0).elements();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getJMSXPropertyNames()", returnValue2, 2);
			}
			return returnValue2;
		}
		// Returns the same fixed string whatever connectionType holds.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 155, 103, 186})]public virtual string getConnectionTypeName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "getConnectionTypeName()", "getter", "com.ibm.msg.client.wmq");
			}
			return "com.ibm.msg.client.wmq";
		}
		// Builds the text by calling getJMSVersion and getProviderVersion, so it produces
		// "ProviderMetaData. JMSVersion=1.1", then the fixed provider text, then ",
		// ProviderVersion=6.0". When tracing is on, those calls also log trace data.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 169, 134, 127, 7, 108, 159, 7, 103})]public override string toString()
		{
			var stringBuffer = new global::java.lang.StringBuffer();
			
			stringBuffer.append("ProviderMetaData. JMSVersion=" + getJMSVersion());
			stringBuffer.append(", Provider = IBM WebSphere MQ");
			stringBuffer.append(", ProviderVersion=" + getProviderVersion());
			
			var returnValue = stringBuffer.toString();
			return returnValue;
		}
		
		// Runs once before the type is first used. It traces the source id string and then assigns
		// SUPPORTED_JMSX, which getJMSXPropertyNames needs to be non-null.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 181, 103, 249, 85})]static MQConnectionMetaData()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionMetaData", "static", "SCCS id", sccsid);
			}
			// The order here is the order in which getJMSXPropertyNames enumerates the names.
			SUPPORTED_JMSX = new string[]{"JMSXUserID", "JMSXAppID", "JMSXDeliveryCount", "JMSXGroupID", "JMSXGroupSeq"};
		}
	}
}
