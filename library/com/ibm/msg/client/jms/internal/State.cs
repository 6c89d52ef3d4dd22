/*
 * Holds one integer lifecycle value for a JMS object, normally one of the five constants 0 to 4,
 * and answers questions about it. The constructors set the value directly, setState changes it
 * only inside the minState..maxState range under a lock on the instance, and close moves it to 3
 * while reporting whether it already was 3. checkNotClosed turns the closed value into a
 * JMSException, and toString renders the value by name. Trace calls run only while Trace.isOn is
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;

namespace com.ibm.msg.client.jms.@internal
{
	public class State : java.lang.Object
	{
		public const int NOT_INITIALIZED = 0;

		public const int STARTED = 1;

		public const int STOPPED = 2;

		public const int CLOSED = 3;

		public const int DISCONNECTED = 4;

		/// <summary>
		/// Lower and upper bounds that setState checks against, 0 and 4 by default; both are public
		/// and writable, so changing them changes which values setState accepts.
		/// </summary>
		public int minState;

		public int maxState;

		/// <summary>
		/// Written under the instance lock by close and setState and read under it by both equals
		/// methods, while getState, isClosed and checkNotClosed read it without taking the lock.
		/// </summary>
		private int state;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void uw()
		{
		}

		[LineNumberTable(new byte[]
		{
			26, 232, 53, 103, 135, 231, 73, 103, 191, 0,
			103, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public State(int initialState)
			: base()
		{
			// The constructor stores initialState without any range check, so State(7) holds 7 and
			// toString reports it as ??UNKNOWN??.
			this.minState = 0;
			this.maxState = 4;
			this.state = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.State", "<init>(int)", new object[1]
				{
					java.lang.Integer.valueOf(initialState)
				});
			}
			this.state = initialState;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.State", "<init>(int)");
			}
		}

		[LineNumberTable(new byte[]
		{
			70, 103, 176, 105, 103, 183, 194, 103, 103, 183
		})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.State", "close()");
			}
			// close is synchronized, so the test and the write happen as one step: on a STARTED
			// state the first call sets 3 and returns false, and every later call returns true.
			// The exit trace tags 1 and 2 tell the two paths apart.
			if (this.state == 3)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.State", "close()", java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			this.state = 3;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.State", "close()", java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			54, 103, 187, 130, 114, 104, 103, 103, 175
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setState(int newState)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.State", "setState(int)", "setter", java.lang.Integer.valueOf(newState));
			}
			// A value outside the bounds is dropped without error: with the defaults, setState(5)
			// or setState(-1) leaves the state unchanged, though the trace still records the
			// requested value.
			if (newState >= this.minState && newState <= this.maxState)
			{
				// Locks the same instance monitor that the synchronized methods use, so this write
				// cannot interleave with close or equals.
				lock (this)
				{
					this.state = newState;
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			99, 105, 109, 135
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void checkNotClosed(string message)
		{
			// Only the value 3 throws; DISCONNECTED (4) and every other value pass. The message
			// becomes the first argument to JmsErrorUtils.createException, with null as the second
			// argument.
			if (this.state == 3)
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException(message, null);
				throw ex;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual bool equals(int otherState)
		{
			// Compares the raw value, so equals(CLOSED) is true only when the state is 3.
			return this.state == otherState;
		}

		[LineNumberTable(new byte[]
		{
			106, 106, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isClosed()
		{
			// True only for 3; a DISCONNECTED state counts as not closed here.
			bool result = this.state == 3;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.State", "isClosed()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			40, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getState()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.State", "getState()", "getter", java.lang.Integer.valueOf(this.state));
			}
			return this.state;
		}

		[LineNumberTable(new byte[]
		{
			20, 232, 59, 103, 135, 199
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public State()
			: base()
		{
			// Starts at NOT_INITIALIZED (0) with the default bounds, and writes no trace.
			this.minState = 0;
			this.maxState = 4;
			this.state = 0;
		}

		[LineNumberTable(new byte[]
		{
			123, 104, 116, 162
		})]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool equals(object otherState)
		{
			// A null or non-State argument fails the type test and yields false; only the state
			// values are compared, not minState or maxState.
			if (!(otherState is State))
			{
				return false;
			}
			return this.state == ((State)otherState).state;
		}

		[LineNumberTable(new byte[]
		{
			160, 77, 113, 108, 105, 108, 101, 105, 108, 98,
			105, 108, 98, 105, 108, 98, 105, 108, 130, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// The result is the base text, a space, and the state name: a state of 2 gives the
			// base text followed by " STOPPED".
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(base.toString());
			stringBuffer.append(" ");
			if (0 == this.state)
			{
				stringBuffer.append("NOT INITIALIZED");
			}
			else if (1 == this.state)
			{
				stringBuffer.append("STARTED");
			}
			else if (2 == this.state)
			{
				stringBuffer.append("STOPPED");
			}
			else if (3 == this.state)
			{
				stringBuffer.append("CLOSED");
			}
			else if (4 == this.state)
			{
				stringBuffer.append("DISCONNECTED");
			}
			else
			{
				stringBuffer.append("??UNKNOWN??");
			}
			return stringBuffer.toString();
		}

		[LineNumberTable(new byte[]
		{
			159, 182, 103, 187
		})]
		static State()
		{
			// Runs once when the type is initialized and, only if tracing is already on, writes a
			// fixed identification string as a trace data record.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.State", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/State.java");
			}
		}
	}
}
