/*
 * Wraps the body of a single-hop control message and chooses the concrete body class for it. A
 * body is built in one of two ways. It can read and write its fields through a MessageDataHandle
 * cursor, with the control type code choosing the subclass. Or it can be built over a
 * NormalMessage's MessageBody, whose own type chooses the class. Each body keeps its owning
 * SingleHopControl in msg, and that owner caches the body it gets back, so the two always come as
 * a linked pair.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.formats.bridge
{
	
	/// <summary>
	/// Subclasses add typed field accessors; this base class holds only the type code, the cursor,
	/// the owner and an optional MessageBody.
	/// </summary>
	public class ControlMessageBody : java.lang.Object, Envelop.Constants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void jq() { }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Object getJgram()
		{
			// As in most methods here, the first check guards an entry trace and the second an
			// exit trace that logs the result.
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "getJgram");
			}
			// Forwards to the owning SingleHopControl, which answers from its NormalMessage when
			// it has one and from its own payload otherwise.
			System.Object result = this.msg.getJgram();
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "getJgram", result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SingleHopControl getSingleHopControl()
		{
			if (ControlMessageBody.debug.debugIt(32))
			{
				ControlMessageBody.debug.debug(-165922073994779L, "getSingleHopControl");
			}
			if (ControlMessageBody.debug.debugIt(64))
			{
				ControlMessageBody.debug.debug(-142394261359015L, "getSingleHopControl", msg);
			}
			return this.msg;
		}
		
		/// <summary>
		/// Used when a NormalMessage is wrapped: type -1 and a null cursor mark a body with no
		/// cursor fields. The codes here are MessageBody types, not control codes, so 3 gives a
		/// SubscribeReply here but an UnsubscribeReq in the int overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ControlMessageBody construct(SingleHopControl msg, MessageBody mb)
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "construct", msg, mb);
			}
			ControlMessageBody cmb = null;
			int num = mb.getType();
			switch (num)
			{
			case 1:
				cmb = new ControlMessageBody(- 1, null, msg);
				break;
			case 3:
				cmb = new SubscribeReply(- 1, null, msg);
				break;
			default:
				com.ibm.disthub2.impl.util.Assert.failure("ControlMessageBody.construct(): unexpected MessageBody type");
				break;
			}
			// Assigned after the switch so whichever class was chosen keeps the MessageBody it
			// came from.
			cmb.topicCompatible = mb;
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "construct", cmb);
			}
			return cmb;
		}
		
		/// <summary>
		/// Maps a control type code to its subclass through nested switches, each sharing mdh and
		/// msg. For example, type 2 yields a SubscribeReply and type 13 a PublishReply. A code that
		/// no case lists, such as 5 or 24, falls through every inner default to a plain
		/// ControlMessageBody.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ControlMessageBody construct(int type, MessageDataHandle mdh, SingleHopControl msg)
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "construct", new java.lang.Integer(type), mdh, msg);
			}
			ControlMessageBody cmb;
			switch (type)
			{
			case 1:
				cmb = new SubscribeReqSHC(type, mdh, msg);
				break;
			case 2:
				cmb = new SubscribeReply(type, mdh, msg);
				break;
			case 3:
				cmb = new UnsubscribeReq(type, mdh, msg);
				break;
			case 4:
				cmb = new UnsubscribeReply(type, mdh, msg);
				break;
			default:
				switch (type)
				{
				case 32:
					cmb = new MulticastControlReq(type, mdh, msg);
					break;
				case 33:
					cmb = new MulticastControlReply(type, mdh, msg);
					break;
				case 34:
					cmb = new MulticastTopicsUpdate(type, mdh, msg);
					break;
				case 35:
					cmb = new MulticastTopicsUpdateReq(type, mdh, msg);
					break;
				default:
					switch (type)
					{
					case 13:
						cmb = new PublishReply(type, mdh, msg);
						break;
					default:
						switch (type)
						{
						case 14:
							cmb = new TopicQuery(type, mdh, msg);
							break;
						case 15:
							cmb = new TopicQueryReply(type, mdh, msg);
							break;
						default:
							switch (type)
							{
							case 28:
								cmb = new EndOfCatchup(type, mdh, msg);
								break;
							default:
								switch (type)
								{
								case 22:
									cmb = new ReactivateReq(type, mdh, msg);
									break;
								case 23:
									cmb = new ReactivateReply(type, mdh, msg);
									break;
								default:
									switch (type)
									{
									case 26:
										cmb = new ReleaseReq(type, mdh, msg);
										break;
									case 29:
										cmb = new Gap(type, mdh, msg);
										break;
									case 30:
										cmb = new AppSilence(type, mdh, msg);
										break;
									case 31:
										cmb = new FreeWindowAdvertisement(type, mdh, msg);
										break;
									default:
										cmb = new ControlMessageBody(type, mdh, msg);
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "construct", cmb);
			}
			return cmb;
		}
		
		/// <summary>
		/// Serves create(string): starts with no type, cursor or owner, then builds an owner around
		/// the NormalMessage that points back at this body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ControlMessageBody(NormalMessage nm) : 
				this(- 1, null, null)
		{
			this.msg = new SingleHopControl(this, nm);
		}
		
		/// <summary>
		/// Stores the values unchecked; cursor is null and type -1 for NormalMessage-backed bodies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ControlMessageBody(int type, MessageDataHandle cursor, SingleHopControl msg)
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "ControlMessageBody", new java.lang.Integer(type), cursor, msg);
			}
			this.type = type;
			this.cursor = cursor;
			this.msg = msg;
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "ControlMessageBody");
			}
		}
		
		/// <summary>
		/// setBody records the type in the new owner's cursor before building the subclass, so the
		/// body and the cursor agree from the start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ControlMessageBody create(int type)
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "create", new java.lang.Integer(type));
			}
			ControlMessageBody result = SingleHopControl.create().setBody(type);
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "create", result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ControlMessageBody create(string str)
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "create", str);
			}
			NormalMessage msg = NormalMessage.create(str);
			ControlMessageBody result = new ControlMessageBody(msg);
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				ControlMessageBody.debug.debug(-142394261359015L, "create", result);
			}
			return result;
		}
		
		/// <summary>
		/// Returns the code given at construction, not re-read from the cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getType()
		{
			bool flag = ControlMessageBody.debug.debugIt(32);
			if (flag)
			{
				ControlMessageBody.debug.debug(-165922073994779L, "getType");
			}
			flag = ControlMessageBody.debug.debugIt(64);
			if (flag)
			{
				com.ibm.disthub2.impl.client.DebugObject debug = ControlMessageBody.debug;
				long arg = -142394261359015L;
				string arg2 = "getType";
				debug.debug(arg, arg2, new java.lang.Integer(this.type));
			}
			return this.type;
		}
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		private int type;
		
		protected internal SingleHopControl msg;
		
		protected internal MessageDataHandle cursor;
		
		/// <summary>
		/// Set only by the MessageBody overload of construct; null otherwise.
		/// </summary>
		protected internal MessageBody topicCompatible;

		static ControlMessageBody()
		{
			ControlMessageBody.debug = new com.ibm.disthub2.impl.client.DebugObject("ControlMessageBody");
		}
	}
}
