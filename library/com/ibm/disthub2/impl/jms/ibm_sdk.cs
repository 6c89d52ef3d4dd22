namespace com.ibm.disthub2.impl.jms
{
    /// <summary>
    /// Gathers the receivers found by a match into one FastVector so they can be delivered. A
    /// single instance can be reused across searches by calling reset between them.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.matching.SearchResults", "com.ibm.disthub2.spi.ClientLogConstants" })]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
    internal sealed class SearchResults : java.lang.Object, com.ibm.disthub2.impl.matching.SearchResults, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void wt()
        {
        }

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static com.ibm.disthub2.impl.client.DebugObject debug;

        // Receivers are stored in append order; only the first m_count slots are valid.
        internal com.ibm.disthub2.impl.util.FastVector m_receivers;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 11, 136, 110, 184, 171, 110, 154 })]
        internal SearchResults()
        {
            // The constructor works through a local alias of this. The debugIt checks keep the
            // entry and exit trace calls, with their argument boxing, from running when tracing is
            // off.
            SearchResults _this = this;
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "SearchResults");
            }
            // The receiver vector is created here and never replaced afterwards, so addObjects,
            // reset and toString may assume it is non-null.
            _this.m_receivers = new com.ibm.disthub2.impl.util.FastVector();
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "SearchResults");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 33, 110, 185, 138, 174, 110, 154 })]
        public void addObjects(com.ibm.disthub2.impl.util.FastVector[] entries)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "addObjects", entries);
            }
            // Only slot 4 of the entries array is taken. A shorter array, or a null in that slot,
            // adds nothing and raises no error. The other slots are ignored.
            if (((int)entries.Length > 4) && entries[4] != null)
            {
                this.m_receivers.append(entries[4]);
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "addObjects");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 50, 110, 216, 110, 185 })]
        public object provideCacheable(string name)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "provideCacheable");
            }
            // No cached object is ever offered, so a caller always gets null from here and must
            // build its own.
            object result = null;
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "provideCacheable", (object)result);
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 63, 110, 217, 110, 190 })]
        public bool acceptCacheable(object what)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "acceptCacheable", what);
            }
            // Every offered cacheable is refused by always returning false, so this collector
            // never holds a cached value between searches.
            bool result = false;
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "acceptCacheable", new java.lang.Boolean(result));
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 79, 110, 184, 172, 110, 154 })]
        public void reset()
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "reset");
            }
            // Reset only zeroes the count. The backing array keeps its old references until later
            // appends overwrite them. Every reader must therefore bound itself by m_count and
            // never by the length of m_data, as toString does below.
            this.m_receivers.m_count = 0;
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "reset");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 96, 109, 134, 107, 148, 112, 63, 14, 166, 140 })]
        public override string toString()
        {
            // An empty result prints as "<>". Otherwise the elements are joined as "< a, b, c >":
            // the first is written with no separator, and each later one is preceded by ", ".
            if (this.m_receivers.m_count == 0)
            {
                return "<>";
            }
            else
            {
                java.lang.StringBuffer b = new java.lang.StringBuffer("< ");
                b.append(this.m_receivers.m_data[0]);
                {
                    // The loop starts at 1 because element 0 was already appended without a
                    // leading separator.
                    for (int i = 1; i < this.m_receivers.m_count; i++)
                    {
                        b.append(new java.lang.StringBuffer().append(", ").append(this.m_receivers.m_data[i]).toString());
                    }
                }
                b.append(" >");
                return b.toString();
            }
        }

        [IKVM.Attributes.LineNumberTableAttribute((ushort)51)]
        static SearchResults()
        {
            debug = new com.ibm.disthub2.impl.client.DebugObject("SearchResults");
        }
    }
}

namespace com.ibm.disthub2.impl.formats
{
    public interface SchemaCodes
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// Each constant here is repeated in the interface body below. A value changed in one
            /// place must be changed in the other, or callers that go through __Fields will see a
            /// different number.
            /// </summary>
            public const byte CURRENT_VERSION = (byte)1;
            public const byte HIGHEST_ACCESS = unchecked((byte)156);
            public const byte HIGH_ACCESS = unchecked((byte)155);
            public const byte TYPICAL_ACCESS = unchecked((byte)146);
            public const byte NO_ACCESS = unchecked((byte)128);
            public const byte SCHEMA = (byte)0;
            public const byte DYNAMIC = unchecked((byte)255);
            public const byte STRING = unchecked((byte)254);
            public const byte OBJECT = unchecked((byte)253);
            public const byte BYTEARRAY = unchecked((byte)252);
            public const byte BOOLEAN = (byte)1;
            public const byte BYTE = (byte)2;
            public const byte SHORT = (byte)3;
            public const byte CHAR = (byte)4;
            public const byte INT = (byte)5;
            public const byte LONG = (byte)6;
            public const byte FLOAT = (byte)7;
            public const byte DOUBLE = (byte)8;
            public const int LEAST = -4;
            public const int LEAST_FIXED = (int)1;
            /// <summary>
            /// These copies take the same array references as the interface fields, not new arrays.
            /// Changing an element through either name changes both.
            /// </summary>
            public static readonly string[] typeNames = SchemaCodes.typeNames;
            public static readonly int[] typeSizes = SchemaCodes.typeSizes;
        }

        public const byte CURRENT_VERSION = (byte)1;
        /// <summary>
        /// The access levels all have the high bit set (128 to 156), so as signed bytes they are
        /// negative and do not collide with the type codes above 0.
        /// </summary>
        public const byte HIGHEST_ACCESS = unchecked((byte)156);
        public const byte HIGH_ACCESS = unchecked((byte)155);
        public const byte TYPICAL_ACCESS = unchecked((byte)146);
        public const byte NO_ACCESS = unchecked((byte)128);
        /// <summary>
        /// SCHEMA is 0, which sits between the signed variable-length codes (-4 to -1) and the
        /// fixed codes (1 to 8).
        /// </summary>
        public const byte SCHEMA = (byte)0;
        public const byte DYNAMIC = unchecked((byte)255);
        public const byte STRING = unchecked((byte)254);
        public const byte OBJECT = unchecked((byte)253);
        public const byte BYTEARRAY = unchecked((byte)252);
        public const byte BOOLEAN = (byte)1;
        public const byte BYTE = (byte)2;
        public const byte SHORT = (byte)3;
        public const byte CHAR = (byte)4;
        public const byte INT = (byte)5;
        public const byte LONG = (byte)6;
        public const byte FLOAT = (byte)7;
        public const byte DOUBLE = (byte)8;
        /// <summary>
        /// Read as a signed byte, the variable-length codes 252 to 255 are -4 to -1; for example
        /// (byte)252 is -4. LEAST therefore gives the lowest signed code, and the fixed-size
        /// primitive codes run from LEAST_FIXED (1) to DOUBLE (8).
        /// </summary>
        public const int LEAST = -4;
        public const int LEAST_FIXED = (int)1;

        public static readonly string[] typeNames;

        /// <summary>
        /// typeNames and typeSizes are declared here but assigned outside this listing. Both
        /// __Fields arrays alias them.
        /// </summary>
        public static readonly int[] typeSizes;
    }
}

namespace com.ibm.disthub2.impl.matching.selector
{
    public interface EvalContext
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// DUMMY is initialised outside this listing; the __Fields copy holds the same
            /// reference.
            /// </summary>
            public static readonly com.ibm.disthub2.impl.matching.selector.EvalContext DUMMY = EvalContext.DUMMY;
        }

        public static readonly com.ibm.disthub2.impl.matching.selector.EvalContext DUMMY;
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
        object getIdentifierValue(com.ibm.disthub2.impl.matching.selector.Identifier i, bool searchingForNull);
        void prepareCache(int exprCount);
        object getExprValue(int exprId);
        void saveExprValue(int exprId, object val);
    }

}

namespace com.ibm.disthub2.client
{
    public interface Connector
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// The subscription quality levels 1 to 4 and the durable-subscription kinds -1 to 1
            /// are separate numbering spaces that share the values 1. A qos passed to subscribe
            /// must come from the first set.
            /// </summary>
            public const int BEST_EFFORT_SUBSCRIPTION = 1;
            public const int JMS_COMPLIANT_SUBSCRIPTION = 2;
            public const int GUARANTEED_SUBSCRIPTION = 3;
            public const int DURABLE_SUBSCRIPTION = 4;
            public const int NON_DS = -1;
            public const int LWDS = 0;
            public const int JMSDS = 1;
        }

        public const int BEST_EFFORT_SUBSCRIPTION = 1;
        public const int JMS_COMPLIANT_SUBSCRIPTION = 2;
        public const int GUARANTEED_SUBSCRIPTION = 3;
        public const int DURABLE_SUBSCRIPTION = 4;
        public const int NON_DS = -1;
        public const int LWDS = 0;
        public const int JMSDS = 1;
        java.lang.Exception getException();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Topic createTopic(string t);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Topic createTemporaryTopic(string hint);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void startDelivery();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void stopDelivery();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int subscribe(com.ibm.disthub2.client.Topic t, string tr, int qos);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int subscribe(com.ibm.disthub2.client.Topic t, string tr);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void unsubscribe(int subscriptionId);
        void close(bool app);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void send(com.ibm.disthub2.client.Message m);
        string getClientId();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setClientId(string id);
        string getPublisherId();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setPublisherId(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id, com.ibm.disthub2.client.Checkpoint ckpt);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id, long seqnum);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool isInitiallyGapless(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void reactivate(string id, com.ibm.disthub2.client.Checkpoint cont);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void deactivate(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void unsubscribe(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string[] querySubscriptions(com.ibm.disthub2.client.Topic t, string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void release(string s, com.ibm.disthub2.client.Checkpoint e);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Checkpoint checkpoint(com.ibm.disthub2.client.Event e, string s);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Checkpoint.Increment checkpoint(com.ibm.disthub2.client.Event e, string s, com.ibm.disthub2.client.Checkpoint b);
    }
    public interface Listener
    {
        void onMessage(com.ibm.disthub2.client.Message m);
    }
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.client.Event" })]
    public interface Message : com.ibm.disthub2.client.Event
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// These message type codes must agree with the GenericMessage constants. Codes 1 to 6
            /// have the same meaning in both, and SCHEMATIZED_MESSAGE (7) exists only here.
            /// </summary>
            public const int MESSAGE = 1;
            public const int BYTES_MESSAGE = 3;
            public const int MAP_MESSAGE = 6;
            public const int TEXT_MESSAGE = 4;
            public const int STREAM_MESSAGE = 5;
            public const int OBJECT_MESSAGE = 2;
            public const int SCHEMATIZED_MESSAGE = 7;
        }

        public const int MESSAGE = 1;
        public const int BYTES_MESSAGE = 3;
        public const int MAP_MESSAGE = 6;
        public const int TEXT_MESSAGE = 4;
        public const int STREAM_MESSAGE = 5;
        public const int OBJECT_MESSAGE = 2;
        public const int SCHEMATIZED_MESSAGE = 7;
        object clone();
        int getMessageType();
        void clearBody();
        byte[] getBytesBody();
        void setBytesBody(byte[] data);
        string getTextBody();
        void setTextBody(string str);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        java.io.Serializable getObjectBody();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setObjectBody(java.io.Serializable obj);
        java.util.Vector getFields();
        void setFields(java.util.Vector v);
        java.util.Dictionary getNamedFields();
        void setNamedFields(java.util.Dictionary d);
        com.ibm.disthub2.client.MessageBodyHandle getSchematizedBody(com.ibm.disthub2.client.Schema s);
        com.ibm.disthub2.client.MessageBodyHandle setSchematizedBody(com.ibm.disthub2.client.Schema s);
        java.util.Dictionary getProperties();
        void setProperties(java.util.Dictionary d);
        void clearProperties();
        string getCorrelationID();
        void setCorrelationID(string id);
        long getMessageID();
        int getPriority();
        void setPriority(int number);
        long getTimestamp();
        void setTimestamp(long l);
        string getJMSTypeField();
        void setJMSTypeField(string fieldName);
        bool getPersistent();
        void setPersistent(bool arg0);
        com.ibm.disthub2.client.Topic getReplyTopic();
        void setReplyTopic(com.ibm.disthub2.client.Topic r);
        com.ibm.disthub2.client.Topic getTopic();
        void setTopic(com.ibm.disthub2.client.Topic t);
    }
    public interface MessageBodyHandle
    {
        com.ibm.disthub2.client.Schema getSchema();
        bool getBoolean(int f);
        byte getByte(int f);
        short getShort(int f);
        char getChar(int f);
        int getInt(int f);
        long getLong(int f);
        float getFloat(int f);
        double getDouble(int f);
        string getString(int f);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        java.io.Serializable getObject(int f);
        byte[] getByteArray(int f);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.ClassNotFoundException", "java.io.IOException" })]
        object getValue(int f);
        com.ibm.disthub2.client.MessageBodyHandle getDynamic(int f, com.ibm.disthub2.client.Schema s);
        com.ibm.disthub2.client.MessageBodyHandle[] getTable(int f);
        com.ibm.disthub2.client.MessageBodyHandle getTableRow(int f, int i);
        com.ibm.disthub2.client.MessageBodyHandle getSuccessor();
        int getChoice(int index);
        bool isPresent(int f);
        void setBoolean(int f, bool value);
        void setByte(int f, byte value);
        void setShort(int f, short value);
        void setChar(int f, char value);
        void setInt(int f, int value);
        void setLong(int f, long value);
        void setFloat(int f, float value);
        void setDouble(int f, double value);
        void setString(int f, string value);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setObject(int f, java.io.Serializable value);
        void setByteArray(int f, byte[] value);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setValue(int f, object value);
        com.ibm.disthub2.client.MessageBodyHandle newDynamic(com.ibm.disthub2.client.Schema s);
        void setDynamic(int f, com.ibm.disthub2.client.MessageBodyHandle value);
        com.ibm.disthub2.client.MessageBodyHandle newTableRow(int f);
        void setTable(int f, com.ibm.disthub2.client.MessageBodyHandle[] value);
        void setChoice(int index, int value);
    }
    public interface SubscriptionListener
    {
        void onMessage(com.ibm.disthub2.client.Message m, int subscriptionId);
        void onMessage(com.ibm.disthub2.client.Message m, string str);
        void gap(com.ibm.disthub2.client.Event e, string subId);
        void exception(java.lang.Exception e);
    }
    public interface ThreadProvider
    {
        void schedule(java.lang.Runnable work);
    }
    public interface Topic
    {
        bool isTemporary();
        string toStringInternal();
    }
}

namespace com.ibm.disthub2.impl.client
{
    public interface MinimalMatchMaker
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void addMatchTarget(com.ibm.disthub2.client.Topic topic, string selector, com.ibm.disthub2.impl.client.SubscriptionInfo si);
        void removeSubscription(com.ibm.disthub2.impl.client.SubscriptionInfo si);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool doesThisMatch(com.ibm.disthub2.impl.client.ConnectorImpl ci, com.ibm.disthub2.impl.client.SubscriptionInfo si, com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void matchAndDeliver(com.ibm.disthub2.impl.client.ConnectorImpl ci, bool locallyOriginated, long mid, long protocolBackpointer, com.ibm.disthub2.impl.formats.MessageHandle mh);
    }
    public interface Security
    {
        com.ibm.disthub2.spi.Principal createPrincipal(string credentials, string authscheme);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int authorize(java.net.Socket s, com.ibm.disthub2.spi.Principal p);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.formats.MessageEncrypter incoming(byte[] qop);
        byte getQop(com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void qopUpdate(com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        byte[] outgoing(com.ibm.disthub2.impl.formats.MessageHandle mh, byte pref);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        byte[] framePropagationMessage(byte[] propmsg);
    }
}

namespace com.ibm.disthub2.impl.durable
{
    public interface LowWaterListener
    {
        void onLowWater();
    }
    public interface PubendAdmissionListener
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void onAdmission(long protocolBackpointer);
    }
    public interface ReferenceCleanListener
    {
        void onClean();
    }
}

namespace com.ibm.disthub2.impl.durable.pfs
{
    public interface FilteredReadStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool blockRead(long currTick, com.ibm.disthub2.impl.durable.pfs.KnTickBuffer ktb);
        void close();
    }
    public interface FilteredWriteStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        long logD(object dav, long protocolBackpointer, com.ibm.disthub2.impl.util.FastVector fv);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void chop(long bp);
        void registerCallback(object lcb);
        int getNumBufferedWrites();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void releaseMemory();
    }
    public interface PersistentFilteringService
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void init(com.ibm.disthub2.impl.util.FastVector paths);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.durable.pfs.FilteredWriteStream open(long pubendId);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void openSubscriber(com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void closeSubscriber(com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.durable.pfs.FilteredReadStream openForRead(long pubendId, com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
    }
}

namespace com.ibm.disthub2.impl.formats
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.client.MessageBodyHandle" })]
    public interface MessageDataHandle : com.ibm.disthub2.client.MessageBodyHandle
    {
        Schema getInternalSchema();
        Schema getEncodingSchema();
        byte[] getEncodedObject(int field);
        object getInternalValue(int field);
        void setEncodedObject(int field, byte[] soup);
    }
    public interface MessageEncrypter
    {
        void random(byte[] buf, int offset, int length);
        int keySize();
        object generateKey(byte[] initbuf, int offset, int length);
        void encrypt(object key, byte[] plain, int offset, int length, byte[] cipher, int skip);
        void decrypt(object key, byte[] cipher, int offset, int length, byte[] plain, int skip);
        int digestLength();
    }
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.formats.MessageDataHandle" })]
    public interface MessageHandle : com.ibm.disthub2.impl.formats.MessageDataHandle, com.ibm.disthub2.client.MessageBodyHandle
    {
        short getInterpreterId();
        Schema[] getSchemata();
        bool changed();
        int getEncodedLength(com.ibm.disthub2.impl.formats.MessageEncrypter me);
        int toByteArray(byte[] barr, int offset, int length, com.ibm.disthub2.impl.formats.MessageEncrypter me);
        com.ibm.disthub2.impl.formats.MessageHandle duplicate();
    }
    public interface SchemaInterpreter
    {
        /// <summary>
        /// This count of interpreters is repeated in __Fields and must be kept in sync with it.
        /// </summary>
        public const int NUM_INTERPRETERS = 2;

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const int NUM_INTERPRETERS = 2;
        }

        com.ibm.disthub2.impl.formats.MessageHandle decode(com.ibm.disthub2.impl.formats.FlatSchema fs, byte[] data, int offset, int length, com.ibm.disthub2.impl.formats.MessageEncrypter me, int byref);
        com.ibm.disthub2.impl.formats.MessageHandle newMessage(com.ibm.disthub2.impl.formats.FlatSchema fs);
        com.ibm.disthub2.impl.formats.MessageHandle reEncode(com.ibm.disthub2.impl.formats.MessageHandle mh);
    }
}

namespace com.ibm.disthub2.impl.gd
{
    public interface Clock
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.InterruptedException" })]
        void sleep(long delta);
        long currentTime();
    }
    public interface DoublyLinkedListElement
    {
        com.ibm.disthub2.impl.gd.DoublyLinkedListElement getPrev();
        com.ibm.disthub2.impl.gd.DoublyLinkedListElement getNext();
        void setPrev(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle);
        void setNext(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle);
    }
    public interface ExpiryHandle
    {
        void timerExpired(com.ibm.disthub2.impl.gd.TimerHandle th);
    }
    public interface RangeList
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const long INFINITY = long.MaxValue;
        }
        
        /// <summary>
        /// long.MaxValue serves as an open upper bound for a range. Any arithmetic that adds to it
        /// will overflow.
        /// </summary>
        public const long INFINITY = long.MaxValue;
        void setCursor(long startpoint);
        com.ibm.disthub2.impl.gd.RangeObject getCurr();
        void splitStart(long position);
        void splitEnd(long position);
        com.ibm.disthub2.impl.gd.RangeObject getNext();
        void replace(com.ibm.disthub2.impl.util.FastVector fv);
        void get(long start, long end, com.ibm.disthub2.impl.util.FastVector fv);
        com.ibm.disthub2.impl.gd.RangeObject getPrev();
        object getMark(object foo);
        void setCursor(object id);
        void replacePrefix(com.ibm.disthub2.impl.gd.RangeObject ro);
        void get(com.ibm.disthub2.impl.gd.RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv);
    }
    public interface TimerHandle
    {
        void cancelTimer();
        bool asyncCancelTimer();
    }
}

namespace com.ibm.disthub2.impl.jms
{
    public interface GenericMessage
    {
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
        [IKVM.Attributes.ImplementsAttribute(new string[] { "java.util.Enumeration" })]
        [IKVM.Attributes.SourceFileAttribute("GenericMessage.java")]
        public interface NamedEnumeration : java.util.Enumeration
        {
            string getName();
        }

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// Keep these codes numerically equal to the client Message type constants so that a
            /// type read on one side means the same body kind on the other.
            /// </summary>
            public const int MESSAGE = 1;
            public const int BYTES_MESSAGE = 3;
            public const int MAP_MESSAGE = 6;
            public const int TEXT_MESSAGE = 4;
            public const int STREAM_MESSAGE = 5;
            public const int OBJECT_MESSAGE = 2;
        }

        public const int MESSAGE = 1;
        public const int BYTES_MESSAGE = 3;
        public const int MAP_MESSAGE = 6;
        public const int TEXT_MESSAGE = 4;
        public const int STREAM_MESSAGE = 5;
        public const int OBJECT_MESSAGE = 2;
        int getMessageType();
        void setMessageType(int c);
        byte[] getBody();
        void setBody(byte[] b);
        string getText();
        void setText(string s);
        java.util.Enumeration getFields();
        void setField(object n);
        com.ibm.disthub2.impl.jms.GenericMessage.NamedEnumeration getNamedFields();
        void setField(string name, object value);
        com.ibm.disthub2.impl.jms.GenericMessage.NamedEnumeration getProperties();
        void setProperty(string name, object value);
        byte[] getMDT();
        void setMDT(byte[] b);
        string getJMSCorrelationID();
        void setJMSCorrelationID(string value);
        int getJMSDeliveryMode();
        void setJMSDeliveryMode(int value);
        long getJMSExpiration();
        void setJMSExpiration(long value);
        long getMessageID();
        void setMessageID(long value);
        int getJMSPriority();
        void setJMSPriority(int value);
        bool getJMSRedelivered();
        void setJMSRedelivered(bool value);
        long getJMSTimestamp();
        void setJMSTimestamp(long value);
        string getJMSType();
        void setJMSType(string value);
        string getReplyTopic();
        void setReplyTopic(string value);
        string getTopic();
        void setTopic(string value);
    }
}

namespace com.ibm.disthub2.impl.matching
{
    public interface FormattedMessage
    {
        /// <summary>
        /// This text is duplicated in __Fields and must stay identical.
        /// </summary>
        public const string copyright = "Licensed Material - Property of IBM \nIBM MQSeries Integrator Version 2.0 - 5648-C63 \n(C) Copyright IBM Corp. 2000 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getFieldValue(string tag);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        bool isValidHeaderValue(string headerName);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderValue(string headerName);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderStringValue(string header);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderNumberValue(string header);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
        string getPropertiesTopic();

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const string copyright = "Licensed Material - Property of IBM \nIBM MQSeries Integrator Version 2.0 - 5648-C63 \n(C) Copyright IBM Corp. 2000 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        }
    }
    public interface SearchResults
    {
        void reset();
        void addObjects(com.ibm.disthub2.impl.util.FastVector[] entries);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
        object provideCacheable(string name);
        bool acceptCacheable(object what);
    }
}

namespace com.ibm.disthub2.impl.matching.selector
{
    public interface CharStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        char readChar();
        void backup(int amount);
        string GetImage();
        int getBeginLine();
        int getBeginColumn();
        int getEndLine();
        int getEndColumn();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        char BeginToken();
        [System.Obsolete]
        int getColumn();
        [System.Obsolete]
        int getLine();
        char[] GetSuffix(int len);
        void Done();
    }
    public interface EvalContextList
    {
        com.ibm.disthub2.impl.matching.selector.EvalContext index(int i);
        com.ibm.disthub2.impl.matching.selector.EvalContext successor(com.ibm.disthub2.impl.matching.selector.EvalContext ec);
        bool isEmpty();
    }
    public interface Resolver
    {
        com.ibm.disthub2.impl.matching.selector.Selector resolve(com.ibm.disthub2.impl.matching.selector.Identifier i, com.ibm.disthub2.impl.matching.selector.PositionAssigner pa, object c);
        object pushContext(object old, com.ibm.disthub2.impl.matching.selector.Identifier i);
        void restoreContext(object apush);
    }
}

namespace com.ibm.disthub2.impl.multicast
{
    public interface ControlChannelListener
    {
        void onControlMessage(byte[] message);
        bool isOpen();
        PeerId getAddress();
        void setAddress(PeerId value);
    }
}

namespace com.ibm.disthub2.impl.multicast.client
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.multicast.ControlChannelListener" })]
    public interface MulticastMessageReceiver : com.ibm.disthub2.impl.multicast.ControlChannelListener
    {
        void onMessage(string address, byte[] message);
        void onException(com.ibm.disthub2.impl.multicast.client.MulticastException me);
    }
}

namespace com.ibm.disthub2.impl.net
{
    public interface ISocketHandler
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void handleSocket(java.net.Socket s);
    }
}
