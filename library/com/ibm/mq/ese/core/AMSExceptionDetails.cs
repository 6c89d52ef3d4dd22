/*
 * Turns a message ID into localized text. The ID-taking constructors look up the message,
 * explanation and user action through NLSServices with one inserts map and pass the results to the
 * five-argument constructor, which keeps only the three strings. toString joins whichever of them
 * are non-null, one per line. The static getMsg helpers do the same message lookup without an
 * instance and never return null.
 */
using System;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// Holds the localized message, explanation and suggested user action for one message ID. Text
	/// is looked up once, at construction.
	/// </summary>
	public class AMSExceptionDetails : java.lang.Object
	{
		/// <summary>
		/// Empty body. Calling it only makes sure the static constructor below has run.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Set only by the five-argument constructor. It is null when the lookup found nothing, and
		/// toString then leaves it out.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		
		private string explanation = null;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		
		private string msg = null;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		
		private string useraction = null;

		/// <summary>
		/// Uses no inserts, so any placeholders in the message text get no values.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{6, 110})]
		public AMSExceptionDetails(System.String messageid):this(messageid, new java.util.HashMap())
		{
		}
		
		/// <summary>
		/// The message ID and inserts are accepted but not stored. A null text argument is simply
		/// left out of toString.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljav" +
												   "a/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{15, 104, 135, 103, 136})]
		public AMSExceptionDetails(System.String msg, System.String messageid, System.String explanation, System.String useraction, java.util.HashMap inserts)
		{
			this.msg = msg;
			this.explanation = explanation;
			this.useraction = useraction;
		}
		
		/// <summary>
		/// Unlike the constructors, this turns a null lookup result into "", so callers can append
		/// the result without a null check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)" +
													"Ljava/lang/String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{42, 104, 99, 134})]
		internal static System.String getMsg(System.String message_id, java.util.HashMap inserts)
		{
			System.String state = NLSServices.getMessage(message_id, inserts);
			if (state == null)
				state = "";
			return state;
		}
		
		/// <summary>
		/// All three lookups use the same ID and inserts map. They run before the chained
		/// constructor, because constructor arguments are evaluated first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)" +
													"V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{10, 191, 0})]
		public AMSExceptionDetails(System.String messageid, java.util.HashMap inserts):this(NLSServices.getMessage(messageid, inserts), messageid, NLSServices.getExplanation(messageid, inserts), NLSServices.getUserAction(messageid, inserts), inserts)
		{
		}
		
		/// <summary>
		/// Uses a new empty map, so placeholders get no values, as in the single-argument
		/// constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTableAttribute(100)]
		internal static System.String getMsg(System.String message_id)
		{
			return getMsg(message_id, new java.util.HashMap());
		}

		/// <summary>
		/// Example: msg "A", explanation null and useraction "B" give "A", a line separator, then
		/// "B". If msg is null but explanation is set, the result starts with a separator. All
		/// three null give "".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{26, 107, 104, 173, 104, 159, 7, 104, 191, 7})]
		public override System.String toString()
		{
			java.lang.StringBuilder returnString = new java.lang.StringBuilder("");
			if (this.msg != null)
				returnString.append(this.msg);
			// The separator goes in front of each later part, so no separator trails the last
			// part.
			if (explanation != null)
				returnString.append(com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator + explanation);
			if (useraction != null)
				returnString.append(com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator + useraction);
			return returnString.toString();
		}

		/// <summary>
		/// Falls back to a fixed default message ID.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{2, 109})]
		public AMSExceptionDetails():this(com.ibm.mq.ese.nls.AmsErrorMessages.nl)
		{
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 175, 103, 191, 1})]
		static AMSExceptionDetails()
		{
			// The build ID is traced once, when the class is loaded, and only while tracing is on.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.core.AMSExceptionDetails", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/AMSExceptionDetails.java");
			}
		}
	}
}
