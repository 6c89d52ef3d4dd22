/*
 * Keeps one retention agent per queue manager and queue pair, found by the key
 * "queueManager/queueName", and hands browsers to it as they register and are removed. Each
 * browser is stored with its selector, with a null selector recorded as the sentinel "<NULL>" and
 * counted. After every change the agent rebuilds its own session and consumer, whose selector is
 * NOT of all browser selectors joined by OR, so it receives only messages no browser selector
 * matches. Each message it receives goes to a WMQPoison handler with the code 2363. When a browser
 * is removed and the agent has none left, the processor drops the agent.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.@internal
{
  public class WMQMessageRetentionProcessor
  {
    /// <summary>
    /// Sentinel that stands in for a null selector. The methods compare against the same literal,
    /// so both must stay equal.
    /// </summary>
    private const string NULL_SELECTOR = "<NULL>";
    /// <summary>
    /// Maps the "queueManager/queueName" key to its WMQMessageRetentionAgent. It is created in the
    /// static constructor and shared by every caller of the singleton.
    /// </summary>
    private static Hashtable agents;
    private static WMQMessageRetentionProcessor retentionProcessor = null;
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageRetentionProcessor.java";

    public static WMQMessageRetentionProcessor getInstance()
    {
      // Lazy singleton. The first call creates the instance and later calls return the same
      // object.
      if (retentionProcessor == null) {
        retentionProcessor = new WMQMessageRetentionProcessor();
      }
      if (Trace.isOn) {
        Trace.data("com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "getInstance()", "getter", retentionProcessor);
      }
      return retentionProcessor;
    }

    private WMQMessageRetentionProcessor()
    {
      if (Trace.isOn) {
        Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "<init>()");
      }
      if (Trace.isOn) {
        Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "<init>()");
      }
    }

    public virtual void registerConnectionBrowser(WMQConnectionBrowser connectionBrowser, WMQDestination destination, string selector)
    {
      if (Trace.isOn) {
        Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "registerConnectionBrowser(WMQConnectionBrowser,WMQDestination,String)", new object[] { connectionBrowser, destination, selector });
      }
      // Key example: queue manager property "QM1" and destination name "Q.A" give "QM1/Q.A". The
      // key is built the same way in removeConnectionBrowser, so both methods reach the same
      // agent.
      string str = destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER") + "/" + destination.getName();
      WMQMessageRetentionAgent localWMQMessageRetentionAgent;
      // A second browser on the same queue joins the existing agent, and the agent rebuilds its
      // consumer with the widened selector.
      if (agents.containsKey(str))
      {
        localWMQMessageRetentionAgent = (WMQMessageRetentionAgent)agents.get(str);
        localWMQMessageRetentionAgent.addBrowser(connectionBrowser, selector == null ? "<NULL>" : selector);
      }
      else
      {
        // The agent gets its first browser before it is put in the map. Because addBrowser calls
        // updateSelector, the consumer (or none, for a null selector) is already set up when the
        // agent becomes visible to other registrations.
        localWMQMessageRetentionAgent = new WMQMessageRetentionAgent(destination);
        string str2 = selector;
        if (selector == null) {
          str2 = "<NULL>";
        }
        localWMQMessageRetentionAgent.addBrowser(connectionBrowser, str2);
        agents.put(str, localWMQMessageRetentionAgent);
      }
      if (Trace.isOn) {
        Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "registerConnectionBrowser(WMQConnectionBrowser,WMQDestination,String)");
      }
    }

    /// <summary>
    /// Does nothing when no agent exists for the destination's key.
    /// </summary>
    public virtual void removeConnectionBrowser(WMQConnectionBrowser connectionBrowser, WMQDestination destination)
    {
      if (Trace.isOn) {
        Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "removeConnectionBrowser(WMQConnectionBrowser,WMQDestination)", new object[] { connectionBrowser, destination });
      }
      string str = destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER") + "/" + destination.getName();
      if (agents.containsKey(str))
      {
        WMQMessageRetentionAgent localWMQMessageRetentionAgent = (WMQMessageRetentionAgent)agents.get(str);
        int i = localWMQMessageRetentionAgent.removeBrowser(connectionBrowser);
        // Zero means the agent has no browsers left. Its updateSelector has already taken the else
        // branch and closed the consumer and session, so removing it from the map is all that
        // remains.
        if (i <= 0) {
          agents.remove(str);
        }
      }
      if (Trace.isOn) {
        Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "removeConnectionBrowser(WMQConnectionBrowser,WMQDestination)");
      }
    }

    static WMQMessageRetentionProcessor()
    {
      if (Trace.isOn) {
        Trace.data("com.ibm.msg.client.wmq.internal.WMQMessageRetentionProcessor", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageRetentionProcessor.java");
      }
      // Creates the agent map before any instance method can use it.
      agents = new Hashtable();
    }

    /// <summary>
    /// Per-queue listener. It is registered on its own consumer as the message listener, so the
    /// consumer calls onMessage for each message it receives.
    /// </summary>
    internal sealed class WMQMessageRetentionAgent : ProviderMessageListener
    {
      /// <summary>
      /// Browser to selector string, with "&lt;NULL&gt;" for a null selector. Only the values are
      /// used to build the combined selector, and the first key supplies the connection.
      /// </summary>
      private Hashtable browsers = new Hashtable();
      private WMQDestination destination;
      private WMQMessageConsumer consumer;
      private WMQSession session;
      /// <summary>
      /// Count of stored selectors equal to "&lt;NULL&gt;". Any nonzero value stops updateSelector
      /// from building a consumer.
      /// </summary>
      private int nullSelectors = 0;
      private WMQPoison poisonHandler = null;

      public WMQMessageRetentionAgent(WMQDestination paramWMQDestination)
      {
        if (Trace.isOn) {
          Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "<init>(WMQDestination)", new object[] { paramWMQDestination });
        }
        this.destination = paramWMQDestination;
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "<init>(WMQDestination)");
        }
      }

      /// <summary>
      /// A repeated browser key replaces its stored selector. The consumer is rebuilt on every
      /// call, even when the selector is unchanged.
      /// </summary>
      public void addBrowser(WMQConnectionBrowser paramWMQConnectionBrowser, string paramString)
      {
        if (Trace.isOn) {
          Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "addBrowser(WMQConnectionBrowser,String)", new object[] { paramWMQConnectionBrowser, paramString });
        }
        this.browsers.put(paramWMQConnectionBrowser, paramString);
        if (paramString.Equals("<NULL>")) {
          this.nullSelectors += 1;
        }
        updateSelector();
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "addBrowser(WMQConnectionBrowser,String)");
        }
      }

      /// <summary>
      /// Returns how many browsers remain after removal. For a browser that was never added, the
      /// lookup yields null, the count is not changed, the removal does nothing, and the consumer
      /// is still rebuilt.
      /// </summary>
      public int removeBrowser(WMQConnectionBrowser paramWMQConnectionBrowser)
      {
        if (Trace.isOn) {
          Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "removeBrowser(WMQConnectionBrowser)", new object[] { paramWMQConnectionBrowser });
        }
        string str = (string)this.browsers.get(paramWMQConnectionBrowser);
        if ("<NULL>".Equals(str)) {
          this.nullSelectors -= 1;
        }
        this.browsers.remove(paramWMQConnectionBrowser);
        updateSelector();
        int i = this.browsers.size();
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "removeBrowser(WMQConnectionBrowser)", java.lang.Integer.valueOf(i));
        }
        return i;
      }

      public void onMessage(ProviderMessage paramProviderMessage)
      {
        if (Trace.isOn) {
          Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "onMessage(ProviderMessage)", new object[] { paramProviderMessage });
        }
        try
        {
          if (this.poisonHandler == null) {
            // The poison handler is built on the first message after each rebuild. It keeps the
            // session and handle of the consumer that existed at that moment.
            this.poisonHandler = new WMQPoison(this.session, this.destination, this.consumer.getHobj(), null);
          }
          // Every received message is passed to the poison handler with the fixed code 2363.
          this.poisonHandler.handlePoisonMessage((WMQMessage)paramProviderMessage, 2363);
        }
        catch (JMSException localJMSException)
        {
          if (Trace.isOn) {
            Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "onMessage(ProviderMessage)", localJMSException);
          }
          // Logs only the exception text before the first colon. For example, "XYZ0001: detail" is
          // logged as "XYZ0001".
          string str = java.lang.Throwable.instancehelper_getMessage(localJMSException);
          int i = str.IndexOf(':');
          com.ibm.msg.client.commonservices.Log.Log.log(this, "onMessage", str.Substring(0, i), null);
        }
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "onMessage(ProviderMessage)");
        }
      }

      private void updateSelector()
      {
        if (Trace.isOn) {
          Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "updateSelector()");
        }
        // While any browser has a null selector, the consumer and session are closed and not rebuilt.
        {
          Iterator localIterator = this.browsers.values().iterator();
          // A consumer is built only when there is at least one browser and none has a null
          // selector.
          if (this.nullSelectors == 0 && localIterator.hasNext())
          {
            // The built selector joins every stored selector. For "a=1" and "b=2" it reads
            // NOT((a=1) OR (b=2)).
            java.lang.StringBuilder localStringBuilder = new java.lang.StringBuilder("NOT((");
            localStringBuilder.append((string)localIterator.next());
            localStringBuilder.append(")");
            while (localIterator.hasNext())
            {
              localStringBuilder.append(" OR (");
              localStringBuilder.append((string)localIterator.next());
              localStringBuilder.append(")");
            }
            localStringBuilder.append(")");
            // Closes the previous consumer and then its session before new ones are created. Close
            // errors are swallowed so that the rebuild still goes ahead.
            if (this.consumer != null) {
              try
              {
                this.consumer.close(false);
              }
              catch (JMSException) {}
            }
            if (this.session != null) {
              try
              {
                this.session.close(false);
              }
              catch (JMSException) {}
            }
            // The first key in the table's enumeration order supplies both the connection and the
            // properties for the new session. Which browser comes first depends on the hashtable's
            // ordering.
            WMQConnectionBrowser localWMQConnectionBrowser = (WMQConnectionBrowser)this.browsers.keys().nextElement();
            WMQConnection localWMQConnection = localWMQConnectionBrowser.getConnection();
            object localObject;
            try
            {
              // Works on a clone so that the acknowledge-mode change below does not alter the
              // browser's own properties. If cloning is not supported, the browser itself is used
              // and is changed.
              localObject = (JmsPropertyContext)localWMQConnectionBrowser.clone();
            }
            catch (java.lang.CloneNotSupportedException localCloneNotSupportedException)
            {
              if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "updateSelector()", localCloneNotSupportedException);
              }
              if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "updateSelector()", localCloneNotSupportedException);
              }
              localObject = localWMQConnectionBrowser;
            }
            ((JmsPropertyContext)localObject).setIntProperty("XMSC_ACKNOWLEDGE_MODE", 0);
            // Clears the handler so that the next message builds a new one bound to the session
            // and consumer created below.
            this.poisonHandler = null;
            // The session is created and started first. The consumer is then built on it with the
            // combined selector, and the listener is attached last, so messages reach onMessage
            // only once the new session and consumer exist.
            this.session = (WMQSession)localWMQConnection.createSession((JmsPropertyContext)localObject);
            this.session.start();
            this.consumer = new WMQMessageConsumer(this.destination, this.session, localStringBuilder.toString(), false, localWMQConnectionBrowser);
            this.consumer.setMessageListener(this);
          }
          else
          {
            // With no browsers left, or any with a null selector, the consumer and session are
            // closed, and close failures are ignored.
            if (this.consumer != null) {
              try
              {
                this.consumer.close(false);
              }
              catch (JMSException) {}
            }
            if (this.session != null) {
              try
              {
                this.session.close(false);
              }
              catch (JMSException) {}
            }
          }
        }
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageRetentionAgent", "updateSelector()");
        }
      }
    }
  }
}
