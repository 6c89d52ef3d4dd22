/*
 * Session-level part of a JMS provider session over a queue manager: it builds message objects for
 * each JMS body type and gives other classes in the package access to state the session shares
 * with its connection. Each factory builds a new message around the class-wide jmsStrings object
 * and returns it. The getters read the queue manager, session name, broker connection info and
 * response queue, or ask the connection or services manager each time. Tracing is guarded by
 * Trace.isOn throughout, so no trace calls are made when tracing is off. Connection failures found
 * while reading the message-selection setting are turned into unchecked exceptions.
 */
using System;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
  [Serializable]
  public partial class MQSession : WMQPropertyContext, ProviderSession, JMSAcknowledgePoint
  {
    /// <summary>
    /// Fixed identifier for the Serializable contract; changing it would stop earlier serialized
    /// session objects from matching this class.
    /// </summary>
    private const long serialVersionUID = 5764756656822339804L;

    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

    private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSession.java";

    private const int DEFAULT_BROKER_TIMEOUT = 120000;

    protected internal const int DEREGISTER_SHAREDQ_SUBSCRIBER = 5;

    protected internal const int DEREGISTER_SUBSCRIBER = 3;

    protected internal const int DIST_TRAN_NONE = 0;

    protected internal const int DIST_TRAN_RRS = 2;

    protected internal const int DIST_TRAN_XA = 1;

    internal static JMSStringResources jmsStringResources;

    private const int MQCA_QSG_NAME = 2040;

    /// <summary>
    /// Has a space on each side so it can go between other tokens of a command string without
    /// adding separators.
    /// </summary>
    private const string MQPS_Q_NAME_B = " MQPSQName ";

    /// <summary>
    /// Padded with spaces in the same way as MQPS_Q_NAME_B so it can be joined straight into a
    /// space-separated command.
    /// </summary>
    private const string MQPS_STREAM_NAME_B = " MQPSStreamName ";

    private const string PROBE_01 = "01";

    private const string PROBE_02 = "02";

    private const string PROBE_03 = "03";

    private const string PROBE_04 = "04";

    private const string PROBE_05 = "05";

    /// <summary>
    /// Ends with a space so a topic name can be appended directly; for a topic "a/b" the text
    /// becomes the prefix followed by "a/b" with no separator to add.
    /// </summary>
    protected internal const string PUBLISH_CMD_PREFIX = "MQPSCommand Publish MQPSTopic ";

    protected internal const int REGISTER_SHAREDQ_SUBSCRIBER = 4;

    protected internal const int REGISTER_SUBSCRIBER = 2;

    /// <summary>
    /// The state codes are 0, 1 and 2; STATE_STOPPED is 0, the default value of an int field, so
    /// the state field reads as stopped until something assigns it.
    /// </summary>
    private const int STATE_CLOSED = 2;

    private const int STATE_STARTED = 1;

    private const int STATE_STOPPED = 0;

    protected internal int acknowledgeMode;

    private SessionAsyncHelper asyncHelper;

    internal BrokerConnectionInfo brokerConnectionInfo;

    protected internal int brkOptLevel;

    private bool brokerListenerSet;

    private MQGetMessageOptions brokerReponseGmo;

    private int brokerTimeout;

    private MQQueue cbInputQueue;

    protected internal int checkInterval;

    private bool commitRequired;

    private object commitLock;

    protected internal MQConnection connection;

    private string deadLetterQueue;

    private int distTransactionMode;

    private bool ITXSupportChecked;

    private bool ITXSupported;

    private string lastQueueName;

    private bool mapNameStyle;

    private Vector messageConsumers;

    private ProviderMessageListener messageListener;

    private bool calledByAsf;

    private Vector messageProducers;

    private string messageQueueName;

    private JMSServicesMgr mqServices;

    protected internal string nondur_subscribeQ;

    private bool optimisticPublication;

    private bool outcomeNotification;

    protected internal bool persistenceFromMD;

    private bool playNice;

    private int processDuration;

    protected internal int publishCount;

    protected internal bool pubsubInit;

    private MQQueueManager qm;

    private int receiveIsolation;

    protected internal MQQueue replyQ;

    private string resolvedQmName;

    private string resolvedQSGName;

    protected internal byte[] responseCorrelId;

    protected internal int responseInterval;

    protected internal bool responseOnCommit;

    protected internal long responsePutTime;

    protected internal bool responsePending;

    protected internal byte[] sessionName;

    private int state;

    private object stateChangeSem;

    protected internal string SUBSCRIBE_CMD_POSTFIX;

    protected internal bool transacted;

    private object transactionLock;

    private object brokerResponseLock;

    internal static bool assertionsDisabled;

    public virtual ProviderBytesMessage createBytesMessage()
    {
      // The entry and exit calls are both guarded by Trace.isOn, and the exit call records the
      // message that was created; the other factories follow the same pattern.
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBytesMessage()");
      }
      // Every factory builds a new message on each call and passes in the class-wide jmsStrings
      // object; none of them adds the message to session state.
      JMSBytesMessage message = new JMSBytesMessage(MQSession.jmsStrings);
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBytesMessage()", message);
      }
      return message;
    }

    public virtual ProviderMapMessage createMapMessage()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMapMessage()");
      }
      JMSMapMessage message = new JMSMapMessage(MQSession.jmsStrings);
      // The session's mapNameStyle flag is copied into the message when it is created, so later
      // changes to the session flag do not affect map messages that already exist.
      message.mapNameStyle = mapNameStyle;
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMapMessage()", message);
      }
      return message;
    }

    public virtual ProviderMessage createMessage()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMessage()");
      }
      // A plain JMS message has no body, so createMessage returns the null-body message type
      // rather than one of the typed messages.
      JMSNullMessage message = new JMSNullMessage(MQSession.jmsStrings);
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMessage()", message);
      }
      return message;
    }

    public virtual ProviderObjectMessage createObjectMessage()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createObjectMessage()");
      }
      JMSObjectMessage message = new JMSObjectMessage(MQSession.jmsStrings);
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createObjectMessage()", message);
      }
      return message;
    }

    public virtual ProviderStreamMessage createStreamMessage()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createStreamMessage()");
      }
      JMSStreamMessage message = new JMSStreamMessage(MQSession.jmsStrings);
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createStreamMessage()", message);
      }
      return message;
    }

    public virtual ProviderTextMessage createTextMessage()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTextMessage()");
      }
      JMSTextMessage message = new JMSTextMessage(MQSession.jmsStrings);
      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTextMessage()", message);
      }
      return message;
    }

    protected internal virtual int getConnectionMsgSelection()
    {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionMsgSelection()");
      }
      try
      {
        // The setting is read from the connection on every call, not cached in the session, so a
        // change on the connection shows up at once.
        int msgSelection = connection.getMsgSelection();
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionMsgSelection()", java.lang.Integer.valueOf(msgSelection));
        }
        return msgSelection;
      }
      catch (JMSException je)
      {
        if (Trace.isOn)
        {
          Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionMsgSelection()", je);
        }
        // The checked JMSException becomes an unchecked RuntimeException that carries only the key
        // "MQJMS1016", so the first exception is not attached as a cause and appears only in the
        // catch trace.
        RuntimeException re = new RuntimeException("MQJMS1016");
        if (Trace.isOn)
        {
          Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionMsgSelection()", re);
        }
        throw re;
      }
    }

    protected internal MQQueueManager getQM()
    {
      if (Trace.isOn)
      {
        // Returns the session's queue manager field as it is; it can be null, as getQMName allows
        // for, and this getter does not check for that case.
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getQM()", "getter", qm);
      }
      return qm;
    }

    protected internal int getFailIfQuiesce()
    {
      // Needs connection to be set, because the call goes to it with no null check; the value is
      // read again from the connection on each call.
      int failIfQuiesce = connection.getFailIfQuiesce();
      if (Trace.isOn)
      {
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getFailIfQuiesce()", "getter", java.lang.Integer.valueOf(failIfQuiesce));
      }
      return failIfQuiesce;
    }

    protected internal string getQMName()
    {
      // When no queue manager is set, this returns null instead of failing, so callers must handle
      // a null name.
      string qmName = qm != null ? qm.name : null;
      if (Trace.isOn)
      {
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getQMName()", "getter", qmName);
      }
      return qmName;
    }

    protected internal virtual byte[] getSessionName()
    {
      if (Trace.isOn)
      {
        // The array returned is the session's own instance, not a copy, so a caller that changes
        // its bytes changes the session name.
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getSessionName()", "getter", sessionName);
      }
      return sessionName;
    }

    protected internal virtual BrokerConnectionInfo getBrk()
    {
      if (Trace.isOn)
      {
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getBrk()", "getter", brokerConnectionInfo);
      }
      // Returns the stored broker connection info with no lazy setup; callers see whatever has
      // been assigned to brokerConnectionInfo, which may be null.
      return brokerConnectionInfo;
    }

    protected internal virtual MQQueue getResponseQueue()
    {
      // The response queue is not held in a field; getServicesMgr is asked for it on each call,
      // with this session passed in, and the result is traced before it is returned.
      MQQueue responseQueue = getServicesMgr().getResponseQueue(this);
      if (Trace.isOn)
      {
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getResponseQueue()", "getter", responseQueue);
      }
      return responseQueue;
    }
  }
}
