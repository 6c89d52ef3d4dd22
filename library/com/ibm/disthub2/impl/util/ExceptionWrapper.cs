/*
 * Holds an exception and an optional extra object and renders both as one string. toString writes
 * the exception's full stack trace, or the word null when none is held. If the extra object is
 * present, it then adds a line break and that object's own string form.
 */
using System;
using System.IO;
using ikvm.@internal;
using ikvm.lang;

namespace com.ibm.disthub2.impl.util
{
	public class ExceptionWrapper : global::java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		public ExceptionWrapper(global::System.Exception t) : this(t, null)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(53)]
		public ExceptionWrapper(global::System.Exception t, object obj)
		{
			this.x = t;
			this.sup = obj;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			5,
			102,
			103,
			104,
			142,
			107,
			104,
			146
		})]
		public override global::System.String toString()
		{
			// The PrintWriter writes into the StringWriter, whose contents become the result. For
			// example, a null x with sup 42 gives "null", a line break, then "42".
			global::java.io.StringWriter stringWriter = new global::java.io.StringWriter();
			global::java.io.PrintWriter printWriter = new global::java.io.PrintWriter(stringWriter);
			if (this.x != null)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(this.x, printWriter);
			}
			else
			{
				printWriter.print("null");
			}
			if (this.sup != null)
			{
				printWriter.println();
				printWriter.print(this.sup);
			}
			return stringWriter.toString();
		}

		public global::System.Exception x;

		internal global::System.Object sup;
	}
}
