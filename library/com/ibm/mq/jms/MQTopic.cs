/*
 * Represents a JMS publish/subscribe topic whose settings are held in a property delegate
 * inherited from MQDestination. Each getter and setter here reads or writes one named property,
 * and the getters turn a JMSException into null or 0 instead of throwing. The same seven topic
 * settings travel through two persistence paths that must stay in step. getReference and
 * setFromReference exchange them as JNDI string addresses under short keys, while writeObject and
 * readObject exchange them as Java serialized fields declared in serialPersistentFields.
 * getTopicName yields the topic URI, which toString reuses.
 */
namespace com.ibm.mq.jms {

using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;

[Serializable]
[Implements(new string[] {
            "javax.jms.Topic", 
            "com.ibm.msg.client.jms.JmsTopic", 
            "javax.naming.Referenceable", 
            "java.io.Serializable"})]
public class MQTopic : com.ibm.mq.jms.MQDestination, javax.jms.Topic, com.ibm.msg.client.jms.JmsTopic {
    
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    
    // Java serialization version identifier for this class. Changing it makes streams written with
    // the old value fail to deserialize with an InvalidClassException.
    internal const long serialVersionUID = 3256711370610315851L;
    
    // Runs the class initialiser (called before construction, as MQQueue.jo).
    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void km() {
    }
    
    // Declares the serialized form of this class: five String fields and two int fields, filled in
    // by the static constructor. writeObject and readObject address these fields by name through
    // putFields and readFields, so a name used there must appear here with the same type or the
    // stream calls reject it.
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static java.io.ObjectStreamField[] serialPersistentFields;
    
    // Returns the inherited getName() rather than reading a property directly, while
    // setBaseTopicName writes XMSC_DESTINATION_NAME. The two only round-trip as long as getName
    // reflects that property. No exception handling is needed here because getName is called
    // without a try block.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                89, 103, 103, 150})]
    public virtual string getBaseTopicName() {
        string name;
        name = this.getName();
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "getBaseTopicName()", "getter", name);
        }
        return name;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 69, 103, 208, 113, 103, 146, 151, 
                97, 103, 145, 103, 146})]
    public virtual string getBrokerDurSubQueue() {
        // Same pattern as the other getters: a successful read exits the trace with index 1, and a
        // JMSException from the delegate is traced and swallowed, so the method falls through to
        // return null with exit index 2. Callers therefore cannot tell an unset property from a
        // failed read.
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getBrokerDurSubQueue()");
        }
        try {
            string value;
            value = this.propertyDelegate.getStringProperty("brokerDurSubQueue");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerDurSubQueue()", value, 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getBrokerDurSubQueue()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerDurSubQueue()", null, 2);
        }
        return null;
    }
    
    // Reads the brokerCCDurSubQueue property. A JMSException is swallowed and turned into null, so
    // getReference simply omits the CCDSUB address and writeObject writes a null field in that
    // case.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                103, 103, 208, 113, 103, 146, 151, 97, 
                103, 145, 103, 146})]
    public virtual string getBrokerCCDurSubQueue() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getBrokerCCDurSubQueue()");
        }
        try {
            string value;
            value = this.propertyDelegate.getStringProperty("brokerCCDurSubQueue");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerCCDurSubQueue()", value, 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getBrokerCCDurSubQueue()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerCCDurSubQueue()", null, 2);
        }
        return null;
    }
    
    // Integer getter: on a JMSException it returns 0, which is indistinguishable from a stored 0.
    // getReference always writes BVER, so a failed read is persisted as the string "0".
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 156, 103, 208, 113, 103, 183, 151, 
                97, 103, 145, 103, 151})]
    public virtual int getBrokerVersion() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getBrokerVersion()");
        }
        try {
            int value;
            // The property value is boxed with Integer.valueOf only for the trace call; the method
            // returns the primitive int.
            value = this.propertyDelegate.getIntProperty("brokerVersion");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerVersion()", java.lang.Integer.valueOf(value), 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getBrokerVersion()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerVersion()", java.lang.Integer.valueOf(0), 2);
        }
        return 0;
    }
    
    // Reads the multicast property with the same fallback as getBrokerVersion: 0 on a
    // JMSException. The MCAST address in getReference and the multicast serialized field both
    // receive that 0.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 194, 103, 208, 113, 103, 183, 151, 
                97, 103, 145, 103, 151})]
    public virtual int getMulticast() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getMulticast()");
        }
        try {
            int value;
            value = this.propertyDelegate.getIntProperty("multicast");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getMulticast()", java.lang.Integer.valueOf(value), 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getMulticast()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getMulticast()", java.lang.Integer.valueOf(0), 2);
        }
        return 0;
    }
    
    // Reads the publication queue under the key XMSC_WMQ_BROKER_PUBQ. This is the same key
    // setBrokerPubQueue writes, so the pair round-trips. A null result makes getReference skip the
    // BPUBQ address.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 98, 103, 208, 113, 103, 146, 151, 
                97, 103, 145, 103, 146})]
    public virtual string getBrokerPubQueue() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueue()");
        }
        try {
            string value;
            value = this.propertyDelegate.getStringProperty("XMSC_WMQ_BROKER_PUBQ");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueue()", value, 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueue()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueue()", null, 2);
        }
        return null;
    }
    
    // Reads XMSC_WMQ_BROKER_PUBQ_QMGR, the key setBrokerPubQueueManager writes. On a JMSException
    // it returns null, so the BQM address is omitted from references.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 128, 103, 208, 113, 103, 146, 151, 
                97, 103, 145, 103, 146})]
    public virtual string getBrokerPubQueueManager() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueueManager()");
        }
        try {
            string value;
            value = this.propertyDelegate.getStringProperty("XMSC_WMQ_BROKER_PUBQ_QMGR");
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueueManager()", value, 1);
            }
            return value;
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueueManager()", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getBrokerPubQueueManager()", null, 2);
        }
        return null;
    }
    
    // Setters do no validation of their own and let a JMSException from the delegate propagate.
    // readObject and setFromReference both rely on these setters to restore state.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                161, 213, 103, 150, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBaseTopicName(string tName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBaseTopicName(String)", "setter", tName);
        }
            // Writes XMSC_DESTINATION_NAME, the property that getBaseTopicName is expected to see
            // through getName().
            this.propertyDelegate.setStringProperty("XMSC_DESTINATION_NAME", tName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                161, 227, 103, 182, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBrokerCCDurSubQueue(string queueName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBrokerCCDurSubQueue(String)", "setter", queueName);
        }
            // Stores the value unchanged, including null. readObject can pass null here when the
            // serialized field held null.
            this.propertyDelegate.setStringProperty("brokerCCDurSubQueue", queueName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                161, 243, 103, 182, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBrokerDurSubQueue(string queueName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBrokerDurSubQueue(String)", "setter", queueName);
        }
            this.propertyDelegate.setStringProperty("brokerDurSubQueue", queueName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 5, 103, 182, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBrokerPubQueue(string queueName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBrokerPubQueue(String)", "setter", queueName);
        }
            // Uses the same key as getBrokerPubQueue, so a value set here is what getReference
            // later emits under BPUBQ.
            this.propertyDelegate.setStringProperty("XMSC_WMQ_BROKER_PUBQ", queueName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 21, 103, 182, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBrokerPubQueueManager(string queueManagerName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBrokerPubQueueManager(String)", "setter", queueManagerName);
        }
            this.propertyDelegate.setStringProperty("XMSC_WMQ_BROKER_PUBQ_QMGR", queueManagerName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 40, 103, 187, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setBrokerVersion(int version) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setBrokerVersion(int)", "setter", java.lang.Integer.valueOf(version));
        }
            // Any int is accepted at this level. Range checking, if any, happens inside the
            // delegate.
            this.propertyDelegate.setIntProperty("brokerVersion", version);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 147, 103, 187, 147})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public virtual void setMulticast(int multicastMode) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "setMulticast(int)", "setter", java.lang.Integer.valueOf(multicastMode));
        }
            // The mode is stored as a plain int. setFromReference supplies it after parsing the
            // MCAST string with Integer.parseInt.
            this.propertyDelegate.setIntProperty("multicast", multicastMode);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                161, 129, 103, 140, 103, 150})]
    public override string getTopicName() {
        string uri;
        string name;
        uri = this.toURI();
        name = ((object)(uri)) != null ? uri : ("topic://");
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.jms.MQTopic", "getTopicName()", "getter", name);
        }
        return name;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                40, 104, 103, 176, 103, 146})]
    public MQTopic() : 
            base() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "<init>()");
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "<init>()");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                53, 105, 103, 218, 103, 146})]
    protected internal MQTopic(com.ibm.msg.client.jms.JmsDestination @delegate) : 
            base(@delegate) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "<init>(JmsDestination)", new object[] {
                        @delegate});
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "<init>(JmsDestination)");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                72, 105, 103, 186, 103, 146})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    public MQTopic(string topicName) : 
            base(topicName) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "<init>(String)", new object[] {
                        topicName});
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "<init>(String)");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                160, 224, 103, 144, 98, 155, 155, 103, 
                99, 177, 123, 123, 123, 123, 123, 123, 
                187, 255, 14, 72, 226, 60, 97, 103, 
                242, 69, 255, 16, 72, 226, 60, 97, 103, 
                242, 69, 255, 16, 72, 226, 60, 97, 103, 
                242, 69, 255, 16, 72, 226, 60, 97, 103, 
                210, 255, 16, 72, 226, 60, 97, 103, 210, 
                255, 16, 72, 226, 60, 97, 103, 210, 255, 
                16, 72, 226, 60, 97, 103, 210, 255, 16, 
                72, 226, 60, 97, 103, 210, 255, 16, 72, 
                226, 60, 97, 103, 210, 103, 99, 177, 103, 
                99, 177, 103, 99, 177, 155, 187, 103, 
                99, 145, 103, 99, 209, 104, 100, 105, 105, 
                110, 104, 162, 103, 145})]
    [Throws(new string[] {
                "javax.naming.NamingException"})]
    public override javax.naming.Reference getReference() {
        javax.naming.Reference reference;
        string value;
        javax.naming.Reference baseReference;
        java.util.Enumeration addresses;
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "getReference()");
        }
        // Creates a JNDI Reference naming MQTopic as the object class and MQTopicFactory as the
        // factory that rebuilds it, with a null factory location. The factory is expected to read
        // back the addresses added below.
        reference = new javax.naming.Reference(ikvm.runtime.Util.getClassFromTypeHandle(typeof(com.ibm.mq.jms.MQTopic).TypeHandle).getName(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(com.ibm.mq.jms.MQTopicFactory).TypeHandle).getName(), null);
        // The shared destination attributes are written unconditionally as decimal or boolean
        // strings. Only the description is skipped when it is null, because StringRefAddr would
        // otherwise carry a null content.
        reference.add(new javax.naming.StringRefAddr("VER", java.lang.String.valueOf(this.getVersion())));
        value = this.getDescription();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("DESC", value));
        }
        reference.add(new javax.naming.StringRefAddr("EXP", java.lang.String.valueOf(this.getExpiry())));
        reference.add(new javax.naming.StringRefAddr("PRI", java.lang.String.valueOf(this.getPriority())));
        reference.add(new javax.naming.StringRefAddr("PER", java.lang.String.valueOf(this.getPersistence())));
        reference.add(new javax.naming.StringRefAddr("CCS", java.lang.String.valueOf(this.getCCSID())));
        reference.add(new javax.naming.StringRefAddr("TC", java.lang.String.valueOf(this.getTargetClient())));
        reference.add(new javax.naming.StringRefAddr("ENC", java.lang.String.valueOf(this.getEncoding())));
        reference.add(new javax.naming.StringRefAddr("FIQ", java.lang.String.valueOf(this.getFailIfQuiesce())));
        // Each of these getters can throw JMSException, so each sits in its own try block. A
        // failure drops only that one address, and the rest are still added. The catch index
        // passed to the trace, from 1 to 8, shows which attribute failed.
        try {
            reference.add(new javax.naming.StringRefAddr("WCFMT", java.lang.String.valueOf(this.getWildcardFormat())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 1);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("RACP", java.lang.String.valueOf(this.getReadAheadClosePolicy())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 2);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("RAALD", java.lang.String.valueOf(this.getReadAheadAllowed())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 3);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("PAALD", java.lang.String.valueOf(this.getPutAsyncAllowed())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 4);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("MBODY", java.lang.String.valueOf(this.getMessageBodyStyle())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 5);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("MDR", java.lang.String.valueOf(this.getMQMDReadEnabled())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 6);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("MDW", java.lang.String.valueOf(this.getMQMDWriteEnabled())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 7);
            }
        }
        try {
            reference.add(new javax.naming.StringRefAddr("MDCTX", java.lang.String.valueOf(this.getMQMDMessageContext())));
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "getReference()", e, 8);
            }
        }
        // Topic-specific strings are added only when non-null. For example, a topic with no
        // publication queue set produces no BPUBQ entry, and setFromReference then leaves that
        // setting untouched.
        value = this.getBaseTopicName();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("TOP", value));
        }
        value = this.getBrokerDurSubQueue();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("BDSUB", value));
        }
        value = this.getBrokerCCDurSubQueue();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("CCDSUB", value));
        }
        // BVER and MCAST are always present, because their getters return 0 rather than null on
        // failure.
        reference.add(new javax.naming.StringRefAddr("BVER", java.lang.String.valueOf(this.getBrokerVersion())));
        reference.add(new javax.naming.StringRefAddr("MCAST", java.lang.String.valueOf(this.getMulticast())));
        value = this.getBrokerPubQueue();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("BPUBQ", value));
        }
        value = this.getBrokerPubQueueManager();
        if (((object)(value)) != null) {
            reference.add(new javax.naming.StringRefAddr("BQM", value));
        }
        // Addresses from the base reference are appended after this class's own entries. If both
        // carry the same type, Reference.get(type) returns the first one added, which is the entry
        // from this class.
        baseReference = base.getReference();
        if (baseReference != null) {
            // Copies each RefAddr object as is into the new reference; the base Reference itself
            // is then discarded.
            for (addresses = baseReference.getAll(); addresses.hasMoreElements(); ) {
                javax.naming.RefAddr addr;
                addr = ((javax.naming.RefAddr)(addresses.nextElement()));
                reference.add(addr);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "getReference()", reference);
        }
        return reference;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                161, 139, 103, 250, 74, 231, 84, 109, 
                151, 109, 151, 109, 151, 109, 151, 109, 
                151, 109, 146, 109, 255, 5, 74, 226, 57, 
                97, 103, 241, 71, 103, 144})]
    [Throws(new string[] {
                "java.io.IOException", 
                "java.lang.ClassNotFoundException"})]
    private void readObject(java.io.ObjectInputStream input) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "readObject(java.io.ObjectInputStream)", new object[] {
                        input});
        }
        java.io.ObjectInputStream.GetField fields;
        // readFields reads the whole serialized field block at once, including fields written
        // under the names declared in serialPersistentFields.
        fields = input.readFields();
        // defaulted reports true for a field absent from the stream, so a stream written without
        // one of these fields leaves the current property value in place. A single try block
        // covers all seven setters: if one throws JMSException, for example setBrokerDurSubQueue,
        // the later fields (pub queue, pub queue manager, version, multicast) are not restored,
        // and the error is only traced.
        try {
            if (!fields.defaulted("baseTopicName")) {
                // The stored value may be null, because writeObject records null whenever the
                // getter returned null. That null is passed on to the setter.
                this.setBaseTopicName(((string)(fields.get("baseTopicName", null))));
            }
            if (!fields.defaulted("brokerCCDurSubQueue")) {
                this.setBrokerCCDurSubQueue(((string)(fields.get("brokerCCDurSubQueue", null))));
            }
            if (!fields.defaulted("brokerDurSubQueue")) {
                this.setBrokerDurSubQueue(((string)(fields.get("brokerDurSubQueue", null))));
            }
            if (!fields.defaulted("brokerPubQueue")) {
                this.setBrokerPubQueue(((string)(fields.get("brokerPubQueue", null))));
            }
            if (!fields.defaulted("brokerPubQueueManager")) {
                this.setBrokerPubQueueManager(((string)(fields.get("brokerPubQueueManager", null))));
            }
            if (!fields.defaulted("brokerVersion")) {
                // The int overload of get matches the Integer.TYPE declaration in
                // serialPersistentFields. The 0 default is used only when the field is missing.
                this.setBrokerVersion(fields.get("brokerVersion", 0));
            }
            if (!fields.defaulted("multicast")) {
                this.setMulticast(fields.get("multicast", 0));
            }
        }
        catch (javax.jms.JMSException e) {
            if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.mq.jms.MQTopic", "readObject(java.io.ObjectInputStream)", e);
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "readObject(java.io.ObjectInputStream)");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 54, 103, 250, 72, 108, 99, 103, 
                99, 236, 69, 199, 108, 99, 103, 99, 
                172, 108, 99, 103, 99, 172, 108, 99, 
                103, 99, 241, 69, 108, 99, 103, 99, 
                241, 69, 108, 99, 103, 99, 172, 108, 
                99, 103, 99, 204, 103, 146})]
    [Throws(new string[] {
                "javax.jms.JMSException"})]
    internal virtual void setFromReference(javax.naming.Reference reference) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "setFromReference(Reference)", new object[] {
                        reference});
        }
        javax.naming.RefAddr addr;
        object content;
        // Each address is looked up by the same key getReference wrote. A missing address or a
        // null content leaves the current value unchanged. The content is cast to string, so a
        // non-string content raises ClassCastException.
        addr = reference.get("TOP");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                this.setBaseTopicName(((string)(content)));
            }
        }
        // Restores the attributes shared with other destinations from the same reference. It runs
        // after the base topic name has been applied and before the broker-specific settings.
        base.setCommonFromReference(reference);
        addr = reference.get("BDSUB");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                this.setBrokerDurSubQueue(((string)(content)));
            }
        }
        addr = reference.get("CCDSUB");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                this.setBrokerCCDurSubQueue(((string)(content)));
            }
        }
        addr = reference.get("BVER");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                // The stored string is parsed as a decimal int; "2", for instance, becomes
                // setBrokerVersion(2). A non-numeric value raises NumberFormatException, which is
                // not a JMSException and propagates to the caller.
                this.setBrokerVersion(global::java.lang.Integer.parseInt(((string)(content))));
            }
        }
        addr = reference.get("MCAST");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                // Parsed the same way as BVER. A reference written by getReference always carries
                // MCAST, possibly with "0" after a failed read.
                this.setMulticast(global::java.lang.Integer.parseInt(((string)(content))));
            }
        }
        addr = reference.get("BPUBQ");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                this.setBrokerPubQueue(((string)(content)));
            }
        }
        addr = reference.get("BQM");
        if (addr != null) {
            content = addr.getContent();
            if (content != null) {
                this.setBrokerPubQueueManager(((string)(content)));
            }
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "setFromReference(Reference)");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
                162, 156, 103, 250, 72, 231, 69, 113, 
                113, 113, 113, 113, 113, 241, 69, 134, 
                103, 146})]
    [Throws(new string[] {
                "java.io.IOException"})]
    private void writeObject(java.io.ObjectOutputStream output) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.jms.MQTopic", "writeObject(java.io.ObjectOutputStream)", new object[] {
                        output});
        }
        java.io.ObjectOutputStream.PutField fields;
        // putFields collects values keyed by the names in serialPersistentFields. Putting a name
        // that is not declared there throws IllegalArgumentException.
        fields = output.putFields();
        // Values come from the getters, which never throw JMSException, so a failed property read
        // is serialized as null for strings or 0 for ints rather than aborting the write.
        fields.put("baseTopicName", this.getBaseTopicName());
        fields.put("brokerCCDurSubQueue", this.getBrokerCCDurSubQueue());
        fields.put("brokerDurSubQueue", this.getBrokerDurSubQueue());
        fields.put("brokerPubQueue", this.getBrokerPubQueue());
        fields.put("brokerPubQueueManager", this.getBrokerPubQueueManager());
        fields.put("brokerVersion", this.getBrokerVersion());
        fields.put("multicast", this.getMulticast());
        // writeFields must follow all puts. Only then are the collected values written to the
        // stream, in the layout readObject reads back with readFields.
        output.writeFields();
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.jms.MQTopic", "writeObject(java.io.ObjectOutputStream)");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(822)]
    public override string toString() {
        return this.getTopicName();
    }
    
    [LineNumberTable(new byte[] {
                159, 130, 165, 103, 249, 91})]
    static MQTopic() {
        // Emits an identification string to the trace when tracing is on while the class is
        // initialized.
        if (Trace.isOn) {
            Trace.data("com.ibm.mq.jms.MQTopic", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopic.java");
        }
        // The two int entries use Integer.TYPE, the primitive int type, which is what lets
        // writeObject put and readObject get them as ints.
        serialPersistentFields = new java.io.ObjectStreamField[] {
                new java.io.ObjectStreamField("baseTopicName", ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle)), 
                new java.io.ObjectStreamField("brokerCCDurSubQueue", ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle)), 
                new java.io.ObjectStreamField("brokerDurSubQueue", ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle)), 
                new java.io.ObjectStreamField("brokerPubQueue", ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle)), 
                new java.io.ObjectStreamField("brokerPubQueueManager", ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle)), 
                new java.io.ObjectStreamField("brokerVersion", java.lang.Integer.TYPE), 
                new java.io.ObjectStreamField("multicast", java.lang.Integer.TYPE)};
    }
    
    // Constructor for .NET serialization that defers entirely to the base class. HideFromJava
    // keeps it out of the Java-facing view of the type.
    [HideFromJava]
    protected MQTopic(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context) {
    }
}
}
