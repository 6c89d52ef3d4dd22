/*
 * Wraps a queue-manager connection opened for XA (two-phase) transactions and hands out an XA
 * resource bound to that connection. Each connecting constructor copies the caller's properties,
 * forces three XA-related entries, and opens an MQQueueManager with them. getXAResource builds a
 * resource from that connection's session and handle and keeps it in rm. close then shuts that
 * resource before disconnecting the queue manager. Every instance shares one static group object,
 * created once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;

namespace com.ibm.mq
{
  public class MQXAQueueManager : JmqiObject
  {
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQXAQueueManager.java";
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    internal const int MQCA_Q_MGR_NAME = 2015;
    /// <summary>
    /// The connection this wrapper owns; it is set by each constructor and disconnected by close.
    /// </summary>
    private MQQueueManager qm;
    /// <summary>
    /// Holds the last resource returned by getXAResource and stays null until that method runs;
    /// close calls close on it.
    /// </summary>
    private MQXAResource rm;
    /// <summary>
    /// One lock-free marker object shared by every instance and passed as the "Group" property, so
    /// all connections opened here carry the same group value.
    /// </summary>
    internal static object xaGroup;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MQXAQueueManager(string queueManagerName)
      : base(MQSESSION.getJmqiEnv())
    {
      this.qm = null;
      this.rm = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "<init>(String)", new object[1]
        {
           queueManagerName
        });
      // flag becomes true only if the try body finishes, so the finally block traces only when an
      // exception is leaving the constructor; on success the trace below runs instead, giving one
      // finallyBlock trace on either path.
      bool flag = false;
      try
      {
        Hashtable hashtable = new Hashtable();
        // These three puts run after any caller values would be merged, so they always win:
        // "Group" is the shared static object and both "XAReq" and "Thread affinity" are true.
        hashtable.put("Group", MQXAQueueManager.xaGroup);
        hashtable.put("XAReq", java.lang.Boolean.valueOf(true));
        hashtable.put("Thread affinity", java.lang.Boolean.valueOf(true));
        this.qm = new MQQueueManager(queueManagerName, hashtable);
        flag = true;
      }
      finally
      {
        if (!flag && Trace.isOn)
          Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String)");
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String)");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "<init>(String)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MQXAQueueManager(string queueManagerName, Hashtable p)
      : base(MQSESSION.getJmqiEnv())
    {
      this.qm = null;
      this.rm = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable)", new object[2]
        {
           queueManagerName,
           p
        });
      bool flag = false;
      try
      {
        // The caller's table is cloned so the forced XA entries below are added to the copy, not
        // to the caller's Hashtable; a null p throws here before any connection is attempted.
        Hashtable hashtable = (Hashtable) p.clone();
        // Same-named keys in p are overwritten in the copy, so a caller cannot turn off the XA
        // request or thread affinity through p.
        hashtable.put("Group", MQXAQueueManager.xaGroup);
        hashtable.put("XAReq", java.lang.Boolean.valueOf(true));
        hashtable.put("Thread affinity", java.lang.Boolean.valueOf(true));
        this.qm = new MQQueueManager(queueManagerName, hashtable);
        flag = true;
      }
      finally
      {
        if (!flag && Trace.isOn)
          Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable)");
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable)");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MQXAQueueManager(string queueManagerName, Hashtable p, MQConnectionManager connectionManager)
      : base(MQSESSION.getJmqiEnv())
    {
      this.qm = null;
      this.rm = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,com.ibm.mq.MQConnectionManager)", new object[3]
        {
           queueManagerName,
           p,
           connectionManager
        });
      bool flag = false;
      try
      {
        Hashtable hashtable = (Hashtable) p.clone();
        hashtable.put("Group", MQXAQueueManager.xaGroup);
        hashtable.put("XAReq", java.lang.Boolean.valueOf(true));
        hashtable.put("Thread affinity", java.lang.Boolean.valueOf(true));
        // Same property handling as the two-argument constructor, but the connection manager is
        // passed through to MQQueueManager.
        this.qm = new MQQueueManager(queueManagerName, hashtable, connectionManager);
        flag = true;
      }
      finally
      {
        if (!flag && Trace.isOn)
          Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,com.ibm.mq.MQConnectionManager)");
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,com.ibm.mq.MQConnectionManager)");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,com.ibm.mq.MQConnectionManager)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MQXAQueueManager(string queueManagerName, Hashtable p, javax.resource.spi.ConnectionManager connectionManager)
      : base(MQSESSION.getJmqiEnv())
    {
      this.qm = null;
      this.rm = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,javax.resource.spi.ConnectionManager)", new object[3]
        {
           queueManagerName,
           p,
           connectionManager
        });
      bool flag = false;
      try
      {
        Hashtable hashtable = (Hashtable) p.clone();
        hashtable.put("Group", MQXAQueueManager.xaGroup);
        hashtable.put("XAReq", java.lang.Boolean.valueOf(true));
        hashtable.put("Thread affinity", java.lang.Boolean.valueOf(true));
        // Same as the previous overload except that a javax.resource.spi.ConnectionManager is
        // forwarded instead of an MQConnectionManager.
        this.qm = new MQQueueManager(queueManagerName, hashtable, connectionManager);
        flag = true;
      }
      finally
      {
        if (!flag && Trace.isOn)
          Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,javax.resource.spi.ConnectionManager)");
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,javax.resource.spi.ConnectionManager)");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "<init>(String,Hashtable,javax.resource.spi.ConnectionManager)");
    }

    /// <summary>
    /// Wraps an already connected queue manager as-is: none of the XA properties are applied, so
    /// the connection is used with whatever options it was opened with.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete]
    public MQXAQueueManager(MQQueueManager qm)
      : base(MQSESSION.getJmqiEnv())
    {
      this.qm = null;
      this.rm = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "<init>(MQQueueManager)", new object[1]
        {
           qm
        });
      bool flag = false;
      try
      {
        this.qm = qm;
        flag = true;
      }
      finally
      {
        if (!flag && Trace.isOn)
          Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(MQQueueManager)");
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.MQXAQueueManager", "<init>(MQQueueManager)");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "<init>(MQQueueManager)");
    }

    /// <summary>
    /// Returns the wrapped connection without copying; it is null only if a constructor failed or
    /// was given null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual MQQueueManager getMQQueueManager()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQXAQueueManager", "getMQQueueManager()", "getter", qm);
      return this.qm;
    }

    /// <summary>
    /// Same result as getMQQueueManager.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete]
    public virtual MQQueueManager getQueueManager()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQXAQueueManager", "getQueueManager()", "getter", qm);
      return this.qm;
    }

    /// <summary>
    /// Each call creates a new resource from the current session and connection handle and replaces
    /// rm, so close only reaches the resource from the most recent call; qm must already be set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual MQXAResource getXAResource()
    {
      this.rm = new MQXAResource(this.qm.getSession(), this.qm.Hconn.getHconn());
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQXAQueueManager", "getXAResource()", "getter", rm);
      return this.rm;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void close()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQXAQueueManager", "close()");
      try
      {
        // Shuts the resource before the connection it was built on is disconnected below.
        this.rm.close();
      }
      catch (Exception ex1)
      {
        // MapException returns null when the caught exception does not map to java.lang.Exception;
        // such exceptions are rethrown, while mapped ones are only traced and swallowed so
        // disconnect still runs.
        java.lang.Exception exception1 = ByteCodeHelper.MapException<java.lang.Exception>(ex1, 0);
        if (exception1 == null)
          throw;
        else if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.MQXAQueueManager", "close()", exception1, 1);
      }
      try
      {
        // Runs even when closing the resource failed; a mapped exception here is traced with index
        // 2 and not passed on, so close normally returns without reporting either failure.
        this.qm.disconnect();
      }
      catch (Exception ex1)
      {
        java.lang.Exception exception1 = ByteCodeHelper.MapException<java.lang.Exception>(ex1, 0);
        if (exception1 == null)
          throw;
        else if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.MQXAQueueManager", "close()", exception1, 2);
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQXAQueueManager", "close()");
    }

    static MQXAQueueManager()
    {
      if (Trace.isOn)
        Trace.data("com.ibm.mq.MQXAQueueManager", "static", "SCCS id", sccsid);
      // Runs once per type load, so every instance made afterwards puts this same object in its
      // properties.
      MQXAQueueManager.xaGroup = new object();
    }

    /// <summary>
    /// Exposes the shared group object under a Java-style constant name; the getter is hidden from
    /// Java callers and returns the field directly.
    /// </summary>
    [Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
    protected internal static object XAGROUP
    {
      [HideFromJava]
      get
      {
        return MQXAQueueManager.xaGroup;
      }
    }

    /// <summary>
    /// Object-typed overload that maps to the Java signature taking MQConnectionManager; it casts
    /// and delegates, so a non-null argument of another type throws InvalidCastException before any
    /// connection is made.
    /// </summary>
    [HideFromJava]
    [NameSig("<init>", "(Ljava.lang.String;Ljava.util.Hashtable;Lcom.ibm.mq.MQConnectionManager;)V")]
    public MQXAQueueManager(string queueManagerName, Hashtable p, object connectionManager)
      : this(queueManagerName, p, (MQConnectionManager) connectionManager)
    {
    }
  }
}
