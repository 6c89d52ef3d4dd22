/*
 * Builds a message consumer for either a topic subscription or a point-to-point queue. Both
 * constructors first reset every field to the same defaults and record the session and destination
 * settings. They then build the get, browse, accept and delete option bit sets and decide whether
 * to read in browse mode. Next they inquire the queue for a backout threshold and a backout queue
 * name, using the session's DLQ name when that name is blank. A deliveryMode property of 3 on a
 * queue that is not NPM class high makes either constructor throw InvalidDestinationException with
 * reason MQJMS0003.
 */
using System;
using IKVM.Attributes;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.jms;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQMessageConsumer : WMQPropertyContext
    {
        /// <summary>
        /// Publish/subscribe constructor: the queue, name, correlation id, noLocal flag,
        /// shared-queue flag and selector all come from the subscription, not from the destination.
        /// </summary>
        [ThrowsAttribute(new[] {
        @"javax.jms.JMSException"})]
        [LineNumberTable(new byte[] {
        158, 239, 99, 233, 158, 90, 231, 70, 232, 72, 
        167, 231, 71, 231, 78, 231, 71, 231, 69, 167, 
        167, 167, 231, 76, 139, 103, 139, 171, 231, 69, 
        168, 167, 231, 70, 231, 71, 167, 167, 231, 71, 
        231, 69, 167, 231, 70, 231, 70, 231, 161, 31, 
        103, 255, 22, 69, 163, 199, 167, 103, 108, 103, 
        135, 111, 223, 33, 108, 108, 108, 140, 167, 135, 
        135, 103, 191, 7, 114, 103, 140, 103, 130, 103, 
        140, 231, 69, 251, 85, 226, 46, 98, 103, 243, 
        71, 103, 135, 103, 179, 200, 107, 103, 130, 231, 
        71, 114, 104, 112, 153, 198, 136, 138, 103, 191, 
        30, 100, 136, 105, 104, 130, 255, 6, 74, 226, 
        57, 98, 103, 243, 76, 140, 136, 108, 194, 172, 
        145, 111, 114, 178, 110, 119, 114, 114, 242, 70, 
        167, 235, 72, 127, 2, 103, 140, 231, 72, 113, 
        104, 144, 103, 135, 104, 113, 130, 177, 103, 105, 
        107, 103, 179, 200, 103, 176
        })]
        protected internal MQMessageConsumer(WMQDestination topicSpec, MQSession session, MQSubscription subscription, bool transacted, int acknowledgeModeP) : base(null)
        {
            // Both constructors start with this same block of field defaults. These are the values
            // left in place when the later queue inquiry fails: backout threshold 20, five async
            // attempts and no backout queue.
            int _transacted = transacted ? 1 : 0;
            backoutRetryQueue = null;
            backoutThreshold = 20;
            baseQueueName = null;
            closed = false;
            closing = false;
            listener = null;
            maxAsyncAttempts = 5;
            messageSelector = null;
            mqDLQName = null;
            name = null;
            needsRestart = true;
            nextGenSeenList = new java.util.Hashtable();
            noLocal = false;
            nullValue = new Object();
            prevGenSeenList = new java.util.Hashtable();
            queue = null;
            rescanTimeMillis = 0L;
            running = true;
            selectorSet = false;
            this.session = null;
            setForPTP = false;
            setForPubSub = false;
            shared_queue = false;
            subscriberId = null;
            this.subscription = null;
            syncPoint = 1;
            type = 0;
            useBrowse = false;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)", new Object[] {
                topicSpec,
                    session,
                    subscription,
                    java.lang.Boolean.valueOf(_transacted != 0),
                    java.lang.Integer.valueOf(acknowledgeModeP)
                    });
            this.destination = topicSpec;
            setForPubSub = true;
            int _acknowledgeMode = session.getAcknowledgeMode();
            // queue may be null here, which is why the trace below checks it. A null queue makes
            // the inquiry further down fail into its catch block, and the deliveryMode check then
            // rejects it.
            queue = subscription.getSubscriberQueue();
            this.session = session;
            this.transacted = _transacted != 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn && queue != null)
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append(queue).append("(").append(queue.name).append(")").toString(), null);
            noLocal = subscription.getNoLocal();
            name = subscription.getQueueName();
            subscriberId = subscription.getCorrelationId();
            shared_queue = subscription.isSharedQueue();
            String _selector = subscription.getSelector();
            this.subscription = subscription;
            acknowledgeMode = _acknowledgeMode;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Queue name = ").append(name).toString(), null);
            // Durability is judged only by the queue name prefix. A name such as "SYSTEM.JMS.D.X"
            // marks the consumer durable, and any other name marks it non-durable.
            if (name.StartsWith("SYSTEM.JMS.D."))
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "durable set to TRUE", null);
                durable = true;
            }
            else
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "durable set to FALSE", null);
                durable = false;
            }

            // If the subscription's selector is rejected, session and queue are cleared before the
            // exception is rethrown, so the half-built consumer keeps no references to them.
            try
            {
                setMessageSelector(_selector);
            }
            catch (global::javax.jms.JMSException _e)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)", _e, 1);
                this.session = null;
                queue = null;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)", _e, 1);
                throw _e;
            }

            // selectorSet is true only for a non-null, non-empty selector. It feeds the
            // browse-mode decision further down.
            if (_selector == null || _selector.Length == 0)
                selectorSet = false;
            else
                selectorSet = true;
            int[] _ia;
            String _borq = null;

            try
            {
                // The first inquired integer becomes the backout threshold and the second becomes
                // the queue type. The backout queue name is read separately through
                // getAttributeString with a 48-byte length.
                _ia = new int[] {
            22,
                20
            };
                int[] _intAttrs = new int[2];
                queue.inquire(_ia, _intAttrs, null);
                _borq = (queue.getAttributeString(2019, 48)).Trim();
                int _threshold = _intAttrs[0];
                backoutThreshold = _threshold;
                type = _intAttrs[1];
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("returned from inquire, threshold = ").append(_threshold).append(", borq = '").append(_borq).append("'").toString(), null);
                // A threshold of 0 leaves maxAsyncAttempts at its default of 5. A threshold of 3
                // sets both backoutThreshold and maxAsyncAttempts to 3.
                if (_threshold != 0)
                    maxAsyncAttempts = _threshold;

                // After trimming, an empty backout queue name falls back to the session's DLQ
                // name.
                if (_borq.Length != 0)
                    backoutRetryQueue = _borq;
                else
                    backoutRetryQueue = session.getDLQName();
            }
            catch (Exception _e)
            {
                // Any failure in the inquiry is traced and swallowed, so construction continues
                // with whatever values were set before the failure.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)", _e, 2);

            }

            gmo = new MQGetMessageOptions(true);
            // Consumers on a shared queue get match option 2 on their get options. All other
            // consumers match nothing (0).
            if (shared_queue)
                gmo.matchOptions = 2;
            else
                gmo.matchOptions = 0;

            // getOptions is captured here, before the failIfQuiesce bit is added below, so that
            // bit is added to getOptions as well as to gmo.options.
            getOptions = gmo.options;
            // The browse, accept and delete sets are ORed onto their current values rather than
            // assigned, so any bits they already hold are kept.
            browseOptions = browseOptions | 16;
            acceptOptions = acceptOptions | 320;
            deleteOptions = deleteOptions | 324;
            // When the destination's failIfQuiesce property is 1, bit 8192 is added to all five
            // option sets.
            if (topicSpec.getIntProperty("failIfQuiesce") == 1)
            {
                gmo.options |= 8192;
                getOptions |= 8192;
                browseOptions |= 8192;
                acceptOptions |= 8192;
                deleteOptions |= 8192;
            }

            // This must run before the browse-mode test below, because that test reads the
            // syncPoint value this call leaves behind.
            setSyncpointBehaviour(false);
            baseMessage = new MQJMSMessage();
            // Browse mode is used only when messages must be filtered (by noLocal or a selector),
            // the session uses sparse subscriptions, and syncPoint is not 3.
            if (noLocal == true || selectorSet == true)
            {
                if (session.getSparseSubscriptions() && syncPoint != 3)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "browse mode", null);
                    useBrowse = true;
                }
            }

            // Only for deliveryMode 3: a missing subscriber queue, or one that is not NPM class
            // high, is rejected.
            if (topicSpec.getIntProperty("deliveryMode") == 3)
            {
                MQQueue _rq = subscription.getSubscriberQueue();
                if (_rq == null || _rq.isNPMClassHigh() == false)
                {
                    // Before throwing, the fields are cleared and the subscription is closed
                    // through the connection's subscription engine, using the durable or
                    // non-durable close to match the subscription.
                    this.session = null;
                    queue = null;
                    if (subscription.isDurable())
                        session.connection.getSubscriptionEngine().closeDurableSubscription(subscription);
                    else
                        session.connection.getSubscriptionEngine().closeSubscription(subscription);
                    // _borq is reused here to hold the error text looked up for MQJMS0003.
                    String _reason = "MQJMS0003";
                    _borq = ConfigEnvironment.getErrorMessage(_reason);
                    global::javax.jms.InvalidDestinationException _newE = new global::javax.jms.InvalidDestinationException(_borq, _reason);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)", _newE, 2);
                    throw _newE;
                }
            }

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,MQSession,MQSubscription,boolean,int)");
        }
        /// <summary>
        /// Point-to-point constructor: the selector and queue are passed in directly, and the
        /// rescan interval comes from the session's connection.
        /// </summary>
        [ThrowsAttribute(new[] {
        @"javax.jms.JMSException"})]
        [LineNumberTable(new byte[] {
        159, 47, 67, 233, 159, 91, 231, 70, 232, 72, 
        167, 231, 71, 231, 78, 231, 71, 231, 69, 167, 
        167, 167, 231, 76, 139, 103, 139, 171, 231, 69, 
        168, 167, 231, 70, 231, 71, 167, 167, 231, 71, 
        231, 69, 167, 231, 70, 231, 70, 231, 94, 103, 
        255, 27, 70, 163, 199, 135, 168, 235, 70, 172, 
        179, 110, 119, 114, 114, 242, 69, 140, 217, 104, 
        236, 73, 112, 135, 226, 71, 242, 73, 110, 107, 
        102, 104, 106, 103, 211, 200, 103, 103, 104, 231, 
        71, 135, 145, 111, 114, 242, 69, 102, 162, 115, 
        103, 191, 7, 117, 104, 137, 108, 103, 140, 139, 
        180, 214, 103, 109, 136, 154, 108, 103, 103, 103, 
        186, 141, 247, 83, 255, 41, 47, 98, 103, 243, 
        70, 103, 115, 120, 125, 111, 126, 126, 178, 223, 
        19, 191, 31, 136, 134, 103, 255, 50, 70, 168, 
        100, 136, 104, 103, 130, 255, 26, 89, 226, 43, 
        98, 103, 211, 103, 211, 136, 98, 103, 243, 72, 
        103, 208
        })]
        protected internal MQMessageConsumer(WMQDestination queueSpec, String selectorString, MQQueue queue, bool transacted, int acknowledgeModeP, MQSession session) : base(null)
        {
            int _transacted = transacted ? 1 : 0;
            backoutRetryQueue = null;
            backoutThreshold = 20;
            baseQueueName = null;
            closed = false;
            closing = false;
            listener = null;
            maxAsyncAttempts = 5;
            messageSelector = null;
            mqDLQName = null;
            name = null;
            needsRestart = true;
            nextGenSeenList = new java.util.Hashtable();
            noLocal = false;
            nullValue = new Object();
            prevGenSeenList = new java.util.Hashtable();
            this.queue = null;
            rescanTimeMillis = 0L;
            running = true;
            selectorSet = false;
            this.session = null;
            setForPTP = false;
            setForPubSub = false;
            shared_queue = false;
            subscriberId = null;
            subscription = null;
            syncPoint = 1;
            type = 0;
            useBrowse = false;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", new Object[] {
                queueSpec,
                    selectorString,
                    queue,
                    java.lang.Boolean.valueOf(_transacted != 0),
                    java.lang.Integer.valueOf(acknowledgeModeP),
                    session
                    });
            destination = queueSpec;
            setForPTP = true;
            int _acknowledgeMode = session.getAcknowledgeMode();
            baseMessage = new MQJMSMessage();
            gmo = new MQGetMessageOptions(true);
            rescanTimeInterval = session.connection.getRescanInterval();
            if (queueSpec.getIntProperty("failIfQuiesce") == 1)
            {
                gmo.options |= 8192;
                browseOptions |= 8192;
                acceptOptions |= 8192;
                deleteOptions |= 8192;
            }

            // If setMessageSelector does not report a special case, matchOptions is reset to 0.
            // This way only a special-case selector's match options are kept on gmo.
            gmo.matchOptions = 0;
            specialCase = setMessageSelector(selectorString, baseMessage, gmo);
            if (!specialCase)
                gmo.matchOptions = 0;

            // A blank or null selector never browses. Any other selector browses unless it is a
            // special case: "" gives false, and a selector that is not a special case gives true.
            if (selectorString == null || selectorString.Trim().Length == 0)
                useBrowse = false;
            else
                useBrowse = specialCase ? false : true;

            string _reason;
            String _borq;
            // This check runs before queue and session are stored, and it is skipped when queue is
            // null. Unlike the subscription constructor, it closes nothing before throwing.
            if (queueSpec.getIntProperty("deliveryMode") == 3 && queue != null && !queue.isNPMClassHigh())
            {
                _reason = "MQJMS0003";
                _borq = ConfigEnvironment.getErrorMessage(_reason);
                global::javax.jms.InvalidDestinationException _newE = new global::javax.jms.InvalidDestinationException(_borq, _reason);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", _newE, 1);
                throw _newE;
            }

            this.queue = queue;
            acknowledgeMode = _acknowledgeMode;
            this.session = session;
            this.transacted = _transacted != 0;
            // Called only after transacted and session are stored, since these are set on the
            // lines just before it.
            setSyncpointBehaviour(true);
            getOptions = gmo.options;
            browseOptions = browseOptions | 16;
            acceptOptions = acceptOptions | 320;
            deleteOptions = deleteOptions | 324;
            int[] _ia;
            try
            {
                // The queue type is read first because it decides whether the backout values come
                // from this queue or from the queue it resolves to.
                type = Utils.inquireInt(this.queue, 20);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("queue type: ").append(type).toString(), null);
                // One integer (the threshold) and one 48-byte character value (the backout queue
                // name) are requested. Their results land in _intAttrs[0] and _charAttrs.
                _ia = new int[] {
                    22,
                    2019
                };
                int[] _intAttrs = new int[1];
                byte[] _charAttrs = new byte[48];
                // The trace describes type 3 as an alias queue. For that type the attributes are
                // read from the queue it names, not from the queue itself.
                if (type == 3)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QUEUE is an ALIAS queue, checking TARGQ", null);
                    // The useDefaultBOValues property is registered with a default of false. When
                    // it is true, the target queue is never opened, the buffers stay zero-filled,
                    // and the defaults below apply.
                    com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(useDefaultBOValues, false);
                    if (!com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanPropertyObject(useDefaultBOValues).booleanValue())
                    {
                        baseQueueName = Utils.inquireString(this.queue, 2002);
                        try
                        {
                            int _openOptions = 8224;
                            int[] _selectors = {
                                20
                                };
                            int[] _intValues = {
                                0
                                };
                            // The target queue is opened with options 8224. If its inquired type
                            // is 7, it is closed and reopened with options 8232 before the backout
                            // attributes are read. The queue is closed once they have been read.
                            MQQueue _checkQ = session.getQM().accessQueue(baseQueueName, _openOptions);
                            _checkQ.inquire(_selectors, _intValues, null);
                            if (_intValues[0] == 7)
                            {
                                _checkQ.close();
                                int _openOptionsAlt = 8232;
                                _checkQ = session.getQM().accessQueue(baseQueueName, _openOptionsAlt);
                            }

                            _checkQ.inquire(_ia, _intAttrs, _charAttrs);
                            _checkQ.close();
                        }
                        catch (com.ibm.mq.MQException _e)
                        {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", _e, 1);
                            // An MQException while checking the target queue is logged as
                            // MQJMS1115 with the base and destination names, the current
                            // threshold, and the completion and reason codes. The buffers stay
                            // zero-filled and construction continues.
                            java.util.HashMap _inserts = new java.util.HashMap();
                            _inserts.put("XMSC_INSERT_DESTINATION_NAME", baseQueueName);
                            _inserts.put("XMSC_INSERT_STRING", destination.getName());
                            _inserts.put("XMSC_INSERT_VALUE", new java.lang.Integer(backoutThreshold));
                            _inserts.put("XMSC_INSERT_EXCEPTION", _e);
                            _inserts.put("XMSC_INSERT_COMP_CODE", new java.lang.Integer(_e.getCompCode()));
                            _inserts.put("XMSC_INSERT_REASON", new java.lang.Integer(_e.getReason()));
                            com.ibm.msg.client.commonservices.Log.Log.log(this, "MQMessageConsumer(WMQDestination,String,MQQueue,boolean,int,MQSession)", "MQJMS1115", _inserts);
                        }
                    }
                }
                else
                {
                    queue.inquire(_ia, _intAttrs, _charAttrs);
                }

                // Trimming both spaces and zero bytes means a padded or zero-filled buffer gives
                // an empty name. For example, after a failed target-queue check the name is empty
                // and the session DLQ is used, while the threshold of 0 sets backoutThreshold to 0
                // and leaves maxAsyncAttempts at 5.
                _borq = java.lang.String.newhelper(_charAttrs).Trim(' ', '\0');
                int _threshold = _intAttrs[0];
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("returned from inquire, threshold = ").append(_threshold).append(", borq = '").append(_borq).append("'").append(" type: ").append(type).toString(), null);
                backoutThreshold = _threshold;
                if (_threshold != 0)
                    maxAsyncAttempts = _threshold;

                if (_borq.Length != 0)
                    backoutRetryQueue = _borq;
                else
                    backoutRetryQueue = session.getDLQName();
            }
            catch (java.lang.RuntimeException _e)
            {
                // Runtime exceptions from the inquiry are rethrown and abort construction.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", _e, 2);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", _e, 2);
                throw _e;
            }
            catch (java.lang.Exception _e)
            {
                // Other checked exceptions are only traced, so the consumer is built with the
                // values set before the failure (for example, type 0 if the first inquiry failed).
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)", _e, 3);
            }

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "<init>(WMQDestination,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,boolean,int,MQSession)");
        }
    }
}
