/*
 * Carries a JMS exception's message and id together with an explanation, a suggested user action
 * and a map of named insert values. It exposes them through getters, a key iterator and a toString
 * that appends the explanation and user action. Every method reports entry, exit or data to the
 * trace service only when Trace.isOn is set, so tracing never changes a result. Linking a cause
 * fills both the JMS linked-exception slot and the standard Throwable cause. For Java
 * serialization the instance is swapped for a JmsExceptionFactory built from it, and the line
 * separator used by toString is read once, when the class is first initialized.
 */
namespace com.ibm.msg.client.jms
{
	using System;
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::ikvm.@internal;
	using global::ikvm.lang;

	[Serializable]
	public class DetailedJMSException : global::javax.jms.JMSException, global::com.ibm.msg.client.jms.JmsExceptionDetail
	{
		/// <summary>
		/// Version stamp for Java serialization of this class; writeReplace hands a
		/// JmsExceptionFactory to the stream in its place, so instances of this class are not what
		/// gets written.
		/// </summary>
		private const long serialVersionUID = 8994644226281699639L;
		
		/// <summary>
		/// Set once by the static constructor from the property store, so toString uses the
		/// separator that was current when the class was initialized rather than reading it on each
		/// call.
		/// </summary>
		private static string lineSeparator;
		
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Explanation text; null is allowed, and toString then adds nothing for it.
		/// </summary>
		private string explanation;
		
		/// <summary>
		/// Suggested user action; null is allowed and is skipped by toString.
		/// </summary>
		private string useraction;
		/// <summary>
		/// Named insert values, held by reference to the caller's map rather than a copy, so later
		/// changes to that map show through getValue and getKeys; null means there are no inserts.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void rb()
		{
			
		}

		/// <summary>
		/// Message and id go to the base JMS exception; the other three arguments are stored as
		/// given, with no null checks. The trace entry records all five arguments before any field
		/// is set.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			41, 106, 103, 223, 13, 103, 104, 104,
			103, 178
		})]
		public DetailedJMSException(string message, string id, string explanation, string useraction, global::java.util.Map inserts) : base(message, id)
		{
			DetailedJMSException _this = this;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(_this, "com.ibm.msg.client.jms.DetailedJMSException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new object[] { message, id, explanation, useraction, inserts });
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(_this, "com.ibm.msg.client.jms.DetailedJMSException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}
		
		/// <summary>
		/// Returns the stored explanation unchanged, possibly null; tracing only logs it as a
		/// getter value.
		/// </summary>
		[LineNumberTable(new byte[] { 65, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getExplanation()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedJMSException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}
		
		/// <summary>
		/// Returns the stored user action unchanged, possibly null.
		/// </summary>
		[LineNumberTable(new byte[] { 80, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserAction()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedJMSException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}
		
		/// <summary>
		/// Looks up one insert by key and casts it to string. With no map it returns null at once;
		/// otherwise an absent key also yields null. For example, with inserts {"a" -&gt; "b"},
		/// getValue("a") gives "b" and getValue("c") gives null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			99, 103, 186, 105, 103, 178, 130, 114,
			103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(string insertKey)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSException", "getValue(String)", new object[] { insertKey });
			}
			// A null map is the no-inserts case, so callers get null instead of an exception.
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "getValue(String)", null, 1);
				}
				return null;
			}
			string text = (string)inserts.get(insertKey);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "getValue(String)", text, 2);
			}
			return text;
		}
		
		/// <summary>
		/// Gives an iterator over the insert map's key set, or null (not an empty iterator) when
		/// there is no map, so callers must check for null before iterating. The iterator walks the
		/// live key set of the caller's map.
		/// </summary>
		[Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[LineNumberTable(new byte[]
		{
			160, 64, 103, 144, 105, 103, 146, 130,
			113, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Iterator getKeys()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSException", "getKeys()");
			}
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "getKeys()", null, 1);
				}
				return null;
			}
			global::java.util.Iterator result = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "getKeys()", result, 2);
			}
			return result;
		}
		
		/// <summary>
		/// Records the cause twice: first in the JMS linked-exception slot through the base class,
		/// then as the standard Throwable cause, so cause chains show it. initCause fails if a
		/// cause is already set, as on a second call, or if ex is this exception. Such a failure is
		/// caught and only traced, so the linked exception is still updated.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 87, 103, 186, 135, 255, 0, 72,
			226, 58, 97, 103, 241, 69, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(global::java.lang.Exception ex)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSException", "setLinkedException(Exception)", new object[] { ex });
			}
			base.setLinkedException(ex);
			try
			{
				global::java.lang.Throwable.instancehelper_initCause(this, ex);
			}
			catch (global::System.Exception ex_50)
			{
				// Converts the caught exception to a java.lang.Exception; when it is not one, the
				// original is rethrown rather than swallowed.
				global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex_50, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				global::java.lang.Exception ex3 = ex2;
				global::java.lang.Exception e = ex3;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedJMSException", "setLinkedException(Exception)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "setLinkedException(Exception)");
			}
		}
		
		/// <summary>
		/// Builds the base text and appends each non-null detail after a separator. With base text
		/// T, explanation E and user action U the result is T + sep + E + sep + U; with only U set
		/// it is T + sep + U; with both null it is just T.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 115, 135, 104, 191, 7, 104, 191,
			7
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string text = base.toString();
			if (explanation != null)
			{
				text = new global::java.lang.StringBuilder().append(text).append(lineSeparator).append(explanation).toString();
			}
			if (useraction != null)
			{
				text = new global::java.lang.StringBuilder().append(text).append(lineSeparator).append(useraction).toString();
			}
			return text;
		}
		
		/// <summary>
		/// Java serialization calls this before writing and writes the returned
		/// JmsExceptionFactory, built from this exception, instead of this object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.ObjectStreamException" })]
		[LineNumberTable(new byte[]
		{
			160, 135, 103, 144, 103, 103, 177
		})]
		private object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSException", "writeReplace()");
			}
			global::com.ibm.msg.client.jms.JmsExceptionFactory jmsExceptionFactory = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSException", "writeReplace()", jmsExceptionFactory);
			}
			return jmsExceptionFactory;
		}

		/// <summary>
		/// Logs an identification string to trace when tracing is on, then captures the line
		/// separator. This runs before any instance exists, so lineSeparator is already set when
		/// toString first uses it.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 186, 103, 249, 76
		})]
		static DetailedJMSException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedJMSException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedJMSException.java");
			}
			lineSeparator = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator;
		}
		
		/// <summary>
		/// Serialization constructor that only passes its state to the base class; it sets none of
		/// the explanation, user action or insert fields, which stay null.
		/// </summary>
		[HideFromJava]
		protected DetailedJMSException(global::System.Runtime.Serialization.SerializationInfo serProps, global::System.Runtime.Serialization.StreamingContext streamContext) : base(serProps, streamContext)
		{
		}
	}
}
