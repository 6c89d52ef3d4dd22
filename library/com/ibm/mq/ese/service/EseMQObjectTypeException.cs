/*
 * Defines an EseMQException whose only public constructor takes no arguments and always carries
 * reason 2043. A static helper builds a one-entry insert map with the key
 * AMS_INSERT_STRINGIFIABLE_OBJECT and that same value. The constructor passes this map, with the
 * message id AmsErrorMessages.nm, to the base constructor. It then replaces the base's MQRC_NONE
 * default with 2043.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using com.ibm.mq.ese.nls;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.service
{
	[Serializable]
	public class EseMQObjectTypeException : EseMQException
	{
		/// <summary>
		/// This method has no body, but calling it forces this class's static constructor to run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureObjectTypeInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			12, 102, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("()Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/Object;>;")]
		private static HashMap getMap()
		{
			// A new map is built on every call, so no two exceptions share one insert map.
			HashMap hashMap = new HashMap();
			// This value and the reason set in the constructor are both 2043, and changing only
			// one would make the message insert and getReason disagree.
			hashMap.put("AMS_INSERT_STRINGIFIABLE_OBJECT", Integer.valueOf(2043));
			return hashMap;
		}

		[LineNumberTable(new byte[]
		{
			7, 114, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EseMQObjectTypeException() : base(AmsErrorMessages.nm, EseMQObjectTypeException.getMap())
		{
			// This runs after the base constructor has set the reason to MQRC_NONE, so getReason()
			// returns 2043.
			this.setReason(2043);
		}

		static EseMQObjectTypeException()
		{
			// Initializes EseMQException, and through it AMBIException, before this class's sccsid
			// is traced.
			EseMQException.EnsureTypeInitialized();
			if (!(!Trace.isOn))
			{
				Trace.data("com.ibm.mq.ese.service.EseMQObjectTypeException", "static", "SCCS id", sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/EseMQObjectTypeException.java";

		private const long serialVersionUID = -4428431366640289959L;

		[HideFromJava]
		protected EseMQObjectTypeException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
