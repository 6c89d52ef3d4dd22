/*
 * Represents a named cipher spec and records whether a connection using it is possible with FIPS
 * mode on and with it off. The two-argument constructor always allows non-FIPS connections and
 * takes the FIPS answer from its flag. The one-argument constructor leaves both answers false.
 * isConnectionPossible picks the flag that matches its argument. Equality and hashing use only the
 * name, so specs that differ only in their flags compare equal.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.system.@internal;
using jlc = IKVM.Attributes.JavaModuleAttribute;
using jl = java.lang;


namespace com.ibm.mq.jmqi.@internal
{


	public class CipherSpec : jl.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/CipherSpec.java";

		private string name;

		private bool connectionPossibleFipsTrue = false;

		private bool connectionPossibleFipsFalse = false;

		/// <summary>
		/// Set once in the static constructor from the class's desired assertion status; when true,
		/// the constructors skip their argument checks.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 126, 66, 232, 44, 103, 231, 85, 127, 0, 103, 103, 103 })]
		public CipherSpec(string name, bool connectionPossibleFipsTrue)
		{
			// Example: new CipherSpec(n, false) makes isConnectionPossible(false) true and
			// isConnectionPossible(true) false; with assertions enabled, an empty name raises
			// AssertionError.
			int possibleWithFips = connectionPossibleFipsTrue ? 1 : 0;
			this.connectionPossibleFipsTrue = false;
			connectionPossibleFipsFalse = false;
			if (!AssertionsDisabled && jl.String.instancehelper_equals(name, ""))
			{
				throw new jl.AssertionError();
			}
			this.name = name;
			connectionPossibleFipsFalse = true;
			this.connectionPossibleFipsTrue = possibleWithFips != 0;
		}

		[LineNumberTable(new byte[] { 1, 232, 57, 103, 231, 72, 127, 0, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CipherSpec(string name)
		{
			// Both flags stay false, so isConnectionPossible returns false whether or not FIPS is
			// requested.
			connectionPossibleFipsTrue = false;
			connectionPossibleFipsFalse = false;
			if ((!AssertionsDisabled && !jl.String.instancehelper_equals(name, "")))
			{
				throw new jl.AssertionError();
			}
			this.name = name;
			connectionPossibleFipsFalse = false;
			connectionPossibleFipsTrue = false;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual bool isConnectionPossible(bool fips)
		{
			int fipsFlag = fips ? 1 : 0;
			return (fipsFlag == 0 ? connectionPossibleFipsFalse : connectionPossibleFipsTrue);
		}

		public override string toString()
		{
			return name;
		}

		[LineNumberTable(new byte[] { 50, 98, 104, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// A null name hashes to 0 and any other name to its string hash, which keeps hashCode
			// consistent with equals.
			int hash = 0;
			if ((name != null))
			{
				hash = jl.String.instancehelper_hashCode(name);
			}
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 62, 98, 104, 104, 103, 178 })]
		public override bool equals(object obj)
		{
			int result = 0;
			// Returns false when this name is null or obj is not a CipherSpec, null included; the
			// FIPS flags are never compared.
			if ((name != null && obj is global::com.ibm.mq.jmqi.@internal.CipherSpec))
			{
				global::com.ibm.mq.jmqi.@internal.CipherSpec cipherSpec = (global::com.ibm.mq.jmqi.@internal.CipherSpec)obj;
				result = (jl.String.instancehelper_equals(name, cipherSpec.getName()) ? 1 : 0);
			}
			return result != 0;
		}

		[LineNumberTable(29)]
		static CipherSpec()
		{
			AssertionsDisabled = !ClassLiteral<com.ibm.mq.jmqi.@internal.CipherSpec>.Value.desiredAssertionStatus();
		}
	}
}
