/*
 * Pooled callback that writes the result of an I/O completion into a pending control reply. It
 * sets a status int in the reply's single-hop control cursor, checks that a connection is attached
 * and fetches the reply's Jgram. With no pending reply, it only returns itself to the static pool.
 * initObjectPool fills that pool with instances built by StaticPool.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.client;
    using com.ibm.disthub2.impl.formats.bridge;
    using com.ibm.disthub2.impl.util;
    using java.io;

    
public class ClientReleaseCallBack : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        public object conn;
        public ControlMessageBody reply;
        private static DebugObject debug = new DebugObject("ReleaseCallBack");
        public static ClientReleaseCallBack.StaticPool pool;
        
        public ClientReleaseCallBack() {
        }
        
        public virtual void onCall(IOException ioe) {
            // A null reply means there is no status to record, so the callback just recycles
            // itself.
            if (reply != null) {
                if (ioe == null) {
                    // The int at index 88 of the cursor becomes 0 when the completion carried no
                    // exception, and -1 in the failure branch below, so the two outcomes are
                    // distinguishable in the reply.
                    reply.getSingleHopControl().getCursor().setInt(88, 0);
                }
                else {
                    if (Logger.logIt(36081044581347445L)) {
                        Logger.log(36081044581347445L, "ClientReleaseCallBack.onCall", ioe);
                    }
                    if (debug.debugIt(2)) {
                        debug.debug(-175584356845707L, debug.debugX(ioe));
                    }
                    reply.getSingleHopControl().getCursor().setInt(88, -1);
                }
                // A reply is only handled with a connection attached; a null conn fails this
                // assertion.
                Assert.condition(this.conn != null);
                this.reply.getJgram();
                throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
            }
            else {
                pool.putObject(this);
            }
        }
        
        /// <summary>
        /// Must run before any onCall, since pool is null until this point. i instances are built
        /// immediately, and a construction failure is reported through Assert.failure.
        /// </summary>
        public static void initObjectPool(int i) {
            pool = new StaticPool();
            try {
                pool.initPoolSize(i, -1);
            }
            catch (ObjectPool.PoolObjectConstructException) {
                Assert.failure("Cannot create a ClientReleaseCallBack object!");
            }
        }

        public class StaticPool : ObjectPool
        {
            public StaticPool() {
            }

            public override object construct() {
                return new ClientReleaseCallBack();
            }
        }
    }
}
