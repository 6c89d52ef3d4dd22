using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.provider;

using com.ibm.msg.client.wmq.common.binding;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQConnection : WMQPropertyContext, ProviderConnection, WMQCommonConnection
    {

        // ----------------------------------------------------------------------
        // Implementation of the ProviderConnection API
        // ----------------------------------------------------------------------

        /// <summary>
        /// Starts (or restarts) delivery of inbound messages on this connection, and also resumes the flow of messages.
        ///
        /// WMQ Notes: Only need to reset state as there is no underlying connection. Also will need to notify any browsers to start browsing.
        ///
        /// javax.jms.JMSException
        ///     general failures
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void start()
        {
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "start()");
            }

            try
            {
                // State 2 is rejected before the started/stopped checks, so a closed connection
                // can never be restarted; callers get an IllegalStateException, not a silent
                // no-op.
                if (state == STATE_CLOSED)
                {
                    //1004A
                    String errorCode = "MQJMS1004";
                    String txt = ConfigEnvironment.getErrorMessage(errorCode);
                    javax.jms.IllegalStateException ise = new javax.jms.IllegalStateException(txt, errorCode);
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "start()", ise, 1);
                    }
                    throw ise;
                }
                else if (state == STATE_STARTED)
                {
                    // State is already started => no need for further processing
                }
                else if (state == STATE_STOPPED)
                {
                    // The barrier publishes the new state to threads that read it outside this
                    // lock before browsers are woken, so a woken browser sees STATE_STARTED rather
                    // than a stale value.
                    state = STATE_STARTED;
                    Thread.MemoryBarrier();

                    // Browsers are notified only on a real stopped-to-started transition; a second
                    // start() on a started connection leaves them alone.
                    notifyBrowsers();
                }
                else
                {
                    // This should never happen
                    //1005R
                    java.util.HashMap ex = new java.util.HashMap();
                    // Any state other than 2, started or stopped is logged as an FFST and then
                    // thrown, so an unexpected value surfaces instead of being treated as stopped.
                    ex.put("WMQJMS Exception", ConfigEnvironment.newException("MQJMS1005", state.ToString(), "STATE_STARTED"));
                    Trace.ffst(this, "start()", "XO008009", ex, typeof(javax.jms.JMSException));
                    javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1005", state.ToString(), "STATE_STARTED");
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "start()", jmse, 2);
                    }
                    throw jmse;
                }
            }
            catch (javax.jms.JMSException jmse)
            {
                if (isEntryEventNeeded)
                {
                    Trace.catchBlock(this, GetType().FullName, "start()", jmse);
                }
                if (isEntryEventNeeded)
                {
                    Trace.throwing(this, GetType().FullName, "start()", jmse, 3);
                }
                throw jmse;
            }

            if (isEntryEventNeeded)
            {
                Trace.exit(this, GetType().FullName, "start()");
            }
        }

        /// <summary>
        /// Stops delivery of inbound messages on this connection while leaving any connection unchanged, such that it can later be restarted.
        ///
        /// WMQ Notes: Only need to reset state as there is no underlying connection
        ///
        /// javax.jms.JMSException
        ///     general failures
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void stop()
        {
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "stop()");
            }

            try
            {
                // A closed connection cannot be stopped either; it reports the same MQJMS1004 code
                // as start().
                if (state == STATE_CLOSED)
                {
                    //1005A
                    String errorCode = "MQJMS1004";
                    String txt = ConfigEnvironment.getErrorMessage(errorCode);
                    javax.jms.IllegalStateException ise = new javax.jms.IllegalStateException(txt, errorCode);
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "stop()", ise, 1);
                    }
                    throw ise;
                }

                if (state == STATE_STARTED)  //1005A
                {
                    // As in start(), the barrier makes the stopped state visible before browsers
                    // and sessions are notified, so they observe the stop when they react.
                    state = STATE_STOPPED;
                    Thread.MemoryBarrier();

                    // Both browsers and sessions are told about the stop, whereas start() wakes
                    // only browsers.
                    notifyBrowsers();
                    notifySessions();
                }
                else if (state == STATE_STOPPED)  //1005A no need for further action
                {
                }
                else
                {
                    //This should never happen 
                    java.util.HashMap ex = new java.util.HashMap();
                    ex.put("WMQJMS Exception", ConfigEnvironment.newException("MQJMS1005", state.ToString(), "STATE_STOPPED"));
                    Trace.ffst(this, "stop()", "XO00800A", ex, typeof(javax.jms.JMSException));
                    javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1005", state.ToString(), "STATE_STOPPED");
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "stop()", jmse, 2);
                    }
                    throw jmse;
                }
            }
            catch (javax.jms.JMSException jmse)
            {
                if (isEntryEventNeeded)
                {
                    Trace.catchBlock(this, GetType().FullName, "stop()", jmse);
                }
                if (isEntryEventNeeded)
                {
                    Trace.throwing(this, GetType().FullName, "stop()", jmse, 3);
                }
                throw jmse;
            }

            if (isEntryEventNeeded)
            {
                Trace.exit(this, GetType().FullName, "stop()");
            }
        }


        // ----------------------------------------------------------------------
        // Implementation of the WMQCommonConnection API
        // ----------------------------------------------------------------------

        /// <summary>
        /// Deletes a WMQ temporary queue on the queue manager. That is removes it from the queue manager as opposed to removing it just from the Hashtable in JMS.
        ///
        /// wmq note: a permanent dynamic queue is closed with the close option MQCO_DELETE_PURGE
        ///
        /// javax.jms.JMSException
        ///     general failures
        /// javax.jms.JMSException
        ///     destination not found
        /// </summary>
        /// <param name="dest">the WMQ temporary queue to be deleted</param>
        public virtual void deleteTemporaryDestination(WMQDestination dest)
        {
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", dest);
            }

            try
            {
                // The mapping is removed before the queue manager call, so if close() fails the
                // destination is already gone from this connection and a retry finds nothing to
                // delete.
                MQQueue destObject = (MQQueue)temporaryDestinations.remove(dest);

                // A missing entry, including a second delete of the same destination, returns
                // quietly without an error.
                if (destObject == null)
                {
                    // This condition should never arise, becuase a ProvierDestination object that has been deleted should not be
                    // available to the application. But just in case, we exit here if the destination is not found.
                    if (Trace.isOn)
                        Trace.data(this, "Could not find underlying MQQueue for ProviderDestination", dest);

                    if (isEntryEventNeeded)
                    {
                        Trace.exit(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", 1);
                    }
                    return;
                }

                try
                {
                    int defType = destObject.getDefinitionType();

                    // A predefined queue must never be deleted through this path, so it is
                    // rejected with MQJMS3003 and close() is not reached.
                    if (defType == 1)  // MQQDT_PREDEFINED
                    {
                        //5033E = Destination was not temporary
                        javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS3003");
                        if (isEntryEventNeeded)
                        {
                            Trace.throwing(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", jmse, 1);
                        }
                        throw jmse;
                    }
                    else if (defType == 2)  // MQQDT_PERMANENT_DYNAMIC
                    {
                        // A permanent dynamic queue would outlive the close, so the
                        // delete-and-purge option is set to remove it and any messages still on
                        // it.
                        destObject.closeOptions = 2;  // MQCO_DELETE_PURGE
                    }
                    else if (defType == 3)  // MQQDT_TEMPORARY_DYNAMIC
                    {
                        // closed with the current close options
                    }
                    else
                    { // defensive programming
                      //5034E = Invalid destination type
                        javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS2010", defType.ToString());
                        if (isEntryEventNeeded)
                        {
                            Trace.throwing(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", jmse, 2);
                        }
                        throw jmse;
                    }
                    // Reached only for the two dynamic types; every other definition type has
                    // already thrown.
                    destObject.close();
                }
                catch (MQException mqe)
                {
                    if (isEntryEventNeeded)
                    {
                        Trace.catchBlock(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", mqe, 1);
                    }
                    //2161E = Failed to delete temporary destination
                    javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS3004");
                    jmse.setLinkedException(mqe);
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", jmse, 3);
                    }
                    throw jmse;
                }
            }
            catch (javax.jms.JMSException jmse)
            {
                if (isEntryEventNeeded)
                {
                    Trace.catchBlock(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", jmse, 2);
                }
                if (isEntryEventNeeded)
                {
                    Trace.throwing(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", jmse, 4);
                }
                throw jmse;
            }

            if (isEntryEventNeeded)
            {
                Trace.exit(this, GetType().FullName, "deleteTemporaryDestination(WMQDestination)", 2);
            }
        }

        // ----------------------------------------------------------------------
        // Implementation of the WMQCommonConnection API
        // ----------------------------------------------------------------------

        /// <summary>
        /// Actually does the work of creating the temporary Destination and stores it in this Connection's Temporary Destinations HashMap.
        ///
        /// WMQ Notes: WMQ temporary queues will be dynamic queues created from a Model queue defined on the queue manager. So this creates the temporary destination and stores it in a HashTable.
        ///            The parameters for the create() are set to constants defined in WMQ setup. These can be configured through ConnectionFactory.
        ///
        /// javax.jms.JMSException
        /// </summary>
        /// <param name="destType">the type of the destination (queue/topic)</param>
        /// <param name="propContext">the property context used for the new destination</param>
        /// <returns>The Destination object</returns>
        public virtual com.ibm.msg.client.wmq.common.@internal.WMQDestination createTemporaryDestination(
          int destType, com.ibm.msg.client.jms.JmsPropertyContext propContext)
        {
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", java.lang.Integer.valueOf(destType), propContext);
            }

            WMQDestination temporary = null;

            // Type 1 builds a queue on the queue manager; type 2 builds a topic only in memory;
            // any other value is rejected.
            if (destType == 1)  // queue
            {  
                // The non-XA queue manager handle and the queue manager name are created once and
                // reused for every later temporary queue on this connection.
                if (tempQqm == null)
                {
                    tempQqm = createQMNonXA();

                    // Obtain queue manager name which will become part of the name of the returned temporary queue
                    //  (after resolving any alias).
                    try
                    {
                        int rawQMngrName = 2015;  // from WMQConstants.MQCA_Q_MGR_NAME
                        // The queue manager name attribute is read with length 48, the fixed width
                        // of the name field, so it comes back padded and is trimmed below.
                        qmName = tempQqm.getAttributeString(rawQMngrName, 48); //MQIstate.MQCHAR48);
                        if (Trace.isOn)
                        {
                            Trace.traceData(this, "qmName = " + (qmName != null ? qmName : "<NULL>"), null);
                            if (null == tempQqm)
                            {
                                Trace.traceData(this, "tempQqm == null", null);
                            }
                            else
                            {
                                Trace.traceData(this, "tempQqm.name == " + (tempQqm.name != null ? tempQqm.name : "<NULL>"), null);
                            }
                        }
                        // A null attribute or any failure while reading it falls back to the
                        // handle's own name, so qmName is never left unset before it is used to
                        // build the URI.
                        if (null != qmName)
                        {
                            qmName = qmName.Trim();
                        }
                        else
                        {
                            qmName = tempQqm.name;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        if (isEntryEventNeeded)
                        {
                            Trace.catchBlock(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", ex, 1);
                        }
                        qmName = tempQqm.name;
                    }
                }  

                //1003C  
                try 
                {
                    if (Trace.isOn) 
                    {
                        Trace.traceData(this, "tempQPrefix = " + ((tempQPrefix != null) ? ("'" + tempQPrefix + "'") : "<NULL>"), null);
                    }
                    MQQueue tempDest;
                    // The prefix form is used only for a non-empty prefix; a null or empty prefix
                    // keeps the dynamic queue naming that the model queue defines.
                    if (tempQPrefix != null && tempQPrefix.Length > 0) 
                    {
                        tempDest = tempQqm.accessQueue(temporaryModelQ, tmpQOpenOptions, qmName, tempQPrefix, null);
                    } 
                    else 
                    {
                        tempDest = tempQqm.accessQueue(temporaryModelQ, tmpQOpenOptions);
                    }

                    temporary = new WMQTemporaryQueue("queue://" + qmName.Trim() + "/" + tempDest.name.Trim(), this, propContext);

                    //We store the mapping between WMQTemporaryQueue <-> MQQueue here
                    //We can then use this mapping to delete the MQQueue object when the user
                    //tries to delete the temporary destination
                    temporaryDestinations.put(temporary, tempDest);
                }
                catch (MQException mqe) 
                {
                    if (isEntryEventNeeded)
                    {
                        Trace.catchBlock(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", mqe, 2);
                    }
                    //5030 = Could not create Queue
                    javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS3000", temporaryModelQ);
                    jmse.setLinkedException(mqe);
                    if (isEntryEventNeeded)
                    {
                        Trace.throwing(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", jmse, 1);
                    }
                    throw jmse;
                }
            } 
            else if (destType == 2)  // topic
            {
                // The topic name is the fixed prefix followed by a GUID with hyphens removed,
                // which is 32 hex digits, for example "temporaryDest" plus 32 hex characters; no
                // queue manager call is made.
                String temporaryName = "temporaryDest" + Guid.NewGuid().ToString().Replace("-", "");
                temporary = new WMQTemporaryTopic(temporaryName, this, propContext);
            } 
            else 
            {
                javax.jms.JMSException jmse = new javax.jms.JMSException("Invalid Destination domain type: " + destType);
                if (isEntryEventNeeded)
                {
                    Trace.throwing(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", jmse, 2);
                }
                throw jmse;
            }

            if (isEntryEventNeeded)
            {
                Trace.exit(this, GetType().FullName, "createTemporaryDestination(int,JmsPropertyContext)", temporary);
            }

            return temporary;
        }

        /// <summary>
        /// Return the Provider Meta Data
        /// </summary>
        /// <returns>WMQ Meta Data</returns>
        public virtual com.ibm.msg.client.provider.ProviderMetaData getMetaData()
        {
            // Metadata is built lazily from the provider version property and cached; this check
            // is not synchronized, so two callers racing here may each build an instance.
            if (metaData == null)
            {
                String providerVersionAsString = getStringProperty("XMSC_WMQ_PROVIDER_VERSION");
                metaData = new WMQMetaData(providerVersionAsString);
            }
            if (Trace.isOn)
            {
                Trace.data(this, GetType().FullName, "getMetaData()", "getter", metaData);
            }
            return metaData;
        }


        // ----------------------------------------------------------------------
        //
        // Utility methods
        //
        // ----------------------------------------------------------------------

        // The method used when the class is deserialized
        private void readObject(java.io.ObjectInputStream stream)
        {
            // Deserialization always fails with NotSerializableException, so a connection can
            // never be rebuilt from a stream.
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "readObject(ObjectInputStream)", stream);
            }
            // Do not allow this to become serialized
            java.io.NotSerializableException nse = new java.io.NotSerializableException();
            if (isEntryEventNeeded)
            {
                Trace.throwing(this, GetType().FullName, "readObject(ObjectInputStream)", nse);
            }
            throw nse;
        }

        // The method used when the class is serialized
        private void writeObject(java.io.ObjectOutputStream stream)
        {
            // Serialization always fails too, so connection state can never be written to a
            // stream.
            bool isEntryEventNeeded = Trace.isOn;
            if (isEntryEventNeeded)
            {
                Trace.entry(this, GetType().FullName, "writeObject(ObjectOutputStream)", stream);
            }
            // Do not allow this to become serialized
            java.io.NotSerializableException nse = new java.io.NotSerializableException();
            if (isEntryEventNeeded)
            {
                Trace.throwing(this, GetType().FullName, "writeObject(ObjectOutputStream)", nse);
            }
            throw nse;
        }

        /// <summary>
        /// Equality and hashing are left to the base class; temporary destinations key on their own
        /// objects, not on this connection.
        /// </summary>
        public override bool equals(Object o)
        {
            return base.equals(o);
        }

        public override int hashCode()
        {
            return base.hashCode();
        }

        // ----------------------------------------------------------------------
        // Implementation of the WMQCommonConnection API
        // ----------------------------------------------------------------------



        /// <summary>
        /// Returns the sweep_time for the Session.
        /// </summary>
        /// <returns>the MQConnection sweep_time</returns>
        public virtual long getSweepTime()
        {
            if (Trace.isOn)
            {
                Trace.data(this, GetType().FullName, "getSweepTime()", "getter", java.lang.Long.valueOf(sweep_time));
            }
            return sweep_time;
        }

        /// <summary>
        /// Returns the headerDataSize for the Connection object.
        /// </summary>
        /// <returns> the headerDataSize attribute</returns>
        public virtual int getHeaderDataSize()
        {
            if (Trace.isOn)
            {
                Trace.traceData(this, "headerDataSize: ", new java.lang.Integer(headerDataSize));
            }
            if (Trace.isOn)
            {
                Trace.data(this, GetType().FullName, "getHeaderDataSize()", "getter", java.lang.Integer.valueOf(headerDataSize));
            }
            return headerDataSize;
        }

    }
}
