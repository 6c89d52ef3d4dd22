/*
 * Holds a JMS security exception's message and id along with an explanation, a suggested user
 * action and a map of named insert values, and returns them through getters, a key iterator and an
 * extended toString. Trace calls wrap each method but run only while Trace.isOn is set and never
 * alter what is returned. Setting a linked exception also sets the standard Throwable cause, and a
 * failure of that second step is traced rather than thrown. Serialization writes a
 * JmsExceptionFactory built from the instance in its place. Unlike the general detailed exception,
 * toString reads the property store's line separator on every call.
 */
namespace com.ibm.msg.client.jms
{
	using System;
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::ikvm.@internal;
	using global::ikvm.lang;

	[Serializable]
	public class DetailedJMSSecurityException : global::javax.jms.JMSSecurityException, global::com.ibm.msg.client.jms.JmsExceptionDetail
	{
		/// <summary>
		/// Serialization version stamp; because writeReplace substitutes a JmsExceptionFactory, the
		/// stream carries that factory rather than this class's fields.
		/// </summary>
		private const long serialVersionUID = 7443851881937738846L;
		
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Explanation text, which may be null; toString leaves it out in that case.
		/// </summary>
		private string explanation;
		
		/// <summary>
		/// Suggested user action, which may be null and is then omitted from toString.
		/// </summary>
		private string useraction;
		/// <summary>
		/// Insert values keyed by name. The constructor keeps the caller's map itself, so edits
		/// made to it afterwards are seen by getValue and getKeys; null stands for no inserts.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void rd()
		{
			
		}

		/// <summary>
		/// Passes message and id to the base security exception and stores explanation, user action
		/// and inserts exactly as given, nulls included. The trace entry logs all five arguments
		/// first.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			41, 106, 103, 223, 13, 103, 104, 104,
			103, 178
		})]
		public DetailedJMSSecurityException(string message, string id, string explanation, string useraction, global::java.util.Map inserts) : base(message, id)
		{
			DetailedJMSSecurityException _this = this;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(_this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new object[] { message, id, explanation, useraction, inserts });
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(_this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}
		
		/// <summary>
		/// Returns the explanation as stored, which may be null.
		/// </summary>
		[LineNumberTable(new byte[] { 65, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getExplanation()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}
		
		/// <summary>
		/// Returns the user action as stored, which may be null.
		/// </summary>
		[LineNumberTable(new byte[] { 80, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserAction()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}
		
		/// <summary>
		/// Fetches one insert by key, cast to string. No map gives null immediately, and so does a
		/// key that the map lacks. For example, with inserts {"k" -&gt; "v"}, getValue("k") returns
		/// "v" and getValue("x") returns null.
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getValue(String)", new object[] { insertKey });
			}
			// Treats a missing map as no inserts and answers null instead of failing on the
			// lookup.
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getValue(String)", null, 1);
				}
				return null;
			}
			string text = (string)inserts.get(insertKey);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getValue(String)", text, 2);
			}
			return text;
		}
		
		/// <summary>
		/// Returns an iterator over the keys of the caller's insert map, or null when there is no
		/// map; callers must test for null, since no empty iterator is substituted.
		/// </summary>
		[Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[LineNumberTable(new byte[]
		{
			160, 64, 103, 144, 105, 103, 178, 130,
			113, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Iterator getKeys()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getKeys()");
			}
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getKeys()", null, 1);
				}
				return null;
			}
			global::java.util.Iterator result = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "getKeys()", result, 2);
			}
			return result;
		}
		
		/// <summary>
		/// Stores the cause in the JMS linked-exception slot first, then also as the Throwable
		/// cause. initCause rejects a second cause or the exception itself, and that rejection is
		/// caught and traced, so the linked exception set by the base call stays in place.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 89, 103, 186, 135, 255, 0, 72,
			226, 58, 97, 103, 241, 69, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(global::java.lang.Exception ex)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "setLinkedException(Exception)", new object[] { ex });
			}
			base.setLinkedException(ex);
			try
			{
				global::java.lang.Throwable.instancehelper_initCause(this, ex);
			}
			catch (global::System.Exception ex_50)
			{
				// Turns the caught exception into a java.lang.Exception; anything that does not
				// map to one is rethrown as it was.
				global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex_50, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				global::java.lang.Exception ex3 = ex2;
				global::java.lang.Exception e = ex3;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "setLinkedException(Exception)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "setLinkedException(Exception)");
			}
		}
		
		/// <summary>
		/// Starts from the base text and appends the explanation and then the user action, each
		/// preceded by the current line separator and each only when non-null. For instance T with
		/// only E set becomes T + sep + E. The separator is looked up on each call instead of being
		/// cached.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 117, 135, 104, 191, 7, 104, 191,
			7
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string text = base.toString();
			if (explanation != null)
			{
				text = new global::java.lang.StringBuilder().append(text).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(explanation).toString();
			}
			if (useraction != null)
			{
				text = new global::java.lang.StringBuilder().append(text).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(useraction).toString();
			}
			return text;
		}
		
		/// <summary>
		/// Called by Java serialization before writing; the JmsExceptionFactory created from this
		/// exception is written in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.ObjectStreamException" })]
		[LineNumberTable(new byte[]
		{
			160, 137, 103, 144, 103, 103, 177
		})]
		private object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "writeReplace()");
			}
			global::com.ibm.msg.client.jms.JmsExceptionFactory jmsExceptionFactory = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedJMSSecurityException", "writeReplace()", jmsExceptionFactory);
			}
			return jmsExceptionFactory;
		}

		/// <summary>
		/// Only logs an identification string to trace when tracing is on; no static state is set
		/// up here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 188, 103, 187
		})]
		static DetailedJMSSecurityException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedJMSSecurityException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedJMSSecurityException.java");
			}
		}
		
		/// <summary>
		/// Serialization constructor that forwards to the base class and leaves explanation, user
		/// action and inserts null.
		/// </summary>
		[HideFromJava]
		protected DetailedJMSSecurityException(global::System.Runtime.Serialization.SerializationInfo serProps, global::System.Runtime.Serialization.StreamingContext streamContext) : base(serProps, streamContext)
		{
		}
	}
}
