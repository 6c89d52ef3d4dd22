/*
 * Holds configuration entries in a java.util.Properties table that refuses to overwrite. put,
 * putAll and setProperty each check the existing keys first and raise DuplicateKeyException
 * instead of replacing a value. load reads the whole stream as text, doubles every backslash so
 * the base parser keeps them literally, and passes the result to the base Properties loader. The
 * overriding methods are synchronized on the instance, so each key check and the insert that
 * follows it run under one lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.nls;
using java.io;
using java.util;
using com.ibm.mq.ese.resources;
using com.ibm.mq.ese.util;
namespace com.ibm.mq.ese.util
{
	[Serializable]
	public class ConfFile : java.util.Properties
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/ConfFile.java";

		private const long serialVersionUID = -2273789952820755304L;

		[LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
		public ConfFile()
		{
		}

		[Throws(new string[] { "com.ibm.mq.ese.util.DuplicateKeyException" }), LineNumberTable(new byte[]
		{
			17, 
			105, 
			150
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override object put(object key, object value)
		{
			// The check and the insert both run under the instance lock, so no other synchronized
			// caller can add the same key between them. A clash is reported using the key's
			// toString text.
			if (base.containsKey(key))
			{
				string b = java.lang.Object.instancehelper_toString(key);
				throw new DuplicateKeyException(b);
			}
			return base.put(key, value);
		}

		[Throws(new string[] { "com.ibm.mq.ese.util.DuplicateKeyException" }), LineNumberTable(new byte[]
		{
			30, 
			103, 
			111, 
			103, 
			105, 
			150, 
			98, 
			105
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override void putAll(Map map)
		{
			Set keys = map.keySet();
			Iterator iterator = keys.iterator();
			// Every key of the incoming map is checked before anything is stored, so a clash
			// leaves this table unchanged rather than partly filled. For example, if only the
			// third of five keys already exists, none of the five is added.
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object obj = iterator.next();
				if (base.containsKey(obj))
				{
					string a = java.lang.Object.instancehelper_toString(obj);
					throw new DuplicateKeyException(a);
				}
			}
			base.putAll(map);
		}

		[Throws(new string[] { "com.ibm.mq.ese.util.DuplicateKeyException" }), LineNumberTable(new byte[]
		{
			47, 
			105, 
			140
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override object setProperty(string key, string value)
		{
			if (base.containsKey(key))
			{
				string a = key;
				throw new DuplicateKeyException(a);
			}
			return base.setProperty(key, value);
		}

		[Throws(new string[] { "java.io.IOException" }), LineNumberTable(new byte[]
		{
			55, 
			102, 
			108, 
			107, 
			103, 
			99, 
			125, 
			103, 
			130, 
			127, 
			32, 
			116
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override void load(InputStream inStream)
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			// No charset is given, so the bytes are decoded with the platform default encoding.
			BufferedReader bufferedReader = new BufferedReader(new InputStreamReader(inStream));
			string systemProperty = SystemUtils.getSystemProperty("line.separator");
			string text;
			while (true)
			{
				text = bufferedReader.readLine();
				if (text == null)
				{
					break;
				}
				// readLine strips the original line terminators, so each line is rejoined with the
				// system line separator. A last line without a terminator still gets one.
				stringBuilder.append(new java.lang.StringBuilder().append(text).append(systemProperty).toString());
			}
			string content = stringBuilder.toString();
			// Doubling makes every backslash literal for the base parser: C:\temp becomes C:\\temp
			// here and is read back as C:\temp. As a result, escape sequences and backslash line
			// continuations in the file are not interpreted.
			string escaped = java.lang.String.instancehelper_replace(content, (java.lang.CharSequence)"\\", (java.lang.CharSequence)"\\\\");
			// The text is handed to the base loader as characters, so it is not decoded a second
			// time.
			base.load(new StringReader(escaped));
		}

		[LineNumberTable(new byte[]
		{
			159, 
			133, 
			69, 
			103, 
			187
		})]
		static ConfFile()
		{
			// Runs once at class initialization and records the SCCS identifier only when tracing
			// is enabled.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.util.ConfFile", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/ConfFile.java");
			}
		}

		/// <summary>
		/// Lets .NET serialization rebuild an instance through the base class.
		/// </summary>
		[HideFromJava]
		protected ConfFile(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
