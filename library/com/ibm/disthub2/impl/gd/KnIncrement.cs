/*
 * Builds increments that cover a stamp range and carry a valuestamp and a value, on top of the
 * start and end stamps inherited from RangeObject. Static factories set all of these fields, and
 * the range factories check stamp order with Assert.failure.
 */
using System;
using ikvm.lang;
namespace com.ibm.disthub2.impl.gd {
    public class KnIncrement : RangeObject {
        /// <summary>
        /// Shared sentinel that the static constructor creates once and createSQS assigns as the
        /// value. It is a fresh object, so it never equals a caller-supplied value by reference.
        /// </summary>
        internal static object qValue;
        public long valuestamp;
        public object value;
        public long fprefix;
        public long lprefix;
        public bool changed;
        public KnIncrement() {
            this.changed = false;
        }
        /// <summary>
        /// Any exception from RangeObject's clone triggers an assertion failure, and null is
        /// returned.
        /// </summary>
        override public Object clone() {
            try {
                return base.clone();
            }
            catch (java.lang.Exception) {
                com.ibm.disthub2.impl.util.Assert.failure();
                return null;
            }
        }
        public static KnIncrement createS(long l) {
            KnIncrement knMsg = new KnIncrement();
            knMsg.startstamp = l;
            knMsg.endstamp = l;
            knMsg.valuestamp = l;
            knMsg.value = null;
            return knMsg;
        }
        public static KnIncrement createV(long l, Object obj) {
            KnIncrement knMsg = new KnIncrement();
            knMsg.startstamp = l;
            knMsg.endstamp = l;
            knMsg.valuestamp = l;
            knMsg.value = obj;
            return knMsg;
        }
        /// <summary>
        /// valuestamp takes the end stamp: createSrange(3, 7) covers 3..7 with valuestamp 7 and a
        /// null value.
        /// </summary>
        public static KnIncrement createSrange(long l1, long l2) {
            KnIncrement knMsg = new KnIncrement();
            knMsg.startstamp = l1;
            knMsg.endstamp = l2;
            if (l1 > l2) com.ibm.disthub2.impl.util.Assert.failure("KnMsg.createFrange: startstamp:" + l1 + "> endstamp:" + l2);
            knMsg.valuestamp = l2;
            knMsg.value = null;
            return knMsg;
        }
        /// <summary>
        /// Requires start &lt;= valuestamp &lt;= end: (2, 9, 5) passes, while (6, 9, 5) fails the
        /// first check.
        /// </summary>
        public static KnIncrement createSQS(long l1, long l2, long l3) {
            KnIncrement knMsg = new KnIncrement();
            knMsg.startstamp = l1;
            knMsg.endstamp = l2;
            knMsg.valuestamp = l3;
            if (l1 > l3) com.ibm.disthub2.impl.util.Assert.failure("KnMsg.createSQS: startstamp:" + l1 + "> valuestamp:" + l3);
            if (l3 > l2) com.ibm.disthub2.impl.util.Assert.failure("KnMsg.createFQF: valuestamp:" + l3 + "> endstamp:" + l2);
            knMsg.value = qValue;
            return knMsg;
        }
        static KnIncrement() {
            qValue = new java.lang.Object();
        }
        public static object QVALUE {
            get {
                return qValue;
            }
        }
    }
}
