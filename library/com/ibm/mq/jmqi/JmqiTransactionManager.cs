/*
 * Implements the javax.transaction.TransactionManager contract on top of JmqiObject without
 * managing any transaction. Each operation only writes trace records, and only when Trace.isOn is
 * true. Begin, commit, rollback, setRollbackOnly and resume emit an entry and an exit record and
 * then return. getStatus reports 0, getTransaction and suspend return null, and
 * setTransactionTimeout logs the value it is given. No field keeps state between calls, so calling
 * these methods in any order or repeatedly gives the same results.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

using System.Diagnostics.CodeAnalysis;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi
{
	[Implements(new string[]
	{
		"javax.transaction.TransactionManager"
	})]
	public class JmqiTransactionManager : JmqiObject, javax.transaction.TransactionManager
	{
		[HideFromJava]
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiTransactionManager.java";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12,
			105,
			103,
			186,
			103,
			146
		})]
		public JmqiTransactionManager(JmqiEnvironment env) : base(env)
		{
			// Trace.isOn is read separately before the entry record and before the exit record, so
			// if tracing is switched between the two reads, only one record of the pair is
			// written.
			if (Trace.isOn)
			{
				// The base JmqiObject constructor has already received env by this point, so the
				// traced argument is the same object the base holds.
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "<init>(JmqiEnvironment)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.NotSupportedException",
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			28,
			103,
			144,
			103,
			146
		})]
		public virtual void begin()
		{
			// Nothing here starts a transaction, so a following commit or rollback has nothing to
			// act on.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "begin()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "begin()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.RollbackException",
			"javax.transaction.HeuristicMixedException",
			"javax.transaction.HeuristicRollbackException",
			"java.lang.SecurityException",
			"java.lang.IllegalStateException",
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			43,
			103,
			144,
			103,
			146
		})]
		public virtual void commit()
		{
			// Completes without touching any resource, even when no begin came before it.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "commit()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "commit()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			57,
			103,
			187
		})]
		public virtual int getStatus()
		{
			if (Trace.isOn)
			{
				// The constant is boxed with Integer.valueOf to fit the object data parameter; it
				// is the same 0 that is returned.
				Trace.data(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "getStatus()", "getter", global::java.lang.Integer.valueOf(0));
			}
			// Stays 0 whatever begin, commit or rollback calls came before, because no state is
			// kept.
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			69,
			103,
			182
		})]
		public virtual javax.transaction.Transaction getTransaction()
		{
			if (Trace.isOn)
			{
				// Both the trace record and the result are null, so callers must handle a missing
				// Transaction.
				Trace.data(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "getTransaction()", "getter", null);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.InvalidTransactionException",
			"java.lang.IllegalStateException",
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			82,
			103,
			186,
			103,
			146
		})]
		public virtual void resume(javax.transaction.Transaction arg0)
		{
			// arg0 is only traced. It may be null and it is not stored, so a later getTransaction
			// or suspend still returns null.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "resume(Transaction)", new object[]
				{
					arg0
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "resume(Transaction)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.IllegalStateException",
			"java.lang.SecurityException",
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			97,
			103,
			144,
			103,
			146
		})]
		public virtual void rollback()
		{
			// Like commit, this writes entry and exit records and changes nothing.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "rollback()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "rollback()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.IllegalStateException",
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			111,
			103,
			144,
			103,
			146
		})]
		public virtual void setRollbackOnly()
		{
			// No flag is set, so a later commit still completes normally.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "setRollbackOnly()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "setRollbackOnly()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			125,
			103,
			221
		})]
		public virtual void setTransactionTimeout(int arg0)
		{
			if (Trace.isOn)
			{
				// The timeout is only logged. It is not stored and does not affect any later call.
				Trace.data(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "setTransactionTimeout(int)", "setter", global::java.lang.Integer.valueOf(arg0));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.transaction.SystemException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			72,
			103,
			144,
			103,
			145
		})]
		public virtual javax.transaction.Transaction suspend()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "suspend()");
			}
			if (Trace.isOn)
			{
				// The exit record carries the null result, so the trace shows what suspend
				// returned.
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiTransactionManager", "suspend()", null);
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			159,
			183,
			103,
			187
		})]
		static JmqiTransactionManager()
		{
			// Runs once, when the type is first initialised. The sccsid constant is logged under
			// the "static" name only if tracing is already on at that moment.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.JmqiTransactionManager", "static", "SCCS id", sccsid);
			}
		}
	}
}
