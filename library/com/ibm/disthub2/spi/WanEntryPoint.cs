namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;

/// <summary>
/// Runtime control of wide-area connections, keyed by address. Every setting takes effect
/// immediately. Bandwidth is given in bytes per second and latency in whole seconds, both as int.
/// Terminating a connection needs the port as well, while the two target setters take only the
/// address.
/// </summary>
[Implements(new System.String[] {"com.ibm.disthub2.spi.EntryPoint"})]
public interface WanEntryPoint : EntryPoint {
/// <summary>
 /// Immediately terminates the given connection
 /// </summary>
 /// <param name="address">the address</param>
 /// <param name="port">the port</param>
    void terminateConn(System.String address, int port);

    /// <summary>
    /// Immediately changes the bandwidth target for the given connection
    /// </summary>
    /// <param name="address">the address</param>
    /// <param name="bytes">the bandwidth in bytes per second</param>
    void setBandwidthConn(System.String address, int bytes);

    /// <summary>
    /// Immediately changes the latency target for the given connection
    /// </summary>
    /// <param name="address">the address</param>
    /// <param name="latency">the latency in seconds</param>
    void setLatencyConn(System.String address, int latency);



}
}
