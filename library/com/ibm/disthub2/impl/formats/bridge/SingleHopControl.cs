/*
 * Control-message payload that runs in one of two modes. In cursor mode its fields live in the
 * MessageDataHandle: the track sits behind a choice flag, and the body type is a choice from which
 * getBody builds and caches the matching ControlMessageBody. In compatibility mode,
 * topicCompatible holds a NormalMessage, and track, mid, type and jgram are forwarded to it, while
 * the body is fixed at construction. setBody is allowed only in cursor mode, which an assertion
 * checks.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.formats.bridge
{
	
	public sealed partial class SingleHopControl : Payload, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void jo() { }
		
		/// <summary>
		/// Cursor-mode constructor, also chained by the NormalMessage constructors with a null
		/// cursor.
		/// </summary>
		internal SingleHopControl(int i, MessageDataHandle mdh, System.Object mhandler) : 
				base(i, mdh, mhandler)
		{
		}
		
		/// <summary>
		/// Pairs a body that already exists with its NormalMessage, for ControlMessageBody's
		/// private constructor, so no second body is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SingleHopControl(ControlMessageBody cmb, NormalMessage msg) : 
				this(- 1, null, null)
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "SingleHopControl", cmb, msg);
			}
			this.body = cmb;
			this.topicCompatible = msg;
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "SingleHopControl");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleHopControl(NormalMessage msg) : 
				this(- 1, null, null)
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "SingleHopControl", msg);
			}
			// The body is chosen from the NormalMessage's MessageBody type and gets this object as
			// its owner.
			this.body = ControlMessageBody.construct(this, msg.getBody());
			this.topicCompatible = msg;
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "SingleHopControl");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getTrack()
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "getTrack");
			}
			// In cursor mode, a track exists only when choice 161 is 1. Any other value leaves 0,
			// so 0 also means no track.
			int track = 0;
			if (this.topicCompatible != null)
			{
				track = this.topicCompatible.getTrack();
			}
			else
			{
				if (this.cursor.getChoice(161) == 1)
				{
					track = this.cursor.getInt(47);
				}
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "getTrack", new java.lang.Integer(track));
			}
			return track;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTrack(int track)
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "setTrack", new java.lang.Integer(track));
			}
			if (this.topicCompatible != null)
			{
				this.topicCompatible.setTrack(track);
			}
			else
			{
				// Zero is stored by clearing the choice, matching the 0 that getTrack returns when
				// the choice is not 1.
				if (track == 0)
				{
					this.cursor.setChoice(161, 0);
				}
				else
				{
					this.cursor.setInt(47, track);
				}
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "setTrack");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ControlMessageBody getBody()
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "getBody");
			}
			// Both compatibility-mode constructors set body, so a lazy build happens only in
			// cursor mode, using the stored type choice.
			if (this.body == null)
			{
				com.ibm.disthub2.impl.util.Assert.condition(this.topicCompatible == null);
				this.body = ControlMessageBody.construct(this.cursor.getChoice(162), this.cursor, this);
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "getBody", body);
			}
			return this.body;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ControlMessageBody setBody(int type)
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "setBody", new java.lang.Integer(type));
			}
			com.ibm.disthub2.impl.util.Assert.condition(this.topicCompatible == null);
			// The choice is written before construct so the cursor and the cached body agree. A
			// later call replaces the cached body.
			this.cursor.setChoice(162, type);
			this.body = ControlMessageBody.construct(type, this.cursor, this);
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "setBody", body);
			}
			return this.body;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long getMid()
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "getMid");
			}
			// -1 stands for no mid. Cursor mode keeps none, and setMid does nothing there.
			long mid = -1;
			if (this.topicCompatible != null)
			{
				mid = this.topicCompatible.getMid();
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "getMid", new java.lang.Long(mid));
			}
			return mid;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMid(long mid)
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "setMid", new java.lang.Long(mid));
			}
			if (this.topicCompatible != null)
			{
				this.topicCompatible.setMid(mid);
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "setMid");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "getType");
			}
			int result;
			// Reports the NormalMessage's type in compatibility mode rather than the payload's
			// own.
			if (this.topicCompatible != null)
			{
				result = this.topicCompatible.getType();
			}
			else
			{
				result = base.getType();
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "getType", new java.lang.Integer(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Object getJgram()
		{
			bool flag = SingleHopControl.debug.debugIt(32);
			if (flag)
			{
				SingleHopControl.debug.debug(-165922073994779L, "getJgram");
			}
			System.Object result;
			if (this.topicCompatible != null)
			{
				result = this.topicCompatible.getJgram();
			}
			else
			{
				result = base.getJgram();
			}
			flag = SingleHopControl.debug.debugIt(64);
			if (flag)
			{
				SingleHopControl.debug.debug(-142394261359015L, "getJgram", result);
			}
			return result;
		}
		
		/// <summary>
		/// new hides the inherited debug member so that this class traces under its own name.
		/// </summary>
		private static new com.ibm.disthub2.impl.client.DebugObject debug;
		
		private ControlMessageBody body;
		
		/// <summary>
		/// A non-null value selects compatibility mode for every accessor that checks it.
		/// </summary>
		private NormalMessage topicCompatible;
		
		static SingleHopControl()
		{
			SingleHopControl.debug = new com.ibm.disthub2.impl.client.DebugObject("SingleHopControl");
		}
	}
}
