/*
 * Drives the native XA verbs of one queue manager behind the JTA XAResource calls a transaction
 * manager makes. The constructor takes a process-wide rmid and opens the native entry. After that,
 * start, end, prepare, commit, rollback, forget and recover each throw XAER_PROTO once the
 * resource is closed; otherwise they pass the Xid and rmid to the MQXAVerbs session and turn a
 * failing return code into a thrown XAException. close, or finalize if the owner never called it,
 * releases the native entry and drops the session. recover alone carries state from one call to
 * the next: a flag recording that a recovery scan may still be open on the native side.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.msg.client.wmq.v6.@base.@internal{
	/// <summary>
	/// Adapts one queue manager connection to the JTA XAResource interface. Each instance opens its
	/// own native resource-manager entry under a unique rmid and all branch calls go through the
	/// MQXAVerbs session with that rmid. Every native return code other than success is turned into
	/// an XAException whose errorCode is that code.
	/// </summary>
	public class MQXAResource : java.lang.Object, javax.transaction.xa.XAResource{
		/// <summary>
		/// Shared by every instance in the process. It is read and advanced only inside getNextRMID
		/// under the class lock, and the static constructor sets it to 0.
		/// </summary>
		private static int nextRMID;
		/// <summary>
		/// Marker string that the static constructor writes to trace; nothing else in the class
		/// reads it.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQXAResource.java";
		/// <summary>
		/// Set once, after a successful native close, and never cleared. Every branch operation and
		/// isSameRM checks it first and throws XAER_PROTO (-6) when it is true.
		/// </summary>
		private bool closed = false;
		/// <summary>
		/// When true, each public XA call prints a line naming this object and the call to standard
		/// output. It stays false until setDebugXA changes it.
		/// </summary>
		private bool debugXA = false;
		/// <summary>
		/// Carries state between recover calls. It is true when the last recover returned its final
		/// batch and the caller's flags lacked TMENDRSCAN, so the native scan may still be open.
		/// </summary>
		private bool impEndFlag = false;
		/// <summary>
		/// Queue manager name given to the constructor. It is passed to the native open and close,
		/// it is the only key isSameRM compares, and getResourceString returns it.
		/// </summary>
		private string qmgrName;
		/// <summary>
		/// Id of this instance's native entry. It is fixed in the constructor and passed to every
		/// native verb, so each call reaches this entry and no other.
		/// </summary>
		private int rmid;
		/// <summary>
		/// Native verb session. The constructor sets it and a successful close sets it to null;
		/// after that the closed check stops every method before it could use the null reference.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQXAVerbs session = null;

		/// <summary>
		/// Hands out rmids from a process-wide counter under the class lock, so two resources
		/// opened at the same time never share an id. The first id is 0 and ids are never reused.
		/// </summary>
		private static int getNextRMID()
		{
			// Locking the class object serializes callers across all instances, so the read and
			// the increment of the shared counter happen as one step.
			lock (global::ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.wmq.v6.@base.@internal.MQXAResource>.Value)
			{
				// Post-increment returns the old value. With the counter at 2, this caller gets 2
				// and leaves 3 for the next caller.
				int i = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQXAResource.nextRMID++;
				// The id is traced only when tracing is on; the counter advances either way.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "getNextRMID()", "getter", global::java.lang.Integer.valueOf(i));
				}
				return i;
			}
		}

		/// <summary>
		/// Closing twice is harmless: the second call only logs. If the native close fails, the
		/// resource stays open and the session is kept, so close can be retried.
		/// </summary>
		public virtual void close()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()");
			}
			// The try covers the whole body, so every XAException leaving close, whether built
			// here or raised by the native layer, is traced with its errorCode before it
			// propagates.
			try
			{
				// The debug line is printed on every call, including repeat calls on a resource
				// that is already closed.
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" close()").toString());
				}
				// Only the first successful close reaches the native layer. Later calls take the
				// else branch, which never touches session because it is null by then.
				if (!this.closed)
				{
					int num;
					try
					{
						// Flags are always 0 here. The queue manager name and rmid match those the
						// constructor passed to XAOPEN, so the native layer releases the same
						// entry it opened.
						num = this.session.XACLOSE(this.qmgrName, this.rmid, 0);
					}
					catch (global::System.Exception obj)
					{
						// Runtime exceptions from the native layer pass through unchanged; any
						// other checked exception here can only be an XAException, so the cast
						// keeps its error code.
						global::java.lang.RuntimeException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex != null)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex, 1);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex, 1);
							}
							throw ex;
						}
						global::java.lang.Exception ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						// A throwable that maps to neither kind is rethrown as the original
						// object, without any trace call.
						if (ex3 == null)
						{
							throw;
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex3, 2);
						}
						global::javax.transaction.xa.XAException ex5 = (global::javax.transaction.xa.XAException)(object)ex3;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex5, 2);
						}
						throw ex5;
					}
					// For close, any nonzero code counts as failure, negative or positive. The
					// thrown exception keeps the raw value in errorCode for the caller.
					if (num != 0)
					{
						// The two arguments fill message MQJE114 with the XA verb name and the
						// decimal return code; a result of -3 gives the pair xa_close and -3.
						global::System.String[] a = new global::System.String[] { "xa_close", global::java.lang.Integer.toString(num) };
						global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
						global::javax.transaction.xa.XAException ex6 = new global::javax.transaction.xa.XAException(b);
						ex6.errorCode = num;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex6, 3);
						}
						throw ex6;
					}
					// The state changes only after a successful native close; the session is
					// dropped so later calls cannot reach the native layer.
					this.closed = true;
					this.session = null;
				}
				else
				{
					if (this.debugXA)
					{
						global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" was already closed").toString());
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, " already closed", null);
					}
				}
			}
			catch (global::javax.transaction.xa.XAException ex7)
			{
				// This catch sees every XAException raised above, whether built here or passed up
				// from the native layer. It traces the errorCode and rethrows the same object, so
				// callers get the original code. Runtime exceptions do not pass through it.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex7, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex7.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()", ex7, 4);
				}
				throw;
			}
			// Exit is traced only on normal completion. Every exception path leaves through a
			// throwing trace instead.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "close()");
			}
		}

		/// <summary>
		/// Builds an XAException with the given error code; it is returned, not thrown, so callers
		/// decide where to throw it.
		/// </summary>
		internal static global::java.lang.Exception createXAException(int errorCode, global::System.String errMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "createXAException(int,String)", new object[] {
					global::java.lang.Integer.valueOf(errorCode),
					errMsg });
			}
			// The message is used as given, while the other failure paths look up MQJE114. Any
			// code, negative ones such as -6 included, is stored as it is.
			global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(errMsg);
			ex.errorCode = errorCode;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "createXAException(int,String)", ex);
			}
			// The declared return type is java.lang.Exception, so a caller must cast the result to
			// XAException to read errorCode.
			return ex;
		}

		/// <summary>
		/// The rmid is taken before XAOPEN and is used up even if the open fails; a failed open
		/// throws out of the constructor, so no half-open object is returned.
		/// </summary>
		public MQXAResource(com.ibm.msg.client.wmq.v6.@base.@internal.MQXAVerbs session, global::System.String qmgrName)
		{
			// The entry trace records the session and queue manager name before any field is set.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", new object[] {
					session,
					qmgrName });
			}
			try
			{
				// Both fields are set before XAOPEN, so they hold their values even when the open
				// then fails and the constructor throws.
				this.qmgrName = qmgrName;
				this.session = session;
				this.rmid = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQXAResource.getNextRMID();
				int num;
				try
				{
					// The open uses flags 0 and the same queue manager name and rmid that close
					// later passes to XACLOSE.
					num = session.XAOPEN(qmgrName, this.rmid, 0);
				}
				catch (global::System.Exception obj)
				{
					// A runtime exception from XAOPEN leaves the constructor as it is. It is not
					// wrapped in an XAException and does not reach the outer catch below.
					global::java.lang.RuntimeException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex, 1);
						}
						throw ex;
					}
					global::java.lang.Exception ex4 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex4 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex4, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex4;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex6, 2);
					}
					throw ex6;
				}
				// Unlike prepare and commit, open accepts only 0. A positive result such as 3
				// still throws, with that value as errorCode.
				if (num != 0)
				{
					global::System.String[] a = new global::System.String[] { "xa_open", global::java.lang.Integer.toString(num) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex8 = new global::javax.transaction.xa.XAException(b);
					ex8.errorCode = num;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex8, 3);
					}
					throw ex8;
				}
			}
			catch (global::javax.transaction.xa.XAException ex11)
			{
				// The XAException is traced with its code and rethrown. Because it leaves the
				// constructor, no caller ever holds this object, and closed is still false on it.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex11, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex11.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)", ex11, 4);
				}
				throw;
			}
			// Reached only when XAOPEN returned 0, so the native entry for this rmid is open from
			// here on.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "<init>(MQXAVerbs,String)");
			}
		}

		/// <summary>
		/// Commits one branch on this resource's rmid. In a two-phase commit the transaction
		/// manager calls prepare first; with onePhase true the native layer is asked to commit
		/// without that step.
		/// </summary>
		public virtual void commit(global::javax.transaction.xa.Xid xid, bool onePhase)
		{
			// The boolean is carried as 0 or 1 only for tracing and the flag test below.
			int num = (onePhase ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", new object[] {
					xid,
					global::java.lang.Boolean.valueOf(num != 0) });
			}
			// Every XAException thrown inside this try, the closed-resource one included, reaches
			// the outer catch and is traced with its errorCode.
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" commit(").append(xid).append(", ").append(num != 0).append(")")
						.toString());
				}
				// The closed check must come before any use of session, which close has set to
				// null. Without it a call on a closed resource would hit a null reference instead
				// of failing with XAER_PROTO.
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					// XAER_PROTO (-6): calling any branch operation after close is a protocol
					// error, not a resource-manager failure.
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex, 1);
					}
					throw ex;
				}
				// 0 is TMNOFLAGS, the flag used for a two-phase commit.
				int num2 = 0;
				if (num != 0)
				{
					// TMONEPHASE (1073741824) tells the native commit to skip the prepare phase.
					num2 = 1073741824;
				}
				int num3;
				try
				{
					// The Xid goes to the native layer as given; together with this resource's
					// rmid it selects the branch to commit.
					num3 = this.session.XACOMMIT(xid, this.rmid, num2);
				}
				catch (global::System.Exception obj)
				{
					// Runtime exceptions from XACOMMIT skip the outer XAException catch, so no
					// errorCode trace is written for them.
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex6, 3);
					}
					throw ex6;
				}
				// XA_RDONLY (3) is taken as success as well as 0, since the branch made no changes
				// to commit.
				if (num3 != 0 && num3 != 3)
				{
					// For example, a native result of -4 gives an XAException whose errorCode is
					// -4 and whose message is MQJE114 filled with xa_commit and -4.
					global::System.String[] a = new global::System.String[] { "xa_commit", global::java.lang.Integer.toString(num3) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(b);
					ex7.errorCode = num3;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex7, 4);
					}
					throw ex7;
				}
			}
			catch (global::javax.transaction.xa.XAException ex9)
			{
				// This catch also sees the XAER_PROTO exception built above, so a call on a closed
				// resource is traced as errorCode=-6 on its way out.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex9, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex9.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)", ex9, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "commit(Xid,boolean)");
			}
		}

		/// <summary>
		/// The JTA flags are passed to the native end call unchanged.
		/// </summary>
		public virtual void end(global::javax.transaction.xa.Xid xid, int flags)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", new object[] {
					xid,
					global::java.lang.Integer.valueOf(flags) });
			}
			try
			{
				if (this.debugXA)
				{
					// The debug line shows the Xid but not the flags.
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" end(").append(xid).append(")")
						.toString());
				}
				// Ending a branch on a closed resource is refused before the native layer is
				// reached.
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex, 1);
					}
					throw ex;
				}
				int num;
				try
				{
					// No flag value is checked here. Whatever the caller passes, for example
					// TMSUCCESS, TMFAIL or TMSUSPEND, reaches XAEND exactly as given.
					num = this.session.XAEND(xid, this.rmid, flags);
				}
				catch (global::System.Exception obj)
				{
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex6, 3);
					}
					throw ex6;
				}
				// Only 0 is success for end; every other value, 3 included, becomes an XAException
				// carrying that value.
				if (num != 0)
				{
					global::System.String[] a = new global::System.String[] { "xa_end", global::java.lang.Integer.toString(num) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(b);
					ex7.errorCode = num;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex7, 4);
					}
					throw ex7;
				}
			}
			catch (global::javax.transaction.xa.XAException ex9)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex9, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex9.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)", ex9, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "end(Xid,int)");
			}
		}

		/// <summary>
		/// Closes the native entry if the owner never did; a close failure is only traced, since
		/// nothing can handle an exception thrown from the finalizer.
		/// </summary>
		public override void finalize()
		{
			// The trace entry and debug line come before the close attempt, so they appear even
			// when close then fails.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "finalize()");
			}
			if (this.debugXA)
			{
				global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(".finalize()").toString());
			}
			// close only logs on a resource that is already closed, so finalizing one the owner
			// has closed makes no native call.
			try
			{
				this.close();
			}
			catch (global::javax.transaction.xa.XAException ex2)
			{
				// Only XAException is caught here. The failure is traced and the method goes on to
				// base.finalize.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "finalize()", ex2);
				}
			}
			base.finalize();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "finalize()");
			}
		}

		/// <summary>
		/// Asks the native layer to discard its record of a heuristically completed branch for this
		/// rmid. Flags are always 0.
		/// </summary>
		public virtual void forget(global::javax.transaction.xa.Xid xid)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", new object[] { xid });
			}
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" forget(").append(xid).append(")")
						.toString());
				}
				// As with the other branch calls, a closed resource fails with -6 before session,
				// which is null by then, is used.
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex, 1);
					}
					throw ex;
				}
				int num;
				try
				{
					// This verb takes no flags from the caller; it always sends 0.
					num = this.session.XAFORGET(xid, this.rmid, 0);
				}
				catch (global::System.Exception obj)
				{
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex6, 3);
					}
					throw ex6;
				}
				// Any nonzero result throws; unlike commit, 3 is not accepted as success here.
				if (num != 0)
				{
					global::System.String[] a = new global::System.String[] { "xa_forget", global::java.lang.Integer.toString(num) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(b);
					ex7.errorCode = num;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex7, 4);
					}
					throw ex7;
				}
			}
			catch (global::javax.transaction.xa.XAException ex9)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex9, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex9.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)", ex9, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "forget(Xid)");
			}
		}

		/// <summary>
		/// Returns the queue manager name exactly as the constructor received it, null included.
		/// </summary>
		public virtual global::System.String getResourceString()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "getResourceString()", "getter", qmgrName);
			}
			return this.qmgrName;
		}

		/// <summary>
		/// Timeouts are not supported: the getter always reports -1 and the setter always returns
		/// false.
		/// </summary>
		public virtual int getTransactionTimeout()
		{
			int num = -1;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "getTransactionTimeout()", "getter", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Two resources count as the same resource manager when they name the same queue manager,
		/// even though their rmids differ. Any other XAResource type is never the same.
		/// </summary>
		public virtual bool isSameRM(global::javax.transaction.xa.XAResource xares)
		{
			// isSameRM has no try block, so the XAER_PROTO thrown below is traced only by its
			// throwing call, with no errorCode line.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "isSameRM(XAResource)", new object[] { xares });
			}
			if (this.debugXA)
			{
				global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" isSameRM()").toString());
			}
			// Only this object's closed state is checked. xares may itself be closed and still
			// compare as the same resource manager.
			if (this.closed)
			{
				global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
				global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
				ex.errorCode = -6;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "isSameRM(XAResource)", ex);
				}
				throw ex;
			}
			// A null argument fails this type test and the method returns false.
			if (xares is global::com.ibm.msg.client.wmq.v6.@base.@internal.MQXAResource)
			{
				// The names are compared by case-sensitive string equality. Two instances opened
				// on the name QM1 with rmids 0 and 1 give true; QM1 and qm1 give false.
				bool flag = global::java.lang.String.instancehelper_equals(qmgrName, ((MQXAResource)(object)xares).qmgrName);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "isSameRM(XAResource)", global::java.lang.Boolean.valueOf(flag), 1);
				}
				return flag;
			}
			// Reached for a null argument or for any XAResource that is not this class.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "isSameRM(XAResource)", global::java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}

		/// <summary>
		/// Returns the native prepare vote for the Xid on this rmid. With 0 the branch is prepared
		/// and awaits commit or rollback; with 3 it had nothing to commit.
		/// </summary>
		public virtual int prepare(global::javax.transaction.xa.Xid xid)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", new object[] { xid });
			}
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" prepare(").append(xid).append(")")
						.toString());
				}
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex, 1);
					}
					throw ex;
				}
				int num;
				try
				{
					// Prepare always sends flags 0; the Xid and rmid alone select the branch.
					num = this.session.XAPREPARE(xid, this.rmid, 0);
				}
				catch (global::System.Exception ex2)
				{
					// A runtime exception here leaves prepare without any return value and does
					// not reach the outer XAException catch.
					global::java.lang.RuntimeException ex4 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex4 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex4, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex4, 2);
						}
						throw ex4;
					}
					global::java.lang.Exception ex9 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex9 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex9, 2);
					}
					global::javax.transaction.xa.XAException ex10 = (global::javax.transaction.xa.XAException)(object)ex9;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex10, 3);
					}
					throw ex10;
				}
				switch (num)
				{
				// Only XA_OK (0) and XA_RDONLY (3) are valid prepare votes; every other code,
				// including other positive ones, becomes an XAException carrying that code.
				case 0:
				case 3:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", global::java.lang.Integer.valueOf(num));
					}
					// The native value itself is returned, so the caller sees exactly 0 or 3, the
					// values JTA defines as XA_OK and XA_RDONLY.
					return num;
				}
				// For example, a native result of -7 gets here and is thrown with errorCode -7; a
				// positive result other than 3 is thrown the same way.
				global::System.String[] a = new global::System.String[] { "xa_prepare", global::java.lang.Integer.toString(num) };
				global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
				global::javax.transaction.xa.XAException ex13 = new global::javax.transaction.xa.XAException(b);
				ex13.errorCode = num;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex13, 4);
				}
				throw ex13;
			}
			catch (global::javax.transaction.xa.XAException ex15)
			{
				// Every prepare failure passes through here: XAER_PROTO from a closed resource,
				// native failure codes, and XAExceptions from the native call.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex15, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex15.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "prepare(Xid)", ex15, 5);
				}
				throw;
			}
		}

		/// <summary>
		/// Collects the in-doubt Xids the native layer reports for this rmid. It calls the native
		/// layer again as long as each call fills the 10-slot buffer, and it keeps impEndFlag in
		/// step with whether the caller ended the scan.
		/// </summary>
		public virtual global::javax.transaction.xa.Xid[] recover(int flag)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", new object[] {
					global::java.lang.Integer.valueOf(flag) });
			}
			// The native recover call fills this fixed 10-slot buffer and returns how many slots
			// it used, or a negative XA error code.
			global::javax.transaction.xa.Xid[] a = new global::javax.transaction.xa.Xid[10];
			// The buffer is allocated before the closed check, so a refused call also creates it.
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" recover()").toString());
				}
				// A closed resource throws before impEndFlag is read, so the flag keeps its value
				// across a refused call.
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex, 1);
					}
					throw ex;
				}
				// The implicit-end flag is read and cleared before the native call, so it holds
				// only for the call right after a scan that ended without TMENDRSCAN; any failure
				// below leaves it cleared.
				bool wasImpEnd = this.impEndFlag;
				this.impEndFlag = false;
				int num2;
				// The JTA scan flags are mapped for the native call: TMENDRSCAN alone (8388608)
				// becomes TMNOFLAGS, and TMSTARTRSCAN|TMENDRSCAN (25165824) becomes TMSTARTRSCAN
				// alone (16777216), so the end of the scan is never passed down. Any other value
				// goes through unchanged.
				if (flag == 8388608)
				{
					num2 = 0;
				}
				else if (flag == 25165824)
				{
					num2 = 16777216;
				}
				else
				{
					num2 = flag;
				}
				int num3;
				try
				{
					// The native call writes Xids into the buffer from slot 0 onward; the code
					// below reads only the first num3 slots.
					num3 = this.session.XARECOVER(a, this.rmid, num2);
				}
				catch (global::System.Exception obj)
				{
					// A runtime exception from the native call also leaves impEndFlag cleared, the
					// same as an XA error code does.
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex6, 3);
					}
					throw ex6;
				}
				if (num3 < 0)
				{
					// After a recovery scan that ended implicitly, a fresh call with no flags can
					// get XAER_INVAL (-5) from the native layer; it is answered with an empty list
					// instead of an error, and only once, because the flag was cleared above.
					if (wasImpEnd && num3 == -5 && flag == 0)
					{
						// Example: recover(TMSTARTRSCAN) returns 4 Xids and sets impEndFlag; the
						// next recover(0) gets -5 from the native layer and returns this empty
						// array. A further recover(0) that again gets -5 throws, because the flag
						// is now false.
						global::javax.transaction.xa.Xid[] b = new global::javax.transaction.xa.Xid[0];
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", b, 1);
						}
						return b;
					}
					// Every other negative code is thrown with that code. This includes -5 when no
					// implicit end came before it, and -5 when the caller's flag was not 0, such
					// as TMENDRSCAN alone, which was sent as 0.
					global::System.String[] array = new global::System.String[] { "xa_recover", global::java.lang.Integer.toString(num3) };
					global::System.String text = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", array);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(text);
					ex7.errorCode = num3;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex7, 4);
					}
					throw ex7;
				}
				global::javax.transaction.xa.Xid[] result;
				// A count smaller than the 10-slot buffer means the native scan returned
				// everything; a full buffer means there may be more, so the loop below keeps
				// asking.
				if (num3 != a.Length)
				{
					// A count of zero gives an empty array, not null, so a caller can always
					// iterate the result.
					result = new global::javax.transaction.xa.Xid[num3];
					global::IKVM.Runtime.ByteCodeHelper.arraycopy(a, 0, result, 0, num3);
					// When the caller did not ask to end the scan, the scan is left open on the
					// native side and the next recover call must allow for that.
					if ((flag & 8388608) == 0)
					{
						// Example: recover(TMSTARTRSCAN) returning 4 sets this flag;
						// recover(TMSTARTRSCAN|TMENDRSCAN) returning 4 leaves it false.
						this.impEndFlag = true;
					}
				}
				else
				{
					// The Vector gathers the batches in the order the native layer returns them.
					global::java.util.Vector vector = new global::java.util.Vector();
					// done becomes true only on a batch smaller than the buffer. An error leaves
					// the loop by throwing.
					bool done = false;
					// Follow-up calls pass no flags so they continue the same scan rather than
					// restarting it.
					num2 = 0;
					while (!done)
					{
						// Slots are copied out and cleared before the next call reuses the same
						// buffer, so no branch from an earlier batch is seen twice.
						for (int i = 0; i < num3; i++)
						{
							// On the first pass this copies the full first batch of 10, which was
							// read before the loop began.
							vector.addElement(a[i]);
							a[i] = null;
						}
						try
						{
							// Each follow-up call reuses the same buffer and rmid with flags 0.
							num3 = this.session.XARECOVER(a, this.rmid, num2);
						}
						catch (global::System.Exception obj3)
						{
							global::java.lang.RuntimeException ex9 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (ex9 != null)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex9, 3);
								}
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex9, 5);
								}
								throw ex9;
							}
							global::java.lang.Exception ex11 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (ex11 == null)
							{
								throw;
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex11, 4);
							}
							global::javax.transaction.xa.XAException ex12 = (global::javax.transaction.xa.XAException)(object)ex11;
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex12, 6);
							}
							throw ex12;
						}
						// An error in a later batch discards every Xid gathered so far. impEndFlag
						// stays false, because it was cleared before the first call.
						if (num3 < 0)
						{
							global::System.String[] array2 = new global::System.String[] { "xa_recover", global::java.lang.Integer.toString(num3) };
							global::System.String text2 = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", array2);
							global::javax.transaction.xa.XAException ex13 = new global::javax.transaction.xa.XAException(text2);
							ex13.errorCode = num3;
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex13, 7);
							}
							throw ex13;
						}
						// Stops on the first batch that does not fill the buffer, including an
						// empty one; a full batch of exactly 10 always costs one more native call.
						if (num3 != a.Length)
						{
							done = true;
							// Same rule as the single-batch path: the flag is set only when the
							// caller's original flag lacked TMENDRSCAN, whatever flags the
							// follow-up calls used.
							if ((flag & 8388608) == 0)
							{
								this.impEndFlag = true;
							}
						}
					}
					// The last, partly filled batch has not been added by the loop yet.
					for (int i = 0; i < num3; i++)
					{
						vector.addElement(a[i]);
					}
					// The Vector holds at least the 10 Xids of the first batch. toArray reuses the
					// buffer when the count is exactly 10 and otherwise allocates an array of the
					// exact count, so no trailing null slots come back. Batches of 10, 10 and 3
					// give a new 23-element array; batches of 10 and 0 give the buffer itself,
					// refilled with the first 10.
					result = (global::javax.transaction.xa.Xid[])(object)vector.toArray(a);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", result, 2);
				}
				return result;
			}
			catch (global::javax.transaction.xa.XAException ex15)
			{
				// Every recover failure, XAER_PROTO on a closed resource included, passes through
				// here and is rethrown unchanged after its errorCode is traced.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex15, 5);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex15.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "recover(int)", ex15, 8);
				}
				throw;
			}
		}

		/// <summary>
		/// Rolls back one branch for this rmid with flags 0. Any nonzero native result throws,
		/// including 3, which commit and prepare accept.
		/// </summary>
		public virtual void rollback(global::javax.transaction.xa.Xid xid)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", new object[] { xid });
			}
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" rollback(").append(xid).append(")")
						.toString());
				}
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex, 1);
					}
					throw ex;
				}
				int num;
				try
				{
					// Flags are always 0; this resource's rmid selects the native entry the Xid
					// belongs to.
					num = this.session.XAROLLBACK(xid, this.rmid, 0);
				}
				catch (global::System.Exception obj)
				{
					// Runtime exceptions from XAROLLBACK leave without the errorCode trace that
					// XAExceptions get from the outer catch.
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex6, 3);
					}
					throw ex6;
				}
				if (num != 0)
				{
					global::System.String[] a = new global::System.String[] { "xa_rollback", global::java.lang.Integer.toString(num) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(b);
					ex7.errorCode = num;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex7, 4);
					}
					throw ex7;
				}
			}
			catch (global::javax.transaction.xa.XAException ex9)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex9, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex9.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)", ex9, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "rollback(Xid)");
			}
		}

		/// <summary>
		/// Switches the standard-output debug lines on or off for this instance only. The new value
		/// applies from the next call.
		/// </summary>
		public virtual void setDebugXA(bool x)
		{
			int num = (x ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "setDebugXA(boolean)", "setter", global::java.lang.Boolean.valueOf(num != 0));
			}
			// Only this field changes; closed, the session and the rmid are left alone.
			this.debugXA = num != 0;
		}

		/// <summary>
		/// The requested timeout is ignored; returning false tells the transaction manager it was
		/// not applied.
		/// </summary>
		public virtual bool setTransactionTimeout(int seconds)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "setTransactionTimeout(int)", new object[] {
					global::java.lang.Integer.valueOf(seconds) });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "setTransactionTimeout(int)", global::java.lang.Boolean.valueOf(false));
			}
			// false is returned whatever the argument, zero and negative values included.
			return false;
		}

		/// <summary>
		/// The JTA flags are passed to the native start call unchanged.
		/// </summary>
		public virtual void start(global::javax.transaction.xa.Xid xid, int flags)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", new object[] {
					xid,
					global::java.lang.Integer.valueOf(flags) });
			}
			try
			{
				if (this.debugXA)
				{
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(this).append(" start(").append(xid).append(")")
						.toString());
				}
				// Starting work on a closed resource fails with XAER_PROTO before the native layer
				// is reached.
				if (this.closed)
				{
					global::System.String nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MID_ResourceClosed");
					global::javax.transaction.xa.XAException ex = new global::javax.transaction.xa.XAException(nLSMsg);
					ex.errorCode = -6;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex, 1);
					}
					throw ex;
				}
				int num;
				try
				{
					// Flags such as TMJOIN, TMRESUME or TMNOFLAGS go down to XASTART as the caller
					// gave them.
					num = this.session.XASTART(xid, this.rmid, flags);
				}
				catch (global::System.Exception obj)
				{
					global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex3, 1);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex3, 2);
						}
						throw ex3;
					}
					global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex5 == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex5, 2);
					}
					global::javax.transaction.xa.XAException ex6 = (global::javax.transaction.xa.XAException)(object)ex5;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex6, 3);
					}
					throw ex6;
				}
				// Only 0 is success. A native refusal of the Xid or the flags comes back as an
				// XAException carrying that code.
				if (num != 0)
				{
					global::System.String[] a = new global::System.String[] { "xa_start", global::java.lang.Integer.toString(num) };
					global::System.String b = global::com.ibm.mq.jmqi.@internal.JmqiResource.getString("MQJE114", a);
					global::javax.transaction.xa.XAException ex7 = new global::javax.transaction.xa.XAException(b);
					ex7.errorCode = num;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex7, 4);
					}
					throw ex7;
				}
			}
			catch (global::javax.transaction.xa.XAException ex9)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex9, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("errorCode=").append(ex9.errorCode).toString(), null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)", ex9, 5);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "start(Xid,int)");
			}
		}

		/// <summary>
		/// Runs once, before the class is first used. When tracing is on, it writes the marker
		/// string to trace.
		/// </summary>
		static MQXAResource()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQXAResource", "static", "SCCS id", sccsid);
			}
			// The rmid counter starts at 0 for each load of this class.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQXAResource.nextRMID = 0;
		}
	}
}
