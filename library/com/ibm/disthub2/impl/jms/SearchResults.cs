/*
 * Collects into one FastVector what a search hands it at entry 4 of each array, and prints the
 * collected items as a bracketed list. reset empties the vector by count, so one instance can be
 * reused between searches. The cacheable hooks decline everything, returning null and false. Each
 * instance method except toString traces its entry, with arguments, when debugIt(32) holds. It
 * traces its exit when debugIt(64) holds, through one static DebugObject built by the static
 * constructor.
 */
namespace com.ibm.disthub2.impl.jms
{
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

        // Holds whatever addObjects appended since the last reset. reset and toString read its
        // m_count and m_data directly.
        internal com.ibm.disthub2.impl.util.FastVector m_receivers;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 11, 136, 110, 184, 171, 110, 154 })]
        internal SearchResults()
        {
            SearchResults _this = this;
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "SearchResults");
            }
            // m_receivers exists from construction on, so addObjects, reset and toString need no
            // null check.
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
            // Only element 4 is used; shorter arrays, or a null at that index, add nothing.
            // Example: an array of length 4 is skipped, since index 4 is out of range. A null
            // entries array throws on Length.
            if ((entries.Length > 4) && entries[4] != null)
            {
                this.m_receivers.append(entries[4]);
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "addObjects");
            }
        }

        // Offers nothing for caching: result is always null, whatever the name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 50, 110, 216, 110, 185 })]
        public object provideCacheable(string name)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "provideCacheable");
            }
            object result = null;
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "provideCacheable", result);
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
            // Only the count is reset; m_data is left as it is.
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
            if (this.m_receivers.m_count == 0)
            {
                return "<>";
            }
            else
            {
                java.lang.StringBuffer b = new java.lang.StringBuffer("< ");
                b.append(this.m_receivers.m_data[0]);
                {
                    for (int i = 1; i < this.m_receivers.m_count; i++)
                    {
                        b.append(new java.lang.StringBuffer().append(", ").append(this.m_receivers.m_data[i]).toString());
                    }
                }
                b.append(" >");
                return b.toString();
            }
        }

        [IKVM.Attributes.LineNumberTableAttribute(51)]
        static SearchResults()
        {
            // Runs once, before any constructor or method reads debug.
            debug = new com.ibm.disthub2.impl.client.DebugObject("SearchResults");
        }
    }
}
