/*
 * Wraps a JmqiXA and its Hconn as a javax.transaction.xa XAResource. Each XAResource call becomes
 * the matching xa_ call, made with this instance's rmid, and any failing return code is thrown as
 * an XAException that carries that code. Instances are shared per Hconn through a static
 * weak-keyed cache with a reference count. getInstance creates and opens an instance on first use
 * and counts each later request. Only the last close ends any active branch, calls xa_close and
 * marks the instance closed. Transaction calls run under syncLock, and once the instance is closed
 * they report a failure code without touching the connection.
 */
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using java.lang;
using java.util;
using javax.transaction.xa;

namespace com.ibm.mq.jmqi
{
	[ImplementsAttribute(new string[]
	{
		"javax.transaction.xa.XAResource"
	})]
	public class JmqiXAResource : JmqiObject, XAResource
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Returns the cached instance for hconn, creating one with the next rmid if there is none,
		// and counts the caller as one more holder. Example: with nextAvailableRmid at 4, the
		// first call for a new hconn builds an instance with rmid 4, leaves the counter at 5 and
		// sets refCount to 1. A second call for the same hconn returns that same object with
		// refCount 2. Each call is meant to be matched by one close.
		protected internal static JmqiXAResource getInstance(JmqiEnvironment env, JmqiXA xa, Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.JmqiXAResource", "getInstance(JmqiEnvironment,JmqiXA,Hconn)", new object[]
				{
					env,
					xa,
					hconn
				});
			}
			JmqiXAResource jmqiXAResource;
			lock (JmqiXAResource.XAResourceCache)
			{
				jmqiXAResource = (JmqiXAResource)JmqiXAResource.XAResourceCache.get(hconn);
				if (jmqiXAResource == null)
				{
					// The counter is advanced before the constructor runs, so if construction
					// throws, that rmid is used up and nothing is cached. Holding the cache lock
					// here keeps lookup, rmid allocation and insertion together for callers of
					// this method.
					jmqiXAResource = new JmqiXAResource(env, xa, hconn, JmqiXAResource.nextAvailableRmid++);
					JmqiXAResource.XAResourceCache.put(hconn, jmqiXAResource);
				}
				jmqiXAResource.refCount++;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.JmqiXAResource", "getInstance(JmqiEnvironment,JmqiXA,Hconn)", jmqiXAResource);
			}
			return jmqiXAResource;
		}

		// Checks the connection, builds the open string and calls xa_open, throwing XAException on
		// any failure. An instance that is returned has therefore had xa_open return 0 or 3.
		protected internal JmqiXAResource(JmqiEnvironment env, JmqiXA xa, Hconn hconn, int rmid) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", new object[]
				{
					env,
					xa,
					hconn,
					Integer.valueOf(rmid)
				});
			}
			this.xa = xa;
			this.hconn = hconn;
			this.rmid = rmid;
			string openString;
			try
			{
				// Both checks throw JmqiException. The catch below turns these, along with any
				// JmqiException from the hconn getters, into an XAException with the MQJE999 text.
				if (xa == null || hconn == null)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("xa", xa);
					hashMap.put("hconn", hconn);
					hashMap.put("Description", "No connection to queue manager (null Hconn or JmqiXA)");
					Trace.ffst(this, "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", "01", hashMap, null);
					JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex, 1);
					}
					throw ex;
				}
				if (!hconn.isXASupported())
				{
					HashMap hashMap2 = new HashMap();
					hashMap2.put("xa", xa);
					hashMap2.put("hconn", hconn);
					hashMap2.put("Description", "XA verbs (with an object context) are not supported by the connection");
					Trace.ffst(this, "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", "02", hashMap2, null);
					JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex2, 2);
					}
					throw ex2;
				}
				this.qmgrName = hconn.getName();
				hconn.getUid();
				// The open string names the queue manager, for example "qmname=QM1" for a
				// connection named QM1. On platform value 1, a non-blank original queue manager
				// name takes its place.
				openString = "qmname=" + this.qmgrName;
				if (hconn.getPlatform() == 1)
				{
					string originalQueueManagerName = hconn.getOriginalQueueManagerName();
					if (originalQueueManagerName != null && originalQueueManagerName.Trim().Length != 0)
					{
						openString = "qmname=" + originalQueueManagerName;
					}
				}
			}
			catch (JmqiException ex3)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex3);
				}
				string causeMessage = null;
				System.Exception cause = Throwable.instancehelper_getCause(ex3);
				if (cause != null)
				{
					causeMessage = Throwable.instancehelper_getMessage(cause);
				}
				HashMap hashMap3 = new HashMap();
				hashMap3.put("Exception summary", JmqiTools.getExSumm(ex3));
				hashMap3.put("causeMessage", causeMessage);
				hashMap3.put("Description", "Unexpected Exception");
				Trace.ffst(this, "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", "03", hashMap3, null);
				string[] insert = new string[]
				{
					"xa_open"
				};
				string message = JmqiResource.getString("MQJE999", insert);
				XAException ex4 = new XAException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex4, 3);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex4, 2);
				}
				throw ex4;
			}
			// xa_open runs outside the try, so a failure here is not caught above. It is reported
			// with the MQJE114 text and the rc as errorCode, and return code 3 is accepted as well
			// as 0.
			int rc = xa.xa_open(hconn, openString, rmid, 0);
			if (rc != 0)
			{
				bool isReadOnly = rc == 3;
				if (!isReadOnly)
				{
					string[] insert2 = new string[]
					{
						"xa_open",
						Integer.toString(rc)
					};
					string message2 = JmqiResource.getString("MQJE114", insert2);
					XAException ex5 = new XAException(message2);
					ex5.errorCode = rc;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex5, 4);
						Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", ex5, 3);
					}
					throw ex5;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "<init>(JmqiEnvironment,JmqiXA,Hconn,int)", 1);
			}
		}

		// Removes the entry only if hconn still maps to this exact instance, so a different
		// instance cached for the same hconn is left in place. close_internal calls this while
		// already holding the cache lock, and the nested lock is reentrant for that thread.
		private static void uncacheJmqiXAResource(JmqiXAResource jmqiXAResource, Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.JmqiXAResource", "uncacheJmqiXAResource(JmqiXAResource,Hconn)", new object[]
				{
					jmqiXAResource,
					hconn
				});
			}
			lock (JmqiXAResource.XAResourceCache)
			{
				JmqiXAResource jmqiXAResource2 = (JmqiXAResource)JmqiXAResource.XAResourceCache.get(hconn);
				if (jmqiXAResource2 != null && jmqiXAResource2 == jmqiXAResource)
				{
					JmqiXAResource.XAResourceCache.remove(hconn);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.JmqiXAResource", "uncacheJmqiXAResource(JmqiXAResource,Hconn)");
			}
		}

		// Does nothing once the instance is closed, so a repeated close, or a finalize after
		// close, does not lower the reference count again.
		private void close(bool ignoreErrors)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "close(boolean)", new object[]
				{
					Boolean.valueOf(ignoreErrors)
				});
			}
			if (!this.isClosed)
			{
				this.close_internal(ignoreErrors);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "close(boolean)");
			}
		}

		private void close_internal(bool ignoreErrors)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "close_internal(boolean)", new object[]
				{
					Boolean.valueOf(ignoreErrors)
				});
			}
			int rc = 0;
			bool endFailed = false;
			// syncLock is taken first and the cache lock inside it, so no start, end or commit on
			// this instance can run while the count and the active state change.
			lock (this.syncLock)
			{
				int remainingRefs;
				lock (JmqiXAResource.XAResourceCache)
				{
					// Example: with refCount 2, the first close drops it to 1 and returns without
					// any xa_ call. The second drops it to 0, removes the instance from the cache,
					// ends any in-progress branch, calls xa_close and marks the instance closed.
					this.refCount--;
					remainingRefs = this.refCount;
					if (this.refCount == 0)
					{
						JmqiXAResource.uncacheJmqiXAResource(this, this.hconn);
						if (this.isActive)
						{
							// A branch still started at the last release is ended on the stored
							// xid with flag 536870912. A negative rc marks that end as failed.
							rc = this.xa.xa_end(this.hconn, this.inProgressXid, this.rmid, 536870912);
							if (rc >= 0)
							{
								this.isActive = false;
								this.inProgressXid = null;
							}
							else
							{
								endFailed = true;
							}
						}
					}
				}
				// If that end failed and errors are not ignored, this step is skipped and no
				// exception is thrown. refCount stays 0, the cache entry is already removed,
				// isActive stays true and isClosed stays false.
				if (!endFailed || ignoreErrors)
				{
					// While other references remain, xa_close is skipped and rc stays 0. The
					// instance is then left open with its hconn, so other holders can keep
					// using it.
					if (!this.isActive && remainingRefs == 0)
					{
						// The name is chosen by the same platform rule as in the constructor, but
						// xa_close gets the bare name without the qmname= prefix. An exception
						// while reading the original name is only traced, and the plain queue
						// manager name is kept.
						string text = this.qmgrName;
						try
						{
							if (this.hconn.getPlatform() == 1)
							{
								string originalQueueManagerName = this.hconn.getOriginalQueueManagerName();
								if (originalQueueManagerName != null && originalQueueManagerName.Trim().Length != 0)
								{
									text = originalQueueManagerName;
								}
							}
						}
						catch (Exception ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiXAResource", "close_internal(boolean)", ex);
							}
						}
						rc = this.xa.xa_close(this.hconn, text, this.rmid, 0);
					}
					// With ignoreErrors, as set by finalize, a failing xa_close still marks the
					// instance closed and drops hconn. Without it, the rc is thrown and the
					// instance stays open.
					if (rc == 0 || ignoreErrors)
					{
						if (remainingRefs == 0)
						{
							this.isClosed = true;
							this.hconn = null;
						}
					}
					else
					{
						string[] insert = new string[]
						{
							"xa_close",
							Integer.toString(rc)
						};
						string message = JmqiResource.getString("MQJE114", insert);
						XAException ex5 = new XAException(message);
						ex5.errorCode = rc;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "close_internal(boolean)", ex5);
							Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "close_internal(boolean)", ex5, 2);
						}
						throw ex5;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "close_internal(boolean)", 1);
			}
		}

		// True after a start returned 0 and before an end returned a non-negative code.
		public virtual bool getActiveState()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXAResource", "getActiveState()", "getter", Boolean.valueOf(this.isActive));
			}
			return this.isActive;
		}

		// This public path throws xa_close failures as XAException; finalize uses the
		// error-ignoring path instead.
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "close()");
			}
			this.close(false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "close()");
			}
		}

		// Drops one reference with errors ignored; xa_close runs only if that brings the count to
		// zero.
		public override void finalize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "finalize()");
			}
			this.close(true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "finalize()");
			}
		}

		public virtual void commit(Xid xid, bool onePhase)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "commit(Xid,boolean)", new object[]
				{
					xid,
					Boolean.valueOf(onePhase)
				});
			}
			// A one-phase commit passes flag 1073741824; a two-phase commit passes 0.
			int xaFlags = onePhase ? 1073741824 : 0;
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				// A closed instance reports rc -7 with the MQJE118 text instead of calling
				// xa_commit. That text is kept below in place of the MQJE114 text.
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_commit",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					rc = this.xa.xa_commit(this.hconn, xid, this.rmid, xaFlags);
				}
			}
			if (rc != 0)
			{
				// Return code 3 is accepted silently, like 0. Any other nonzero code is thrown.
				if (rc != 3)
				{
					if (text == null)
					{
						string[] insert2 = new string[]
						{
							"xa_commit",
							Integer.toString(rc)
						};
						text = JmqiResource.getString("MQJE114", insert2);
					}
					XAException ex = new XAException(text);
					ex.errorCode = rc;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "commit(Xid,boolean)", ex);
						Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "commit(Xid,boolean)", ex, 2);
					}
					throw ex;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "commit(Xid,boolean)", 1);
			}
		}

		public virtual void end(Xid xid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "end(Xid,int)", new object[]
				{
					xid,
					Integer.valueOf(flags)
				});
			}
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					// Unlike the other operations, a closed instance reports 100 here, not -7.
					rc = 100;
					string[] insert = new string[]
					{
						"xa_end",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					rc = this.xa.xa_end(this.hconn, xid, this.rmid, flags);
				}
				// Any rc of 0 or more, including the 100 used for a closed instance, clears the
				// active state before the nonzero check throws. Example: rc 100 leaves isActive
				// false and still raises an XAException with errorCode 100. A negative rc keeps
				// the branch recorded as active, so a later last close still tries to end it.
				if (rc >= 0)
				{
					this.isActive = false;
					this.inProgressXid = null;
				}
			}
			if (rc != 0)
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_end",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex = new XAException(text);
				ex.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "end(Xid,int)", ex);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "end(Xid,int)", ex, 2);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "end(Xid,int)", 1);
			}
		}

		public virtual void forget(Xid xid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "forget(Xid)", new object[]
				{
					xid
				});
			}
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_forget",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					// Always passes flag 0. Every nonzero result, including the -7 used for a
					// closed instance, becomes an XAException.
					rc = this.xa.xa_forget(this.hconn, xid, this.rmid, 0);
				}
			}
			if (rc != 0)
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_forget",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex = new XAException(text);
				ex.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "forget(Xid)", ex);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "forget(Xid)", ex, 2);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "forget(Xid)", 1);
			}
		}

		// Always reports -1, and no timeout is stored anywhere in this class.
		public virtual int getTransactionTimeout()
		{
			int timeout = -1;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXAResource", "getTransactionTimeout()", "getter", Integer.valueOf(timeout));
			}
			return timeout;
		}

		// Always false, even when given this same object, so no two instances are ever reported as
		// sharing a resource manager.
		public virtual bool isSameRM(XAResource xares)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "isSameRM(XAResource)", new object[]
				{
					xares
				});
			}
			bool sameRM = false;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "isSameRM(XAResource)", Boolean.valueOf(sameRM));
			}
			return sameRM;
		}

		public virtual int prepare(Xid xid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "prepare(Xid)", new object[]
				{
					xid
				});
			}
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_prepare",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					rc = this.xa.xa_prepare(this.hconn, xid, this.rmid, 0);
				}
			}
			// The xa_prepare code itself is returned when it is 0 or 3, so the caller can tell
			// which of the two it got. Any other code, including -7 for a closed instance, is
			// thrown.
			switch (rc)
			{
			case 0:
			case 3:
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "prepare(Xid)", Integer.valueOf(rc), 1);
				}
				return rc;
			}
			default:
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_prepare",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex = new XAException(text);
				ex.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "prepare(Xid)", ex);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "prepare(Xid)", ex, 2);
				}
				throw ex;
			}
			}
		}

		public virtual Xid[] recover(int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "recover(int)", new object[]
				{
					Integer.valueOf(flags)
				});
			}
			int rc = 0;
			bool doScan = false;
			string text = null;
			ArrayList arrayList;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_recover",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					// Flag 16777216 scans and marks a scan in progress, while 25165824 scans and
					// leaves no scan marked. Flags 0 and 8388608 need a scan already marked and
					// otherwise fail with -5, and 8388608 also clears the mark. Any other flag
					// value fails with -5. Only the two scan flags read xids, so a valid 0 or
					// 8388608 call returns an empty array.
					if (flags == 16777216)
					{
						doScan = true;
						this.rScanInProgress = true;
					}
					else
					{
						if (flags == 25165824)
						{
							doScan = true;
							this.rScanInProgress = false;
						}
						else
						{
							if (flags == 0)
							{
								doScan = false;
								if (!this.rScanInProgress)
								{
									if (Trace.isOn)
									{
										Trace.data(this, "recover(int)", "TMNOFLAGS when no scan marked in-progress");
									}
									rc = -5;
								}
							}
							else
							{
								if (flags == 8388608)
								{
									doScan = false;
									if (!this.rScanInProgress)
									{
										if (Trace.isOn)
										{
											Trace.data(this, "recover(int)", "TMENDRSCAN when no scan marked in-progress");
										}
										rc = -5;
									}
									else
									{
										this.rScanInProgress = false;
									}
								}
								else
								{
									doScan = false;
									if (Trace.isOn)
									{
										Trace.data(this, "recover(int)", "Flag set unsupported: 0x" + Integer.toHexString(flags));
									}
									rc = -5;
								}
							}
						}
					}
				}
				arrayList = new ArrayList();
				if (doScan)
				{
					// Every scan starts over with flag 16777216, then asks for 15 xids at a time
					// with flag 0, and stops at a short or non-positive batch. Example: 32 pending
					// xids come back as batches of 15, 15 and 2 over three calls. With exactly 15
					// pending, the second call returns 0 and ends the loop.
					int scanFlags = 16777216;
					int batchSize = 15;
					Xid[] batch = new Xid[batchSize];
					do
					{
						rc = this.xa.xa_recover(this.hconn, batch, this.rmid, scanFlags);
						int j = 0;
						while (j < rc)
						{
							arrayList.add(batch[j]);
							j++;
						}
						if (rc <= 0 || rc < batchSize)
						{
							break;
						}
						scanFlags = 0;
					}
					while (rc > 0);
				}
			}
			// Only a negative rc fails here: either the last xa_recover result, or the -7 or -5
			// set above. A positive batch count passes, and any xids gathered before a failing
			// batch are discarded.
			if (rc < 0)
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_recover",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex2 = new XAException(text);
				ex2.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "recover(int)", ex2);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "recover(int)", ex2, 2);
				}
				throw ex2;
			}
			Xid[] array2 = new Xid[arrayList.size()];
			int i;
			for (i = 0; i < arrayList.size(); i++)
			{
				array2[i] = (Xid)arrayList.get(i);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "recover(int)", array2, 1);
			}
			return array2;
		}

		public virtual void rollback(Xid xid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "rollback(Xid)", new object[]
				{
					xid
				});
			}
			// Always passes flag 0. Unlike commit, any nonzero rc, 3 included, is thrown.
			int xaFlags = 0;
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_rollback",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					rc = this.xa.xa_rollback(this.hconn, xid, this.rmid, xaFlags);
				}
			}
			if (rc != 0)
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_rollback",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex = new XAException(text);
				ex.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "rollback(Xid)", ex);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "rollback(Xid)", ex, 2);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "rollback(Xid)", 1);
			}
		}

		// Ignores the requested seconds and returns false, telling the caller no timeout was set.
		public virtual bool setTransactionTimeout(int seconds)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "setTransactionTimeout(int)", new object[]
				{
					Integer.valueOf(seconds)
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "setTransactionTimeout(int)", Boolean.valueOf(false));
			}
			return false;
		}

		public virtual void start(Xid xid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXAResource", "start(Xid,int)", new object[]
				{
					xid,
					Integer.valueOf(flags)
				});
			}
			string text = null;
			int rc;
			lock (this.syncLock)
			{
				if (this.isClosed)
				{
					rc = -7;
					string[] insert = new string[]
					{
						"xa_start",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE118", insert);
				}
				else
				{
					rc = this.xa.xa_start(this.hconn, xid, this.rmid, flags);
				}
				// Only rc 0 records the branch as active together with its xid. close_internal
				// ends that stored xid if it is still active at the last release. The flags reach
				// xa_start unchanged.
				if (rc == 0)
				{
					this.isActive = true;
					this.inProgressXid = xid;
				}
			}
			if (rc != 0)
			{
				if (text == null)
				{
					string[] insert2 = new string[]
					{
						"xa_start",
						Integer.toString(rc)
					};
					text = JmqiResource.getString("MQJE114", insert2);
				}
				XAException ex = new XAException(text);
				ex.errorCode = rc;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.JmqiXAResource", "start(Xid,int)", ex);
					Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "start(Xid,int)", ex, 2);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXAResource", "start(Xid,int)", 1);
			}
		}

		// The shared cache is a WeakHashMap keyed by Hconn, so an entry can disappear once its
		// Hconn is no longer strongly referenced elsewhere. nextAvailableRmid starts at 0, so the
		// first instance created gets rmid 0.
		static JmqiXAResource()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.JmqiXAResource", "static", "SCCS id", sccsid);
			}
			JmqiXAResource.nextAvailableRmidLock = new object();
			JmqiXAResource.XAResourceCache = new WeakHashMap();
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiXAResource.java";

		private JmqiXA xa;

		// Set to null once the instance is marked closed.
		private Hconn hconn;

		private int rmid;

		private bool isClosed;

		private string qmgrName;

		// Counts getInstance calls not yet matched by a close or finalize. It is changed only
		// while the cache lock is held.
		private int refCount;

		public static int nextAvailableRmid;

		public static object nextAvailableRmidLock;

		private static Map XAResourceCache;

		// Read by close_internal to decide whether an in-progress branch must be ended before
		// xa_close.
		private bool isActive;

		private Xid inProgressXid;

		// Held around every xa_ call made by start, end, commit, prepare, rollback, forget,
		// recover and close_internal.
		private object syncLock = new object();

		// Set by a recover call with flag 16777216. It is cleared by 25165824 or 8388608, and
		// calls with 0 or 8388608 require it to be set.
		internal bool rScanInProgress;
	}
}
