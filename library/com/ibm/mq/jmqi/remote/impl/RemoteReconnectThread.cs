using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Configuration = com.ibm.mq.jmqi.@internal.Configuration;
	using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;
	using JmqiTools = com.ibm.mq.jmqi.@internal.JmqiTools;
	using RemoteFAP = com.ibm.mq.jmqi.remote.api.RemoteFAP;
	using RemoteHconn = com.ibm.mq.jmqi.remote.api.RemoteHconn;

	public partial class RemoteReconnectThread : JmqiObject, java.lang.Runnable
	{
		public RemoteReconnectThread(JmqiEnvironment jmqiEnv, RemoteFAP fap) : base(jmqiEnv)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "<init>(JmqiEnvironment,RemoteFAP)", new object[]{jmqiEnv, fap});
			}

			hconns = new java.util.ArrayList();
			this.fap = fap;
			// The configured delays are read only here. A change to the configuration after
			// construction has no effect on this instance.
			buildReconnectionTimes();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "<init>(JmqiEnvironment,RemoteFAP)");
			}
		}

		virtual public bool eligibleForReconnect(RemoteHconn remoteHconn, RemoteSession remoteSession, bool register)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "eligibleForReconnect(RemoteHconn,RemoteSession,boolean)", new object[]{remoteHconn, remoteSession, Convert.ToBoolean(register)});
			}

			bool allowed = true;
			lock (reconnectMutex)
			{
				// With register true, the method returns false only when the hconn is not
				// reconnectable or has already failed. A session mismatch or a failed
				// initializeForReconnect still returns true, but the hconn is not queued.
				if (register)
				{
					if (remoteHconn.isReconnectable() && !remoteHconn.hasFailed())
					{
						RemoteSession hsession = remoteHconn.getSession();
						if (remoteSession == hsession)
						{
							if (remoteHconn.initializeForReconnect())
							{
								hconns.add(remoteHconn);
								// Wakes bestHconn if it is waiting on an empty list.
								Monitor.PulseAll(reconnectMutex);
							}
						}
					}
					else
					{
						allowed = false;
					}
				}
				else
				{
					// When unregistering, an hconn that is not already queued is marked
					// unreconnectable, so a later registration attempt is refused. One already in
					// the list is left for this thread to handle.
					if (!hconns.contains(remoteHconn))
					{
						remoteHconn.setReconnectable(false);
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "eligibleForReconnect(RemoteHconn,RemoteSession,boolean)", Convert.ToBoolean(allowed));
			}

			return allowed;
		}

		 /* =========================================================================== */
		 /* Configuration                                                               */
		 /* =========================================================================== */

		/// <summary>
		/// Work out the times at which we are going to perform the reconnection attempts.
		/// <p>
		/// These are reasonably simple to work out, but there are enough
		/// special cases to make it worth calculating only once.
		/// </summary>
		private void buildReconnectionTimes()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "buildReconnectionTimes()");
			}

			String channelReconDelay = env.getConfiguration().getStringValue(Configuration.CHANNEL_RECONDELAY);
			if (channelReconDelay == null)
			{
				// We've not been given any parameters to work with, so use the
				// defaults, each with a random addition that grows with the attempt.
				//
				rcnTimes = new int[defaultDelayTimes.Length];
				// Attempt i gets a random extra in [0, (i+1)*250). For example, i = 2 gives 4000
				// plus 0 to 749 ms. The values are fixed once per instance.
				for (int i = 0; i < defaultDelayTimes.Length; i++)
				{
					int rnd = rand.Next((i + 1) * 250);
					rcnTimes[i] = defaultDelayTimes[i] + rnd;
				}
			}
			else
			{
				// Elements here come in pairs, with the second value being a randomisation
				// above the first, presumably.
				//
				String[] parts = Regex.Split(channelReconDelay, "[\\(\\)]+");
				List<int?> timesList = new List<int?>(parts.Length);
				foreach (String part in parts)
				{
					if (part.Length == 0)
					{
						// Can be expected for the first element in parts !
						//
						continue;
					}

					String[] pair = part.Split(',');

					try
					{
						int fixedDelay = java.lang.Integer.parseInt(pair[0]);
						int random = pair.Length <= 1 ? 0 : java.lang.Integer.parseInt(pair[1]);

						// We throw away the randomisation - it gives better service to
						// the other clients in the shared conversations.
						//
						timesList.Add(new int?(fixedDelay + random));
					}
					catch (java.lang.NumberFormatException x)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "buildReconnectionTimes()", x);
						}
					}
				}

				rcnTimes = new int[timesList.Count];
				int tInd = 0;
				foreach (int? tim in timesList)
				{
					rcnTimes[tInd++] = Convert.ToInt32(tim);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "buildReconnectionTimes()");
			}
		}

		 /* =========================================================================== */
		 /* Thread management                                                           */
		 /* =========================================================================== */

		/*
		 * Thread body.
		 */
		public virtual void run()
		{
			JmqiSystemEnvironment sysenv = (JmqiSystemEnvironment) env;
			RemoteTls tls = (RemoteTls) sysenv.getComponentTls(fap.getJmqiCompId());
			// Marks this thread's TLS so code running under reconnect() can tell it is on the
			// reconnect thread. The finally block clears it again.
			tls.isReconnectThread = true;

			// Any exception escaping the loop ends this thread for good after the FFST is written.
			// No hconn is retried after that.
			try
			{
				while (true)
				{
					RemoteHconn hconn = bestHconn(); // find the next hconn we can deal with
					if (reconnect(hconn)) // try to reconnect it.
					{
						reconnectComplete(hconn);
					}
					else
					{
						// A failed hconn is dropped from the list instead of being rescheduled.
						if (hconn.hasFailed())
						{
							releaseHconn(hconn);
						}
						else
						{
							// The attempt count starts at 1, so the first failure uses
							// rcnTimes[0]. After the table runs out the last delay repeats: with 6
							// entries, attempt 8 uses index 5.
							hconn.setReconnectionAttempts(hconn.getReconnectionAttempts() + 1);
							int rInd = hconn.getReconnectionAttempts() - 1;
							if (rInd >= rcnTimes.Length)
							{
								rInd = rcnTimes.Length - 1; // Keep us going at the max delay for now
							}
							hconn.setNextReconnect(java.lang.System.currentTimeMillis() + rcnTimes[rInd]);
						}
					}
				}
			}
			catch (Exception x)
			{
				string cause = null;
				Exception xCause = java.lang.Throwable.instancehelper_getCause(x);
				if (xCause != null)
				{
					cause = java.lang.Throwable.instancehelper_getMessage(xCause);
				}

				java.util.HashMap ffstDataSet = new java.util.HashMap();
				ffstDataSet.put("Exception Summary", JmqiTools.getExSumm(x));
				ffstDataSet.put("Exception cause message", cause);
				ffstDataSet.put("exception", x);
				ffstDataSet.put("Description", "Unexpected Exception");
				Trace.ffst(this, "run()", "01", ffstDataSet, java.lang.Object.instancehelper_getClass(x));
			}
			finally
			{
				tls.isReconnectThread = false;
			}
		}

		 /* =========================================================================== */
		 /* Support routines                                                            */
		 /* =========================================================================== */

		/*
		 * Return the hconn on the list that's closest to its next reconnection
		 * time. Discard hconns that are no longer suitable for reconnecting.
		 * NB Synchronize if you're not sure why.
		 */
		private RemoteHconn bestHconn()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "bestHconn()");
			}

			RemoteHconn hconn = null;

			while (hconn == null)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "bestHconn()", "in main loop", null);
				}

				long overdue = 0;
				long delayTime = 0;

				lock (reconnectMutex)
				{
					if (hconns.isEmpty())
					{
						if (Trace.isOn)
						{
							Trace.data(this, "bestHconn()", "No Hconns to check - waiting for work", null);
						}

						try
						{
							// Wait releases reconnectMutex while blocked and takes it back before
							// returning. It is woken by the PulseAll in eligibleForReconnect when
							// an hconn is queued.
							Monitor.Wait(reconnectMutex);
						}
						catch (ThreadInterruptedException x)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "bestHconn()", x, 1);
							}
						}
					}

					// We've filtered out hconns with null connnections, so we'll only find hconns
					// which we'll actually use to attempt reconnects.
					//
					long now = java.lang.System.currentTimeMillis();

					if (Trace.isOn)
					{
						Trace.data(this, "bestHconn()", "checking list of size ", Convert.ToInt32(hconns.size()));
					}

					for (int i = 0; i < hconns.size(); i++)
					{
						RemoteHconn curHconn = (RemoteHconn) hconns.get(i);
						if (Trace.isOn)
						{
							Trace.data(this, "bestHconn()", "checking hconn [" + i + "] - ", curHconn);
						}

						if (!curHconn.isReconnectable())
						{
							// Haven't received ReconnectOption yet.
							if (Trace.isOn)
							{
								Trace.data(this, "bestHconn()", "  - not eligible for reconnection", null);
							}

							curHconn.setReconnectionFailure(2, 2009, null);
							// releaseHconn locks reconnectMutex again, and this thread already
							// holds it. C# lock is re-entrant, so this does not deadlock.
							releaseHconn(curHconn);
						}
						else if (curHconn.getReconnectExpiry() < now)
						{
							if (Trace.isOn)
							{
								Trace.data(this, "bestHconn()", "  - expired", null);
							}

							curHconn.setReconnectionFailure(2, 2556, null);
							releaseHconn(curHconn);
						}
						else
						{
							// Maybe we really need to calculate if this is a new state for a hconn, or it has
							// just passed out of the remaining delay period and we can therefore try it.
							// As it stands, hconn "best" is the one we would sleep the shortest time for - that's
							// the new state so we should light on that.
							//
							long timeToWake = now - curHconn.getNextReconnect();

							if (timeToWake >= 0)
							{
								if (!(hconn != null)) // PK61246
								{
									// Initial find of something we can try with, whether(ever) its in a state which allows it.
									//
									if (Trace.isOn)
									{
										Trace.data(this, "bestHconn()", "  - !! Current best", null);
									}

									overdue = timeToWake;
									hconn = curHconn;
								}
								else if (hconn.getParent() != null && curHconn.getParent() == null)
								{
									if (Trace.isOn)
									{
										Trace.data(this, "bestHconn()", "  - !! Current best", null);
									}

									overdue = timeToWake;
									hconn = curHconn;
								}
								else if (!(hconn.getParent() == null && curHconn.getParent() != null) && overdue <= timeToWake)
								{
									// PK61246 : If we have decent connection don't override it with shared reconnecting connection
									if (Trace.isOn)
									{
										Trace.data(this, "bestHconn()", "  - !! Current best", null);
									}

									overdue = timeToWake;
									hconn = curHconn;
								}
							}
							else // Not cooked yet
							{
								// Not yet due, so this only contributes to how long to sleep. The
								// sleep time is reset to 0 on every pass, so it reflects only the
								// list as it stands now.
								if (delayTime == 0 || delayTime > -timeToWake)
								{
									if (Trace.isOn)
									{
										Trace.data(this, "bestHconn()", "  - adjusting delaytime", null);
									}

									delayTime = -timeToWake;
								}
							}
						}
					}
				}

				if (hconn == null) // Nothing suitable right now, so sleep for a bit
				{
					if (Trace.isOn)
					{
						Trace.data(this, "bestHconn()", "no suitable hconn - sleeping", null);
					}

					try
					{
						// If every entry was released on this pass, delayTime is still 0. The
						// sleep then returns at once and the loop goes back to waiting on the
						// mutex.
						java.lang.Thread.sleep(delayTime);
					}
					catch (java.lang.InterruptedException x)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "bestHconn()", x, 2);
						}
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "bestHconn()", hconn);
			}

			return hconn;
		}

		/*
		 * Indicate that we managed to reconnect to a given hconns channel. Throw away the
		 * hconn afterwards, as it will need to be connected again or just discarded at the client
		 * application's convenience.
		 */
		private void reconnectComplete(RemoteHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnectComplete(RemoteHconn)", new object[] {hconn});
			}

			try
			{
				// PK61246 : PUT_ASYNC should be sent to the Hconn's children not the Hconn itself.
				RemoteHconn.sendAsyncNotification(env, fap.getTls(), hconn, -1, 17, 0);
			}
			catch (JmqiException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnectComplete(RemoteHconn)", x, 1);
				}

				// A notification failure is only reported. The hconn is still released below.
				java.lang.Throwable.instancehelper_printStackTrace(x);
			}

			// Clears the events before release, so an hconn that drops again starts with none left
			// over.
			hconn.resetReconnectionEvents(); // just in case they go round again 
			try
			{
				hconn.checkDispatchable(null); // ok on reconnect, fails on connect - PK56105
			}
			catch (JmqiException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnectComplete(RemoteHconn)", x, 2);
				}

				java.lang.Throwable.instancehelper_printStackTrace(x);

			}
			// Always reached, whether or not the notification and dispatch check succeeded.
			releaseHconn(hconn); // Finished the reconnect process for this hconn thankfully
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnectComplete(RemoteHconn)");
			}
		}

		/*
		 * Remove the supplied hconn from the list and flag it as done with reconnection.
		 */
		private void releaseHconn(RemoteHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "releaseHconn(RemoteHconn)", new object[] {hconn});
			}

			// Removal and flagging happen under the same lock bestHconn scans with, so the scan
			// never sees an hconn that is flagged but still listed.
			lock (reconnectMutex)
			{
				hconns.remove(hconn);
				hconn.reconnected(); // flags the hconn
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "releaseHconn(RemoteHconn)");
			}
		}

		private const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteReconnectThread.java";
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private int[] rcnTimes = null;
		[Signature("Ljava/util/List<Lcom/ibm/mq/jmqi/remote/api/RemoteHconn;>;")]
		private java.util.List hconns;
		private RemoteFAP fap;
		/// <summary>
		/// Shared by all instances. It is used only while building the delay table.
		/// </summary>
		private static Random rand;

		private int[] defaultDelayTimes = new int[] {1000, 2000, 4000, 8000, 16000, 25000};

		private ReconnectMutex reconnectMutex = new ReconnectMutex();

		static RemoteReconnectThread()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "static", "SCCS id", SCCSID);
			}

			rand = new Random();
		}

		/// <summary>
		/// Dummy Object, used in order to avoid having to synchronize on a List object (the purpose of which is getting
		/// pretty confusing).
		/// </summary>
		sealed internal class ReconnectMutex
		{
			internal ReconnectMutex()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.ReconnectMutex", "<init>()");
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.ReconnectMutex", "<init>()");
				}
			}
		}
	}
}
