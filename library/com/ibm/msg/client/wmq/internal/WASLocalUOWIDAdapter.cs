/*
 * Supplies a long option value for JMQI connect options by asking a runtime helper for a local RRS
 * transaction id, falling back to WMQConnection.abx on the stored connection when the helper
 * returns -1. The constructor captures both collaborators, and getLongOption reads them on every
 * call.
 */
using System;
namespace com.ibm.msg.client.wmq.@internal
{
internal sealed class WASLocalUOWIDAdapter : global::java.lang.Object, global::com.ibm.mq.jmqi.system.JmqiConnectOptions.JmqiOptionAdapter
{
    internal global::com.ibm.msg.client.commonservices.cssystem.WASSupport.WASRuntimeHelper runtimeHelper;

    internal global::com.ibm.msg.client.wmq.@internal.WMQConnection connection;

    public long getLongOption()
    {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
        {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnection", "getLongOption()");
        }
        // Starts at -1 so that an IllegalStateException from the helper leaves -1 as the result.
        long value = -1L;
        
        try
        {
            value = runtimeHelper.getLocalRRSTranId();
            // The connection is consulted only when the helper yields -1; any other id is returned
            // as is.
            if (value == -1L)
            {
                value = global::com.ibm.msg.client.wmq.@internal.WMQConnection.abx(connection);
            }
        }
        catch (global::java.lang.IllegalStateException ex)
        {
            // The exception is traced and swallowed, so the caller receives -1 instead of a
            // failure.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.null", "getLongOption()", ex);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.null", "IllegalStateException from WAS", ex);
            }
        }
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
        {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.null", "getLongOption()", global::java.lang.Long.valueOf(value));
        }
        return value;
    }

    /// <summary>
    /// getLongOption dereferences runtimeHelper on each call, so it must be non-null.
    /// </summary>
    internal WASLocalUOWIDAdapter(global::com.ibm.msg.client.wmq.@internal.WMQConnection connection, global::com.ibm.msg.client.commonservices.cssystem.WASSupport.WASRuntimeHelper runtimeHelper)
    {
        this.connection = connection;
        this.runtimeHelper = runtimeHelper;
    }
}
}
