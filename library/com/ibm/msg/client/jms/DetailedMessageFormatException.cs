/*
 * Defines a JMS MessageFormatException extended with an explanation, a suggested user action and
 * an optional map of named inserts, each set once by the constructor. Readers get the two strings
 * directly, fetch one insert with getValue or iterate insert keys with getKeys, and both lookups
 * return null when no map exists. setLinkedException keeps the JMS linked exception and also tries
 * to set it as the Throwable cause. toString joins the base text with any non-null explanation and
 * user action, one per line. Java-style serialization writes a JmsExceptionFactory made from this
 * instance instead of the exception.
 */
#pragma warning disable 109
namespace com.ibm.msg.client.jms
{
	
	
	[global::System.Serializable]
	public class DetailedMessageFormatException : global::javax.jms.MessageFormatException, global::com.ibm.msg.client.jms.JmsExceptionDetail
	{
		
		/// <summary>
		/// Stream version identifier for Java-style serialization; altering it breaks reading of
		/// instances written earlier.
		/// </summary>
		private const long serialVersionUID = 8860470274745336004L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Optional explanatory text; null leaves it out of toString.
		/// </summary>
		private global::System.String explanation;
		
		/// <summary>
		/// Optional text on what to do next; null leaves it out of toString.
		/// </summary>
		private global::System.String useraction;
		
		/// <summary>
		/// Inserts keyed by string, or null; the caller's map reference is kept without copying, so
		/// the caller's later edits are visible here.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;
		
		/// <summary>
		/// Hands message and id to the base exception and keeps explanation, useraction and inserts
		/// exactly as given, nulls included; trace entry and exit are logged only while Trace.isOn.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public DetailedMessageFormatException(global::System.String message, global::System.String id, global::System.String explanation, global::System.String useraction, global::java.util.Map inserts) : 
				base(message, id)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new global::System.Object[]{message, id, explanation, useraction, inserts});
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}
		
		/// <summary>
		/// Returns the explanation as stored, logging it as a getter value when tracing is enabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getExplanation()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}
		
		/// <summary>
		/// Returns the user action as stored, logging it as a getter value when tracing is enabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getUserAction()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}
		
		/// <summary>
		/// Fetches the value stored under insertKey and casts it to String; an unknown key yields
		/// null, and a non-string value makes the cast throw InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getValue(global::System.String insertKey)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getValue(String)", new global::System.Object[]{insertKey});
			}
			global::System.String insertValue = null;
			// No inserts map means nothing can be found, so null is returned at once.
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// Exit code 1 marks the no-map return and 2 below marks the lookup return in
					// the trace.
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getValue(String)", insertValue, 1);
				}
				return null;
			}
			// A key the map does not hold makes java.util.Map.get return null, which the cast
			// passes through as null.
			global::System.Object obj = inserts.get(insertKey);
			insertValue = (global::System.String) obj;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getValue(String)", insertValue, 2);
			}
			return insertValue;
		}
		
		/// <summary>
		/// Gives an iterator over the insert keys; with no map the result is null rather than an
		/// empty iterator, so callers must test for null first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		public virtual global::java.util.Iterator getKeys()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getKeys()");
			}
			global::java.util.Iterator keys = null;
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getKeys()", keys, 1);
				}
				return null;
			}
			// The iterator comes from the map's live key-set view, not from a snapshot.
			keys = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "getKeys()", keys, 2);
			}
			return keys;
		}
		
		/// <summary>
		/// Keeps the JMS linked exception in the base and also tries to record it as the Throwable
		/// cause, so standard cause chains include it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setLinkedException(global::java.lang.Exception ex)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "setLinkedException(Exception)", new global::System.Object[]{ex});
			}
			base.setLinkedException(ex);
			try
			{
				// initCause fails when a cause is already set or when ex is this object; the catch
				// below only traces such failures, so the linked exception is still kept.
				this.initCause(ex);
			}
			catch (global::System.Exception __e)
			{
				// MapException returns null when the caught exception is not a
				// java.lang.Exception, in which case it is rethrown unchanged.
				global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(__e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw ;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "setLinkedException(Exception)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "setLinkedException(Exception)");
			}
		}
		
		/// <summary>
		/// Starts from the base text and appends the explanation and then the user action, each
		/// preceded by PropertyStore.line_separator and each skipped when null. For example, a null
		/// explanation and a user action "U" give the base text, then the separator, then "U".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			global::System.String strValue = base.toString();
			if (explanation != null)
			{
				strValue = strValue + global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator + explanation;
			}
			if (useraction != null)
			{
				strValue = strValue + global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator + useraction;
			}
			return strValue;
		}
		
		/// <summary>
		/// Java serialization hook that writes a JmsExceptionFactory wrapping this exception to the
		/// stream in place of the exception object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Throws("java.io.ObjectStreamException")]
		private global::System.Object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "writeReplace()");
			}
			global::com.ibm.msg.client.jms.JmsExceptionFactory param = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageFormatException", "writeReplace()", param);
			}
			return param;
		}
		
		/// <summary>
		/// Runs once on type initialization and traces an identification string only when tracing
		/// is already active.
		/// </summary>
		static DetailedMessageFormatException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedMessageFormatException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedMessageFormatException.java");
			}
		}
		
		/// <summary>
		/// .NET serialization constructor for the [Serializable] type; it only forwards info and
		/// context to the base and is hidden from Java callers.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected DetailedMessageFormatException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
	}
}
#pragma warning restore 109
