/*
 * A JMS transaction-in-progress exception extended with an explanation, a suggested user action
 * and a map of named insert values, served through the JmsExceptionDetail accessors. All three
 * details are set in the constructor and only read afterwards, by the getters and by toString,
 * which adds explanation and user action as extra lines. setLinkedException records the linked
 * exception and also tries to make it the Throwable cause. For Java serialization, writeReplace
 * substitutes a JmsExceptionFactory built from the instance. Trace calls sit behind Trace.isOn
 * checks, so tracing costs nothing while it is off.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using IKVM.Runtime;

using ikvm.@internal;


#pragma warning disable 1591

namespace com.ibm.msg.client.jms {

	[Implements(new string[] {
		"com.ibm.msg.client.jms.JmsExceptionDetail"})]
	[Serializable]
	public class DetailedTransactionInProgressException : javax.jms.TransactionInProgressException, com.ibm.msg.client.jms.JmsExceptionDetail {

		// Stamp checked by Java serialization between writer and reader; a new value makes older
		// streams unreadable.
		private const long serialVersionUID = 4581209000815194390L;

		// Explanation text; null suppresses its line in toString.
		private string explanation;

		// Suggested user action; appended last by toString when present.
		private string useraction;

		// Named insert values; null means no inserts, and then getValue and getKeys return null.
		[Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;

		// message becomes the JMS reason and id the error code in the base. The map reference is
		// stored, not copied, so the caller's later edits are visible through the accessors.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[LineNumberTable(new byte[] {
			42, 106, 103, 223, 13, 103, 104, 104, 103,
			178
		})]
		public DetailedTransactionInProgressException(string message, string id, string explanation, string useraction, global::java.util.Map inserts)
			: base(message, id) {
			// Argument array is built only inside this check, avoiding the allocation when tracing
			// is off.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new object[5] {
					message,
					id,
					explanation,
					useraction,
					inserts
				});
			}
			this.explanation = explanation;
			this.useraction = useraction;
			this.inserts = inserts;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			66, 103, 187
		})]
		public virtual string getExplanation() {
			// Traces the read as a getter, then returns the stored text, which may be null.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			81, 103, 187
		})]
		public virtual string getUserAction() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				// Mirrors getExplanation for the user action.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getUserAction()", "getter", useraction);
			}
			return useraction;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			100, 103, 186, 105, 103, 178, 130, 114, 103,
			178
		})]
		public virtual string getValue(string insertKey) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getValue(String)", new object[1] {
					insertKey
				});
			}
			// Missing map yields null for any key; exit codes 1 and 2 label the two return paths
			// in the trace.
			if (null == inserts) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getValue(String)", null, 1);
				}
				return null;
			}
			// An absent key gives null from Map.get; a present value must be a string or the cast
			// throws.
			string text = (string)inserts.get(insertKey);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getValue(String)", text, 2);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[LineNumberTable(new byte[] {
			160, 65, 103, 176, 105, 103, 178, 130, 113, 103,
			178
		})]
		public virtual global::java.util.Iterator getKeys() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getKeys()");
			}
			// Null here, not an empty iterator, so callers need a null check.
			if (null == inserts) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getKeys()", null, 1);
				}
				return null;
			}
			// Iterator over the keys; each key it yields can be passed to getValue.
			global::java.util.Iterator iterator = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "getKeys()", iterator, 2);
			}
			return iterator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 91, 103, 186, 135, byte.MaxValue, 0, 72, 226, 58,
			97, 103, 241, 69, 103, 176
		})]
		public override void setLinkedException(global::java.lang.Exception ex) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "setLinkedException(Exception)", new object[1] {
					ex
				});
			}
			// Stores the exception so getLinkedException returns it.
			base.setLinkedException(ex);
			try {
				// Mirrors it as the Throwable cause for standard chaining. initCause throws when a
				// cause already exists, as after an earlier call, or when ex is this exception;
				// the catch traces and swallows that, leaving the linked exception updated and the
				// first cause in place.
				global::java.lang.Throwable.instancehelper_initCause(this, ex);
			} catch (global::System.Exception ex2) {
				// Maps the runtime exception to a Java exception; one that cannot be mapped is
				// rethrown as is.
				global::java.lang.Exception ex3 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None);
				if (ex3 == null) {
					throw;
				}
				global::java.lang.Exception ex4 = ex3;
				global::java.lang.Exception ex5 = ex4;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "setLinkedException(Exception)", ex5);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "setLinkedException(Exception)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 119, 135, 104, 191, 7, 104, 191, 7 })]
		public override string toString() {
			// Example: base "X", explanation null and user action "U" give "X", the line
			// separator, then "U".
			string text = base.toString();
			if (explanation != null) {
				text = new global::java.lang.StringBuilder().append(text).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(explanation).toString();
			}
			if (useraction != null) {
				text = new global::java.lang.StringBuilder().append(text).append(global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(useraction).toString();
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"java.io.ObjectStreamException"})]
		[LineNumberTable(new byte[] {
			160, 139, 103, 176, 103, 103, 177
		})]
		private object writeReplace() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "writeReplace()");
			}
			// Hook called by Java serialization; the returned factory is written to the stream
			// instead of this object.
			global::com.ibm.msg.client.jms.JmsExceptionFactory result = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedTransactionInProgressException", "writeReplace()", result);
			}
			return result;
		}

		[LineNumberTable(new byte[] { 159, 189, 103, 187 })]
		static DetailedTransactionInProgressException() {
			// Logs the class's identifying string to trace once, at class initialization.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedTransactionInProgressException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedTransactionInProgressException.java");
			}
		}

		// .NET serialization constructor that just forwards to the base; it sets none of the
		// detail fields here.
		[HideFromJava]
		protected DetailedTransactionInProgressException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext cxt)
			: base(info, cxt) {
		}
	}
}

#pragma warning restore 1591
