/*
 * Implements ThreadProvider by running each scheduled Runnable on a fresh thread, created and
 * started through DoPrivileged.createAndStartThread with its flag set to true; no pool or queue of
 * threads is kept.
 */
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.util;
using IKVM.Attributes;
using java.lang;
using Object = java.lang.Object;

namespace com.ibm.disthub2.impl.jms;

[Implements(new[]
{
    "com.ibm.disthub2.client.ThreadProvider"
})]
internal sealed class ConnectionThreadProvider : Object, ThreadProvider
{
    [LineNumberTable(105)]
    internal ConnectionThreadProvider()
    {
    }

    [LineNumberTable(new byte[] { 56, 104 })]
    public void schedule(Runnable r)
    {
        DoPrivileged.createAndStartThread(r, true);
    }
}
