namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;

/// <summary>
/// Edits the topology of cells, link bundles and neighbours. Every read and write here takes effect
/// only after the topology lock is held, so callers should acquire the lock before they rely on any
/// result. Cells must exist before addLinkBundle can refer to them. The only other name accepted
/// there is "outside".
/// </summary>
[Implements(new System.String[] {"com.ibm.disthub2.spi.EntryPoint"})]
public interface TopologyConfigurationEntryPoint : EntryPoint {
    /// <summary>
    /// Returns a duplicate image of the topology datastructure (not visible until topology lock
    /// has been acquired)
    /// </summary>
    /// <returns>BrokerTopology</returns>
    com.ibm.disthub2.spi.BrokerTopology getTopology();



    /// <summary>
    /// Returns the status report from this machine's Topology Configurator (not visible until
    /// topology lock has been acquired)
    /// </summary>
    /// <returns>TopologyStatus</returns>
    com.ibm.disthub2.spi.TopologyStatus getLocalView();

    /// <summary>
    /// Sets the topology datastructure to the given value (not visible until topology lock has
    /// been acquired)
    /// </summary>
    /// <param name="bt">the topology being switched into</param>
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    void setTopology(com.ibm.disthub2.spi.BrokerTopology bt);


    /// <summary>
    /// Clears all topology information from the service (not visible until topology lock has
    /// been acquired)
    /// </summary>
    void reset();

    /// <summary>
    /// Atomically sets live to (live || topology)
    /// </summary>
    void activate();


    /// <summary>
    /// Influences the work in progress bit for this node
    /// </summary>
    /// <returns>true if the node's activation level is greater than zero</returns>
    bool isActivated();

    /// <summary>
    /// Adds a new cell to the topology
    /// </summary>
    /// <param name="cell">the name of the new cell</param>
    void addCell(System.String cell);

    /// <summary>
    /// Removes a cell from the topology by name
    /// </summary>
    /// <param name="cell">the name of the cell</param>
    void removeCell(System.String cell);


    /// <summary>
    /// Adds a new link bundle to the topology between cell1 and cell2 using the given set of links,
    /// if cell1 and cell2 are invalid this method will fail
    /// </summary>
    /// <param name="cell1">the name of one of the cells to be linked (or "outside")</param>
    /// <param name="cell2">the name of one of the cells to be linked (or "outside")</param>
    /// <param name="links">a list of addresses for the links</param>
    void addLinkBundle(System.String cell1, System.String cell2, System.String[] links);

    /// <summary>
    /// Removes a link bundle from the topology by name
    /// </summary>
    /// <param name="cell1">the name of one of the cells to be linked (or "outside")</param>
    /// <param name="cell2">the name of one of the cells to be linked (or "outside")</param>
    void removeLinkBundle(System.String cell1, System.String cell2);

    /// <summary>
    /// Adds a direct connection between the local broker and a broker outside the
    /// local cell.  Since these links are internal communications will be verifiable
    /// using public keys, and latency tests will be performed over the links
    /// </summary>
    /// <param name="address">the public ip of the remote broker</param>
    /// <param name="publicKey">the identifier of the public key used to verify messages (a String, must
    /// be hashable)</param>
    /// <param name="port">the TCP port corresponding to the broker's inter-broker fabric links</param>
    void addNeighbor(System.String address, System.String publicKey, int port);


    /// <summary>
    /// Removes a direct connection between the local broker and a broker outside the
    /// local cell.
    /// </summary>
    /// <param name="address">the public ip of the remote broker</param>
    void removeNeighbor(System.String address);

}
}
