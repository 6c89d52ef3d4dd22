/*
 * Defines a JMS MessageEOFException that also carries an explanation, a suggested user action and
 * a map of named insert values. All three are supplied to the constructor and are only read
 * afterwards. getValue looks up one insert by key and getKeys walks the insert keys, and both
 * return null when no map was given. setLinkedException records the linked exception in the JMS
 * base and also tries to make it the standard cause. toString appends the explanation and user
 * action on separate lines. For Java-style serialization, writeReplace sends a JmsExceptionFactory
 * built from this instance in place of the exception.
 */
#pragma warning disable 109
namespace com.ibm.msg.client.jms
{
	
	
	[global::System.Serializable]
	public class DetailedMessageEOFException : global::javax.jms.MessageEOFException, global::com.ibm.msg.client.jms.JmsExceptionDetail
	{
		
		/// <summary>
		/// Fixed stream version identifier for Java-style serialization; changing it makes
		/// instances serialized earlier incompatible with this class.
		/// </summary>
		private const long serialVersionUID = 4861549387853701641L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Optional extra text; when null, toString adds nothing for it.
		/// </summary>
		private global::System.String explanation;
		
		/// <summary>
		/// Optional advice text; when null, toString adds nothing for it.
		/// </summary>
		private global::System.String useraction;
		
		/// <summary>
		/// String-keyed insert values, possibly null; the constructor keeps the caller's map
		/// reference as is, so later changes the caller makes to that map show through getValue and
		/// getKeys.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;
		
		/// <summary>
		/// Passes message and id to the base exception, then stores the three detail values with no
		/// validation, so any of them may be null; tracing of entry and exit happens only while
		/// Trace.isOn.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public DetailedMessageEOFException(global::System.String message, global::System.String id, global::System.String explanation, global::System.String useraction, global::java.util.Map inserts) : 
				base(message, id)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new global::System.Object[]{message, id, explanation, useraction, inserts});
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}
		
		/// <summary>
		/// Returns the stored explanation unchanged and logs it as a getter value when tracing is
		/// on.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getExplanation()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}
		
		/// <summary>
		/// Returns the stored user action unchanged and logs it as a getter value when tracing is
		/// on.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getUserAction()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}
		
		/// <summary>
		/// Looks up insertKey in the inserts map; an absent key gives null, while a stored value
		/// that is not a string makes the cast throw InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getValue(global::System.String insertKey)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getValue(String)", new global::System.Object[]{insertKey});
			}
			global::System.String insertValue = null;
			// With no map, every key has no value, so null is returned without touching insertKey.
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// The trailing 1 here and 2 below tell the two return paths apart in the
					// trace.
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getValue(String)", insertValue, 1);
				}
				return null;
			}
			// java.util.Map.get returns null for a key it does not hold, so a missing insert also
			// ends as null.
			global::System.Object obj = inserts.get(insertKey);
			insertValue = (global::System.String) obj;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getValue(String)", insertValue, 2);
			}
			return insertValue;
		}
		
		/// <summary>
		/// Returns an iterator over the insert map's keys, or null rather than an empty iterator
		/// when there is no map, so callers must check for null before iterating.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		public virtual global::java.util.Iterator getKeys()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getKeys()");
			}
			global::java.util.Iterator keys = null;
			if (null == inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getKeys()", keys, 1);
				}
				return null;
			}
			// keySet is a view of the map, so the iterator reflects the caller's map as it is when
			// iterated.
			keys = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "getKeys()", keys, 2);
			}
			return keys;
		}
		
		/// <summary>
		/// Stores the linked exception in the JMS base, then mirrors it as the Throwable cause so
		/// ordinary cause chains show it too.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setLinkedException(global::java.lang.Exception ex)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "setLinkedException(Exception)", new global::System.Object[]{ex});
			}
			base.setLinkedException(ex);
			try
			{
				// initCause throws if a cause was already set or if ex is this exception; such
				// failures are caught below and only traced, so the linked exception set above
				// stays in place.
				this.initCause(ex);
			}
			catch (global::System.Exception __e)
			{
				// A null result from MapException means the caught exception is not a
				// java.lang.Exception, and it is rethrown unchanged.
				global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(__e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw ;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "setLinkedException(Exception)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "setLinkedException(Exception)");
			}
		}
		
		/// <summary>
		/// Builds the base text, then adds the explanation and the user action, each after
		/// PropertyStore.line_separator and each skipped when null. For example, base "X",
		/// explanation "E" and a null user action give "X", the separator, then "E".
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
		/// Java serialization hook: the stream receives a new JmsExceptionFactory wrapping this
		/// exception instead of this object itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Throws("java.io.ObjectStreamException")]
		private global::System.Object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "writeReplace()");
			}
			global::com.ibm.msg.client.jms.JmsExceptionFactory param = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageEOFException", "writeReplace()", param);
			}
			return param;
		}
		
		/// <summary>
		/// Writes an identification string to the trace once, when the type is first initialized,
		/// and only if tracing is already on at that moment.
		/// </summary>
		static DetailedMessageEOFException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedMessageEOFException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedMessageEOFException.java");
			}
		}
		
		/// <summary>
		/// .NET serialization constructor for the [Serializable] type; it forwards info and context
		/// to the base and is hidden from Java callers.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected DetailedMessageEOFException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
	}
}
#pragma warning restore 109
