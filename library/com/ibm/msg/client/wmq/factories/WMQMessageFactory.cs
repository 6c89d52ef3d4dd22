/*
 * Creates empty provider-level messages (bytes, map, plain, object, stream, text) for a session
 * and picks the concrete message class from the runtime type of the session passed in. Each create
 * method runs the same ladder of tests. A WMQSession gets a freshly constructed WMQ message, and
 * an MQSession or SessionImpl is asked to build its own message. A null session yields a transient
 * message, and any other session falls back to a WMQ message. convertMessageUsingSession later
 * turns a transient message into a session-specific one through the same ladder of session types,
 * and no state is kept between calls.
 */
using System;
using java.io;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.@internal;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.wmq.messages;
using com.ibm.msg.client.wmq.v6.direct;
using com.ibm.msg.client.wmq.v6.direct.@internal;
using com.ibm.msg.client.wmq.v6.jms;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using javax.jms;
namespace com.ibm.msg.client.wmq.factories
{
    /// <summary>
    /// Stateless implementation of ProviderMessageFactory. One instance can serve any number of
    /// sessions, because no method reads or writes instance fields.
    /// </summary>
    [Implements(new string[] {
        "com.ibm.msg.client.provider.ProviderMessageFactory"
    })]
    public class WMQMessageFactory : java.lang.Object, com.ibm.msg.client.provider.ProviderMessageFactory
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Version identifier that the static constructor writes to the trace once, at class
        // initialisation, and only if tracing is on at that moment.
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/WMQMessageFactory.java";

        // There is nothing to set up because the factory has no fields, so each create method
        // depends only on its session argument.
        [LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining)]
        public WMQMessageFactory()
        {
        }
        
        // Returns an empty bytes message whose class matches the session. The order of the tests
        // matters, because the first matching type wins. The is operator is false for null, so a
        // null session fails all three type tests and only then reaches the null branch. For
        // example, an MQSession takes the second branch and the session's own createBytesMessage
        // supplies the message, while a session of some fourth type gets a plain WMQBytesMessage.
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            34, 103, 250, 69, 104, 102,
            103, 178, 162, 104, 108, 103,
            178, 162, 104, 108, 103, 178,
            162, 99, 102, 103, 178, 194,
            102, 103, 178
        })]
        public virtual ProviderBytesMessage createBytesMessage(ProviderSession session)
        {
            // Trace.isOn is checked before every trace call, so the argument array is built only
            // when tracing is active.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", new object[] {
                session
                });
            }
            // For a WMQ session the message is simply constructed with no session-side work.
            // Compare createMapMessage, where this branch also copies a session property onto the
            // message.
            if (session is WMQSession)
            {
                WMQBytesMessage wmqMessage = new WMQBytesMessage();
                if (Trace.isOn)
                {
                    // The last integer passed to Trace.exit is different at each return, 1 to 5 in
                    // branch order, so a trace shows which branch produced the result.
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            // MQSession and SessionImpl build the message themselves. The factory only forwards
            // the call and passes back whatever the session returns, along with any JMSException
            // the session throws.
            if (session is MQSession)
            {
                ProviderBytesMessage sessionMessage = ((MQSession)session).createBytesMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderBytesMessage sessionMessage = ((SessionImpl)session).createBytesMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            // Without a session there is no session type to match, so a transient message is
            // returned. convertMessageUsingSession can turn it into a session-specific message
            // once a session is known.
            if (session == null)
            {
                TransientBytesMessage transientMessage = new TransientBytesMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            // Fallback for a non-null session of a type not tested above, which is handled the
            // same way as a WMQSession.
            WMQBytesMessage defaultMessage = new WMQBytesMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createBytesMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }

        // Uses the same ladder as createBytesMessage to produce map messages. The only difference
        // is the extra setting in the WMQSession branch.
        [LineNumberTable(new byte[] {
            91, 103, 250, 69, 104, 102,
            145, 108, 103, 178, 162, 104,
            108, 103, 178, 162, 104, 108,
            103, 178, 162, 99, 102, 103,
            178, 162, 102, 103, 178
        }), Throws(new string[] {
            "javax.jms.JMSException"
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ProviderMapMessage createMapMessage(ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", new object[] {
                session
                });
            }
            if (session is WMQSession)
            {
                WMQMapMessage wmqMessage = new WMQMapMessage();
                // Reads the session's XMSC_WMQ_MAP_NAME_STYLE boolean and stores it on the
                // message, so the map's name style follows that session's configuration. The
                // fallback branch below does not do this, so a map message made for an
                // unrecognised session keeps whatever default WMQMapMessage has.
                bool mapNameStyle = ((WMQSession)session).getBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE");
                wmqMessage.setMapNameStyle(mapNameStyle);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            if (session is MQSession)
            {
                ProviderMapMessage sessionMessage = ((MQSession)session).createMapMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderMapMessage sessionMessage = ((SessionImpl)session).createMapMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            if (session == null)
            {
                TransientMapMessage transientMessage = new TransientMapMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            WMQMapMessage defaultMessage = new WMQMapMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMapMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }
        
        // Uses the same ladder to produce a message with no typed body. WMQ and fallback sessions
        // get a WMQNullMessage, a null session gets a TransientMessage, and MQSession and
        // SessionImpl supply their own createMessage result.
        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "javax.jms.JMSException"
        }), LineNumberTable(new byte[] {
            160, 86, 103, 250, 69, 104,
            102, 103, 178, 162, 104, 108,
            103, 178, 162, 104, 108, 103,
            178, 162, 99, 102, 103, 178,
            194, 102, 103, 178
        })]
        public virtual ProviderMessage createMessage(ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", new object[] {
                session
                });
            }
            if (session is WMQSession)
            {
                WMQNullMessage wmqMessage = new WMQNullMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            if (session is MQSession)
            {
                // Here the MQSession decides the concrete class, and the factory sees the result
                // only through the ProviderMessage interface.
                ProviderMessage sessionMessage = ((MQSession)session).createMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderMessage sessionMessage = ((SessionImpl)session).createMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            if (session == null)
            {
                // This result is exactly the type that convertMessageUsingSession tests for, so a
                // message created here without a session can be converted once a session exists.
                TransientMessage transientMessage = new TransientMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            WMQNullMessage defaultMessage = new WMQNullMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }
        
        // Uses the same ladder to produce object messages. No object is placed in the result, so
        // setting the body is left to the caller.
        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "javax.jms.JMSException"
        }), LineNumberTable(new byte[] {
            160, 143, 103, 250, 69, 104,
            102, 103, 178, 162, 104, 108,
            103, 178, 162, 104, 108, 103,
            178, 162, 99, 102, 103, 178,
            162, 102, 103, 178
        })]
        public virtual ProviderObjectMessage createObjectMessage(ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", new object[] {
                session
                });
            }
            if (session is WMQSession)
            {
                WMQObjectMessage wmqMessage = new WMQObjectMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            if (session is MQSession)
            {
                ProviderObjectMessage sessionMessage = ((MQSession)session).createObjectMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderObjectMessage sessionMessage = ((SessionImpl)session).createObjectMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            if (session == null)
            {
                TransientObjectMessage transientMessage = new TransientObjectMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            WMQObjectMessage defaultMessage = new WMQObjectMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createObjectMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }
        
        // Uses the same ladder to produce stream messages, returning a TransientStreamMessage when
        // the session is null.
        [LineNumberTable(new byte[] {
            160, 199, 103, 250, 69, 104,
            102, 103, 178, 162, 104, 108,
            103, 178, 162, 104, 108, 103,
            178, 162, 99, 102, 103, 178,
            162, 102, 103, 178
        }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "javax.jms.JMSException"
        })]
        public virtual ProviderStreamMessage createStreamMessage(ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", new object[] {
                session
                });
            }
            if (session is WMQSession)
            {
                WMQStreamMessage wmqMessage = new WMQStreamMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            if (session is MQSession)
            {
                ProviderStreamMessage sessionMessage = ((MQSession)session).createStreamMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderStreamMessage sessionMessage = ((SessionImpl)session).createStreamMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            if (session == null)
            {
                TransientStreamMessage transientMessage = new TransientStreamMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            WMQStreamMessage defaultMessage = new WMQStreamMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createStreamMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }
        
        // Uses the same ladder to produce text messages. The text body is left unset for the
        // caller to fill in.
        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "javax.jms.JMSException"
        }), LineNumberTable(new byte[] {
            160, 255, 103, 250, 69, 104,
            102, 103, 178, 162, 104, 108,
            103, 178, 162, 104, 108, 103,
            178, 162, 99, 102, 103, 178,
            162, 102, 103, 178
        })]
        public virtual ProviderTextMessage createTextMessage(ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", new object[] {
                session
                });
            }
            if (session is WMQSession)
            {
                WMQTextMessage wmqMessage = new WMQTextMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", wmqMessage, 1);
                }
                return wmqMessage;
            }
            if (session is MQSession)
            {
                ProviderTextMessage sessionMessage = ((MQSession)session).createTextMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", sessionMessage, 2);
                }
                return sessionMessage;
            }
            if (session is SessionImpl)
            {
                ProviderTextMessage sessionMessage = ((SessionImpl)session).createTextMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", sessionMessage, 3);
                }
                return sessionMessage;
            }
            if (session == null)
            {
                TransientTextMessage transientMessage = new TransientTextMessage();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", transientMessage, 4);
                }
                return transientMessage;
            }
            WMQTextMessage defaultMessage = new WMQTextMessage();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "createTextMessage(ProviderSession)", defaultMessage, 5);
            }
            return defaultMessage;
        }
        
        // Rebinds a message to a session. Only TransientMessage instances are converted. Any other
        // message comes back as the same reference, and so does a null message, because is is
        // false for null. A transient message is converted by the method that matches the session
        // type, checked in the same order as in the create methods.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            161, 56, 103, 254, 69, 136,
            103, 178, 226, 70, 104, 109,
            103, 178, 162, 104, 109, 103,
            178, 162, 104, 109, 103, 178,
            194, 109, 103, 178
        }), Throws(new string[] {
            "javax.jms.JMSException"
        })]
        public virtual ProviderMessage convertMessageUsingSession(ProviderMessage message, ProviderSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", new object[] {
                message,
                session
                });
            }
            if (!(message is TransientMessage))
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", message, 1);
                }
                return message;
            }
            // This cast cannot fail, because the test above has already returned every message
            // that is not a TransientMessage.
            TransientMessage transientMessage = (TransientMessage)(object)message;
            ProviderMessage converted;
            // The session is also passed into each convert call, so the conversion itself can read
            // from it.
            if (session is WMQSession)
            {
                converted = transientMessage.convertIntoWMQMessage(session);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", converted, 2);
                }
                return converted;
            }
            if (session is MQSession)
            {
                converted = transientMessage.convertIntoMQMessage(session);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", converted, 3);
                }
                return converted;
            }
            if (session is SessionImpl)
            {
                converted = transientMessage.convertIntoRTTMessage(session);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", converted, 4);
                }
                return converted;
            }
            // Any other session, including null, falls through to the WMQ conversion. This mirrors
            // the WMQ fallback of the create methods, but unlike the create methods a null session
            // gets no branch of its own here. For example, converting a transient message with a
            // null session calls convertIntoWMQMessage(null), and what happens then is decided by
            // the transient message class.
            converted = transientMessage.convertIntoWMQMessage(session);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageFactory", "convertMessageUsingSession(ProviderMessage,ProviderSession)", converted, 5);
            }
            return converted;
        }
        
        // Runs once, when the class is first initialised. It records the version identifier in the
        // trace only if tracing is already on at that moment.
        [LineNumberTable(new byte[] {
            8, 103, 187
        })]
        static WMQMessageFactory()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.factories.WMQMessageFactory", "static", "SCCS id", sccsid);
            }
        }
    }
}
