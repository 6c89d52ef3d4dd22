namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;

/// <summary>
/// Lifecycle contract for a broker service. The declared exceptions imply the order start, then
/// suspend or stop, with resume only after suspend. Implementers should throw the listed exception
/// rather than silently ignore a call made in the wrong state. Parameters may be changed only while
/// the service is not running or is suspended.
/// </summary>
public interface Service {

    /**
    * A hint to the Service that it's parameters and startup procedure is locked down,
    * and the Service can perform sanity checks
    */

    void locked();

    /**
    * Asks the service to start, using the parameters defined in the conf file (if any)
    */

    [Throws(new System.String[] { "com.ibm.disthub2.spi.ServiceNotStoppedException",
                          "com.ibm.disthub2.spi.ServiceStartupException" })]
    void start();

    /**
    * Asks the service to stop gracefully; will generally allow the service to
    * restart
    */

    [Throws(new System.String[] { "com.ibm.disthub2.spi.ServiceNotStartedException" })]
    void stop();

    /**
    * Called once the service should release all resources since it is unlikely
    * to be reused
    */
    void deregister();

    /**
    * Instructs a service to delete all persistent state that it might have
    */
    void reset();

    /**
    * Suspends the service. Should generally be equivalent to locking out any
    * further API requests, with the exception of startup requests. Can be
    * undone by resume();
    */
    [Throws(new System.String[] {"com.ibm.disthub2.spi.ServiceNotStartedException"})]
    void suspend();

    /**
    * Resumes the service after a suspend(). Unlike a start() call, can only
    * be called on a service that has been suspended.
    */

    [Throws(new System.String[] {"com.ibm.disthub2.spi.ServiceNotSuspendedException"})]
    void resume();

    /**
    * Set a param/value pair.  Not valid if the service is running, legal if suspended.
    * @param param the name of the parameter
    * @param value the new value of the parameter
    * @param suspend true indicates that the service should restart if necessary;
    * this is generally a dangerous operation and requires that the service
    * be manipulated using <Pre>service-control --suspend-plus</pre> in order to
    * avoid the risk of corrupted persistent data.
    * @throws com.ibm.disthub2.spi.IllegalParameterException to indicate a bad param/value pair
    */
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    void setParameter(System.String param, System.String value, bool suspend);

    /**
    * Set a param/value pair.  Not valid if the service is running, legal if suspended.
    * @param param the name of the parameter
    * @param value the new value of the parameter
    * @throws com.ibm.disthub2.spi.IllegalParameterException to indicate a bad param/value pair
    */

    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    void setParameter(System.String param, System.String value);

    /**
    * Set a group of parameters simultaneously
    * @param p the Properties object containing parameters
    * @param suspend true indicates that the service should restart if necessary
    * @throws com.ibm.disthub2.spi.IllegalParameterException to indicate a bad param/value pair
    */

    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    void setParameter(java.util.Properties p, bool suspend);

    /**
    * Set a group of parameters simultaneously
    * @param p the Properties object containing parameters
    * @throws com.ibm.disthub2.spi.IllegalParameterException to indicate a bad param/value pair
    */

    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    void setParameter(java.util.Properties p);



    /**
    * @return a single parameter as a String
    * @param the parameter desired
    * @throws com.ibm.disthub2.spi.IllegalParameterException to indicate a bad param requested
    */
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalParameterException"})]
    System.String getParameter(System.String param);

    /**
    * @return all visible parameters in a Properties object;  the service must
    * guarantee that every visible param of setParameter can be looked up by
    * getParameter
    */

    java.util.Properties getParameter();

}
}
