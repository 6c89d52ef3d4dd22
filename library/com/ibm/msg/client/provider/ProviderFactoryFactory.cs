/*
 * Declares what a messaging provider hands the client: factories for its connection factories
 * (plain and XA) and for its destinations, its admin-object and message factories, a map of its
 * capabilities, obsolete metadata and a match space. Each method is declared to throw
 * JMSException. The interface also carries two identification constants and three static factory
 * fields, which the nested __Fields class repeats so they can be read through a class.
 */
namespace com.ibm.msg.client.provider
{
    using System;
    using IKVM.Attributes;
    using ikvm.lang;
    
    
    public interface ProviderFactoryFactory
    {
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.ms" +
            "g.client.provider/src/com/ibm/msg/client/provider/ProviderFactoryFactory.java";
        
        public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
            "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " +
            "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract " +
            "with IBM Corp.";
        
        public static readonly ProviderMessageFactory providerMessageFactory;
        
        public static readonly ProviderMatchSpace providerMatchspace;
        
        public static readonly ProviderJmsFactory providerJmsFactory;
        
        /// <summary>
        /// The int picks the kind of destination. In the shown WMQ implementation, 1 makes a queue
        /// and 2 a topic, named by the string and set up from the property context.
        /// </summary>
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderDestination createProviderDestination(int i, string str, global::com.ibm.msg.client.jms.JmsPropertyContext jpc);
        
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderXAConnectionFactory createProviderXAConnectionFactory(global::com.ibm.msg.client.jms.JmsPropertyContext jpc);
        
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderConnectionFactory createProviderConnectionFactory(global::com.ibm.msg.client.jms.JmsPropertyContext jpc);
        
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderJmsFactory getJmsFactory();
        
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderMessageFactory getMessageFactory();
        
        /// <summary>
        /// The shown WMQ implementation fills this once in its constructor with six capability
        /// names, each mapped to Boolean.TRUE.
        /// </summary>
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        java.util.Map getCapabilities();
        
        /// <summary>
        /// The shown WMQ implementation builds new metadata on each call.
        /// </summary>
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        [Obsolete()]
        ProviderMetaData getMetaData();
        
        /// <summary>
        /// May return null: the shown WMQ implementation has no match space and returns null, so
        /// callers must check before use.
        /// </summary>
        [Throws(new string[] {
                "javax.jms.JMSException"})]
        ProviderMatchSpace getMatchSpace();
        
        /// <summary>
        /// Mirrors the interface's members. The two constants are literal copies, so a change to
        /// one must also be made to the other.
        /// </summary>
        [HideFromJava()]
        public static class __Fields
        {
            
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.ms" +
                "g.client.provider/src/com/ibm/msg/client/provider/ProviderFactoryFactory.java";
            
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
                "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " +
                "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract " +
                "with IBM Corp.";
            
            public static readonly ProviderMessageFactory providerMessageFactory = global::com.ibm.msg.client.provider.ProviderFactoryFactory.providerMessageFactory;
            
            public static readonly ProviderMatchSpace providerMatchspace = global::com.ibm.msg.client.provider.ProviderFactoryFactory.providerMatchspace;
            
            public static readonly ProviderJmsFactory providerJmsFactory = global::com.ibm.msg.client.provider.ProviderFactoryFactory.providerJmsFactory;
        }
    }
}
