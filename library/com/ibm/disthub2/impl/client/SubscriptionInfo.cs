/*
 * Tracks how far one subscription has got with each publisher. Tmin is the floor at or below which
 * messages count as already seen, and Delivered is the highest stamp handed on. greaterThanTmin
 * filters an incoming message, advanceDelivered and advanceTmin move the clocks forward, and
 * initializeCatchup compares the two clocks to set the flags that getCatchup reads. Each message
 * is keyed by publisher id and stamp, which come from gsPub and gsTic for gap and silence markers.
 * All fields are public and are read and written by callers directly.
 */
using System;
using System.Collections;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.util;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.client
{
    /// <summary>
    /// Holds the delivery state of one subscription. Tmin and Delivered are per-publisher vector
    /// clocks, and CatchupDone maps a publisher id to a catch-up flag.
    /// </summary>
    public class SubscriptionInfo : java.lang.Object, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ExceptionConstants 
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static DebugObject debug;
        /// <summary>
        /// Set only by the string constructor; null otherwise.
        /// </summary>
        public string reconnId;
        public int subid;
        public string topic;
        public Topic rawtopic;
        public string selector;
        public int subMode;
        public string appName;
        public bool isJMSdurable;
        public bool nonDurable;
        public object tsi;
        public bool active;
        public int matchIndex;
        public VectorClock Tmin;
        public VectorClock Delivered;
        public java.util.Hashtable CatchupDone;
        /// <summary>
        /// Starts null; acked starts true.
        /// </summary>
        public MessageImpl latest;
        public bool acked;
        public bool multicastEnabled;
        public bool multicastReliable;
        /// <summary>
        /// Both constructors leave parsedTopic and parsedSelector null.
        /// </summary>
        public object[][] parsedTopic;
        public object parsedSelector;

        [LineNumberTable(new byte[] { 50, 232, 29, 139, 171, 103, 135, 103, 103, 103, 135, 107, 139, 139, 167, 135, 135, 231, 75 })]
        public SubscriptionInfo()
            : base()
        {
            // Both constructors set the same defaults: topic "t", selector "s", non-durable and
            // inactive, empty clocks and catch-up map, acked, multicast off. They differ only in
            // reconnId.
            topic = "t";
            selector = "s";
            appName = null;
            isJMSdurable = false;
            nonDurable = true;
            tsi = null;
            active = false;
            matchIndex = 0;
            Tmin = new com.ibm.disthub2.impl.util.VectorClock();
            Delivered = new com.ibm.disthub2.impl.util.VectorClock();
            CatchupDone = new java.util.Hashtable();
            latest = null;
            acked = true;
            multicastEnabled = false;
            multicastReliable = false;
        }

        [LineNumberTable(new byte[] { 160, 91, 103, 114, 99, 137 })]
        public virtual bool getCatchup(long l)
        {
            // Keys are boxed Longs, matching those stored by changeCatchup, so equal ids find the
            // same Hashtable entry.
            java.lang.Long key = new java.lang.Long(l);
            java.lang.Boolean done = (java.lang.Boolean)CatchupDone.get(key);
            // A publisher with no recorded flag counts as caught up.
            if (done == null)
            {
                return true;
            }
            return done.booleanValue();
        }

        [LineNumberTable(new byte[] { 118, 108, 136, 108, 113, 116, 138, 170, 108, 136, 109, 115, 118, 139, 203 })]
        public virtual void initializeCatchup()
        {
            // First pass covers publishers present in Delivered: the flag is true when Tmin <=
            // Delivered. For example, Tmin 5 and Delivered 7 give true, while Tmin 9 and Delivered
            // 7 give false.
            java.util.Enumeration enumeration = this.Delivered.allElements();
            while (enumeration.hasMoreElements())
            {
                StampPair stampPair = (StampPair)enumeration.nextElement();
                java.lang.Long pubend = new java.lang.Long(stampPair.pid);
                if (this.Tmin.get(pubend) <= stampPair.stamp)
                {
                    this.changeCatchup(pubend, true);
                }
                else
                {
                    this.changeCatchup(pubend, false);
                }
            }
            // Second pass uses the same test for publishers in Tmin, which covers those missing
            // from Delivered. A publisher in both clocks gets the same flag twice, and flags for
            // publishers in neither clock are kept, because the map is never cleared.
            java.util.Enumeration tminEnumeration = this.Tmin.allElements();
            while (tminEnumeration.hasMoreElements())
            {
                StampPair tminPair = (StampPair)tminEnumeration.nextElement();
                java.lang.Long tminPubend = new java.lang.Long(tminPair.pid);
                if (tminPair.stamp <= this.Delivered.get(tminPubend))
                {
                    this.changeCatchup(tminPubend, true);
                }
                else
                {
                    this.changeCatchup(tminPubend, false);
                }
            }
        }

        [LineNumberTable(new byte[] { 159, 93, 98, 103, 110 })]
        public virtual void changeCatchup(java.lang.Long l, bool b)
        {
            // put replaces any earlier flag for the same publisher.
            java.lang.Boolean done = new java.lang.Boolean(b);
            this.CatchupDone.put(l, done);
        }

        [LineNumberTable(new byte[] { 58, 112, 103, 169, 103, 135 })]
        public virtual bool greaterThanTmin(MessageImpl mi)
        {
            long pubendID;
            long stamp;
            // Gap and silence markers carry their publisher id and stamp in gsPub and gsTic rather
            // than in the message header.
            if (mi.silenceMsg || mi.gapMsg)
            {
                pubendID = mi.gsPub;
                stamp = mi.gsTic;
            }
            else
            {
                pubendID = mi.getPubendID();
                stamp = mi.getStamp();
            }
            // Strictly greater, so a message whose stamp equals Tmin counts as already seen and is
            // dropped as a duplicate.
            return stamp > this.Tmin.get(new java.lang.Long(pubendID));
        }

        [LineNumberTable(new byte[] { 92, 112, 103, 169, 103, 135, 103, 111, 110, 162 })]
        public virtual bool advanceDelivered(MessageImpl mi)
        {
            long pubendID;
            long stamp;
            if (mi.silenceMsg || mi.gapMsg)
            {
                pubendID = mi.gsPub;
                stamp = mi.gsTic;
            }
            else
            {
                pubendID = mi.getPubendID();
                stamp = mi.getStamp();
            }
            // The return value tells the caller whether this message moved Delivered forward.
            java.lang.Long l = new java.lang.Long(pubendID);
            // Delivered never moves backwards. An older or equal stamp returns false and leaves
            // the clock unchanged.
            if (stamp <= this.Delivered.get(l))
            {
                return false;
            }
            // For example, Delivered 10 and stamp 12 set the clock to 12 and return true.
            this.Delivered.set(l, stamp);
            return true;
        }

        [LineNumberTable(new byte[] { 74, 112, 103, 169, 103, 135, 103, 111, 110 })]
        public virtual void advanceTmin(MessageImpl mi)
        {
            long pubendID;
            long stamp;
            if (mi.silenceMsg || mi.gapMsg)
            {
                pubendID = mi.gsPub;
                stamp = mi.gsTic;
            }
            else
            {
                pubendID = mi.getPubendID();
                stamp = mi.getStamp();
            }
            java.lang.Long l = new java.lang.Long(pubendID);
            // Tmin only increases. A stale stamp is ignored, so messages that arrive out of order
            // cannot lower it.
            if (stamp <= this.Tmin.get(l))
            {
                return;
            }
            // Unlike advanceDelivered, this gives no result, so callers cannot tell whether Tmin
            // moved.
            this.Tmin.set(l, stamp);
        }

        [LineNumberTable(new byte[] { 46, 232, 33, 139, 171, 103, 135, 103, 103, 103, 135, 107, 139, 139, 167, 135, 135, 231, 71, 103 })]
        public SubscriptionInfo(string str)
            : base()
        {
            topic = "t";
            selector = "s";
            appName = null;
            isJMSdurable = false;
            nonDurable = true;
            tsi = null;
            active = false;
            matchIndex = 0;
            Tmin = new com.ibm.disthub2.impl.util.VectorClock();
            Delivered = new com.ibm.disthub2.impl.util.VectorClock();
            CatchupDone = new java.util.Hashtable();
            latest = null;
            acked = true;
            multicastEnabled = false;
            multicastReliable = false;
            reconnId = str;
        }

        [LineNumberTable(215)]
        public virtual bool isCatchupEmpty()
        {
            // True before initializeCatchup or changeCatchup has run, and getCatchup then reports
            // every publisher as caught up.
            return CatchupDone.isEmpty();
        }

        [LineNumberTable(219)]
        public override string toString()
        {
            // Prints Tmin, Delivered and the catch-up map, each on its own line.
            return (new java.lang.StringBuffer()).append("\nTmins= ").append(Tmin.toString()).append(" \n").append("Delivered= ").append(Delivered.toString()).append(" \n").append("Catchup= ").append(CatchupDone.toString()).append(" \n").toString();
        }

        /// <summary>
        /// The multicast accessors only read and write the public fields, which both start false.
        /// </summary>
        public virtual bool isMulticastEnabled()
        {
            return multicastEnabled;
        }

        public virtual void setMulticastEnabled(bool b)
        {
            multicastEnabled = b;
        }

        public virtual bool isMulticastReliable()
        {
            return multicastReliable;
        }

        public virtual void setMulticastReliable(bool b)
        {
            multicastReliable = b;
        }

        [LineNumberTable(60)]
        static SubscriptionInfo()
        {
            SubscriptionInfo.debug = new DebugObject("SubscriptionInfo");
        }

        // Class set-up hook that callers invoke; the static constructor does the work.
        public static void __n3f1040d18b54b1c2cd1e4b5e()
        {
        }

    }
}
