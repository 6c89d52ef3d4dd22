/*
 * Debug output for one named component is filtered and forwarded by a handle. On construction the
 * handle registers itself with an Embeddable link, which returns the bit mask the handle keeps.
 * Callers test that mask through debugIt before building a message. Every debug overload packs its
 * trailing arguments into an object array and ends in the four-argument array overload, which
 * hands everything to the link. The nested ThrowableWrapper renders an exception's stack trace to
 * text once, on first toString, and caches it.
 */
namespace com.ibm.disthub2.spi
{
	using global::System;
	using global::System.IO;

	using global::com.ibm.disthub2.spi;

	/// <summary>
	/// The mask, name and link are set once by the public constructor; the private one exists only
	/// for the static fake instance.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.ibm.disthub2.spi.LogConstants"})]
	public sealed class DebugHandle : global::java.lang.Object, LogConstants, BuildConstants
	{
		/// <summary>
		/// The exception in the form the log prints, with its stack.
		/// </summary>
		public static object wrapException(global::System.Exception t)
		{
			return new com.ibm.disthub2.impl.util.ExceptionWrapper(t);
		}

		// Replaces the whole mask, including the value the link returned at registration, so later
		// debugIt calls see only the new bits.
		public void setMask(int i)
		{
			this.debugMask = i;
		}

		// True when any bit of i is also set in the mask: mask 0x5 with i = 4 gives true, with i =
		// 2 gives false; a mask of 0 makes every test false.
		public bool debugIt(int i)
		{
			return (debugMask & i) != 0;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 81, 118 })]
		public void debug(long l, object obj1, string str, object obj2)
		{
			this.debug(l, obj1, str, new object[]{obj2});
		}

		// Every other debug overload ends here. This one does not consult debugMask, so filtering
		// is left to callers through debugIt, and it needs link to be set, which only the public
		// constructor does.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 75, 114 })]
		public void debug(long l, object obj, string str, object[] objarr)
		{
			link.debug(l, obj, str, objarr);
		}

		// Used only by the static constructor to build fake; link and debug_name stay null.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 17, 232, 48, 231, 81 })]
		private DebugHandle()
		{
			
			this.debugMask = 0;
		}

		// link and debug_name are assigned before debugRegister receives this handle, so the
		// handle is already named when it registers. The mask the link returns replaces the
		// initial 0, and when its lowest bit is set the handle logs its own creation with the mask
		// in hex.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 30, 232, 35, 231, 95, 103, 103, 178, 105, 127, 3 })]
		public DebugHandle(string str, Embeddable e)
		{
			
			this.debugMask = 0;
			this.link = e;
			this.debug_name = str;
			this.debugMask = link.debugRegister(this);
			if (debugIt(1))
				debug(-157801339138874L, this, "DebugHandle.<ctor>", java.lang.Integer.toHexString(this.debugMask));
		}

		// Returns the name given at construction, which is null for the fake instance.
		public override string toString()
		{
			return debug_name;
		}

		// Passes an empty array rather than null, so the link always receives an array.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 78, 113 })]
		public void debug(long l, object obj, string str)
		{
			this.debug(l, obj, str, new object[0]);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 84, 123 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 87, 127, 1 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 90, 127, 6 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4, object obj5)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4, obj5});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 93, 127, 11 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4, object obj5, object obj6)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4, obj5, obj6});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 96, 127, 16 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4, obj5, obj6, obj7});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 99, 127, 21 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4, obj5, obj6, obj7, obj8});
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 102, 127, 26 })]
		public void debug(long l, object obj1, string str, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8, object obj9)
		{
			this.debug(l, obj1, str, new object[]{obj2, obj3, obj4, obj5, obj6, obj7, obj8, obj9});
		}

		// Logs only the first i entries of objarr: with 5 entries and i = 2, entries 0 and 1 are
		// passed. A negative i gives an empty array, and an i at or above the length passes the
		// original array unchanged. objarr must not be null, since its Length is read first.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 105, 103, 101, 99, 104, 103, 39, 134, 140, 109 })]
		public void debug(long l, object obj, string str, object[] objarr, int i)
		{
			if (i < objarr.Length)
			{
				if (i < 0)
				{
					i = 0;
				}
				object[] objarr1 = new object[i];
				for (int j = 0; j < i; j++)
				{
					objarr1[j] = objarr[j];
				}
				debug(l, obj, str, objarr1);
			}
			else
			{
				debug(l, obj, str, objarr);
			}
		}

		// The body is empty, so a call only makes sure the static constructor has run.
		public static void un()
		{
		}

		// Creates the single fake instance through the private constructor.
		[global::IKVM.Attributes.LineNumberTable(45)]
		static DebugHandle()
		{
			 
			fake = new DebugHandle();
		}

		private const string copyright = "Licensed Material - Property of Example Corp. All Rights Reserved.";
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static DebugHandle fake;
		// Bits tested by debugIt; 0 until registration returns a value.
		protected internal int debugMask;
		protected internal string debug_name;
		// Receives all debug output and supplies the mask at registration.
		protected internal Embeddable link;

		// Holds an exception together with the handle that created it; its text form is the
		// exception's full stack trace.
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFile("DebugHandle.java")]
		[global::System.Serializable]
		public class ThrowableWrapper : global::java.lang.Throwable
		{
			[global::IKVM.Attributes.HideFromJava]
			protected ThrowableWrapper(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			 : base(info, context)
			{
			}

			/// <summary>
			/// Cached stack trace text, null until the first toString call.
			/// </summary>
			internal string rep;
			internal global::System.Exception x;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private DebugHandle owner;

			[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 97, 239, 52, 231, 77, 103 })]
			internal ThrowableWrapper(DebugHandle handle, global::System.Exception exception)
			{
				 
				this.owner = handle;
				this.rep = null;
				this.x = exception;
			}

			/// <summary>
			/// The first call prints x's stack trace into a StringWriter and stores the text in
			/// rep; later calls return that stored text. x must be non-null on the first call.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 108, 104, 102, 113, 172 })]
			public override string toString()
			{
				if (rep == null)
				{
					global::java.io.StringWriter stringwriter = new global::java.io.StringWriter();
					global::java.lang.Throwable.instancehelper_printStackTrace(this.x, new global::java.io.PrintWriter(stringwriter));
					this.rep = stringwriter.toString();
				}
				return this.rep;
			}
		}
	}
}
