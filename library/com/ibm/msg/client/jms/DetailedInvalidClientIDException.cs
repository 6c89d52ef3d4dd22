/*
 * Carries a JMS invalid-client-ID error together with optional diagnostic data: an explanation, a
 * user action and a map of named insert values. All three are fixed at construction and read back
 * through getExplanation, getUserAction, getValue and getKeys. toString joins the base message
 * with the two texts using single spaces. setLinkedException stores a linked exception and tries
 * to set it as the cause as well. writeReplace hands Java serialization a JmsExceptionFactory in
 * place of this object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.jms
{
    [ImplementsAttribute(new string[] {"com.ibm.msg.client.jms.JmsExceptionDetail"})]
    [Serializable]
    public class DetailedInvalidClientIDException : javax.jms.InvalidClientIDException, JmsExceptionDetail
	{
		private const long serialVersionUID = 1349163391135396401L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights" + " - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Explanation text. It may be null, and then toString omits it.
		private string explanation;
		// User action text. It may be null, and then toString omits it.
		private string useraction;
		// Insert values keyed by string, with values of any object type. The field may be null.
		// The reference is kept without copying, so the caller's later edits remain visible.
		[SignatureAttribute("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
        private java.util.Map inserts;
		
		// class initializer
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ClassInitializer()
		{
		}
		
		// The reason (message) and error code (id) are handed to the base class. The remaining
		// arguments are stored unchecked and unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[LineNumberTableAttribute(new byte[]{ 41, 106, 103, 223, 13, 103, 104, 104, 103, 178 })]
		public DetailedInvalidClientIDException(string message, string id, string explanation, string useraction, java.util.Map inserts) : 
			base(message, id)
		{
			DetailedInvalidClientIDException _this = this;
			// The trace calls are wrapped in Trace.isOn checks, so no trace work is done while
			// tracing is off.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new System.Object[]{message, id, explanation, useraction, inserts});
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
            }

		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]{ 65, 103, 187 })]
		public virtual string getExplanation()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]{ 80, 103, 187 })]
		public virtual string getUserAction()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}
		
		// Returns the string form of the value stored under insertKey. It returns null if the map
		// is absent, the key is missing or the stored value is null. For example, {"channel" ->
		// "CH1"} yields "CH1" for "channel".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]{ 99, 103, 186, 105, 103, 178, 130, 114, 103, 178 })]
		public virtual string getValue(string insertKey)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getValue(String)", new System.Object[]{insertKey});
			}
			
			if (null == inserts)
			{
				if (Trace.isOn)
				{
					// Exit codes 1 and 2 distinguish the no-map return from the normal lookup
					// return in the trace.
					Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getValue(String)", null, 1);
				}
				return null;
			}
			
			object value = inserts.get(insertKey);
			string result = value != null ? value.ToString() : null;

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getValue(String)", result, 2);
            }

			return result;
		}
		
		// Gives an iterator over the insert keys, or null when there is no map, so an empty result
		// and a missing map differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[LineNumberTableAttribute(new byte[]{ 160, 64, 103, 144, 105, 103, 178, 130, 113, 103, 178 })]
		public virtual java.util.Iterator getKeys()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getKeys()");
			}
			
			if (null == inserts)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getKeys()", null, 1);
				}
				return null;
			}
			
			java.util.Iterator it = inserts.keySet().iterator();
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "getKeys()", it, 2);
			}

			return it;
		}
		
		// The base class stores the linked exception before initCause runs, so the linked
		// exception is kept even if setting the cause fails.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]{ 160, 89, 103, 186, 135, 255, 0, 72, 226, 58, 97, 103, 241, 69, 103, 176 })]
		public override void setLinkedException(java.lang.Exception ex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "setLinkedException(Exception)", new System.Object[]{ex});
			}
			
			base.setLinkedException(ex);
			// initCause may throw, for example when a cause was already set or ex is this object.
			// The exception is caught and traced, and the call then returns normally.
			try
			{
				this.initCause(ex);
			}
			catch (java.lang.Exception e2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "setLinkedException(Exception)", e2);
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "setLinkedException(Exception)");
			}

		}
		
		// Appends the explanation and then the user action to the base text, each after a single
		// space and each skipped when null. With base "X", explanation null and user action "U",
		// the result is "X U".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]{ 160, 117, 135, 104, 191, 7, 104, 191, 7 })]
		public override string toString()
		{
			string output = base.toString();
			
			if (explanation != null)
			{
				output = output + " " + explanation;
			}
			if (useraction != null)
			{
				output = output + " " + useraction;
			}

			return output;
		}
		
		// Java serialization replaces this exception in the stream with a JmsExceptionFactory
		// constructed from it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"java.io.ObjectStreamException"})]
		[LineNumberTableAttribute(new byte[]{ 160, 139, 103, 176, 103, 103, 177 })]
		private object writeReplace()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "writeReplace()");
			}
			JmsExceptionFactory result = new JmsExceptionFactory(this);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidClientIDException", "writeReplace()", result);
            }

			return result;
		}
		
		// static initializer
		[LineNumberTableAttribute(new byte[]{ 159, 188, 103, 187 })]
		static DetailedInvalidClientIDException()
		{
            // Executes once at type initialization and traces an identification string only if
            // tracing is already enabled then.
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.jms.DetailedInvalidClientIDException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedInvalidClientIDException.java");
            }
		}
		
		// Serialization constructor that delegates entirely to the base. It sets none of
		// explanation, useraction or inserts itself.
		[HideFromJavaAttribute]
        protected DetailedInvalidClientIDException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
