/*
 * Reports provider metadata: a version string given to the constructor and split into numeric
 * major and minor parts, a fixed list of JMSX property names, and a provider title looked up once
 * from the component manager. The static constructor builds the shared name list and the title
 * before any instance exists, so every instance returns the same list and title. Parsing failures
 * in the constructor and lookup failures in the static constructor are traced, not rethrown, and
 * leave defaults of zero or null in place.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.componentmanager;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.common.@internal
{
	
	/// <summary>
	/// Getters take values already set by the constructor or static constructor; each getter traces
	/// what it returns and computes nothing further.
	/// </summary>
	[Implements(new string[]{"com.ibm.msg.client.provider.ProviderMetaData"})]
	public class WMQMetaData: java.lang.Object, ProviderMetaData
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Filled once by the static constructor and read by every instance.
		private static java.util.Vector jmsXPropertyNames;

		private const int REF_MAJOR_VERSION = 1;

		private const int REF_MINOR_VERSION = 0;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQMetaData.java";

		private int providerMajorVersion;

		private int providerMinorVersion;

		private string providerVersion;

		// Stays null if the component lookup finds no match or throws.
		private static string providerTitle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void wa()
		{
		}

		// The version fields start at zero so that a parse failure leaves zero rather than a
		// partial result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WMQMetaData(string providerVersion)
		{
			providerMajorVersion = 0;
			providerMinorVersion = 0;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "<init>(String)", new object[]{providerVersion});

			this.providerVersion = providerVersion;
			// The pattern is a regular expression, so the dot is escaped to split on literal
			// periods.
			string[] parts = java.lang.String.instancehelper_split(providerVersion, "\\.");
			try
			{
				if (parts.Length > 1)
				{
					providerMajorVersion = java.lang.Integer.parseInt(parts[0]);
					if (parts.Length > 1)
						providerMinorVersion = java.lang.Integer.parseInt(parts[1]);
				}
				else
					providerMajorVersion = java.lang.Integer.parseInt(providerVersion);
			}
			catch (java.lang.NumberFormatException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "<init>(String)", ex);
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "<init>(String)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual string getConnectionTypeName()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getConnectionTypeName()", "getter", "XMSC_PROVIDER_NAME");
			// This is the same key that the static constructor uses to filter components.
			return "XMSC_PROVIDER_NAME";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual java.util.Enumeration getJMSXPropertyNames()
		{
			// A new enumeration over the shared vector is made on each call.
			java.util.Enumeration enumeration = jmsXPropertyNames.elements();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getJMSXPropertyNames()", "getter", enumeration);
			return enumeration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual int getProviderMajorVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getProviderMajorVersion()", "getter", java.lang.Integer.valueOf(providerMajorVersion));
			return providerMajorVersion;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual int getProviderMinorVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getProviderMinorVersion()", "getter", java.lang.Integer.valueOf(providerMinorVersion));
			return providerMinorVersion;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual string getProviderName()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getProviderName()", "getter", providerTitle);
			return providerTitle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"javax.jms.JMSException"})]
		public virtual string getProviderVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQMetaData", "getProviderVersion()", "getter", providerVersion);
			return providerVersion;
		}

		// The name list is created before the lookup, so it is filled even if the component lookup
		// fails.
		static WMQMetaData()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.common.internal.WMQMetaData", "static", "SCCS id", sccsid);
			jmsXPropertyNames = new java.util.Vector();
			providerTitle = null;
			if (Trace.isOn)
				Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQMetaData", "static()");
			jmsXPropertyNames.add("JMSXUserID");
			jmsXPropertyNames.add("JMSXAppID");
			jmsXPropertyNames.add("JMSXDeliveryCount");
			jmsXPropertyNames.add("JMSXGroupID");
			jmsXPropertyNames.add("JMSXGroupSeq");
			ComponentManager instance = ComponentManager.getInstance();
			java.util.HashMap hashMap = new java.util.HashMap();
			hashMap.put("XMSC_PROVIDER_NAME", "com.ibm.msg.client.wmq");
			Component[] components;
			try
			{
				// Only the first matching component supplies the title; when none match, the title
				// stays null.
				components = instance.getComponents("MPI", hashMap);
				if (components.Length > 0)
					providerTitle = components[0].getTitle();
			}
			catch (CSIException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock("com.ibm.msg.client.wmq.common.internal.WMQMetaData", "static()", ex);
				// The failure record holds both the exception and the filter map used for the
				// lookup.
				java.util.HashMap hashMap2 = new java.util.HashMap();
				hashMap2.put("exception", ex);
				hashMap2.put("filter", hashMap);
				Trace.ffst("WMQMetaData", "<clinit>", "XM005001", hashMap2, null);
			}
			if (Trace.isOn)
				Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQMetaData", "static()");
		}
	}
}
