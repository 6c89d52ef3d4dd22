/*
 * Forms the base type for decoded message payloads, holding a numeric type code, a
 * MessageDataHandle cursor through which subclasses read and write fields, and an associated
 * object. The static construct method is the factory: it turns a type code into the matching
 * subclass, and any code it does not list gives a plain Payload. Subclasses such as
 * FeatureExchange pass all three values through the internal constructor and then use the cursor
 * directly.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
	public class Payload : global::java.lang.Object, Envelop.Constants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void jm() { }
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;

		// Type code chosen by the caller of construct; getType returns it unchanged.
		private global::System.Int32 type;
		private System.Object jgram;
		// Shared with subclasses, which read and write their own numbered fields through it.
		internal MessageDataHandle cursor;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void initClass()
		{
		}

		public virtual MessageDataHandle getCursor()
		{
			return cursor;
		}

		public virtual global::System.Object getJgram()
		{
			return jgram;
		}

		// Stores the three arguments as given; construct passes the same code it switched on, so
		// getType matches the subclass chosen.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 114, 81, 104, 103, 103, 103 })]
		internal Payload(global::System.Int32 a, MessageDataHandle b, System.Object c)
			 : base()
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(Payload).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
			type = a;
			cursor = b;
			jgram = c;
		}

		// Maps each listed type code to one subclass, for example 7 to FeatureExchange, 13 to Ack
		// and 16 to Silence, and passes all three arguments on unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 124, 145, 159, 54, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139, 139 })]
		public static Payload construct(global::System.Int32 i, MessageDataHandle mdh, global::System.Object j)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(j, typeof(Payload).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
			switch (i)
			{
				case 4:
				{
					return new ErrorPayload(i, mdh, j);
				}

				case 5:
				{
					return new ConnGrant(i, mdh, j);
				}

				case 6:
				{
					return new ConnFail(i, mdh, j);
				}

				case 1:
				{
					return new NormalMessage(i, mdh, j);
				}

				case 7:
				{
					return new FeatureExchange(i, mdh, j);
				}

				case 8:
				{
					return new QopUpdate(i, mdh, j);
				}

				case 9:
				{
					return new NotUnderstood(i, mdh, j);
				}

				case 10:
				{
					return new SingleHopControl(i, mdh, j);
				}

				case 13:
				{
					return new Ack(i, mdh, j);
				}

				case 17:
				{
					return new AckExpected(i, mdh, j);
				}

				case 15:
				{
					return new Nack(i, mdh, j);
				}

				case 14:
				{
					return new ReleaseReply(i, mdh, j);
				}

				case 18:
				{
					return new ReleaseExpected(i, mdh, j);
				}

				case 16:
				{
					return new Silence(i, mdh, j);
				}

				case 12:
				{
					return new PreValue(i, mdh, j);
				}

				// Codes with no case, such as 0, 2, 3, 11 or anything above 18, fall through to a
				// plain Payload that keeps the code.
				default:
				{
					break;
				}
			}
			return new Payload(i, mdh, j);
		}

		public virtual global::System.Int32 getType()
		{
			return type;
		}

		// Creates the class's debug object once, when the class is first used.
		[global::IKVM.Attributes.LineNumberTableAttribute(45)]
		static Payload()
		{
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("Payload");
		}
	}
}
