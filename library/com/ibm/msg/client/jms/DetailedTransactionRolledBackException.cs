/*
 * A transaction-rolled-back JMS exception that carries extra diagnostic detail: an explanation, a
 * suggested user action and a map of named insert values, all set once by the constructor. Callers
 * read the two texts through getters, look up one insert by key with getValue or walk the insert
 * keys with getKeys. Both lookups return null when no map was given. setLinkedException stores the
 * linked exception in the base class and also as the Throwable cause. toString appends the
 * explanation and user action to the base text, and serialization writes a JmsExceptionFactory
 * built from this instance in its place.
 */
#pragma warning disable 109, 1591

namespace com.ibm.msg.client.jms
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[]
	{
		@"com.ibm.msg.client.jms.JmsExceptionDetail"
	})]
	public class DetailedTransactionRolledBackException : global::javax.jms.TransactionRolledBackException
		, JmsExceptionDetail
	{
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 103, 187 })]
		static DetailedTransactionRolledBackException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(@"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"static", @"SCCS id", @"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedTransactionRolledBackException.java");
			}
		}
		
		// The message and id go to the base exception, while explanation, useraction and inserts
		// are assigned straight to fields, and any of them may be null. Because the map reference
		// is stored as given, later changes to the caller's map show through getValue and getKeys.
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 42, 106, 103, 223, 13, 103, 104, 104, 103, 178 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DetailedTransactionRolledBackException(global::System.String message, global::System.String id, global::System.String explanation, global::System.String useraction, global::java.util.Map inserts) : base(message, id)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"<init>(String,String,String,String,Map<String , ? extends Object>)", new object[] { message, id, explanation, useraction, inserts });
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}
		
		// Returns the stored explanation as is, which can be null, and logs it as getter data when
		// tracing is on.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 66, 103, 187 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getExplanation()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getExplanation()", @"getter", explanation);
			}
			return this.explanation;
		}
		
		// Returns the stored user action as is, which can be null, and logs it as getter data when
		// tracing is on.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 81, 103, 187 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getUserAction()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getUserAction()", @"getter", useraction);
			}
			return this.useraction;
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 100, 103, 186, 105, 103, 178, 130, 114, 103, 178 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.String getValue(global::System.String insertKey)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getValue(String)", new object[] { insertKey });
			}
			// A null map means the exception has no inserts. The method returns null instead of
			// throwing, so callers must check the result.
			if (null == this.inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getValue(String)", null, 1);
				}
				return null;
			}
			// Map.get returns null for an absent key, so a null result can mean either no map or
			// no entry for that key. The numbers 1 and 2 in the exit traces tell the two return
			// paths apart.
			global::System.String value = ((global::System.String) this.inserts.get(insertKey));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getValue(String)", value, 2);
			}
			return value;
		}
		
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 65, 103, 176, 105, 103, 178, 130, 113, 103, 178 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Iterator getKeys()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getKeys()");
			}
			// A null map gives null here, not an empty iterator, so callers must check before
			// iterating.
			if (null == this.inserts)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getKeys()", null, 1);
				}
				return null;
			}
			// The iterator runs over the key set of the stored map itself, not over a snapshot.
			global::java.util.Iterator keys = this.inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"getKeys()", keys, 2);
			}
			return keys;
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 91, 103, 186, 135, 255, 0, 72, 226, 58, 97, 103, 241, 69, 103, 176 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setLinkedException(global::java.lang.Exception ex)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"setLinkedException(Exception)", new object[] { ex });
			}
			// The base class records the linked exception first, then initCause also sets the
			// standard cause. In Java, initCause refuses a second cause or a cause equal to this
			// exception. The catch below traces and swallows that failure, so a later call still
			// updates the linked exception but keeps the first cause.
			base.setLinkedException(ex);
			try
			{
				global::java.lang.Throwable.instancehelper_initCause(this, ex);
			}
			catch (global::System.Exception caught)
			{
				global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				// Anything the runtime does not map to a java.lang.Exception is rethrown unchanged
				// rather than swallowed.
				if (mapped == null)
					throw;
				global::java.lang.Exception e = mapped;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"setLinkedException(Exception)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"setLinkedException(Exception)");
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 119, 135, 104, 191, 7, 104, 191, 7 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			// Each non-null detail is added on its own line, with the explanation before the user
			// action. For example, base text "X", explanation "E" and a null user action give "X",
			// the line separator, then "E".
			global::System.String @base = base.toString();
			if (this.explanation != null)
			{
				@base = new global::java.lang.StringBuilder().append(@base).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(this.explanation).toString();
			}
			if (this.useraction != null)
			{
				@base = new global::java.lang.StringBuilder().append(@base).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(this.useraction).toString();
			}
			return @base;
		}
		
		// Java serialization calls a private writeReplace and writes the object it returns in
		// place of this one. Here the stream therefore holds a JmsExceptionFactory built from this
		// instance, not this class.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 139, 103, 176, 103, 103, 177 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.ObjectStreamException" })]
		private global::System.Object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"writeReplace()");
			}
			global::com.ibm.msg.client.jms.JmsExceptionFactory factory = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.msg.client.jms.DetailedTransactionRolledBackException", @"writeReplace()", factory);
			}
			return factory;
		}
		
		// The .NET serialization constructor only passes info and context to the base and restores
		// none of this class's own fields.
		[global::IKVM.Attributes.HideFromJava]
		protected DetailedTransactionRolledBackException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// The Java serialization version stamp. Changing it makes streams written with the old
		// value fail to deserialize.
		private const global::System.Int64 serialVersionUID = 7847643307152262412L;
		
		// May be null, and toString skips it when it is.
		private global::System.String explanation;
		
		// May be null, and toString skips it when it is.
		private global::System.String useraction;
		
		// Insert values looked up by key. Null means there are no inserts, which makes getValue
		// and getKeys return null.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;
	}
}
