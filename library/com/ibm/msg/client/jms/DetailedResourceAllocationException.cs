/*
 * A JMS resource-allocation exception that also carries an explanation, a suggested user action
 * and a map of named insert values, all read back through the JmsExceptionDetail accessors. The
 * constructor stores the three details once, the getters return them, and toString appends the
 * explanation and user action under the base text. setLinkedException keeps the JMS linked
 * exception and the standard Throwable cause in step. When Java serialization writes an instance,
 * writeReplace puts a JmsExceptionFactory built from it into the stream instead. Each traced
 * method checks Trace.isOn first, so no trace arguments are built while tracing is off.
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
	public class DetailedResourceAllocationException : javax.jms.ResourceAllocationException, com.ibm.msg.client.jms.JmsExceptionDetail {

		// Java serialization compares this stamp between writer and reader, so changing it makes
		// streams written with the old value unreadable.
		private const long serialVersionUID = 2766439542690729829L;

		// Explanation text; when null, toString adds no line for it and getExplanation returns
		// null.
		private string explanation;

		// Suggested user action; toString prints it after the explanation when it is not null.
		private string useraction;

		// Insert values keyed by name; may be null, in which case getValue and getKeys both return
		// null.
		[Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private global::java.util.Map inserts;

		// The base receives message as the JMS reason and id as the error code. The map is kept by
		// reference, so later changes the caller makes to it show through getValue and getKeys.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[LineNumberTable(new byte[] {42, 106, 103, 223, 13, 103, 104, 104, 103, 178})]
		public DetailedResourceAllocationException(string message, string id, string explanation, string useraction, global::java.util.Map inserts)
			: base(message, id) {
			// The five-element argument array is allocated only when tracing is on.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new object[5] {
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
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "<init>(String,String,String,String,Map<String , ? extends Object>)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			66, 103, 187
		})]
		public virtual string getExplanation() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				// Traces the value as a getter read before returning it unchanged.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getExplanation()", "getter", explanation);
			}
			return explanation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			81, 103, 187
		})]
		public virtual string getUserAction() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				// Same getter trace as getExplanation; returns null if no user action was given.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getUserAction()", "getter", useraction);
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getValue(String)", new object[1] {
					insertKey
				});
			}
			// With no map, every key gives null; the trailing 1 and 2 on the exit calls tell which
			// return path was taken.
			if (null == inserts) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getValue(String)", null, 1);
				}
				return null;
			}
			// Map.get gives null for an absent key; a value that is present must be a string,
			// because the cast throws for any other type.
			string text = (string)inserts.get(insertKey);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getValue(String)", text, 2);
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getKeys()");
			}
			// Returns null rather than an empty iterator, so callers must check before looping.
			if (null == inserts) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getKeys()", null, 1);
				}
				return null;
			}
			// Iterates the map's key set; for a key "A" a caller would then read getValue("A").
			global::java.util.Iterator iterator = inserts.keySet().iterator();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "getKeys()", iterator, 2);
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "setLinkedException(Exception)", new object[1] {
					ex
				});
			}
			// The base records the exception for getLinkedException.
			base.setLinkedException(ex);
			try {
				// Also sets the Throwable cause so standard cause chains show it. initCause throws
				// if a cause is already set, for example on a second call, or if ex is this
				// exception; that failure is traced and swallowed, so the linked exception still
				// updates while the cause stays as first set.
				global::java.lang.Throwable.instancehelper_initCause(this, ex);
			} catch (global::System.Exception ex2) {
				// Converts the runtime exception to its Java form; anything that does not map is
				// rethrown unchanged.
				global::java.lang.Exception ex3 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None);
				if (ex3 == null) {
					throw;
				}
				global::java.lang.Exception ex4 = ex3;
				global::java.lang.Exception ex5 = ex4;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "setLinkedException(Exception)", ex5);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "setLinkedException(Exception)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 119, 135, 104, 191, 7, 104, 191, 7 })]
		public override string toString() {
			// Example: base text "X", explanation "E" and no user action give "X", the line
			// separator, then "E".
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "writeReplace()");
			}
			// Java serialization calls this hook and writes the returned factory in place of this
			// exception.
			global::com.ibm.msg.client.jms.JmsExceptionFactory result = new global::com.ibm.msg.client.jms.JmsExceptionFactory(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedResourceAllocationException", "writeReplace()", result);
			}
			return result;
		}

		[LineNumberTable(new byte[] { 159, 189, 103, 187 })]
		static DetailedResourceAllocationException() {
			// Writes the class's identifying string to trace once, when the class is first
			// initialized.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedResourceAllocationException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedResourceAllocationException.java");
			}
		}

		// .NET serialization constructor; it only forwards to the base and assigns none of the
		// three detail fields itself.
		[HideFromJava]
		protected DetailedResourceAllocationException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext cxt)
			: base(info, cxt) {
		}
	}
}

#pragma warning restore 1591
