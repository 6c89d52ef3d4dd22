#region namespace
namespace com.ibm.mq.jms {
    #region using
    using ikvm.@internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using System.IO;
    using java.io;
    using java.lang;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using javax.jms;
    using com.ibm.mq.jms;
    #endregion 
    ///
    ///<summary> * Message queue browser. Extends the MQRoot class.
    ///</summary>
    [Serializable]
    [Implements(new string[]{"javax.jms.QueueBrowser", "com.ibm.msg.client.jms.JmsQueueBrowser"})]
    public class MQQueueBrowser : MQRoot, QueueBrowser, JmsQueueBrowser, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map {
        #region static constructor
        static MQQueueBrowser() {
            MQRoot.kg();
            // The source identification string is written only if tracing is on when the class is
            // first initialized. Turning trace on later does not emit it.
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jms.MQQueueBrowser", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueBrowser.java");
            }
        }
        #endregion
        #region static fields
        // Java serialization compares this value when reading a stream, so changing it stops
        // previously serialized browsers from being read.
        private const long serialVersionUID = -4384927316550942103L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        #endregion
        #region fields
        private JmsQueueBrowser commonQBrowser;
        #endregion
        #region methods
        public static void jp() {
        }

        ///
        ///<summary> * Constructs a browser object without a delegate. The delegate is added via the setDelegate method.</summary>
        ///
        internal MQQueueBrowser()
        {
            // The constructor leaves commonQBrowser null; setDelegate must be called before any
            // other instance method.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueBrowser", "<init>()");
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueBrowser", "<init>()");
            }
        }

        ///
        ///<summary> * Closes the browser.
        ///</summary>
        ///@throws javax.jms.JMSException if any error occurs during close.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void close() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueBrowser", "close()");
            }
            commonQBrowser.close();
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueBrowser", "close()");
            }
        }

        ///
        ///<summary> * Get an enumeration for all messages on the queue that match the selection criteria.
        ///</summary>
        ///@throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual java.util.Enumeration getEnumeration() {
            MQQueueEnumeration enums = new MQQueueEnumeration();
            // The delegate's enumeration is wrapped in MQQueueEnumeration. This getter records
            // only the result in the trace, with no entry or exit record.
            enums.setDelegate(commonQBrowser.getEnumeration());
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jms.MQQueueBrowser", "getEnumeration()", "getter", enums);
            }
            return enums;
        }

        ///
        ///<summary> * Gets the message selector of this browser.
        ///</summary>
        ///@return the message selector as a <code>string</code> * @throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual string getMessageSelector() {
            // The selector is returned exactly as the delegate reports it; this getter records
            // only the result in the trace.
            string selector = commonQBrowser.getMessageSelector();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jms.MQQueueBrowser", "getMessageSelector()", "getter", selector);
            }
            return selector;
        }

        ///
        ///<summary> * Gets the queue associated with this browser.
        ///</summary>
        ///@return the queue associated with this queue browser * @throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual Queue getQueue() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueBrowser", "getQueue()");
            }
            Queue queue = commonQBrowser.getQueue();
            object temp;
            // Temporary queues are wrapped in MQTemporaryQueue before being returned. Any other
            // queue is returned exactly as the delegate gave it.
            if (queue is TemporaryQueue) {
                MQTemporaryQueue.kk();
                temp = new MQTemporaryQueue((TemporaryQueue)queue);
            }
            else {
                temp = queue;
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueBrowser", "getQueue()", temp);
            }
            return (Queue)temp;
        }

        ///
        ///<summary> * Sets the delegate object 
        ///</summary>
        ///@param browser The delegate to set.
        ///
        internal virtual void setDelegate(JmsQueueBrowser browser) {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jms.MQQueueBrowser", "setDelegate(JmsQueueBrowser)", "setter", browser);
            }
            // Both fields must refer to the same object. The methods of this class use
            // commonQBrowser, while @delegate is the inherited field. Until this runs,
            // commonQBrowser is null, and close, getEnumeration, getMessageSelector and getQueue
            // throw NullReferenceException.
            commonQBrowser = browser;
            @delegate = browser;
        }
        #endregion
        #region implicit operators
        // Lets a browser be passed where the IKVM Serializable type is expected; the resulting
        // value only holds a reference to this instance.
        [HideFromJava]
        public static implicit operator Serializable(MQQueueBrowser a) {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = a;
            return serializable;
        }
        #endregion
        #region serialization
        #pragma warning disable 169, 414
        // this constructor is used to deserialize instances of this class
        [HideFromJava]
        protected MQQueueBrowser(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        #pragma warning restore 169, 414
        #endregion
    } // class MQQueueBrowser
} // namespace com.ibm.mq.jms
#endregion
