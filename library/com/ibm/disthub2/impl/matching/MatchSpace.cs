/*
 * Keeps topic subscriptions, each with a target and an optional selector, and finds the targets
 * that match a topic. Subscriptions are grouped into subscription points keyed by a string, and a
 * null or empty key means the default point that the constructor creates. Each point pairs a
 * SubscriptionSpace, which does the matching, with a two-level table (target name or topic, then
 * target, then Subscription record) that remove needs to undo an earlier put with the same
 * arguments. Admin subscriptions bypass the points and go to one shared AdminSpace plus the
 * adminSubs table. Writes and listings lock the instance, while getAdmin first tries an unlocked
 * cached lookup guarded by generation counters and falls back to the locked pessimisticGetAdmin.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Runtime;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.impl.matching.selector;

namespace com.ibm.disthub2.impl.matching
{
    /// <summary>
    /// One instance holds every subscription point, the shared AdminSpace and the shared intern
    /// table, so any put, remove or clear on it changes what later get calls on the same instance
    /// return.
    /// </summary>
    public sealed class MatchSpace : java.lang.Object, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        #region Sub-classes

        /// <summary>
        /// Record of exactly what a put passed to the SubscriptionSpace or AdminSpace, so that
        /// removal can hand the same topic, wildcard flag, expression, target and clone targets
        /// back to the remove call.
        /// </summary>
        internal sealed class Subscription : java.lang.Object
        {
            internal string topic;
            /// <summary>
            /// Expression array returned by SubscriptionSpace.put; putAdmin stores null here
            /// because admin subscriptions carry no selector.
            /// </summary>
            internal Conjunction[] expr;
            /// <summary>
            /// Result of TopicHandler.checkTopicSyntax on the topic with '/', '+' and '#', kept so
            /// that remove takes the same wildcard or exact path that put took.
            /// </summary>
            internal bool hasWilds;
            internal MatchTarget origTarget;
            /// <summary>
            /// Targets that SubscriptionSpace.put added to its output vector; putInternal stores
            /// null instead of an empty vector, and admin records always hold null.
            /// </summary>
            internal FastVector cloneTargets;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Subscription(string topic, Conjunction[] expr, bool hasWilds, MatchTarget origTarget, FastVector cloneTargets)
                : base()
            {
                this.topic = topic;
                this.expr = expr;
                this.hasWilds = hasWilds;
                this.origTarget = origTarget;
                this.cloneTargets = cloneTargets;
            }

            /// <summary>
            /// Builds the text by repeated concatenation; a null expression prints as "()",
            /// otherwise each conjunction is followed by one space, e.g. two conjunctions A and B
            /// give "(A B )".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string toString()
            {
                string a = new java.lang.StringBuffer().append("Subscription[subject = ").append(this.topic).append(" (").toString();
                if (this.expr == null)
                {
                    a = new java.lang.StringBuffer().append(a).append(") ").toString();
                }
                else
                {
                    int num1 = 0;
                    while (num1 < expr.Length)
                    {
                        a = new java.lang.StringBuffer().append(a).append(this.expr[num1]).append(" ").toString();
                        num1++;
                    }
                }
                a = new java.lang.StringBuffer().append(a).append(") hasWilds = ").append(this.hasWilds).append(" target = ").append(origTarget).append("]").toString();
                return a;
            }
        }

        /// <summary>
        /// Per-point state: the matching structure plus the bookkeeping table that put and remove
        /// keep in step with it.
        /// </summary>
        internal sealed class SubscriptionPoint : java.lang.Object
        {
            /// <summary>
            /// Maps target name (or topic when the target has no name) to an inner table from
            /// MatchTarget to Subscription.
            /// </summary>
            internal FastHashtable subscriptions;
            /// <summary>
            /// Each point gets its own SubscriptionSpace, but all of them are built with the same
            /// MatchSpace and AdminSpace.
            /// </summary>
            internal SubscriptionSpace subSpace;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SubscriptionPoint(MatchSpace matchSpace, AdminSpace adminSpace)
                : base()
            {
                this.subscriptions = new FastHashtable();
                this.subSpace = new SubscriptionSpace(matchSpace, adminSpace);
            }
        }

        #endregion
        /// <summary>
        /// Shared by all instances; every method that traces logs entry when debugIt(32) is true
        /// and exit when debugIt(64) is true.
        /// </summary>
        private static DebugObject debug;
        internal AdminSpace admin;
        /// <summary>
        /// Same two-level layout as SubscriptionPoint.subscriptions, but for admin subscriptions
        /// only.
        /// </summary>
        internal FastHashtable adminSubs;
        /// <summary>
        /// Also stored in subPoints under the empty key, so enumerations over subPoints include it
        /// exactly once.
        /// </summary>
        internal SubscriptionPoint defaultSubPoint;
        /// <summary>
        /// Maps point id to SubscriptionPoint; non-empty ids are added on first put and never
        /// removed here, not even by clear.
        /// </summary>
        internal FastHashtable subPoints;
        /// <summary>
        /// One intern table shared by every point, passed to each SubscriptionSpace put and remove.
        /// </summary>
        internal InternTable subExpr;
        /// <summary>
        /// Static, so one setting covers all instances; this class only stores and returns it.
        /// </summary>
        private static bool permissive;

        #region Static Constructor
        static MatchSpace()
        {
            MatchSpace.debug = new DebugObject("MatchSpace");
        }
        #endregion

        /// <summary>
        /// Picks the point for str1 (null or empty means the default) and creates and registers a
        /// missing one before the put runs, so a new point stays in subPoints even if putInternal
        /// then throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void put(string str1, string str2, string str3, MatchTarget mt, MatchTarget[] mtarr, Resolver r)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "put", str1, str2, str3, mt, mtarr, r);
            MatchSpace.SubscriptionPoint subscription;
            if (str1 == null || str1.Length == 0)
                subscription = this.defaultSubPoint;
            else
            {
                subscription = (MatchSpace.SubscriptionPoint)this.subPoints.get(str1);
                if (subscription == null)
                {
                    subscription = new MatchSpace.SubscriptionPoint(this, this.admin);
                    this.subPoints.put(str1, subscription);
                }
            }
            this.putInternal(subscription, str2, str3, mt, mtarr, r);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "put");
        }

        /// <summary>
        /// Adds the subscription to the point's SubscriptionSpace first and records it second; if
        /// recording rejects a duplicate target, the SubscriptionSpace add is undone with the same
        /// arguments, so both structures stay in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void putInternal(MatchSpace.SubscriptionPoint sp, string str1, string str2, MatchTarget mt, MatchTarget[] mtarr, Resolver r)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "putInternal", sp, str1, str2, mt, mtarr, r);
            // The wildcard flag is computed once here and saved in the record, so remove does not
            // recompute it.
            bool hasWilds = TopicHandler.checkTopicSyntax(str1, '/', '+', '#');
            FastVector v = new FastVector();
            // v collects the extra targets that the space adds for this subscription; the returned
            // array is the compiled selector stored for removal.
            Conjunction[] disj = sp.subSpace.put(str1, hasWilds, str2, mt, mtarr, r, this.subExpr, v);
            // An empty vector becomes null, so the record and the rollback remove both see null
            // rather than an empty list.
            if (v.m_count == 0)
                v = null;
            try
            {
                this.storeSubscription(str1, disj, hasWilds, mt, v, sp.subscriptions);
            }
            catch (MatchingException e)
            {
                try
                {
                    // Rollback passes the same disj and v that put returned, so the space can
                    // locate the entry it just added.
                    sp.subSpace.remove(str1, hasWilds, disj, mt, this.subExpr, v);
                }
                catch (Exception ex1)
                {
                    // A rollback failure that maps to java.lang.Exception is dropped so the caller
                    // sees the original MatchingException; any other failure propagates instead.
                    if (ByteCodeHelper.MapException<java.lang.Exception>(ex1, ByteCodeHelper.MapFlags.Unused) == null)
                        throw;
                }
                throw e;
            }
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "putInternal");
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void put(string str1, string str2, MatchTarget mt, MatchTarget[] mtarr, Resolver r)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "put", str1, str2, mt, mtarr, r);
            this.putInternal(this.defaultSubPoint, str1, str2, mt, mtarr, r);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "put");
        }

        /// <summary>
        /// Returns the default point for null or empty input; for any other id it returns null when
        /// no put has created that point, and every caller checks for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MatchSpace.SubscriptionPoint getSubPoint(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getSubPoint", str);
            MatchSpace.SubscriptionPoint subscriptionPoint = this.defaultSubPoint;
            if (str != null && str.Length > 0)
                subscriptionPoint = (MatchSpace.SubscriptionPoint)this.subPoints.get(str);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getSubPoint", subscriptionPoint);
            return subscriptionPoint;
        }

        /// <summary>
        /// Keys the outer table by target name, or by the topic when the name is null, and the
        /// inner table by the target object itself. For example, a target named "q1" stored twice
        /// under any topics collides on the second call, while an unnamed target on "a/b" sits
        /// under the key "a/b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void storeSubscription(string str, Conjunction[] disj, bool hasWilds, MatchTarget mt, FastVector cloneTargets, FastHashtable ht)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "storeSubscription", str, disj, new java.lang.Boolean(hasWilds), mt, ht);
            MatchSpace.Subscription subscription = new MatchSpace.Subscription(str, disj, hasWilds, mt, cloneTargets);
            string mtname = mt.getTargetName();
            if (mtname == null)
                mtname = str;
            // A missing inner table is created and registered before the duplicate check, which is
            // harmless because a new, empty table cannot already contain mt.
            FastHashtable fastHashtable = (FastHashtable)ht.get(mtname);
            if (fastHashtable == null)
            {
                fastHashtable = new FastHashtable();
                ht.put(mtname, fastHashtable);
            }
            // This only throws when the inner table already existed and held mt, so a rejected
            // duplicate leaves ht exactly as it was.
            if (fastHashtable.containsKey(mt))
            {
                string s = ExceptionBuilder.buildReasonString(973908005, null);
                throw new MatchingException(s);
            }
            else
            {
                fastHashtable.put(mt, subscription);
                if (!MatchSpace.debug.debugIt(64))
                    return;
                MatchSpace.debug.debug(-142394261359015L, "storeSubscription");
            }
        }

        /// <summary>
        /// The record is removed first; if it is missing, removeSubscription throws before the
        /// SubscriptionSpace is touched, so a failed remove changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeInternal(MatchSpace.SubscriptionPoint sp, string str1, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "removeInternal", sp, str1, mt);
            MatchSpace.Subscription subscription = this.removeSubscription(sp.subscriptions, str1, mt);
            // Uses the stored values rather than the caller's, so the space receives the same
            // topic, flag, expression, target and clone targets that the put gave it.
            sp.subSpace.remove(subscription.topic, subscription.hasWilds, subscription.expr, subscription.origTarget, this.subExpr, subscription.cloneTargets);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "removeInternal");
        }

        /// <summary>
        /// Finds the record with the same key rule as storeSubscription: target name, or str when
        /// the name is null. str therefore has to be the topic for an unnamed target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MatchSpace.Subscription removeSubscription(FastHashtable ht, string str, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "removeSubscription", ht, str, mt);
            string mtname = mt.getTargetName();
            if (mtname == null)
                mtname = str;
            MatchSpace.Subscription subscription = null;
            FastHashtable fastHashtable = (FastHashtable)ht.get(mtname);
            if (fastHashtable != null)
                subscription = (MatchSpace.Subscription)fastHashtable.remove(mt);
            // Covers both a missing outer key and a missing target; the message names str and mt.
            if (subscription == null)
            {
                string s = ExceptionBuilder.buildReasonString(61872650, new object[] { str, mt });
                throw new MatchingException(s);
            }
            else
            {
                // fastHashtable is non-null here because a null table leaves subscription null and
                // throws above. Dropping an emptied inner table keeps the counts and topic
                // listings free of empty groups.
                if (fastHashtable.size() == 0)
                    ht.remove(mtname);
                if (!MatchSpace.debug.debugIt(64))
                    return subscription;
                MatchSpace.debug.debug(-142394261359015L, "removeSubscription", subscription);
                return subscription;
            }
        }

        /// <summary>
        /// Flattens the two-level table by appending every target in each inner table to fv; the
        /// order follows hashtable enumeration, and fv is added to rather than cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getAllMatchTargetsInternal(FastHashtable subs, FastVector fv)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargetsInternal", subs, fv);
            java.util.Enumeration enumeration1 = subs.elements();
            while (enumeration1.hasMoreElements())
            {
                FastHashtable fastHashtable = (FastHashtable)enumeration1.nextElement();
                java.util.Enumeration enumeration2 = fastHashtable.keys();
                while (enumeration2.hasMoreElements())
                {
                    MatchTarget mt = (MatchTarget)enumeration2.nextElement();
                    fv.addElement(mt);
                }
            }
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargetsInternal");
        }

        /// <summary>
        /// Sums the sizes of the inner tables, e.g. keys "q1" with 2 targets and "a/b" with 1 give
        /// 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getNumberOfMatchTargetsInternal(FastHashtable subs)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getNumberOfMatchTargetsInternal", subs);
            int i = 0;
            java.util.Enumeration enumeration = subs.elements();
            while (enumeration.hasMoreElements())
            {
                FastHashtable fastHashtable = (FastHashtable)enumeration.nextElement();
                i += fastHashtable.size();
            }
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getNumberOfMatchTargetsInternal", new java.lang.Integer(i));
            return i;
        }

        /// <summary>
        /// str must equal an outer key (a target name or an unnamed target's topic); it is an exact
        /// lookup with no wildcard matching, and an unknown key adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getAllMatchTargetsForTopicInternal(FastHashtable subs, string str, FastVector fv)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargetsForTopicInternal", subs, str, fv);
            FastHashtable fastHashtable = (FastHashtable)subs.get(str);
            if (fastHashtable != null)
            {
                java.util.Enumeration enumeration = fastHashtable.keys();
                while (enumeration.hasMoreElements())
                {
                    MatchTarget mt = (MatchTarget)enumeration.nextElement();
                    fv.addElement(mt);
                }
            }
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargetsForTopicInternal");
        }

        /// <summary>
        /// admin is created before defaultSubPoint because each SubscriptionPoint builds its
        /// SubscriptionSpace from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MatchSpace()
        {
            this.admin = new AdminSpace();
            this.adminSubs = new FastHashtable();
            this.defaultSubPoint = new MatchSpace.SubscriptionPoint(this, this.admin);
            this.subPoints = new FastHashtable();
            this.subExpr = new InternTable();
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, nameof(MatchSpace));
            // Registering the default point under "" makes getAllMatchTargets(),
            // getAllMatchTargetsForTopic(string) and getAllSubscriptionPoints include it.
            this.subPoints.put("", defaultSubPoint);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, nameof(MatchSpace));
        }

        /// <summary>
        /// Unsynchronized static write that affects every instance.
        /// </summary>
        public static void setPermissive(bool b)
        {
            MatchSpace.permissive = b;
        }

        public static bool getPermissive()
        {
            return MatchSpace.permissive;
        }

        /// <summary>
        /// Same as the six-argument put with a null resolver; locking comes from the synchronized
        /// overload it calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void put(string str1, string str2, string str3, MatchTarget mt, MatchTarget[] mtarr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "put", str1, str2, str3, mt, mtarr);
            this.put(str1, str2, str3, mt, mtarr, null);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "put");
        }

        /// <summary>
        /// Default-point put with a null resolver, forwarded to the synchronized five-argument
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void put(string str1, string str2, MatchTarget mt, MatchTarget[] mtarr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "put", str1, str2, mt, mtarr);
            this.put(str1, str2, mt, mtarr, null);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "put");
        }

        /// <summary>
        /// Records the admin subscription before it reaches AdminSpace, so a duplicate target
        /// throws in storeSubscription and the AdminSpace is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void putAdmin(string str, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "putAdmin", str, mt);
            bool hasWilds = TopicHandler.checkTopicSyntax(str, '/', '+', '#');
            this.storeSubscription(str, null, hasWilds, mt, null, this.adminSubs);
            this.admin.put(str, hasWilds, mt);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "putAdmin");
        }

        /// <summary>
        /// Not synchronized; matches the topic str2 in the point named str1 and adds hits to sr. An
        /// unknown point adds nothing and raises no error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void get(string str1, string str2, EvalContext ec, SearchResults sr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "get", str1, str2, ec, sr);
            MatchSpace.SubscriptionPoint subPoint = this.getSubPoint(str1);
            if (subPoint != null)
                subPoint.subSpace.get(str2, ec, sr);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "get");
        }

        /// <summary>
        /// Unsynchronized match against the default point only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void get(string str, EvalContext ec, SearchResults sr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "get", str, ec, sr);
            this.defaultSubPoint.subSpace.get(str, ec, sr);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "get");
        }

        /// <summary>
        /// Tries a lookup through AdminSpace's cache without the instance lock. The cached entry is
        /// used only if neither generation counter is odd, the entry's recorded wildGeneration
        /// equals the current one and it has a consolidated structure. Otherwise the locked
        /// pessimisticGetAdmin is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getAdmin(string str, SearchResults sr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAdmin", str, sr);
            // A null entry means nothing is cached for this topic, so the locked path has to build
            // or find it.
            AdminSpace.CacheEntry entry = this.admin.get(str);
            if (entry == null)
            {
                this.pessimisticGetAdmin(str, sr);
                if (!MatchSpace.debug.debugIt(64))
                    return;
                MatchSpace.debug.debug(-142394261359015L, "getAdmin");
            }
            else
            {
                // Both counters are read once, before the lookup, so the same values can be
                // compared again after it.
                long num1 = ByteCodeHelper.VolatileRead(ref this.admin.wildGeneration);
                long exactGeneration = ByteCodeHelper.VolatileRead(ref entry.exactGeneration);
                // Either counter being odd sends the call to the locked path, e.g. wildGeneration
                // 5 or exactGeneration 3.
                if ((num1 & 1L) == 1L || (exactGeneration & 1L) == 1L)
                {
                    this.pessimisticGetAdmin(str, sr);
                    if (!MatchSpace.debug.debugIt(64))
                        return;
                    MatchSpace.debug.debug(-142394261359015L, "getAdmin");
                }
                else if (num1 != entry.wildGeneration || entry.consolidated == null)
                {
                    this.pessimisticGetAdmin(str, sr);
                    if (!MatchSpace.debug.debugIt(64))
                        return;
                    MatchSpace.debug.debug(-142394261359015L, "getAdmin");
                }
                else
                {
                    // Acquiring and at once releasing sr's monitor waits until no other thread
                    // holds it; nothing runs while it is held.
                    Monitor.Enter(sr);
                    Monitor.Exit(sr);
                    Exception innerException = null;
                    try
                    {
                        // Runs without the instance lock, so concurrent admin changes can alter
                        // the structure while this reads it; the check below detects that.
                        entry.consolidated.get(str, null, sr);
                    }
                    catch (BadMessageFormatMatchingException ex)
                    {
                        innerException = ex;
                    }
                    catch (Exception ex0)
                    {
                        java.lang.RuntimeException runtimeException = ByteCodeHelper.MapException<java.lang.RuntimeException>(ex0, ByteCodeHelper.MapFlags.None);
                        if (runtimeException != null)
                            innerException = runtimeException;
                        else
                        {
                            java.lang.Error error = ByteCodeHelper.MapException<java.lang.Error>(ex0, ByteCodeHelper.MapFlags.None);
                            if (error == null)
                                throw;
                            innerException = error;
                        }
                    }
                    // If either counter moved during the lookup, e.g. wildGeneration read as 4 and
                    // now 6, the partial results are discarded and the locked lookup produces them
                    // again.
                    if (num1 != ByteCodeHelper.VolatileRead(ref this.admin.wildGeneration) || exactGeneration != ByteCodeHelper.VolatileRead(ref entry.exactGeneration))
                    {
                        sr.reset();
                        this.pessimisticGetAdmin(str, sr);
                        // The error from the unlocked attempt is dropped because the locked retry
                        // produced the results that count.
                        innerException = null;
                    }
                    // A failure from the lock-free lookup is held back until the generation check
                    // has run. It is then reported, wrapped, only if no locked retry replaced the
                    // results.
                    if (innerException != null)
                    {
                        string s = ExceptionBuilder.buildReasonString(-1200843245, new object[] { innerException });
                        throw new MatchingException(s);
                    }
                    else
                    {
                        if (!MatchSpace.debug.debugIt(64))
                            return;
                        MatchSpace.debug.debug(-142394261359015L, "getAdmin");
                    }
                }
            }
        }

        /// <summary>
        /// Synchronized, so no admin put, remove or clear on this instance runs during it;
        /// getLocked supplies the entry and its consolidated structure is used directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        private void pessimisticGetAdmin(string str, SearchResults sr)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "pessimisticGetAdmin", str, sr);
            try
            {
                AdminSpace.CacheEntry locked = this.admin.getLocked(str);
                locked.consolidated.get(str, null, sr);
            }
            catch (BadMessageFormatMatchingException e)
            {
                // Only a bad-format failure is wrapped in MatchingException; other exceptions pass
                // through unchanged.
                string s = ExceptionBuilder.buildReasonString(-1200843245, new object[] { e });
                throw new MatchingException(s);
            }
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "pessimisticGetAdmin");
        }

        /// <summary>
        /// Needs a non-null target name because the name is the key in the default point's table;
        /// an unnamed target throws before anything changes. Only the default point is searched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void remove(MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "remove", mt);
            string subPointId = mt.getTargetName();
            if (subPointId == null)
            {
                string s = ExceptionBuilder.buildReasonString(-1954331796, new object[] { mt });
                throw new MatchingException(s);
            }
            else
            {
                this.removeInternal(this.defaultSubPoint, subPointId, mt);
                if (!MatchSpace.debug.debugIt(64))
                    return;
                MatchSpace.debug.debug(-142394261359015L, "remove");
            }
        }

        /// <summary>
        /// Default-point remove; str is the key used when mt has no name and appears in the
        /// not-found message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void remove(string str, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "remove", str, mt);
            this.removeInternal(this.defaultSubPoint, str, mt);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "remove");
        }

        /// <summary>
        /// An unknown point id gives the same not-found error as a missing subscription, so callers
        /// cannot tell them apart by this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void remove(string str1, string str2, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "remove", str1, str2, mt);
            MatchSpace.SubscriptionPoint subscriptionPoint = this.getSubPoint(str1);
            if (subscriptionPoint == null)
            {
                string s = ExceptionBuilder.buildReasonString(61872650, new object[] { str2, mt });
                throw new MatchingException(s);
            }
            else
            {
                this.removeInternal(subscriptionPoint, str2, mt);
                if (!MatchSpace.debug.debugIt(64))
                    return;
                MatchSpace.debug.debug(-142394261359015L, "remove");
            }
        }

        /// <summary>
        /// Same name rule as remove(MatchTarget); the nested call to the synchronized overload
        /// reenters the instance lock this thread already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void removeAdmin(MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "removeAdmin", mt);
            string subId = mt.getTargetName();
            if (subId == null)
            {
                string s = ExceptionBuilder.buildReasonString(-1954331796, new object[] { mt });
                throw new MatchingException(s);
            }
            else
            {
                this.removeAdmin(subId, mt);
                if (MatchSpace.debug.debugIt(64))
                    MatchSpace.debug.debug(-142394261359015L, "removeAdmin");
            }
        }

        /// <summary>
        /// Removes the record first and then the AdminSpace entry with the stored topic, flag and
        /// target, so a missing record throws before AdminSpace changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void removeAdmin(string str, MatchTarget mt)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "removeAdmin", str, mt);
            MatchSpace.Subscription subscription = this.removeSubscription(this.adminSubs, str, mt);
            this.admin.remove(subscription.topic, subscription.hasWilds, subscription.origTarget);
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "removeAdmin");
        }

        /// <summary>
        /// Collects into a new vector and returns its enumeration; an unknown point id gives an
        /// empty enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public java.util.Enumeration getAllMatchTargets(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargets", str);
            FastVector fastVector = new FastVector();
            MatchSpace.SubscriptionPoint subPoint = this.getSubPoint(str);
            if (subPoint != null)
                this.getAllMatchTargetsInternal(subPoint.subscriptions, fastVector);
            java.util.Enumeration enumeration = fastVector.elements();
            if (!MatchSpace.debug.debugIt(64))
                return enumeration;
            MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargets", enumeration);
            return enumeration;
        }

        /// <summary>
        /// Walks every registered point, including the default under "", and flattens all their
        /// tables into one vector; admin targets are not included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public java.util.Enumeration getAllMatchTargets()
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargets");
            FastVector fastVector = new FastVector();
            java.util.Enumeration enumeration1 = this.subPoints.elements();
            while (enumeration1.hasMoreElements())
                this.getAllMatchTargetsInternal(((MatchSpace.SubscriptionPoint)enumeration1.nextElement()).subscriptions, fastVector);
            java.util.Enumeration enumeration2 = fastVector.elements();
            if (!MatchSpace.debug.debugIt(64))
                return enumeration2;
            MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargets", enumeration2);
            return enumeration2;
        }

        /// <summary>
        /// Returns the keys of subPoints, which include "" for the default point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public java.util.Enumeration getAllSubscriptionPoints()
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllSubscriptionPoints");
            java.util.Enumeration enumeration = this.subPoints.keys();
            if (!MatchSpace.debug.debugIt(64))
                return enumeration;
            MatchSpace.debug.debug(-142394261359015L, "getAllSubscriptionPoints", enumeration);
            return enumeration;
        }

        /// <summary>
        /// Lists only targets from putAdmin, taken from adminSubs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public java.util.Enumeration getAllAdminMatchTargets()
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllAdminMatchTargets");
            FastVector fastVector = new FastVector();
            this.getAllMatchTargetsInternal(this.adminSubs, fastVector);
            java.util.Enumeration enumeration = fastVector.elements();
            if (!MatchSpace.debug.debugIt(64))
                return enumeration;
            MatchSpace.debug.debug(-142394261359015L, "getAllAdminMatchTargets", enumeration);
            return enumeration;
        }

        /// <summary>
        /// Count for one point; an unknown id gives 0 rather than an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public int getNumberOfMatchTargets(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getNumberOfMatchTargets", str);
            MatchSpace.SubscriptionPoint subPoint = this.getSubPoint(str);
            int num = 0;
            if (subPoint != null)
                num = this.getNumberOfMatchTargetsInternal(subPoint.subscriptions);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getNumberOfMatchTargets", new java.lang.Integer(num));
            return num;
        }

        /// <summary>
        /// Count over adminSubs, which removeSubscription keeps free of empty inner tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public int getNumberOfAdminMatchTargets()
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getNumberOfAdminMatchTargets");
            int i = this.getNumberOfMatchTargetsInternal(this.adminSubs);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getNumberOfAdminMatchTargets", new java.lang.Integer(i));
            return i;
        }

        /// <summary>
        /// Gathers targets stored under the key str across every point; the lookup is exact, so a
        /// wildcard key such as "a/+" matches only a key written exactly that way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public FastVector getAllMatchTargetsForTopic(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargetsForTopic", str);
            FastVector fastVector = new FastVector();
            java.util.Enumeration enumeration = this.subPoints.elements();
            while (enumeration.hasMoreElements())
                this.getAllMatchTargetsForTopicInternal(((MatchSpace.SubscriptionPoint)enumeration.nextElement()).subscriptions, str, fastVector);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargetsForTopic", fastVector);
            return fastVector;
        }

        /// <summary>
        /// Same exact-key lookup, restricted to the point named str1; an unknown point gives an
        /// empty vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public FastVector getAllMatchTargetsForTopic(string str1, string str2)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllMatchTargetsForTopic", str1, str2);
            FastVector fastVector = new FastVector();
            MatchSpace.SubscriptionPoint subPoint = this.getSubPoint(str1);
            if (subPoint != null)
                this.getAllMatchTargetsForTopicInternal(subPoint.subscriptions, str2, fastVector);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getAllMatchTargetsForTopic", fastVector);
            return fastVector;
        }

        /// <summary>
        /// Exact-key lookup in adminSubs only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public FastVector getAllAdminMatchTargetsForTopic(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "getAllAdminMatchTargetsForTopic", str);
            FastVector fastVector = new FastVector();
            this.getAllMatchTargetsForTopicInternal(this.adminSubs, str, fastVector);
            if (MatchSpace.debug.debugIt(64))
                MatchSpace.debug.debug(-142394261359015L, "getAllAdminMatchTargetsForTopic", fastVector);
            return fastVector;
        }

        /// <summary>
        /// Empties the point's SubscriptionSpace and its table together so that they stay in step;
        /// the point remains registered in subPoints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void clear(string str)
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "clear", str);
            MatchSpace.SubscriptionPoint subPoint = this.getSubPoint(str);
            if (subPoint != null)
            {
                subPoint.subSpace.clear();
                subPoint.subscriptions.clear();
            }
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "clear");
        }

        /// <summary>
        /// Clears both the AdminSpace and the adminSubs table, so the admin listings and counts
        /// are emptied as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void clearAdmin()
        {
            if (MatchSpace.debug.debugIt(32))
                MatchSpace.debug.debug(-165922073994779L, "clearAdmin");
            this.admin.clear();
            this.adminSubs.clear();
            if (!MatchSpace.debug.debugIt(64))
                return;
            MatchSpace.debug.debug(-142394261359015L, "clearAdmin");
        }

        /// <summary>
        /// Reports on the default point's SubscriptionSpace only, and without taking the instance
        /// lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void statistics(java.io.PrintWriter pw)
        {
            this.defaultSubPoint.subSpace.statistics(pw);
        }
    }
}
