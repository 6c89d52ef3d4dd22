/*
 * Holds the result of a subscription match: allMatchedSubs, a duplicate-check object and a
 * no-duplicate collection, plus a handler fixed at construction. Only code holding an AccessMarker
 * can construct it. The static resetResult and getDupCheck helpers give internal code access to
 * the private reset method and dupCheck field.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.util;

    
public class SubscriptionMatchResult : java.lang.Object
    {
        public FastVector allMatchedSubs;
        private object dupCheck;
        public object noDupSubs;
        private readonly object handler;
        
        private void reset() {
            // Setting m_count to 0 empties the vector so it can be reused without allocating a new
            // one.
            this.allMatchedSubs.m_count = 0;
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.DestinationAttributesVector");
        }
        
        private SubscriptionMatchResult(object handler) {
            this.handler = handler;
            this.allMatchedSubs = new FastVector();
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.DupCheck");
        }

        /// <summary>
        /// Callers must pass an AccessMarker. Its only constructor is private, so other code cannot
        /// create one, although null is still accepted.
        /// </summary>
        internal SubscriptionMatchResult(object handler, AccessMarker marker)
            : this(handler)
        {
        }
        
        internal static void resetResult(SubscriptionMatchResult result)
        {
            result.reset();
        }
        
        internal static object getDupCheck(SubscriptionMatchResult result)
        {
            return result.dupCheck;
        }
    }
    
    /// <summary>
    /// Its only constructor is private, so code outside this class cannot create an instance.
    /// </summary>
    internal sealed class AccessMarker : java.lang.Object
    {
        private AccessMarker()
        {
        }
    }
}
