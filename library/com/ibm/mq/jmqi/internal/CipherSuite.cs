/*
 * Wraps a cipher suite name as a value object: getName and toString return the name unchanged, and
 * equality and hashing both depend on that name alone.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using jlc = IKVM.Attributes.JavaModuleAttribute;
using jl = java.lang;


namespace com.ibm.mq.jmqi.@internal
{


	public class CipherSuite : jl.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/CipherSuite.java";

		/// <summary>
		/// Stored as given with no check for null or empty, so a null name is allowed and changes
		/// how equals and hashCode behave.
		/// </summary>
		private string name;

		[LineNumberTable(new byte[] { 0, 136, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CipherSuite(string name)
		{
			this.name = name;
		}

		public virtual string getName()
		{
			return name;
		}

		public override string toString()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 23, 98, 104, 140 })]
		public override int hashCode()
		{
			// A null name gives 0 and any other name its string hash, so two suites that are equal
			// always share a hash code.
			int hash = 0;
			if ((name != null))
			{
				hash = jl.String.instancehelper_hashCode(name);
			}
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 34, 98, 104, 104, 103, 178 })]
		public override bool equals(object obj)
		{
			int result = 0;
			// False when this name is null or obj is not a CipherSuite, null included; otherwise
			// true exactly when the two names are equal strings, compared case-sensitively.
			if ((name != null && obj is global::com.ibm.mq.jmqi.@internal.CipherSuite))
			{
				global::com.ibm.mq.jmqi.@internal.CipherSuite cipherSuite = (global::com.ibm.mq.jmqi.@internal.CipherSuite)obj;
				result = (jl.String.instancehelper_equals(name, cipherSuite.getName()) ? 1 : 0);
			}
			return result != 0;
		}
	}
}
