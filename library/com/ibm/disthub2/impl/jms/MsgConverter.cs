/*
 * Converts messages in both directions between the client MessageImpl form and GenericMessage,
 * copying header fields, the property table and then a body chosen by the numeric message type.
 * fromGryphon fills an existing GenericMessage from a MessageImpl, while toGryphon builds and
 * returns a new MessageImpl from a GenericMessage. Both trace entry and exit through a shared
 * DebugObject when its debug flags are enabled. The private constructor leaves only the static
 * methods for use.
 */
namespace com.ibm.disthub2.impl.jms
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [Implements(new string[] { "com.ibm.disthub2.spi.ClientLogConstants" })]
    public sealed class MsgConverter : java.lang.Object, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        // Created once by the static constructor; both conversions check its flags before emitting
        // trace output.
        private static com.ibm.disthub2.impl.client.DebugObject debug;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void ws()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MsgConverter() : base()
        {
        }

        // Copies mi into gm. The delivery mode is always set to 1 and the redelivered flag to
        // false rather than taken from mi. Properties are copied one entry at a time through
        // setProperty.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void fromGryphon(com.ibm.disthub2.impl.client.MessageImpl mi, GenericMessage gm)
        {
            if (debug.debugIt(0x20))
            {
                debug.debug(-165922073994779L, "fromGryphon", mi, gm);
            }
            gm.setMessageType(mi.getMessageType());
            gm.setTopic(mi.getTopicString());
            gm.setReplyTopic(mi.getReplyString());
            gm.setMessageID(mi.getMessageID());
            // The MDT is the byte array at index 0 of mi's cursor; toGryphon writes it back at the
            // same index.
            gm.setMDT(mi.cursor.getByteArray(0));
            gm.setJMSCorrelationID(mi.getCorrelationID());
            gm.setJMSDeliveryMode(1);
            gm.setJMSExpiration(mi.getJMSExpirationField());
            gm.setJMSPriority(mi.getPriority());
            gm.setJMSRedelivered(false);
            gm.setJMSTimestamp(mi.getTimestamp());
            gm.setJMSType(mi.getJMSTypeField());
            global::java.util.Dictionary properties = mi.getProperties();
            global::java.util.Enumeration enumerator = properties.keys();
            while (enumerator.hasMoreElements())
            {
                string str = (string) enumerator.nextElement();
                gm.setProperty(str, properties.get(str));
            }
            // Type 1 carries no body; types 3 and 2 copy a raw body, 5 an ordered field list, 6 a
            // named-field table and 4 a text body. A type code outside 1 to 6 leaves the body
            // unset.
            switch (mi.getMessageType())
            {
                case 1:
                    break;
                case 3:
                    gm.setBody(mi.getBytesBody());
                    break;

                case 5:
                    enumerator = mi.getFields().elements();
                    while (enumerator.hasMoreElements())
                    {
                        gm.setField(enumerator.nextElement());
                    }
                    break;

                case 6:
                {
                    global::java.util.Dictionary dictionary2 = mi.getNamedFields();
                    global::java.util.Enumeration enumeration3 = dictionary2.keys();
                    while (enumeration3.hasMoreElements())
                    {
                        string str2 = (string) enumeration3.nextElement();
                        gm.setField(str2, dictionary2.get(str2));
                    }
                    break;
                }
                case 2:
                    gm.setBody(mi.getObjectRaw());
                    break;

                case 4:
                    gm.setText(mi.getTextBody());
                    break;
            }
            if (debug.debugIt(0x40))
            {
                debug.debug(-142394261359015L, "fromGryphon");
            }
        }

        // Builds a fresh MessageImpl from gm. Properties, ordered fields and named fields are
        // first collected into a new Hashtable or Vector and then handed over in one setter call
        // each. The body branch is chosen by gm.getMessageType() with the same codes as
        // fromGryphon.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static com.ibm.disthub2.impl.client.MessageImpl toGryphon(GenericMessage gm)
        {
            if (debug.debugIt(0x20))
            {
                debug.debug(-165922073994779L, "toGryphon", gm);
            }
            com.ibm.disthub2.impl.client.MessageImpl impl = new com.ibm.disthub2.impl.client.MessageImpl();
            impl.setTopicString(gm.getTopic());
            impl.setReplyString(gm.getReplyTopic());
            impl.setMessageID(gm.getMessageID());
            impl.cursor.setByteArray(0, gm.getMDT());
            impl.setCorrelationID(gm.getJMSCorrelationID());
            impl.setPriority(gm.getJMSPriority());
            impl.setTimestamp(gm.getJMSTimestamp());
            impl.setJMSTypeField(gm.getJMSType());
            global::java.util.Hashtable propertyTable = new global::java.util.Hashtable();
            GenericMessage.NamedEnumeration properties = gm.getProperties();
            while (properties.hasMoreElements())
            {
                // Arguments evaluate left to right, so getName is called before nextElement
                // advances the enumeration.
                propertyTable.put(properties.getName(), properties.nextElement());
            }
            impl.setProperties(propertyTable);
            switch (gm.getMessageType())
            {
                case 1:
                    break;
                case 3:
                    impl.setBytesBody(gm.getBody());
                    break;

                case 5:
                {
                    global::java.util.Vector fields = new global::java.util.Vector();
                    global::java.util.Enumeration enumeration = gm.getFields();
                    while (enumeration.hasMoreElements())
                    {
                        fields.addElement(enumeration.nextElement());
                    }
                    impl.setFields(fields);
                    break;
                }
                case 6:
                {
                    global::java.util.Hashtable fieldTable = new global::java.util.Hashtable();
                    GenericMessage.NamedEnumeration namedFields = gm.getNamedFields();
                    while (namedFields.hasMoreElements())
                    {
                        fieldTable.put(namedFields.getName(), namedFields.nextElement());
                    }
                    impl.setNamedFields(fieldTable);
                    break;
                }
                case 2:
                    impl.setObjectRaw(gm.getBody());
                    break;

                case 4:
                    impl.setTextBody(gm.getText());
                    break;
            }
            if (debug.debugIt(0x40))
            {
                debug.debug(-142394261359015L, "toGryphon");
            }
            return impl;
        }

        // Runs before either conversion can execute, so debug is set whenever they use it.
        static MsgConverter()
        {
            debug = new com.ibm.disthub2.impl.client.DebugObject("MsgConverter");
        }
    }
}
