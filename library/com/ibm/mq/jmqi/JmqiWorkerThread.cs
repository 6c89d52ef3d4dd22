/*
 * Runs jobs on a dedicated thread and makes each caller wait for its job to finish: syncExec hands
 * one job to the thread executing run and blocks until it completes, and close stops that thread
 * by sending a CloseJob. Both sides share this object's monitor: run is synchronized and syncExec
 * locks this, passing work through the job, jobDone, isRunning and quit fields with wait and
 * notify. run must be started on its own thread; syncExec waits up to a configured timeout for it
 * to start, and if it never does it throws and sets hasAborted so a late start exits at once. An
 * exception thrown by a job is stored on the job, not passed on.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using IKVM.Attributes;
using System.Runtime.CompilerServices;


#pragma warning disable 108, 162


namespace com.ibm.mq.jmqi
{
	
	[Implements(new string[]{"java.lang.Runnable"})]
	public class JmqiWorkerThread : com.ibm.mq.jmqi.JmqiObject, java.lang.Runnable
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiWorkerThread.java";

		// Written by syncExec under the monitor and read by run only after its wait returns.
		private com.ibm.mq.jmqi.system.JmqiRunnable job;

		/// <summary>
		/// variable indicates whether the run() method is active.
		/// </summary>
		internal bool isRunning;

		/// <summary>
		/// variable indicates the run method has been requested to terminate.
		/// </summary>
		private bool quit;

		/// <summary>
		/// this object is used to create a critical region for syncExec and close so only one job can be enqueued/terminated at a time. 
		/// Synchronized on enqueueLock before entering syncExec and before entering close.
		/// </summary>
		private object enqueueLock;

		/// <summary>
		/// used to indicate that an attempt to kill the worker thread has already failed. 
		/// When this flag is true, the library will continue with its job if this is possible to limit the impact to the user.
		/// </summary>
		private bool hasAborted;

		/// <summary>
		/// set by the worker once the handed-over job has finished, so syncExec knows when to return.
		/// </summary>
		private bool jobDone;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		public JmqiWorkerThread(JmqiEnvironment env) : 
			base(env)
		{

			// A separate lock is needed because wait releases only this object's monitor;
			// enqueueLock stays held, so a second caller cannot enter and overwrite job while the
			// first waits.
			this.enqueueLock = new object();
			hasAborted = false;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "<init>(JmqiEnvironment)", new object[]{env});

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "<init>(JmqiEnvironment)");
		}

		// Static accessor through which CloseJob sets quit; it returns the value it was given.
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool SetQuit(JmqiWorkerThread workerThread, bool value)
		{
			workerThread.quit = value;
			return value;
		}

		[Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		public virtual void syncExec(com.ibm.mq.jmqi.system.JmqiRunnable aJob)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)", new object[]{aJob});

			try
			{
				JmqiWorkerThread jmqiWorkerThread = this;
				lock (enqueueLock)
				{
					lock(jmqiWorkerThread)
					{
						
						
						// Once a CloseJob has run, no thread is left to take jobs, so further
						// calls fail at once.
						if (quit)
						{
							
							var jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, null);
							
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)", jmqiException, 1);
							
							throw jmqiException;
						}
						
						// Read in milliseconds; 0 means no limit, since the loop condition then
						// stays true and wait(0) waits until notified.
						long waitTimeout = env.getConfiguration().getIntValue(com.ibm.mq.jmqi.@internal.Configuration.threadWaitTimeoutProperty);
						
						if (Trace.isOn)
							Trace.data(this, "syncExec(final JmqiRunnable)",(new java.lang.StringBuilder()).append("Thread wait time out set at ").append(waitTimeout).append(" (isRunning: ").append(isRunning).append(")").toString());
						
						long beforeTime = java.lang.System.currentTimeMillis();
						
						// With a timeout of 5000 and a worker starting after 200 ms, run sets
						// isRunning and notifies, wait returns and the loop ends; an early wakeup
						// rechecks the elapsed time.
						while (!isRunning && (waitTimeout == 0 || java.lang.System.currentTimeMillis() - beforeTime < waitTimeout))
						{
							
							try
							{
								
								if (Trace.isOn)
									Trace.data(this, "syncExec(final JmqiRunnable)","Starting wait for thread start");
								
								java.lang.Object.instancehelper_wait(this, waitTimeout);
								
								if (Trace.isOn)
									Trace.data(this, "syncExec(final JmqiRunnable)",(new java.lang.StringBuilder()).append("Finished wait for thread start (isRunning: ").append(isRunning).append(")").toString());
							}
							catch (java.lang.InterruptedException it)
							{
								
								if (Trace.isOn)
									Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)",it, 1);
							}
						}
						
						// The worker did not start in time; hasAborted makes a late-starting run
						// return instead of waiting for jobs that will not come.
						if (!isRunning)
						{
							
							var jmqiException2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2102, null);
							
							hasAborted = true;
							
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)", jmqiException2, 2);
							
							throw jmqiException2;
						}
						
						// jobDone is reset before the hand-off so the loop below waits for this
						// job, not an earlier one.
						job = aJob;
						jobDone = false;
						
						// The worker wakes only after this thread releases the monitor in the wait
						// below, since it must reacquire it.
						java.lang.Object.instancehelper_notify(this);
						
						try
						{
							
							// Returns after the worker's notify following the job. An interrupt
							// does not end the wait; it is restored once the job has run.
							bool interrupted = false;
							// The loop rechecks jobDone, so an early wakeup cannot return before
							// the job has finished.
							while (!jobDone)
							{
								try
								{
									java.lang.Object.instancehelper_wait(this);
								}
								catch (java.lang.InterruptedException it)
								{
									if (Trace.isOn)
										Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)",it, 2);
									interrupted = true;
								}
							}
							if (interrupted)
								java.lang.Thread.currentThread().interrupt();
						}
						catch (java.lang.InterruptedException it)
						{
							
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)",it, 2);
						}
					}
				}
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)");
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "syncExec(final JmqiRunnable)");
		}

		// Synchronized, so the monitor is held except while waiting; when syncExec holds the
		// monitor with isRunning true, the worker is therefore inside its wait for a job.
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void run()
		{

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()");
			
			java.lang.Thread.currentThread().setName("JmqiWorkerThread");
			
			// Setting isRunning and notifying releases any syncExec waiting for the thread to
			// start.
			this.isRunning = true;
			
			java.lang.Object.instancehelper_notify(this);
			
			this.quit = false;
			while (true)
			{
				if (this.quit)
				{
					break;
				}
				
				try
				{
					
					if (Trace.isOn)
						Trace.data(this, "run()",(new java.lang.StringBuilder()).append("run() method starting wait for job notification (hasAborted: ").append(hasAborted).append(")").toString());
					
					// syncExec already gave up waiting for this thread to start, so no job will
					// arrive.
					if (hasAborted)
					{
						
						/* If this thread has already failed to start then lets exit now) */
						
						if (Trace.isOn)
							Trace.data(this, "run()","Quitting run() method early as thread timeout exceeded previously");
						
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()",1);
						
						return;
					}
					
					// If interrupted here, the catch below skips the job and the loop returns to
					// waiting.
					java.lang.Object.instancehelper_wait(this);
					
					try
					{
						
						// Cleared first so the caller sees only this run's outcome.
						job.jmqiRunnableException = null;
						
						if (Trace.isOn)
							Trace.data(this, "run()","run() method about to run job");
						
						job.run();
					}
					catch (System.Exception e)
					{
						
						if (Trace.isOn)
							Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()",e, 1);
						
						// The exception is kept on the job instead of thrown, so the worker keeps
						// running and the caller can read it after syncExec returns.
						job.jmqiRunnableException = e;
					}
					
					// syncExec resumes only after this thread releases the monitor, either in its
					// next wait or by leaving run after a CloseJob.
					jobDone = true;
					java.lang.Object.instancehelper_notify(this);
				}
				catch (java.lang.InterruptedException it)
				{
					
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()",it, 2);
				}
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()",2);
		}

		[Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		public virtual void close()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "close()");
			
			CloseJob.EnsureLoaded();
			// Goes through syncExec like any job, so it fails in the same way if the worker never
			// started or has already quit.
			syncExec(new CloseJob(this, env));
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "close()");
		}

		static JmqiWorkerThread()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.JmqiWorkerThread", "static", "SCCS id", sccsid);
		}
		
	}

}
