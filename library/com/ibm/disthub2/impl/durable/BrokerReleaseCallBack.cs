/*
 * Pooled callback object that holds a pubend id, an output stream object and a release count. When
 * an I/O completion reports an exception, it logs the exception, clears those fields and puts
 * itself back into a shared static pool. initObjectPool fills that pool, and StaticPool builds
 * each instance with the no-argument constructor.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.client;
    using com.ibm.disthub2.impl.gd;
    using com.ibm.disthub2.impl.util;
    using java.io;

    
public class BrokerReleaseCallBack : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        public long pubendId;
        public object edgeOS;
        public long toRelease;
        private static DebugObject debug = new DebugObject("BrokerReleaseCallBack");
        public static BrokerReleaseCallBack.StaticPool pool;
        
        public BrokerReleaseCallBack() {
        }
        
        public virtual void onCall(IOException ioe) {
            if (ioe == null) {
                throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
            }
            else {
                if (Logger.logIt(36081044581347445L)) {
                    Logger.log(36081044581347445L, "onCall", ioe);
                }
                // The fields are reset before the instance goes back to the pool, so the next user
                // of this instance sees none of this call's values.
                this.edgeOS = null;
                this.pubendId = -1L;
                this.toRelease = 0L;
                pool.putObject(this);
            }
        }
        
        /// <summary>
        /// Must run before any onCall, because pool stays null until here. i is the number of
        /// instances built up front, and -1 is passed to initPoolSize unchanged.
        /// </summary>
        public static void initObjectPool(int i) {
            pool = new StaticPool();
            try {
                pool.initPoolSize(i, -1);
            }
            catch (ObjectPool.PoolObjectConstructException) {
                Assert.failure("Cannot create a BrokerReleaseCallBack object");
            }
        }

        public class StaticPool : ObjectPool
        {
            public StaticPool() {
            }

            /// <summary>
            /// ObjectPool calls this factory whenever it needs a new instance, including while
            /// initPoolSize fills the pool.
            /// </summary>
            public override object construct() {
                return new BrokerReleaseCallBack();
            }
        }
    }
}
