/*
 * Hands out integer unique ids for interned selectors from a running counter that starts at 1.
 * Once more than 10000 ids have been issued and at least 2000 of them are not held by entries
 * still in the table, the stored selectors are renumbered from 1 so ids stay compact.
 */
namespace com.ibm.disthub2.impl.matching {
    /// <summary>
    /// Implementation of InternTable for normal forms.
	/// </summary>
    [global::System.Serializable, global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.matching.selector.Selector$InternTable" })]
    public sealed class InternTable : com.ibm.disthub2.impl.util.FastHashtable, global::com.ibm.disthub2.impl.matching.selector.Selector.InternTable {
        // Returns the counter, which is the next id to hand out, not the number of stored entries.
        public int evalCacheSize() {
            return counter;
        }
        private const string copyright = "Licensed Material - Property of Exampleco \n5648-C63 (c) Copyright Exampleco 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Exampleco.";
        private const int COUNTER_LIMIT = 10000;
        private const int MIN_REDUCE = 2000;
        private int counter;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 179, 232, 81})]
        public InternTable() {
            counter = 1;
        }

        /// <summary>
        /// Squeeze out unused space by renumbering selectors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {28, 103, 111, 108, 155})]
        private void compress() {
            // Renumbering restarts at 1, so any id issued before this call may now belong to a
            // different selector.
            counter = 1;
            global::java.util.Enumeration e = elements();
            while (e.hasMoreElements()) {
                global::com.ibm.disthub2.impl.matching.selector.Selector s = (global::com.ibm.disthub2.impl.matching.selector.Selector) e.nextElement();
                // Ids follow the table's enumeration order, leaving the counter one past the entry
                // count.
                s.uniqueId = counter++;
            }
        }

        /// <summary>
        /// Calculate key for table.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {10, 127, 2, 102})]
        public int getNextUniqueId() {
            // Compresses only when both limits hold. For example, counter 10001 with 8000 entries
            // gives a gap of 2001, so it compresses. With 8500 entries the gap is 1501, so it does
            // not.
            if (counter > COUNTER_LIMIT && counter - size() >= MIN_REDUCE) {
                compress();
            }
            
            // After a compress, the first id returned is entry count plus one, e.g. 8001.
            return counter++;
        }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected InternTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        : base(info, context) {
        }
    }
}
