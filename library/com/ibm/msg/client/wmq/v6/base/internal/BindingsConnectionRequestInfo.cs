/*
 * Holds the settings of a bindings connection request, read from a property map, so that two
 * requests can be compared. The constructor reads each field by key through the MQEnvironment
 * getters and defaults the user name and password to empty strings. It also traces entry and exit,
 * masking any password in the traced map. fixedEquals and fixedHashCode override base class hooks:
 * equality checks every stored setting, while the hash draws on connectOptions, userName,
 * multiThread, spi and connTag, all of which fixedEquals also compares.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.ibm.msg.client.commonservices.trace;


namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	[Implements(new string[] {"java.lang.Cloneable"})]
	[Modifiers(Modifiers.Super)]
	internal sealed class BindingsConnectionRequestInfo : global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo, global::java.lang.Cloneable.__Interface
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/BindingsConnectionRequestInfo.java";

		public object asyncCmt;

		public object authenticateBindings;

		// Read with getIntegerProperty under the "connectOptions" key; it is the starting term of
		// fixedHashCode, multiplied by 43.
		public int connectOptions;

		// Raw connection tag bytes. Equality and hashing turn them into a string first, so two
		// distinct arrays with the same content are treated alike.
		public byte[] connTag;

		public object group;

		public object inheritTx;

		public string multiThread;

		// Never null once the constructor finishes, because a missing "password" value becomes "",
		// which lets fixedEquals call Equals on it without a null check.
		public string password;

		public string spi;

		public object threadAffinity;

		// Defaulted to "" like password, here from the "userID" key, for the same reason.
		public string userName;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void agx()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			64, 232, 29, 231, 102, 103, 109, 103, 
			113, 154, 130, 250, 70, 135, 113, 113, 
			113, 113, 113, 155, 113, 155, 177, 113, 
			145, 103, 127, 7, 191, 7, 113, 155, 
			103, 178
		})]
		internal BindingsConnectionRequestInfo(global::java.util.Map a)
		{
			// Cleared before any lookups; it is assigned again only from the "ConnTag Property"
			// entry near the end of the constructor.
			this.connTag = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// If the map holds a password, a copy of the map is traced with that value
				// replaced by asterisks, so the secret stays out of trace output and the caller's
				// map is left unchanged.
				if (a.containsKey("password"))
				{
					global::java.util.HashMap hashMap = new global::java.util.HashMap(a);
					hashMap.put("password", "********");
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "<init>(Map)", new object[1]
					{
                         hashMap
                    });
				}
				else
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "<init>(Map)", new object[1]
					{
                         a
                    });
			}
			this.hasVariablePortion = false;
			this.connectOptions = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getIntegerProperty("connectOptions", a);
			this.multiThread = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getStringProperty("Thread access", a);
			this.group = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("Group", a);
			this.threadAffinity = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("Thread affinity", a);
			this.userName = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getStringProperty("userID", a);
			// For example, if the map has no "userID" entry and the getter yields null, userName
			// ends up as "" rather than null.
			this.userName = this.userName != null ? this.userName : "";
			this.password = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getStringProperty("password", a);
			this.password = this.password != null ? this.password : "";
			this.spi = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getStringProperty("SPI", a);
			this.inheritTx = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("SPI_INHERIT_TX", a);
			this.asyncCmt = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("SPI_ASYNC_CMIT", a);
			// The two transaction flags are traced right after they are read, separately from the
			// entry trace of the whole map.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("inheritTx = ").append(this.inheritTx).toString(), null);
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("asyncCmt = ").append(this.asyncCmt).toString(), null);
			}
			this.authenticateBindings = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("Bindings Authentication", a);
			// The lookup result is cast to byte[], so a non-null value of any other type under
			// this key throws InvalidCastException at this point.
			this.connTag = (byte[]) global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.getObjectProperty("ConnTag Property", a);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "<init>(Map)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			116, 103, 186, 100, 103, 183, 162, 99, 
			103, 183, 162, 115, 103, 183, 162, 167, 
			98, 110, 98, 98, 127, 4, 194, 98, 
			110, 98, 98, 159, 4, 162, byte.MaxValue, 160, 
			76, 69, 162, 103, 183
		})]
		public override bool fixedEquals(object a)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedEquals(Object)", new object[1]
				{
					a
				});
			// The same instance is equal at once, with trace probe 1; null and a different type
			// exit with probes 2 and 3.
			if (this == a)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedEquals(Object)", global::java.lang.Boolean.valueOf(true), 1);
				return true;
			}
			if (a == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedEquals(Object)", global::java.lang.Boolean.valueOf(false), 2);
				return false;
			}
			// Compares exact runtime types, so the cast below cannot fail.
			if (!object.ReferenceEquals(a.GetType(), this.GetType()))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedEquals(Object)", global::java.lang.Boolean.valueOf(false), 3);
				return false;
			}
			global::com.ibm.msg.client.wmq.v6.@base.@internal.BindingsConnectionRequestInfo bindingsConnectionRequestInfo = (global::com.ibm.msg.client.wmq.v6.@base.@internal.BindingsConnectionRequestInfo) a;
			int i = 0;
			// group matches when both references are identical, which includes both being null, or
			// when both are non-null and Equals agrees. Exactly one null, say this.group set and
			// the other null, leaves i at 0.
			if (this.group == bindingsConnectionRequestInfo.group)
			{
				i = 1;
			}
			else
			{
				if (this.group != null && bindingsConnectionRequestInfo.@group != null && this.@group.Equals(bindingsConnectionRequestInfo.@group))
					i = 1;
			}
			int i1 = 0;
			// threadAffinity is matched by the same rule as group, with the result kept in i1.
			if (this.threadAffinity == bindingsConnectionRequestInfo.threadAffinity)
			{
				i1 = 1;
			}
			else
			{
				if (this.threadAffinity != null && bindingsConnectionRequestInfo.threadAffinity != null && this.threadAffinity.Equals(bindingsConnectionRequestInfo.threadAffinity))
					i1 = 1;
			}
			// Every condition must hold. The && chain short-circuits, so later comparisons run
			// only after earlier ones pass. connTag arrays become strings first (null stays null)
			// before the inherited objEquals compares them, and inheritTx and asyncCmt also go
			// through objEquals.
			if (i != 0 && this.userName.Equals(bindingsConnectionRequestInfo.userName) && (this.password.Equals(bindingsConnectionRequestInfo.password) && (i1 != 0 && (this.connectOptions == bindingsConnectionRequestInfo.connectOptions && multiThread == (object) bindingsConnectionRequestInfo.multiThread && (spi == (object) bindingsConnectionRequestInfo.spi && this.objEquals(this.connTag == null ? null : global::java.lang.String.newhelper(this.connTag), bindingsConnectionRequestInfo.connTag == null ? null : global::java.lang.String.newhelper(bindingsConnectionRequestInfo.connTag)) && (this.objEquals(this.inheritTx, bindingsConnectionRequestInfo.inheritTx) && this.objEquals(this.asyncCmt, bindingsConnectionRequestInfo.asyncCmt)))))))
				return true;
			// Only the mismatch path reaches this exit trace, with probe 4.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedEquals(Object)", global::java.lang.Boolean.valueOf(false), 4);
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 118, 103, 176, 106, 104, 145, 104, 
			145, 104, 145, 104, 150, 103, 182
		})]
		public override int fixedHashCode()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedHashCode()");
			// Each non-null field adds its string hash times a distinct multiplier. Example:
			// connectOptions 2, userName "" (hash 0), and multiThread, spi and connTag all null
			// gives 43 × 2 = 86.
			int num = 43 * this.connectOptions;
			if (this.userName != null)
				num += 37 * global::java.lang.String.instancehelper_hashCode(this.userName);
			if (this.multiThread != null)
				num += 47 * global::java.lang.String.instancehelper_hashCode(this.multiThread);
			if (this.spi != null)
				num += 53 * global::java.lang.String.instancehelper_hashCode(this.spi);
			// Uses the same byte-to-string conversion as fixedEquals, so arrays with equal content
			// hash alike.
			if (this.connTag != null)
				num += 59 * global::java.lang.String.instancehelper_hashCode(global::java.lang.String.newhelper(this.connTag));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "fixedHashCode()", global::java.lang.Integer.valueOf(num));
			return num;
		}

		[LineNumberTable(new byte[] {159, 129, 69, 103, 187})]
		static BindingsConnectionRequestInfo()
		{
			// The base class static routine ahh runs first, before the optional SCCS id trace
			// below.
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo.ahh();
			if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				return;
			// Traced once per type initialization, and only when tracing is already on at that
			// moment.
			global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.BindingsConnectionRequestInfo", "static", "SCCS id", sccsid);
		}
	}
}
