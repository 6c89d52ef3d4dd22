/*
 * Sends one text message to an IBM MQ queue, either through the MQ classes (SendMQ) or through the
 * MQ JMS client (SendJMS). Callers first set the connection details and body through the
 * properties and register extra settings with SetProperty or the two array properties, then call a
 * send method. Both send paths read the same fields and the same two dictionaries, which survive
 * between sends until ClearProperties empties them. Property values stay strings until a send
 * converts them, so bad values show up only as lines in the returned log, while the send itself
 * goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.ibm.msg.client.jms;
using javax.jms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MQPUT
{
    /// <summary>
    /// One instance describes one destination and one message body. SendMQ writes class-level
    /// MQEnvironment settings, so those settings are shared with anything else in the process that
    /// connects through the MQ classes.
    /// </summary>
    public class clsMQ
    {
        public struct PropValue
        {
            /// <summary>
            /// The key keeps the caller's casing and is used as the property name when a named
            /// property is sent. The type is stored uppercased by SetProperty. The value stays text
            /// until a send converts it.
            /// </summary>
            public string key, value, type;
        }

        /// <summary>
        /// Connection settings and message body, all empty strings by default. SendJMS passes
        /// UserID and PassWord to the factory only when they are not empty.
        /// </summary>
        String pPassWord, pUserID, pHostName, pChannel, pManager, pQueueName, pMessage;
        Int32 pPort;

        /// <summary>
        /// Both dictionaries are keyed by the uppercased key, so "Priority" and "PRIORITY" are the
        /// same entry. A second Add for that entry fails. Sends apply entries in dictionary
        /// enumeration order.
        /// </summary>
        Dictionary<String, PropValue> ConnProperties, MsgProperties;

        /// <summary>
        /// Reset to false by SetProperty, ClearProperties and the start of each send. It is set to
        /// true only after the put or send call has returned.
        /// </summary>
        Boolean pSuccesfullSend;

        /// <summary>
        /// Only SendMQ reads this flag. It sets the CCSID and the MQSTR format before the
        /// properties are applied, so a CCSID connection property or a FORMAT message property set
        /// later overrides it.
        /// </summary>
        public Boolean UseMQSTR;

        public clsMQ()
        {
            pPassWord = "";
            pUserID = "";
            pHostName = "";
            pChannel = "";
            pManager = "";
            // Used unless the Port property is set before sending.
            pPort = 1414;
            pQueueName = "";
            pMessage = "";

            ConnProperties = new Dictionary<String, PropValue>();
            MsgProperties = new Dictionary<String, PropValue>();

            pSuccesfullSend = false;
            UseMQSTR = false;
        }

        public Boolean SuccesfullSend
        {
            get
            {
                return pSuccesfullSend;
            }
        }

        /// <summary>
        /// The getter returns a snapshot in dictionary order, or null if building it throws. The
        /// setter adds to the existing entries and does not clear them first. Because the Boolean
        /// from SetProperty is discarded, an entry whose key already exists is skipped without
        /// notice.
        /// </summary>
        public PropValue[] MessageProperties
        {
            get
            {
                try
                {
                    PropValue[] ret = new PropValue[MsgProperties.Count];
                    for(Int32 i=0;i<ret.Length;i++)
                    {
                        // PropValue is a struct, so the array holds copies, and editing them does
                        // not change the stored entries.
                        ret[i]=MsgProperties.ElementAt(i).Value;
                    }

                    return ret;
                }
                catch (Exception F)
                {
                    return null;
                }
            }

            set
            {
                foreach (PropValue PV in value)
                {
                    SetProperty(PV.key, PV.value, PV.type);
                }
            }
        }

        /// <summary>
        /// Works like MessageProperties but reads and fills the connection dictionary, passing true
        /// to SetProperty.
        /// </summary>
        public PropValue[] ConnectionProperties
        {
            get
            {
                try
                {
                    PropValue[] ret = new PropValue[ConnProperties.Count];
                    for (Int32 i = 0; i < ret.Length; i++)
                    {
                        ret[i] = ConnProperties.ElementAt(i).Value;
                    }

                    return ret;
                }
                catch (Exception F)
                {
                    return null;
                }
            }

            set
            {
                foreach (PropValue PV in value)
                {
                    SetProperty(PV.key, PV.value, PV.type, true);
                }
            }
        }

        public String PassWord
        {
            get
            {
                return pPassWord;
            }

            set
            {
                pPassWord = value;
            }
        }

        public String UserID
        {
            get
            {
                return pUserID;
            }

            set
            {
                pUserID = value;
            }
        }

        public String HostName
        {
            get
            {
                return pHostName;
            }

            set
            {
                pHostName = value;
            }
        }

        public String Channel
        {
            get
            {
                return pChannel;
            }

            set
            {
                pChannel = value;
            }
        }

        public Int32 Port
        {
            get
            {
                return pPort;
            }

            set
            {
                pPort = value;
            }
        }

        public String Manager
        {
            get
            {
                return pManager;
            }

            set
            {
                pManager = value;
            }
        }

        public String QueueName
        {
            get
            {
                return pQueueName;
            }

            set
            {
                pQueueName = value;
            }
        }

        public String Message
        {
            get
            {
                return pMessage;
            }

            set
            {
                pMessage = value;
            }
        }

        /// <summary>
        /// Keeps the host, queue, credentials and body. Only the two property dictionaries and the
        /// success flag are reset.
        /// </summary>
        public Boolean ClearProperties()
        {
            try
            {
                pSuccesfullSend = false;
                ConnProperties.Clear();
                MsgProperties.Clear();

                return true;
            }
            catch(Exception F)
            {
                return false;
            }
        }

        /// <summary>
        /// For example, SetProperty("Priority","5") stores an entry under "PRIORITY" with type
        /// "STRING". A later SetProperty("priority","7") makes Add throw; that is caught and
        /// returns false, and the value 5 stays. A null key or type also returns false, because
        /// ToUpper throws. The default type "STRING" matters for FORMAT, REPLYTO, JMSREPLYTO and
        /// JMSDESTINATION, where the type picks the branch.
        /// </summary>
        public Boolean SetProperty(String key,String value,String type="STRING",Boolean ConnectionProperty=false)
        {
            try
            {
                pSuccesfullSend = false;
                PropValue PV = new PropValue();
                PV.key = key;
                PV.value = value;
                // Uppercasing lets the type switches in both send methods match, so "int" is
                // handled as "INT".
                PV.type = type.ToUpper();
                if (ConnectionProperty)
                {
                    ConnProperties.Add(key.ToUpper(), PV);
                }
                else
                {
                    MsgProperties.Add(key.ToUpper(), PV);
                }

                return true;
            }
            catch(Exception F)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the body in the field first, so the Message property returns it after the send.
        /// </summary>
        public String SendMQ(String Message)
        {
            pMessage = Message;

            return SendMQ();
        }

        /// <summary>
        /// Steps in order: environment fields, the CCSID pass, connecting and opening, queue
        /// attributes, building the message, the put, then closing. Each failing property adds a
        /// log line and is skipped; a failure in connecting, opening or putting ends the try and
        /// adds one error line.
        /// </summary>
        public String SendMQ()
        {
            //First the Properties need to be set

            com.ibm.mq.MQQueueManager queueManager = null;
            // Declared outside the try so the cleanup at the end can reach them whichever way the
            // try ends.
            com.ibm.mq.MQQueue queue = null;

            // Collects one line per property that could not be applied, then the diagnostic line
            // and a final status line.
            String ret = "";

            try
            {
                pSuccesfullSend = false;

                //Connection
                com.ibm.mq.MQEnvironment.password = pPassWord;
                // These are class-level MQEnvironment fields, set again on every call. CCSID is
                // set only when UseMQSTR is true or a CCSID connection property exists. Otherwise
                // it keeps whatever value was last set in the process.
                com.ibm.mq.MQEnvironment.userID = pUserID;
                com.ibm.mq.MQEnvironment.hostname = pHostName;
                com.ibm.mq.MQEnvironment.channel = pChannel;
                com.ibm.mq.MQEnvironment.port = pPort;

                if (UseMQSTR)
                {
                    com.ibm.mq.MQEnvironment.CCSID = 1208;
                }

                // First pass over the connection properties. Only CCSID is read here, because it
                // must be in place before connecting. Queue-level keys are applied in the second
                // pass, once queue exists.
                foreach (KeyValuePair<String,PropValue> KVP in ConnProperties)
                {
                    try
                    {
                        // Matches on the uppercased dictionary key. Every other key, including the
                        // queue keys handled below, is ignored in this pass.
                        switch (KVP.Key)
                        {
                            case "CCSID":
                                PropValue PV = KVP.Value;
                                // "default" in any casing gives the same value that UseMQSTR sets.
                                // Any other value must parse as an integer. For "abc" the
                                // conversion throws, a log line is added, CCSID keeps its earlier
                                // value, and the connection is still attempted.
                                if (PV.value.ToUpper() == "DEFAULT")
                                {
                                    com.ibm.mq.MQEnvironment.CCSID = 1208;
                                }
                                else
                                {
                                    com.ibm.mq.MQEnvironment.CCSID = Conversions.ToInteger(PV.value);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    catch(Exception F)
                    {
                        // The loop goes on with the next entry after logging the key, value and
                        // type.
                        ret += "Connection Property NOT set for '" + KVP.Value.key + "', '" + KVP.Value.value + "', '" + KVP.Value.type + " because of error: " + F.Message + "\r\n";
                    }
                }

                //then the Queue connection
                queueManager = new com.ibm.mq.MQQueueManager(pManager);
                // Opened for output only. If the manager or queue cannot be opened, control jumps
                // to the outer catch and no property below is applied.
                queue = new com.ibm.mq.MQQueue(queueManager, pQueueName, com.ibm.mq.MQC.MQOO_OUTPUT, pManager, "", "");

                // Second pass, run once the queue object exists. Keys must match these labels
                // exactly after uppercasing; any other key falls to default and is ignored with no
                // log line.
                foreach(KeyValuePair<String,PropValue> KVP in ConnProperties)
                {
                    try
                    {
                        switch (KVP.Key)
                        {
                            case "OPENOPTIONS":
                                queue.openOptions = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "ALTERNATEUSERID":
                                queue.alternateUserId = KVP.Value.value;
                                break;
                            case "CLOSEOPTIONS":
                                queue.closeOptions = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "INHIBIT":
                                queue.setInhibitPut(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "QUEUEMANAGERCMDLEVEL":
                                queue.setQueueManagerCmdLevel(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "TRIGGERCONTROL":
                                queue.setTriggerControl(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "TRIGGERDATA":
                                queue.setTriggerData(KVP.Value.value);
                                break;
                            case "TRIGGERDEPTH":
                                queue.setTriggerDepth(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "TRIGGERMESAGEPRIORITY":
                                queue.setTriggerMessagePriority(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "TRIGGERTYPE":
                                queue.setTriggerType(Conversions.ToInteger(KVP.Value.value));
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception F)
                    {
                        ret += "Connection Property NOT set for '" + KVP.Value.key + "', '" + KVP.Value.value + "', '" + KVP.Value.type + " because of error: " + F.Message + "\r\n";
                    }
                }

                //then we load the message

                com.ibm.mq.MQMessage mqMessage = new com.ibm.mq.MQMessage();
                // The body is written before the format and other header fields are set, and none
                // of the later settings rewrite it.
                mqMessage.writeString(pMessage);

                if (UseMQSTR)
                {
                    // MQ format names are eight characters, so the name is padded with spaces.
                    mqMessage.format = "MQSTR   ";
                }

                // Known keys set MQMD header fields of the message. Every other key becomes a
                // named message property whose type comes from the entry's type.
                foreach(KeyValuePair<String,PropValue> KVP in MsgProperties)
                {
                    try
                    {
                        switch (KVP.Key)
                        {
                            case "EXPIRATION":
                                String v = KVP.Value.value.ToUpper();
                                // The comparison uses the uppercased copy, but the integer
                                // conversion reads the original value.
                                if (v == "UNLIMITED")
                                {
                                    mqMessage.expiry = com.ibm.mq.MQC.MQEI_UNLIMITED;
                                }
                                else
                                {
                                    mqMessage.expiry = Conversions.ToInteger(KVP.Value.value);
                                }
                                break;
                            case "DELIVERYMODE":
                                String dMode = KVP.Value.value.ToUpper();
                                // Accepts the listed words or digits in any casing. Anything else
                                // must parse as an integer; for "yes" the conversion throws, a log
                                // line is added, and persistence keeps the message's default.
                                if (dMode == "PERSISTANT" || dMode == "PER" || dMode == "1")
                                {
                                    mqMessage.persistence = com.ibm.mq.MQC.MQPER_PERSISTENT;
                                    break;
                                }
                                if (dMode == "NONPERSISTANT" || dMode == "NON" || dMode == "0")
                                {
                                    mqMessage.persistence = com.ibm.mq.MQC.MQPER_NOT_PERSISTENT;
                                    break;
                                }

                                mqMessage.persistence = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "MESSAGEID":
                                // The id is the UTF-8 bytes of the text, so "ABC" gives a
                                // three-byte id.
                                mqMessage.messageId = Encoding.UTF8.GetBytes(KVP.Value.value);
                                break;
                            case "PRIORITY":
                                mqMessage.priority = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "CORRELATIONID":
                                mqMessage.correlationId = Encoding.UTF8.GetBytes(KVP.Value.value);
                                break;
                            case "REPLYTO":
                                // The type picks the field.
                                // SetProperty("ReplyTo","QM1","QueueManager") sets the reply queue
                                // manager; any other type, including the default "STRING", sets
                                // the reply queue name. Both use the key REPLYTO, so only one of
                                // the two can be set for a send.
                                switch (KVP.Value.type)
                                {
                                    case "QUEUEMANAGER":
                                        mqMessage.replyToQueueManagerName = KVP.Value.value;
                                        break;
                                    default: //QUEUE
                                        mqMessage.replyToQueueName = KVP.Value.value;
                                        break;
                                }
                                break;
                            case "TYPE":
                                mqMessage.messageType = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "CHARACTERSET":
                            case "CHARSET":
                                mqMessage.characterSet = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "APPIDDATA":
                            case "APPLICATIONIDDATA":
                                mqMessage.applicationIdData = KVP.Value.value;
                                break;
                            case "APPORGDATA":
                            case "APPLICATIONORIGINDATA":
                                mqMessage.applicationOriginData = KVP.Value.value;
                                break;
                            case "BACKOUTCOUNT":
                                mqMessage.backoutCount = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "ENCODING":
                            case "ENC":
                                mqMessage.encoding = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "FEEDBACK":
                                mqMessage.feedback = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "FORMAT":
                                // The type, not the value, picks the branch.
                                // SetProperty("Format","X") with the default type "STRING" still
                                // gives MQSTR. Only a type outside these cases writes the value
                                // itself, and that value is not padded.
                                switch (KVP.Value.type)
                                {
                                    case "STRING":
                                    case "MQSTR":
                                    case "MQFMT_STRING":
                                        mqMessage.format = "MQSTR   ";
                                        break;
                                    case "NONE":
                                    case "MQFMT_NONE":
                                        mqMessage.format = "        ";
                                        break;
                                    default:
                                        mqMessage.format = KVP.Value.value;
                                        break;
                                }
                                break;
                            case "MSGFLAGS":
                            case "MESSAGEFLAGS":
                                mqMessage.messageFlags = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "MSGSEQNR":
                            case "MESSAGESEQUENCENUMBER":
                                mqMessage.messageSequenceNumber = Conversions.ToInteger(KVP.Value.value);
                                break;
                            case "OFFSET":
                                mqMessage.offset = Conversions.ToInteger(KVP.Value.value);
                                break;
                            default: //Message Property!
                                // The property name is the caller-cased key. CHAR is sent as a
                                // string property. An entry with an unrecognised type is skipped
                                // with no log line.
                                switch (KVP.Value.type)
                                {
                                    case "STRING":
                                    case "CHAR":
                                        mqMessage.setStringProperty(KVP.Value.key, KVP.Value.value);
                                        break;
                                    case "DOUBLE":
                                        mqMessage.setDoubleProperty(KVP.Value.key, Conversions.ToDouble(KVP.Value.value));
                                        break;
                                    case "FLOAT":
                                        mqMessage.setFloatProperty(KVP.Value.key, Conversions.ToSingle(KVP.Value.value));
                                        break;
                                    case "INT":
                                        mqMessage.setIntProperty(KVP.Value.key, Conversions.ToInteger(KVP.Value.value));
                                        break;
                                    case "LONG":
                                        mqMessage.setLongProperty(KVP.Value.key, Conversions.ToLong(KVP.Value.value));
                                        break;
                                    case "SHORT":
                                        mqMessage.setShortProperty(KVP.Value.key, Conversions.ToShort(KVP.Value.value));
                                        break;
                                    case "BOOLEAN":
                                        mqMessage.setBooleanProperty(KVP.Value.key, Conversions.ToBoolean(KVP.Value.value));
                                        break;
                                    case "BYTE":
                                        mqMessage.setByteProperty(KVP.Value.key, Conversions.ToByte(KVP.Value.value));
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                    }
                    catch (Exception F)
                    {
                        ret += "Message Property NOT set for '" + KVP.Value.key + "', '" + KVP.Value.value + "', '" + KVP.Value.type + " because of error: " + F.Message + "\r\n";
                    }
                }

                try
                {
                    // Records the values in effect just before the put, and adds nothing if
                    // building the line throws. The label is written "CSSID" as it stands.
                    ret += "CSSID: " + com.ibm.mq.MQEnvironment.CCSID + ", Format: '" + mqMessage.format + "', Encoding: " + mqMessage.encoding + ", Characterset: " + mqMessage.characterSet + "\r\n";
                }
                catch (Exception F)
                {
                }

                // If the put throws, the outer catch logs it and the success flag stays false.
                queue.put(mqMessage);

                pSuccesfullSend = true;

                // The final line has no trailing line break, unlike the property lines.
                ret += "SendMQ: Succesfull Send";
            }
            catch (Exception F)
            {
                ret += "Error in SendMQ: " + F.Message;
            }

            // Cleanup runs on both the success path and the error path. queue or queueManager may still be
            // null when connecting failed; the exceptions that follow are swallowed. The queue is
            // closed before its manager.
            try
            {
                queue.close();
            }
            catch (Exception F) { }

            try
            {
                queueManager.close();
            }
            catch (Exception F) { }

            return ret;
        }

        /// <summary>
        /// Stores the body in the field first, then delegates, as SendMQ(String) does.
        /// </summary>
        public String SendJMS(String Message)
        {
            pMessage = Message;

            return SendJMS();
        }

        /// <summary>
        /// Builds a JMS connection factory, applies the connection properties, opens a connection,
        /// session and producer, builds a text message, applies the message properties, then sends.
        /// It does not read UseMQSTR and does not touch MQEnvironment.
        /// </summary>
        public String SendJMS()
        {
            // Declared outside the try so the closing steps at the end can reach them.
            Connection conn = null;
            Destination queue = null;
            Session session = null;
            MessageProducer producer = null;

            com.ibm.msg.client.jms.JmsFactoryFactory ff = null;
            com.ibm.msg.client.jms.JmsConnectionFactory cf = null;

            String ret = "";

            pSuccesfullSend = false;

            try
            {
                // The provider name passed here selects the MQ implementation of the JMS factory.
                ff = JmsFactoryFactory.getInstance("com.ibm.msg.client.wmq");
                cf = ff.createConnectionFactory();

                cf.setStringProperty("XMSC_WMQ_HOST_NAME", pHostName);
                cf.setIntProperty("XMSC_WMQ_PORT", pPort);
                cf.setStringProperty("XMSC_WMQ_CHANNEL", pChannel);
                // The connection mode is fixed here. A connection property with the same name,
                // applied in the loop below, replaces it.
                cf.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 1);
                cf.setStringProperty("XMSC_WMQ_QUEUE_MANAGER", pManager);

                // Empty means the factory gets no user id; the same rule applies to the password
                // below.
                if (pUserID != "")
                {
                    cf.setStringProperty("XMSC_USERID", pUserID);
                }

                if (pPassWord != "")
                {
                    cf.setStringProperty("XMSC_PASSWORD", pPassWord);
                }

                // Runs after the built-in settings, so an entry with the same name overrides them.
                // The switch is on the type, not the key, and the caller-cased key is passed as
                // the factory property name. Keys used only by SendMQ, such as CCSID, are also
                // passed here as factory properties. Unrecognised types are skipped with no log
                // line.
                foreach (KeyValuePair<String,PropValue> KVP in ConnProperties)
                {
                    try
                    {
                        switch (KVP.Value.type)
                        {
                            case "STRING":
                                cf.setStringProperty(KVP.Value.key, KVP.Value.value);
                                break;
                            case "CHAR":
                                cf.setCharProperty(KVP.Value.key, Conversions.ToChar(KVP.Value.value));
                                break;
                            case "DOUBLE":
                                cf.setDoubleProperty(KVP.Value.key, Conversions.ToDouble(KVP.Value.value));
                                break;
                            case "FLOAT":
                                cf.setFloatProperty(KVP.Value.key, Conversions.ToSingle(KVP.Value.value));
                                break;
                            case "INT":
                                cf.setIntProperty(KVP.Value.key, Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "LONG":
                                cf.setLongProperty(KVP.Value.key, Conversions.ToLong(KVP.Value.value));
                                break;
                            case "SHORT":
                                cf.setShortProperty(KVP.Value.key, Conversions.ToShort(KVP.Value.value));
                                break;
                            case "BOOLEAN":
                                cf.setBooleanProperty(KVP.Value.key, Conversions.ToBoolean(KVP.Value.value));
                                break;
                            case "BYTE":
                                cf.setByteProperty(KVP.Value.key, Conversions.ToByte(KVP.Value.value));
                                break;
                            default:
                                break;
                        }
                    }
                    catch(Exception F)
                    {
                        ret += "Connection Property Not set for '" + KVP.Value.key + "', '" + KVP.Value.value + "', '" + KVP.Value.type + " because of error: " + F.Message + "\r\n";
                    }
                }

                conn = cf.createConnection();
                // Non-transacted session.
                session = conn.createSession(false, Session.AUTO_ACKNOWLEDGE);
                // The queue is named by QueueName through the session, not opened directly as in
                // SendMQ.
                queue = session.createQueue(pQueueName);
                producer = session.createProducer(queue);

                javax.jms.Message message = session.createTextMessage(pMessage);

                // These defaults are set before the property loop, so matching entries below
                // replace them.
                message.setJMSExpiration(0x00000000L);
                message.setJMSType("jms_bytes");
                message.setJMSPriority(4);

                foreach (KeyValuePair<String,PropValue> KVP in MsgProperties)
                {
                    try
                    {
                        switch (KVP.Key)
                        {
                            case "JMSEXPIRATION":
                            case "EXPIRATION":
                                // "UNLIMITED" gives 0, the same as the default above, and "APP"
                                // gives a fixed value. Any other text must parse as a long.
                                String v = KVP.Value.value.ToUpper();
                                if (v == "UNLIMITED")
                                {
                                    message.setJMSExpiration(0L);
                                }
                                else if (v == "APP")
                                {
                                    message.setJMSExpiration(0x00000002L);
                                }
                                else
                                {
                                    message.setJMSExpiration(Conversions.ToLong(KVP.Value.value));
                                }
                                break;
                            case "JMSTYPE":
                            case "TYPE":
                                message.setJMSType(KVP.Value.value);
                                break;
                            case "JMSDELIVERYMODE":
                            case "DELIVERYMODE":
                                // The listed words and digits map to fixed delivery modes. Any
                                // other value is parsed as an integer and passed on.
                                String dMode = KVP.Value.value.ToUpper();
                                if (dMode == "PERSISTANT" || dMode == "PER" || dMode == "1")
                                {
                                    message.setJMSDeliveryMode(2);
                                    break;
                                }
                                if (dMode == "NONPERSISTANT" || dMode == "NON" || dMode == "2")
                                {
                                    message.setJMSDeliveryMode(1);
                                    break;
                                }

                                message.setJMSDeliveryMode(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "JMSMSGID":
                            case "MESSAGEID":
                                message.setJMSMessageID(KVP.Value.value);
                                break;
                            case "JMSPRIORITY":
                            case "PRIORITY":
                                message.setJMSPriority(Conversions.ToInteger(KVP.Value.value));
                                break;
                            case "JMSCORRELATIONID":
                                message.setJMSCorrelationID(KVP.Value.value);
                                break;
                            case "JMSREPLYTO":
                                // TOPIC creates a topic named by the value. The two temporary
                                // types ignore the value and create a new temporary destination.
                                // Any other type, including the default "STRING", uses a queue
                                // named by the value.
                                switch (KVP.Value.type)
                                {
                                    case "TOPIC":
                                        message.setJMSReplyTo(session.createTopic(KVP.Value.value));
                                        break;
                                    case "TEMPORARYQUEUE":
                                        message.setJMSReplyTo(session.createTemporaryQueue());
                                        break;
                                    case "TEMPORARYTOPIC":
                                        message.setJMSReplyTo(session.createTemporaryTopic());
                                        break;
                                    default: //QUEUE
                                        message.setJMSReplyTo(session.createQueue(KVP.Value.value));
                                        break;
                                }
                                break;
                            case "JMSREDELIVERED":
                                message.setJMSRedelivered(Conversions.ToBoolean(KVP.Value.value));
                                break;
                            case "JMSTIMESTAMP":
                                message.setJMSTimestamp(Conversions.ToLong(KVP.Value.value));
                                break;
                            case "JMSDESTINATION":
                                // The type picks the destination kind by the same rules as
                                // JMSREPLYTO.
                                switch (KVP.Value.type)
                                {
                                    case "TOPIC":
                                        message.setJMSDestination(session.createTopic(KVP.Value.value));
                                        break;
                                    case "TEMPORARYQUEUE":
                                        message.setJMSDestination(session.createTemporaryQueue());
                                        break;
                                    case "TEMPORARYTOPIC":
                                        message.setJMSDestination(session.createTemporaryTopic());
                                        break;
                                    default: //QUEUE
                                        message.setJMSDestination(session.createQueue(KVP.Value.value));
                                        break;
                                }
                                break;
                            default: //Last but not least... message properties!
                                // Same mapping as the named-property branch of SendMQ, applied to
                                // the JMS message. Unrecognised types are skipped with no log
                                // line.
                                switch (KVP.Value.type)
                                {
                                    case "STRING":
                                    case "CHAR":
                                        message.setStringProperty(KVP.Value.key, KVP.Value.value);
                                        break;
                                    case "DOUBLE":
                                        message.setDoubleProperty(KVP.Value.key, Conversions.ToDouble(KVP.Value.value));
                                        break;
                                    case "FLOAT":
                                        message.setFloatProperty(KVP.Value.key, Conversions.ToSingle(KVP.Value.value));
                                        break;
                                    case "INT":
                                        message.setIntProperty(KVP.Value.key, Conversions.ToInteger(KVP.Value.value));
                                        break;
                                    case "LONG":
                                        message.setLongProperty(KVP.Value.key, Conversions.ToLong(KVP.Value.value));
                                        break;
                                    case "SHORT":
                                        message.setShortProperty(KVP.Value.key, Conversions.ToShort(KVP.Value.value));
                                        break;
                                    case "BOOLEAN":
                                        message.setBooleanProperty(KVP.Value.key, Conversions.ToBoolean(KVP.Value.value));
                                        break;
                                    case "BYTE":
                                        message.setByteProperty(KVP.Value.key, Conversions.ToByte(KVP.Value.value));
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                    }
                    catch(Exception F)
                    {
                        ret += "Message Property NOT set for '" + KVP.Value.key + "', '" + KVP.Value.value + "', '" + KVP.Value.type + " because of error: " + F.Message + "\r\n";
                    }
                }
                // Start is called before the send, after every property has been applied.
                conn.start();
                producer.send(message);

                // Reached only if send returned without throwing.
                pSuccesfullSend = true;

                ret += "SendJMS: Succesfull Send";
            }
            catch (Exception F)
            {
                ret += "SendJMS Error during send: " + F.Message;
            }

            // Closes the producer, session and connection in reverse order of creation. Any of
            // them may still be null if creation failed; the resulting exception is swallowed like
            // any other error while closing.
            try
            {
                producer.close();
            }
            catch (Exception F) { }

            try
            {
                session.close();
            }
            catch (Exception F) { }

            try
            {
                conn.close();
            }
            catch (Exception F) { }

            return ret;
        }
    }
}
