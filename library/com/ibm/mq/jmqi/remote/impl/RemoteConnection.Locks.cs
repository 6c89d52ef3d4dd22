/*
 * Declares, within RemoteConnection, a property that exposes the connection's specification as a
 * JmqiObject, plus six nested helper types tied to a connection. Four of them derive from a plain
 * object and hold nothing but a reference to the owning connection, so apart from tracing their
 * construction they offer only a distinct object identity. The other two extend ReentrantLock, so
 * a thread that already holds one can take it again and must release it once per acquisition; they
 * also carry serialization support. Each constructor stores the owner first and then writes trace
 * entry and exit records when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using j =global::java;

namespace com.ibm.mq.jmqi.remote.impl
{
	public abstract partial class RemoteConnection : JmqiObject
	{
		/// <summary>
		/// Reads and writes ConnectionRegistry under the JmqiObject type; the getter widens it and
		/// the setter narrows it back.
		/// </summary>
		[Modifiers(Modifiers.Protected)]
		protected internal JmqiObject remoteConnectionSpec
		{
			[HideFromJava]
			get
			{
				return ConnectionRegistry;
			}

			[HideFromJava]
			set
			{
				// The cast goes through object to RemoteConnectionSpecification, so assigning any
				// other kind of JmqiObject throws InvalidCastException, while null is stored as
				// is.
				ConnectionRegistry = (RemoteConnectionSpecification)(object)value;
			}
		}

		/// <summary>
		/// Keeps no state of its own besides the back reference, so it serves only as a separate
		/// object bound to one connection.
		/// </summary>
		[InnerClass(null, Modifiers.Private)]
		[Modifiers(Modifiers.Super)]
		[SourceFile("RemoteConnection.java")]
		internal sealed class AsyncTshLock : j.lang.Object
		{
			/// <summary>
			/// Set once in the constructor and not changed here; it links the helper to the
			/// connection passed in.
			/// </summary>
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 175, 35, 111, 103, 144, 103, 146 })]
			internal AsyncTshLock(RemoteConnection a0)
			{
				this.owningConnection = a0;
				RemoteConnection.AsyncTshLock asyncTshLock = this;
				// Trace.isOn is read separately for entry and exit, so if tracing is switched on
				// or off in between, only one of the two records appears.
				if (Trace.isOn)
				{
					Trace.entry(asyncTshLock, "com.ibm.mq.jmqi.remote.impl.AsyncTshLock", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(asyncTshLock, "com.ibm.mq.jmqi.remote.impl.AsyncTshLock", "<init>()");
				}
			}
		}

		/// <summary>
		/// Like AsyncTshLock, a stateless object bound to one connection; it keeps no count or
		/// permits of its own.
		/// </summary>
		[InnerClass(null, Modifiers.Private)]
		[Modifiers(Modifiers.Super)]
		[SourceFile("RemoteConnection.java")]
		internal sealed class KeyResetSemaphore : j.lang.Object
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 175, 16, 111, 103, 144, 103, 146 })]
			internal KeyResetSemaphore(RemoteConnection a0)
			{
				this.owningConnection = a0;
				RemoteConnection.KeyResetSemaphore keyResetSemaphore = this;
				if (Trace.isOn)
				{
					Trace.entry(keyResetSemaphore, "com.ibm.mq.jmqi.remote.impl.KeyResetSemaphore", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(keyResetSemaphore, "com.ibm.mq.jmqi.remote.impl.KeyResetSemaphore", "<init>()");
				}
			}
		}

		/// <summary>
		/// Being a ReentrantLock, it can be re-entered by the thread holding it, and every lock()
		/// needs a matching unlock() before another thread can acquire it.
		/// </summary>
		[System.Serializable]
		[Modifiers(Modifiers.Super), SourceFile("RemoteConnection.java"), InnerClass(null, Modifiers.Private)]
		internal sealed class RcvThreadSendMutex : j.util.concurrent.locks.ReentrantLock
		{
			/// <summary>
			/// Version tag that Java serialization compares when an instance is read back.
			/// </summary>
			private const long serialVersionUID = 214479400117212891L;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 174, 252, 103, 104, 103, 144, 103, 146 })]
			internal RcvThreadSendMutex(RemoteConnection a0)
				: base()
			{
				this.owningConnection = a0;
				RemoteConnection.RcvThreadSendMutex rcvThreadSendMutex = this;
				if (Trace.isOn)
				{
					Trace.entry(rcvThreadSendMutex, "com.ibm.mq.jmqi.remote.impl.RcvThreadSendMutex", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(rcvThreadSendMutex, "com.ibm.mq.jmqi.remote.impl.RcvThreadSendMutex", "<init>()");
				}
			}

			/// <summary>
			/// Lets .NET serialization rebuild the lock by handing the stored data to the
			/// ReentrantLock base; this path does not set owningConnection.
			/// </summary>
			[HideFromJava]
			protected RcvThreadSendMutex(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
		}

		/// <summary>
		/// Same shape as RcvThreadSendMutex but a separate type with its own serialVersionUID, so
		/// the two locks can be told apart by type.
		/// </summary>
		[System.Serializable]
		[InnerClass(null, Modifiers.Private), SourceFile("RemoteConnection.java"), Modifiers(Modifiers.Super)]
		internal sealed class SendMutex : j.util.concurrent.locks.ReentrantLock
		{
			private const long serialVersionUID = -4451818081425889303L;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 174, 227, 103, 104, 103, 144, 103, 146 })]
			internal SendMutex(RemoteConnection a0)
				: base()
			{
				this.owningConnection = a0;
				RemoteConnection.SendMutex sendMutex = this;
				if (Trace.isOn)
				{
					Trace.entry(sendMutex, "com.ibm.mq.jmqi.remote.impl.SendMutex", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(sendMutex, "com.ibm.mq.jmqi.remote.impl.SendMutex", "<init>()");
				}
			}

			[HideFromJava]
			protected SendMutex(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
		}

		/// <summary>
		/// Another stateless object whose only content is the owning connection reference.
		/// </summary>
		[InnerClass(null, Modifiers.Private), SourceFile("RemoteConnection.java"), Modifiers(Modifiers.Super)]
		internal sealed class SessionsMutex : j.lang.Object
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[LineNumberTable(new byte[] { 174, 187, 111, 103, 144, 103, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
			internal SessionsMutex(RemoteConnection a0)
			{
				this.owningConnection = a0;
				RemoteConnection.SessionsMutex sessionsMutex = this;
				if (Trace.isOn)
				{
					Trace.entry(sessionsMutex, "com.ibm.mq.jmqi.remote.impl.SessionsMutex", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(sessionsMutex, "com.ibm.mq.jmqi.remote.impl.SessionsMutex", "<init>()");
				}
			}
		}

		/// <summary>
		/// Also stateless apart from the back reference; it holds no counter despite tracking
		/// nothing but its owner.
		/// </summary>
		[InnerClass(null, Modifiers.Private), SourceFile("RemoteConnection.java"), Modifiers(Modifiers.Super)]
		internal sealed class SslResetCountSync : j.lang.Object
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RemoteConnection owningConnection;

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 174, 206, 111, 103, 144, 103, 146 })]
			internal SslResetCountSync(RemoteConnection a0)
			{
				this.owningConnection = a0;
				RemoteConnection.SslResetCountSync sslResetCountSync = this;
				if (Trace.isOn)
				{
					Trace.entry(sslResetCountSync, "com.ibm.mq.jmqi.remote.impl.SslResetCountSync", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(sslResetCountSync, "com.ibm.mq.jmqi.remote.impl.SslResetCountSync", "<init>()");
				}
			}
		}
	}
}
