namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;
/// <summary>
/// A service that also reads topology from a file. loadConfig can fail with
/// ConfigurationNotLockedException, so the configuration must be locked first.
/// IllegalTopologyException and IllegalParameterException report bad file content, and IOException
/// reports a file that cannot be read.
/// </summary>
[Implements(new System.String[] { "com.ibm.disthub2.spi.Service" })]
public interface TopologyConfigurator : Service
{

    /// <summary>
    /// Loads topology config from string
    /// </summary>
    /// <param name="filename">the name of the topology config file</param>
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalCallException",
     "com.ibm.disthub2.spi.ConfigurationNotLockedException",
     "java.io.IOException",
     "com.ibm.disthub2.spi.IllegalTopologyException",
     "com.ibm.disthub2.spi.IllegalParameterException"})]
    void loadConfig(System.String filename);
}
}
