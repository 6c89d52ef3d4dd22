/*
 * Works out where the keystore configuration file lives: a configured path is used as it is, and
 * otherwise a fixed relative path is added to the user's home directory. The static constructor
 * builds that relative path once, with the platform separator, before getKeystorePath can be
 * reached.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using global::com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.util
{
	public class PathResolver : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/PathResolver.java";

		/// <summary>
		/// Built by the static constructor, e.g. "/.mqs/keystore.conf" where the separator is "/".
		/// It starts with a separator so it can be appended straight to the home directory text.
		/// </summary>
		private static readonly string DEFAULT_KEYSTORE_KONF;

		private const string MQS_KEYSTORE_CONF = "MQS_KEYSTORE_CONF";

		[LineNumberTable(new byte[]
		{
			6,
			107,
			107,
			107,
			155
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::java.io.File getKeystorePath()
		{
			string text = SystemUtils.getSystemProperty("MQS_KEYSTORE_CONF");
			// A missing or empty setting falls back to the home directory plus the default suffix,
			// e.g. home "/home/u" gives "/home/u/.mqs/keystore.conf".
			if (text == null || java.lang.String.instancehelper_length(text) == 0)
			{
				text = SystemUtils.getSystemProperty("user.home");
				text = new global::java.lang.StringBuilder().append(text).append(PathResolver.DEFAULT_KEYSTORE_KONF).toString();
			}
			return new global::java.io.File(text);
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PathResolver()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			169,
			103,
			249,
			82
		})]
		static PathResolver()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.util.PathResolver", "static", "SCCS id", sccsid);
			}
			DEFAULT_KEYSTORE_KONF = new global::java.lang.StringBuilder().append(global::java.io.File.separator).append(".mqs").append(global::java.io.File.separator).append("keystore.conf").toString();
		}
	}
}
