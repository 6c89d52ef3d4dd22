/*
 * Routes the CSPTrace tracing interface onto a java.util.logging Logger named "jmsApi". Each
 * entry, exit, catch, finally, throw and data call becomes a Logger call, with a source-class
 * string built by objectToString and a logging level chosen by getLevelObject. Constructing the
 * tracer fetches the logger and enqueues a TraceChecker work item. The checker keeps flipping the
 * global Trace switch to match whether the logger accepts FINE, waiting between checks, until
 * close ends its work-queue token. FFST formatting goes to the fallback tracer, while the level,
 * formatter and handler setters only record that they were called.
 */
using System;
using java.util;
using java.util.logging;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.provider.trace;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.factories
{
	public class WAS6Tracer : java.lang.Object, CSPTrace
	{
		/// <summary>
		/// Background work item that keeps Trace.isOn in step with the logger's FINE setting for as
		/// long as the work queue runs it.
		/// </summary>
		internal sealed class TraceChecker : WorkQueueItem
		{
			/// <summary>
			/// Copies the logger from the owning tracer, so tracer.logger must already be assigned;
			/// setup does this before enqueueing. If the property store returns no value, sleepTime
			/// keeps the 10000 set by the constructor.
			/// </summary>
			private void initialize()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "initialize()");
				}
				this.logger = this.tracer.logger;
				PropertyStore.register(this.traceCheckerSleepTimeProperty, this.traceCheckerSleepTimeDefault, java.lang.Long.valueOf(0L), null);
				java.lang.Long longPropertyObject = PropertyStore.getLongPropertyObject(this.traceCheckerSleepTimeProperty);
				if (longPropertyObject != null)
				{
					this.sleepTime = longPropertyObject.longValue();
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "initialize()");
				}
			}

			/// <summary>
			/// The property name, default and sleepTime are assigned first because initialize reads
			/// them.
			/// </summary>
			public TraceChecker(WAS6Tracer tracer) : base(null)
			{
				this.traceCheckerSleepTimeProperty = "com.ibm.msg.client.commonservices.trace.was.sleepTime";
				this.traceCheckerSleepTimeDefault = 10000L;
				this.sleepTime = 10000L;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "<init>(WAS6Tracer)", new object[]
					{
						tracer
					});
				}
				// Must precede initialize, which dereferences tracer to reach its logger.
				this.tracer = tracer;
				this.initialize();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "<init>(WAS6Tracer)");
				}
			}

			/// <summary>
			/// Loops until the item's state is 4, waiting sleepTime milliseconds between checks of
			/// the logger against the Trace switch.
			/// </summary>
			public override void runItem()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "runItem()");
				}
				do
				{
					// Trace.setOn is called only when the logger's FINE loggability and the
					// current switch disagree, so an unchanged setting costs one comparison per
					// pass.
					int num = (this.logger.isLoggable(Level.FINE) ? 1 : 0);
					if (num != (Trace.isOn ? 1 : 0))
					{
						Trace.setOn(num != 0);
					}
					// Java's wait requires holding the object's monitor, so the state check and
					// the wait happen under this lock.
					lock (this)
					{
						try
						{
							switch (this.getState())
							{
							// State 3 is moved to 4 before returning, so a later call, or the loop
							// condition, sees the item as finished.
							case 3:
								this.setState(4);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "runItem()", 1);
								}
								return;
							case 4:
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "runItem()", 1);
								}
								return;
							default:
								// Returns after sleepTime milliseconds, or earlier if woken; an
								// interrupt is caught below and the loop simply checks again.
								java.lang.Object.instancehelper_wait(this, this.sleepTime);
								break;
							}
						}
						catch (java.lang.InterruptedException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "runItem()", e);
							}
						}
					}
				}
				while (this.getState() != 4);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.TraceChecker", "runItem()", 2);
				}
			}

			private WAS6Tracer tracer;

			private Logger logger;

			public string traceCheckerSleepTimeProperty;

			public long traceCheckerSleepTimeDefault;

			private long sleepTime;
		}

		/// <summary>
		/// Logging level whose name is built from its value, for example new UserLevel(950) is
		/// named "Level: 950" and has int value 950.
		/// </summary>
		[global::System.Serializable]
		public class UserLevel : Level
		{
			private const long serialVersionUID = -1908778006198989698L;

			public UserLevel(int level) : base("Level: " + level, level)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.UserLevel", "<init>(int)", new object[]
					{
						java.lang.Integer.valueOf(level)
					});
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.UserLevel", "<init>(int)");
				}
			}
		}

		/// <summary>
		/// Fetches the logger before starting the checker, because the checker copies this.logger
		/// when it is built. If enqueueing throws CSIException, an FFST is recorded instead of
		/// propagating the exception, so construction still finishes but checkerToken stays null.
		/// </summary>
		public virtual void setup()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setup()");
			}
			this.logger = Logger.getLogger(this.loggerName);
			try
			{
				this.setupTraceChecker();
			}
			catch (CSIException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setup()", exception);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("Exception thrown enqueueing WASTraceCheckerThread", exception);
				Trace.ffst(this, "setup()", "XT004001", hashMap, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setup()");
			}
		}

		/// <summary>
		/// Maps a numeric trace level to a java.util.logging level. 0 to 8 give FINE, 9 gives FINER
		/// and 10 gives FINEST. Anything else, including negative values and values above 10, gives
		/// ALL; for example, 11 yields ALL.
		/// </summary>
		private Level getLevelObject(int level)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "getLevelObject(int)", new object[]
				{
					java.lang.Integer.valueOf(level)
				});
			}
			Level level2;
			switch (level)
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				level2 = Level.FINE;
				break;
			case 9:
				level2 = Level.FINER;
				break;
			case 10:
				level2 = Level.FINEST;
				break;
			default:
				level2 = Level.ALL;
				break;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "getLevelObject(int)", level2);
			}
			return level2;
		}

		private string objectToString(object obj, string parentClassName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "objectToString(Object,String)", new object[]
				{
					obj,
					parentClassName
				});
			}
			// With no object, the parent class name is returned unchanged, and it may itself be
			// null.
			if (obj == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "objectToString(Object,String)", parentClassName, 1);
				}
				return parentClassName;
			}
			string name = java.lang.Object.instancehelper_getClass(obj).getName();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(name);
			if (null != parentClassName && !stringBuffer.toString().Equals(parentClassName) && name.IndexOf('$') == -1)
			{
				// A parent name without a dot gives -1 here, so Substring(0) appends the whole
				// name.
				int num = parentClassName.LastIndexOf('.');
				stringBuffer.append("(");
				stringBuffer.append(parentClassName.Substring(num + 1));
				stringBuffer.append(")");
			}
			stringBuffer.append("@");
			// identityHashCode is used so the suffix does not depend on any hashCode override in
			// the traced class.
			stringBuffer.append(java.lang.Integer.toHexString(java.lang.System.identityHashCode(obj)));
			string text = stringBuffer.toString();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "objectToString(Object,String)", text, 2);
			}
			return text;
		}

		/// <summary>
		/// Keeps the returned token so close can end the checker later.
		/// </summary>
		public virtual void setupTraceChecker()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setupTraceChecker()");
			}
			WAS6Tracer.TraceChecker item = new WAS6Tracer.TraceChecker(this);
			this.checkerToken = WorkQueueManager.enqueue(item);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setupTraceChecker()");
			}
		}

		/// <summary>
		/// Field defaults are set before setup runs, so loggerName is ready when the logger is
		/// fetched.
		/// </summary>
		public WAS6Tracer(CSPTrace defaultTracer)
		{
			this.loggerName = "jmsApi";
			this.checkerToken = null;
			this.level950 = new WAS6Tracer.UserLevel(950);
			this.level867 = new WAS6Tracer.UserLevel(867);
			this.level833 = new WAS6Tracer.UserLevel(833);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "<init>(CSPTrace)", new object[]
				{
					defaultTracer
				});
			}
			this.defaultTracer = defaultTracer;
			this.setup();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "<init>(CSPTrace)");
			}
		}

		/// <summary>
		/// Logs at the mapped level. When exitIndex is not -1, the method name gets "&lt;catchIndex
		/// n&gt;", so "send()" with index 2 becomes "send()&lt;catchIndex 2&gt;". A non-null
		/// exception fills the "{0}" in the message as its single parameter.
		/// </summary>
		public virtual void catchBlock(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "catchBlock(int,Object,String,String,Throwable,int)", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					thrown,
					java.lang.Integer.valueOf(exitIndex)
				});
			}
			if (thrown != null)
			{
				this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<catchIndex " + exitIndex + ">") : methodSignature, "CATCH_BLOCK {0}", thrown);
			}
			else
			{
				this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<catchIndex " + exitIndex + ">") : methodSignature, "CATCH_BLOCK", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "catchBlock(int,Object,String,String,Throwable,int)");
			}
		}

		/// <summary>
		/// Ends the checker only if one was enqueued; checkerToken is null when setup's enqueue
		/// failed.
		/// </summary>
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "close()");
			}
			if (this.checkerToken != null)
			{
				this.checkerToken.end();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "close()");
			}
		}

		/// <summary>
		/// Passes FFST formatting straight to the fallback tracer given to the constructor and
		/// returns its text.
		/// </summary>
		public virtual string FormatFfst(object sourceClass, string methodSignature, string probeID, HashMap data, string header)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "ffst(Object,String,String,HashMap,String)", new object[]
				{
					sourceClass,
					methodSignature,
					probeID,
					data,
					header
				});
			}
			string text = this.defaultTracer.FormatFfst(sourceClass, methodSignature, probeID, data, header);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "ffst(Object,String,String,HashMap,String)", text);
			}
			return text;
		}

		/// <summary>
		/// Same naming scheme as catchBlock but with "&lt;finallyIndex n&gt;", and no parameter is
		/// attached to the message.
		/// </summary>
		public virtual void finallyBlock(int level, object parentClass, string parentClassName, string methodSignature, int exitIndex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "finallyBlock(int,Object,String,String,int)", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					java.lang.Integer.valueOf(exitIndex)
				});
			}
			this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<finallyIndex " + exitIndex + ">") : methodSignature, "FINALLY_BLOCK");
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "finallyBlock(int,Object,String,String,int)");
			}
		}

		/// <summary>
		/// Always reports 0, whatever value was passed to setTraceLevel.
		/// </summary>
		public virtual int getTraceLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "getTraceLevel()", "getter", java.lang.Integer.valueOf(0));
			}
			return 0;
		}

		public virtual void initialize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "initialize()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "initialize()");
			}
		}

		/// <summary>
		/// Performs one synchronisation pass of the kind TraceChecker repeats, enabling or
		/// disabling Trace to match the logger's FINE setting.
		/// </summary>
		protected internal virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "start()");
			}
			int num = (this.logger.isLoggable(Level.FINE) ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "start()", "isLoggable(Level.FINE)=" + java.lang.Boolean.valueOf(num != 0), java.lang.Boolean.valueOf(num != 0));
			}
			if (num != (Trace.isOn ? 1 : 0))
			{
				Trace.setOn(num != 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "start()");
			}
		}

		/// <summary>
		/// The level argument is ignored; Logger.entering logs at FINER with the parameters
		/// attached.
		/// </summary>
		public virtual void methodEntry(int level, object parentClass, string parentClassName, string methodSignature, object[] parameters)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "methodEntry(int,Object,String,String,Object [ ])", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					parameters
				});
			}
			this.logger.entering(this.objectToString(parentClass, parentClassName), methodSignature, parameters);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "methodEntry(int,Object,String,String,Object [ ])");
			}
		}

		/// <summary>
		/// Logger.exiting logs at FINER with the return value. A method name carries "&lt;exitIndex
		/// n&gt;" unless exitIndex is -1, which leaves it unchanged.
		/// </summary>
		public virtual void methodExit(int level, object parentClass, string parentClassName, string methodSignature, object returnValue, int exitIndex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "methodExit(int,Object,String,String,Object,int)", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					returnValue,
					java.lang.Integer.valueOf(exitIndex)
				});
			}
			this.logger.exiting(this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<exitIndex " + exitIndex + ">") : methodSignature, returnValue);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "methodExit(int,Object,String,String,Object,int)");
			}
		}

		/// <summary>
		/// Only records the call; the formatter is not stored or used.
		/// </summary>
		public virtual void setTraceFormatter(TraceFormatter newFormatter)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setTraceFormatter(TraceFormatter)", "setter", newFormatter);
			}
		}

		/// <summary>
		/// Only records the call; the handler is not stored or used.
		/// </summary>
		public virtual void setTraceHandler(TraceHandler newHandler)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setTraceHandler(TraceHandler)", "setter", newHandler);
			}
		}

		/// <summary>
		/// Only records the call; the logger's own level setting is what decides output.
		/// </summary>
		public virtual void setTraceLevel(int traceLevel)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "setTraceLevel(int)", "setter", java.lang.Integer.valueOf(traceLevel));
			}
		}

		/// <summary>
		/// Same form as catchBlock but tagged "&lt;throwIndex n&gt;" with THROWING messages.
		/// </summary>
		public virtual void throwing(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "throwing(int,Object,String,String,Throwable,int)", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					thrown,
					java.lang.Integer.valueOf(exitIndex)
				});
			}
			if (thrown != null)
			{
				this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<throwIndex " + exitIndex + ">") : methodSignature, "THROWING {0}", thrown);
			}
			else
			{
				this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), (exitIndex != -1) ? (methodSignature + "<throwIndex " + exitIndex + ">") : methodSignature, "THROWING", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "throwing(int,Object,String,String,Throwable,int)");
			}
		}

		/// <summary>
		/// Uses the description as the message. " {0}" is appended only when both the description
		/// and the data are non-null, so "count" with data 5 is logged as "count 5". A null
		/// description is passed on as a null message.
		/// </summary>
		public virtual void traceData(int level, object parentClass, string parentClassName, string methodSignature, string uniqueDescription, object data)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "traceData(int,Object,String,String,String,Object)", new object[]
				{
					java.lang.Integer.valueOf(level),
					parentClass,
					parentClassName,
					methodSignature,
					uniqueDescription,
					data
				});
			}
			if (data != null && uniqueDescription != null)
			{
				uniqueDescription = uniqueDescription + " {0}";
			}
			this.logger.logp(this.getLevelObject(level), this.objectToString(parentClass, parentClassName), methodSignature, uniqueDescription, data);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WAS6Tracer", "traceData(int,Object,String,String,String,Object)");
			}
		}

		static WAS6Tracer()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.factories.WAS6Tracer", "static", "SCCS id", WAS6Tracer.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/WAS6Tracer.java";

		/// <summary>
		/// Message patterns for logp; in the "{0}" forms the exception passed as the single
		/// parameter is substituted.
		/// </summary>
		public const string THROWING = "THROWING";

		public const string THROWING_WITH_THROWN = "THROWING {0}";

		public const string CATCH_BLOCK = "CATCH_BLOCK";

		public const string CATCH_BLOCK_WITH_THROWN = "CATCH_BLOCK {0}";

		public const string FINALLY_BLOCK = "FINALLY_BLOCK";

		public const string TRACE_DATA = "TRACE_DATA";

		private string loggerName;

		/// <summary>
		/// Assigned in setup and copied by TraceChecker.initialize; every logging method
		/// dereferences it.
		/// </summary>
		private Logger logger;

		private CSPTrace defaultTracer;

		/// <summary>
		/// Null until WorkQueueManager.enqueue succeeds in setupTraceChecker.
		/// </summary>
		private WorkQueueToken checkerToken;

		public Level level950;

		public Level level867;

		public Level level833;
	}
}
