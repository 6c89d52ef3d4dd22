using System;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Client-to-Router control message that requests that the Router create
    /// a new subscription to a subject in the Router's subject hierarchy.
    ///
    public sealed class SubscribeReqSHC : ControlMessageBody, Envelop.Constants
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// These are the cursor field indexes for this message body. Each getter and its matching
	/// setter must use the same index, or they will read and write different fields.
	/// </summary>
	private const int SUBJECT = 48;
	private const int QUERY = 49;
	private const int QOS = 50;
	private const int SUBSCRIPTION_NAME = 51;
	private const int MULTICAST_ENABLE = 52;
	private const int MULTICAST_RELIABLE = 53;
	/// <summary>
	/// These are choice selectors. The fields they guard are read only while the selector holds its
	/// SELECTED value.
	/// </summary>
	private const int GUARDDLVRY_CHOICE = 163;
	private const int MULTICAS_CHOICE = 164;
	private const int GUARDDLVRY_NOT_SELECTED = 0;
	private const int GUARDDLVRY_SELECTED = 1;
	private const int MULTICAS_SELECTED = 1;
	/// <summary>
	/// This value is reported as the QoS when the body wraps a topic-format request, or when no QoS
	/// field is present.
	/// </summary>
	private const int QOS_ALL_MESSAGES = 1;
	private const int INITIAL_QOS = 2;

	private static DebugObject debug = new DebugObject("SubscribeReqSHC");

	///
	/// Constructor for all SubscribeReqSHC control message bodies.
	///
	internal SubscribeReqSHC(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

	///
	/// Constructor used to convert a 'topic paradigm' subscribeReq to a
        /// 'subject paradigm' subscribeReq.
	///
	private SubscribeReqSHC(SubscribeReq subReq) : this(-1,null,null) {
	    // The body is backed by the wrapped request's normal message. Setting topicCompatible
	    // routes the later accessors to the SubscribeReq instead of the cursor.
	    msg = new SingleHopControl(this,subReq.getNormalMessage());
            this.topicCompatible = subReq;
	}

        ///
        /// Initializes the flags for guaranteed delivery to their default values
        /// as defined for client interface version 2.3.
        ///
        private void initGDFlags() {
            // Selecting the guaranteed-delivery branch first is what lets QOS and
            // SUBSCRIPTION_NAME be set. The subscription name starts out as null.
            this.cursor.setChoice(GUARDDLVRY_CHOICE,GUARDDLVRY_SELECTED);
            this.cursor.setInt(QOS,INITIAL_QOS);
            this.cursor.setString(SUBSCRIPTION_NAME,null);
        }

	/// 
	/// Factory method for creating control message bodies of this type.
	/// 
	public static ControlMessageBody create(String s)  
        { 
	    if (s == null) {
	        throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	    }
	    // A non-null string is parsed as a topic-format request and then wrapped, so every
	    // accessor on the result goes through topicCompatible.
	    SubscribeReq sr = SubscribeReq.create(s);
	    return new SubscribeReqSHC(sr); 
	} 

	/// 
	/// Gets the subject of this SubscribeReqSHC.
	/// @return a subject in the Router's hierarchy of subjects.
	/// 
	public String getSubject()  
        { 
            if (this.topicCompatible != null) {
                return ((SubscribeReq)topicCompatible).getSubject();
            }
            this.cursor.getString(SUBJECT);
            getJgram();
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Sets the subject in this SubscribeReqSHC.
	/// @param subject a subject in the Router's hierarchy of subjects.
	/// 
	public void setSubject(String subject)  
        { 
            if (this.topicCompatible != null) {
                ((SubscribeReq)topicCompatible).setSubject(subject);
            } else {
                getJgram();
                throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
            }
	} 

	/// 
	/// Gets the query in this SubscribeReqSHC.
	/// @return a query of the Router's hierarchy of subjects.
	/// 
	public String getQuery()  
	{ 
	    // Topic-format requests keep their own query. The cursor is used only for bodies built
	    // from a message handle.
	    if (this.topicCompatible != null)
            {
                return ((SubscribeReq)topicCompatible).getQuery();
            }
	    return this.cursor.getString(QUERY);
	} 

	/// 
	/// Sets the query in this SubscribeReqSHC.
	/// @param query a topic query.
	/// 
	public void setQuery(String query)  
	{ 
	    if (this.topicCompatible != null)
            {
                ((SubscribeReq)topicCompatible).setQuery(query);
            } else {
	        this.cursor.setString(QUERY,query); 
	    }
	} 

 
        /// 
	/// Gets the multicast enable flag in this SubscribeReqSHC.
	/// @return true/false
	/// 
	public bool getMulticatEnable()  
	{ 

            // Both multicast flags read as false unless the multicast choice is selected, so
            // getBoolean is never called on an unselected branch.
            return ( ((this.cursor.getChoice(MULTICAS_CHOICE) == MULTICAS_SELECTED) ?
                    this.cursor.getBoolean(MULTICAST_ENABLE) : false) );

	} 

        /// 
	/// Gets the multicast reliable flag in this SubscribeReqSHC.
	/// @return true/false
	/// 
	public bool getMulticastReliable()  
	{ 
	    
            return ( ((this.cursor.getChoice(MULTICAS_CHOICE) == MULTICAS_SELECTED) ?
                    this.cursor.getBoolean(MULTICAST_RELIABLE) : false) );
	} 

        /// 
	/// Gets the QoS
	/// @return quality of service.
	/// 
	public int getQoS()  
	{ 
            // A wrapped request has no QoS field, so it always reports QOS_ALL_MESSAGES.
            if (this.topicCompatible != null)
            {
                return QOS_ALL_MESSAGES;
            }
            if (!this.cursor.isPresent(QOS)) {
                return QOS_ALL_MESSAGES;
            } else {
                return this.cursor.getInt(QOS);
	    }
        }

        /// 
	/// Sets the QoS
	/// @param quality of service.
	/// 
	public void setQoS(int i) {
            // The topic format cannot carry a QoS, so setting one is refused instead of being
            // dropped.
            if (this.topicCompatible != null)
            {
                String s = "Feature not available in old message format";
                throw new java.lang.IllegalStateException(s);
            }
            // Only modes 1 to 4 are accepted. Any other value throws before the message is
            // changed.
            switch (i) {
            case 1 :
            case 2 :
            case 3 :
            case 4 :
                break;
            default :
                String msg = "Illegal subscription guarantee mode!";
                throw new java.lang.IllegalArgumentException(msg);
            } 
            // Entering the guaranteed-delivery branch resets QoS and the name to their defaults,
            // and then the requested QoS overwrites INITIAL_QOS. For example, setQoS(3) on a fresh
            // body leaves QOS at 3 and the name null.
            if (this.cursor.getChoice(GUARDDLVRY_CHOICE) != GUARDDLVRY_SELECTED)
            {
                this.initGDFlags();
            }
	    this.cursor.setInt(QOS,i);
	} 

        /// 
	/// Gets the subscription name.
	/// @return the subscription name.
	/// 
	public String getSubscriptionName()
	{
	    if (this.topicCompatible != null)
            {
                return null;
            }
	    // Without guaranteed delivery the name field is not selected, so null is returned instead
	    // of reading it.
	    if (this.cursor.getChoice(GUARDDLVRY_CHOICE) == GUARDDLVRY_NOT_SELECTED)
	    {
	        return null;
	    }
	    return this.cursor.getString(SUBSCRIPTION_NAME);
 	}



    }
}
