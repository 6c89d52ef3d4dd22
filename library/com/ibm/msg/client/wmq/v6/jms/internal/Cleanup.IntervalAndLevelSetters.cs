/*
 * Validates and applies the cleanup interval and cleanup level of a Cleanup object. Each setter
 * first checks its argument and throws MQJMS1006 if the value is out of range. It then takes
 * runLock, so that checking `running` and writing the field happen as one step. While running, the
 * setters refuse any change that would pair level 3 or 4 with a positive interval. After a
 * successful write during a run, they call notifyAll on runLock. Every JMSException raised inside
 * is traced as caught and then rethrown unchanged.
 */
using System;
using System.Diagnostics;

using IKVM.Attributes;
using IKVM.Runtime;

using System.Runtime.CompilerServices;

using java.io;
using java.lang;
using java.util;
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
    public partial class Cleanup : java.lang.Object{
/// <summary>
/// Sets cleanupInterval. A negative value fails before the lock is taken, and zero is accepted.
/// Example: interval 5000 while running at level 2 is stored and waiters on runLock are woken; the
/// same call while running at level 3 throws IllegalStateException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 160, 105, 103, 255, 0, 69, 133, 118, 103, 178, 167, 109, 104, 114, 
107, 103, 103, 178, 199, 135, 104, 139, 255, 49, 76, 226, 54, 97, 103, 177, 103, 178, 
167, 103, 176 })]
[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
public virtual void setCleanupInterval(long interval){
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)", new object[1] { java.lang.Long.valueOf(interval) });
			}
			try
			{
				if (interval < 0)
				{
					javax.jms.JMSException expP = ConfigEnvironment.newException("MQJMS1006", "cleanupInterval", java.lang.String.valueOf(interval));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)", expP, 1);
					}
					throw expP;
				}
				lock (runLock)
				{
					// This check ignores the new interval, so while running at level 3 or 4 even
					// setting 0 is refused.
					if (running && (getCleanupLevel() == 3 || getCleanupLevel() == 4))
					{
						string text = ConfigEnvironment.getMessage("MQJMS3043");
						javax.jms.IllegalStateException ex = new javax.jms.IllegalStateException(text);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)", ex, 2);
						}
						throw ex;
					}
					cleanupInterval = interval;
					if (running)
					{
						// Waiters are notified only while running, and from inside the lock, as
						// Java monitor rules require.
						java.lang.Object.instancehelper_notifyAll(runLock);
					}
				}
			}
			catch (javax.jms.JMSException exc)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)", exc);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)", exc, 3);
				}
				// javax.jms.IllegalStateException is a JMSException, so this block also traces the
				// state error before the bare throw rethrows it with its stack intact.
				throw;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupInterval(long)");
			}
		}
/// <summary>
/// Sets cleanupLevel to a value from 0 to 4, or, when given -1, to the stored cleanupProperty.
/// Example: levelP -1 with cleanupProperty 2 stores 2.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 160, 189, 103, 223, 0, 130, 159, 3, 169, 117, 103, 178, 135, 102, 226, 
71, 162, 118, 103, 178, 167, 109, 104, 114, 107, 104, 103, 179, 200, 135, 104, 139, 
255, 49, 76, 226, 54, 97, 103, 177, 103, 178, 167, 103, 144 })]
[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
public virtual void setCleanupLevel(int levelP){
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", new object[1] { java.lang.Integer.valueOf(levelP) });
			}
			int val = levelP;
			try
			{
				switch (val)
				{
				case -1:
					// When cleanupProperty is -2, -1 cannot be resolved, so the error reports
					// invalidCleanupValue instead of the argument.
					if (cleanupProperty == -2)
					{
						javax.jms.JMSException expP = ConfigEnvironment.newException("MQJMS1006", "cleanupLevel", invalidCleanupValue);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", expP, 1);
						}
						throw expP;
					}
					val = cleanupProperty;
					break;
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
					break;
				// Any other argument, such as 5 or -3, is rejected, and the message names that
				// value.
				default:
					javax.jms.JMSException invalidExp = ConfigEnvironment.newException("MQJMS1006", "cleanupLevel", java.lang.String.valueOf(val));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", invalidExp, 2);
					}
					throw invalidExp;
				}
				lock (runLock)
				{
					// Unlike setCleanupInterval, this refuses level 3 or 4 during a run only when
					// the current interval is positive. With interval 0, the change is accepted.
					if (running && (val == 3 || val == 4) && getCleanupInterval() > 0)
					{
						string text = ConfigEnvironment.getMessage("MQJMS3043");
						javax.jms.IllegalStateException ex = new javax.jms.IllegalStateException(text);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", ex, 3);
						}
						throw ex;
					}
					cleanupLevel = val;
					if (running)
					{
						java.lang.Object.instancehelper_notifyAll(runLock);
					}
				}
			}
			catch (javax.jms.JMSException exc)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", exc);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)", exc, 4);
				}
				// Both validation and state errors leave through here after being traced, and
				// cleanupLevel is left unchanged.
				throw;
			}
			// Exit is traced only on a normal return, never after an exception.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setCleanupLevel(int)");
			}
		}
  }
}
