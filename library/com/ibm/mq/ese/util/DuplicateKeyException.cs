/*
 * Reports a key that a ConfFile insert refused because the key was already present. It derives
 * from RuntimeException, so callers of put, putAll and setProperty need not declare it.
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
using com.ibm.mq.ese.resources;
using com.ibm.mq.ese.util;
namespace com.ibm.mq.ese.util
{
	[Serializable]
	public class DuplicateKeyException : java.lang.RuntimeException
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/DuplicateKeyException.java";

		private const long serialVersionUID = -880685864453675318L;

		/// <summary>
		/// Holds the rejected key as text. The constructor sets it once and getKey returns it. For
		/// a non-string key, it holds that key's toString result.
		/// </summary>
		private string key;

		public virtual string getKey()
		{
			return this.key;
		}

		[LineNumberTable(new byte[]
		{
			12, 
			104, 
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public DuplicateKeyException(string key)
		{
			// Only the key is stored; the parameterless base constructor runs, so no message or
			// cause is passed on.
			this.key = key;
		}

		[LineNumberTable(new byte[]
		{
			159, 
			168, 
			103, 
			187
		})]
		static DuplicateKeyException()
		{
			// Records the SCCS identifier once at class initialization, only when tracing is on.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.util.DuplicateKeyException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/DuplicateKeyException.java");
			}
		}

		/// <summary>
		/// Lets .NET serialization rebuild the exception through the base class.
		/// </summary>
		[HideFromJava]
		protected DuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
