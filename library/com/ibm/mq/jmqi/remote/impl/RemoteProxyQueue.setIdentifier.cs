/*
 * Stores the open handle on a proxy queue and works out which read-ahead value applies to it. The
 * handle's open options are checked first, then its default read-ahead value. When the result is
 * 1048576 and a high-water mark is set, a status bit is set while holding the status lock.
 */
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi.remote.impl {
    public partial class RemoteProxyQueue : RemoteIntHashtableEntry {

        public virtual void setIdentifier(RemoteTls tls, RemoteHobj hobj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "setIdentifier(RemoteTls,RemoteHobj)", new object[]{
                tls,
                hobj});
            }
            this.hobj = hobj;
            // Keeps only the 524288 and 1048576 bits, since 1572864 is their sum; zero means the
            // options asked for neither.
            int num = hobj.getOpenOptions() & 1572864;
            // A default of 2 overrides whatever the open options asked for and forces 524288.
            if (hobj.getDefaultReadAhead() == 2)
            {
                num = 524288;
                if (Trace.isOn)
                {
                    Trace.data(env, "setIdentifier(RemoteTls,RemoteHobj)", "Read-ahead disabled at server. DefReadAhead", Integer.valueOf(hobj.getDefaultReadAhead()));
                }
            }
            if (num == 0)
            {
                // Reached only when the options gave nothing and the default was not 2: a default
                // of 1 gives 1048576, and any other value gives 524288.
                num = ((hobj.getDefaultReadAhead() != 1) ? 524288 : 1048576);
                if (Trace.isOn)
                {
                    Trace.data(env, "setIdentifier(RemoteTls,RemoteHobj)", "Read-ahead taken from object def. DefReadAhead", Integer.valueOf(hobj.getDefaultReadAhead()));
                }
            }
            if (Trace.isOn)
            {
                Trace.data(env, "setIdentifier(RemoteTls,RemoteHobj)", "Requested read-ahead", Integer.valueOf(num));
            }
            // The bit is OR-ed in while holding statusSync; this method only sets it and never
            // clears it.
            lock (statusSync)
            {
                if (num == 1048576 && highwaterMark != 0)
                {
                    status |= 16384;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "setIdentifier(RemoteTls,RemoteHobj)");
            }
        }
    }
}
