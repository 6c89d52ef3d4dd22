/*
 * Takes a batch of message references for a session, rebuilds a flattened reference into a
 * consumed message, and refuses Java object serialization both ways. deliver and consume(byte[])
 * lock the same way: when the session is not asynchronous they take sessionSyncLock, and they
 * release it on the failure path and the normal path only if the current thread holds it. deliver
 * stores a list in messageReferences, which must be null beforehand. clearMessageReferences sets
 * it back to null so that a later deliver can succeed.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 1591

namespace com.ibm.msg.client.jms.@internal
{
	public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Session, java.lang.Runnable
	{
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void ue() { }

		/// <summary>
		/// Passes .NET serialization state to the base constructor; this class restores nothing of
		/// its own here.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected JmsSessionImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		static JmsSessionImpl()
		{
			// The base class hook runs before this class traces its source id, and before any
			// other member of this class is used.
			JmsPropertyContextImpl.tr();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsSessionImpl", "static", "SCCS id", sccsid1);
			}
		}
		
		[LineNumberTable(new byte[] {
			170, 208, 103, 250, 71, 104, 171, 104, 102, 113, 113, 103, 145, 135, 171, 109, 
			139, 227, 61, 109, 107, 162, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.jms.JMSException"})]
		public virtual void deliver(java.util.List messageReferences2)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "deliver(List)", new object[]{messageReferences2});
			}
			
			// Asynchronous sessions take no lock here, so every later unlock is guarded by
			// isHeldByCurrentThread instead of being done unconditionally.
			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			
			// Stays false if the try exits by an exception, so the finally block releases the lock
			// only on that path. The normal path releases it after the try, so the lock is never
			// released twice.
			bool returningNormally = false;
			
			try
			{
				// A second deliver before clearMessageReferences fails with JMSCC0034, with
				// "deliver" inserted into the message. The list already stored is left as it was.
				if (this.messageReferences != null)
				{
					java.util.HashMap values = new java.util.HashMap();
					values.put("XMSC_INSERT_METHOD", "deliver");
					
					javax.jms.JMSException ex =(javax.jms.JMSException) JmsErrorUtils.createException("JMSCC0034", values);
					
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "deliver(List)", ex);
					}
					
					throw ex;
				}
				
				// Only the reference to the caller's list is kept, so later changes the caller
				// makes to it are seen through messageReferences.
				this.messageReferences = messageReferences2;
				returningNormally = true;
			}
			finally
			{
				if (!returningNormally)
				{
					if (sessionSyncLock.isHeldByCurrentThread())
					{
						sessionSyncLock.unlock();
					}
				}
			}
			
			if (sessionSyncLock.isHeldByCurrentThread())
			{
				sessionSyncLock.unlock();
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "deliver(List)");
			}
			return ;
		}
		[LineNumberTable(new byte[] {
			171, 104, 103, 154, 104, 113, 103, 145, 231, 73, 98, 104, 171, 102, 104, 232, 
			72, 211, 109, 139, 227, 61, 109, 107, 162, 103, 145
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.jms.JMSException"})]
		public virtual javax.jms.Message consume(byte[] flatMR)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(byte [ ])", new object[]{flatMR});
			}
			
			// A null or zero-length array is rejected before the lock is taken, so this path has
			// nothing to release.
			if (null == flatMR || flatMR.Length == 0)
			{
				javax.jms.JMSException ex =(javax.jms.JMSException) JmsErrorUtils.createException("JMSCC1096", null);
				
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(byte [ ])", ex);
				}
				
				throw ex;
			}
			
			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			
			bool returningNormally = false;
			
			
			JmsMessageReference mr;
			javax.jms.Message msg;
			try
			{
				// The closed check comes first, so a closed session fails before the reference is
				// rebuilt or any message is consumed.
				checkNotClosed();
				
				mr = recreateMessageReference(flatMR);
				msg = consume(mr);
				// Runs only after the message has been consumed. Passes true when this session is
				// a JmsXASession and false otherwise.
				notifyMessageConsumed(this is JmsXASession);
				
				returningNormally = true;
			}
			finally
			{
				if (!returningNormally)
				{
					if (sessionSyncLock.isHeldByCurrentThread())
					{
						sessionSyncLock.unlock();
					}
				}
			}
			
			// Normal-path release, which pairs with the lock taken above for synchronous sessions.
			if (sessionSyncLock.isHeldByCurrentThread())
			{
				sessionSyncLock.unlock();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(byte [ ])", msg);
			}
			return msg;
		}
		/// <summary>
		/// Equality is left to the base class, which keeps it consistent with hashCode below.
		/// </summary>
		[LineNumberTable(3086), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			return base.equals(obj);
		}
		/// <summary>
		/// Uses the base class hash so that objects equal by the base equals also hash alike.
		/// </summary>
		[LineNumberTable(3094), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}
		[LineNumberTable(new byte[] {
			171, 180, 103, 154, 107, 103, 145
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"java.io.IOException"})]
		private void readObject(java.io.ObjectInputStream ois)
		{
			// Every attempt to read a session from an object stream throws
			// NotSerializableException naming the JmsSession interface, so no session state is
			// ever restored this way.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "readObject(ObjectInputStream)", new object[]{ois});
			}
			
			java.io.NotSerializableException ex = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsSession");
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "readObject(ObjectInputStream)", ex);
			}
			
			throw ex;
		}
		[LineNumberTable(new byte[] {
			171, 169, 103, 154, 107, 103, 145
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"java.io.IOException"})]
		private void writeObject(java.io.ObjectOutputStream oos)
		{
			// Every attempt to write a session to an object stream fails in the same way as
			// readObject.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "writeObject(ObjectOutputStream)", new object[]{oos});
			}
			
			java.io.NotSerializableException ex = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsSession");
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "writeObject(ObjectOutputStream)", ex);
			}
			
			throw ex;
		}
		[LineNumberTable(new byte[] {
			171, 237, 103, 223, 10, 135, 103, 178
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearMessageReferences()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "clearMessageReferences()", new object[]{java.lang.Integer.valueOf(messageReferences.size())});
			}
			
			// After this runs, deliver accepts a new list without raising JMSCC0034.
			this.messageReferences = null;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "clearMessageReferences()");
			}
			
			return ;
		}
	}
}
