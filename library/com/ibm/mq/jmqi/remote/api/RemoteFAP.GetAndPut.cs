using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system.zrfp;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.info;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.trace.extensions;
using com.ibm.msg.client.commonservices.cssystem;

using java.lang;
using java.nio;
using java.util;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using CMQC = com.ibm.mq.constants.CMQC;
	public partial class RemoteFAP : JmqiImplementation, com.ibm.mq.jmqi.system.JmqiComponent, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA
	{
		public override void spiOpen(Hconn hconn, MQOD od, SpiOpenOptions options, Phobj phobj, Pint pCompCode, Pint pReason)
	   {
  		   // store entry trace
  		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", new object[]{
	   		     hconn, 
	   		     od, 
	   		     options, 
	   		     phobj, 
	   		     pCompCode, 
	   		     pReason});
	   		}
	   		// store parameter data
	   		if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "__________");
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "spiOpen >>");
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "Hconn", hconn);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "MQOD", od);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "SpiOpenOptions", options);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "Hobj", phobj);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "CompCode", pCompCode);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "Reason", pReason);
	   			com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", "__________");
	   		}
	   		// perform function logic
	   		if (flightRecorder.bcf) {
	      		flightRecorder.entry("RemoteFAP.spiOpen");
	         }

			  // Calls the overload that returns the session in use before the attempt, so a later
			  // reconnect is told which session failed. The out parameters carry the result; a
			  // reason of zero means success and skips all recovery.
			  RemoteSession failedSession = spiOpen(hconn, od, options, phobj, pCompCode, pReason, null);
			  RemoteHconn hConn = (RemoteHconn)hconn;

			  // If the operation failed, try to re-connect and retry
			  if (CMQC.MQRC_NONE != pReason.x)
			  {
			      // Recovery is skipped on the reconnect thread itself, so the reconnect logic
			      // never recurses into another reconnect from inside its own work.
			      if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
			      {
			          // A reconnect is tried only for reason codes the connection classes as
			          // reconnectable and only while the connection is not already marked failed;
			          // otherwise the original codes stand unless the failure check below replaces
			          // them.
			          if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
			          {
			              // A JmqiException from the reconnect or the retry is traced and
			              // swallowed; the failure check below then decides what the caller sees.
			              try
			              {
			                  // Attempt a re-connect
			                  hConn.reconnect(failedSession);

			                  // Point a named queue manager at the one we are now connected to
			                  if (od.getObjectQMgrName() != null)
			                  {
			                      // Only a queue manager name that was set is replaced, with the
			                      // name of the queue manager now connected; a null name stays
			                      // null, so the default still applies on retry.
			                      od.setObjectQMgrName(hConn.getQmName());
			                  }

			                  // retry the operation
			                  spiOpen(hconn, od, options, phobj, pCompCode, pReason);
			              }
			              catch (JmqiException e)
			              {
			                  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			                      com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)", e);
			              }
			          }

			          // Checked even when no reconnect was tried here, so a connection that failed
			          // earlier or on another thread still reports the stored reconnection failure
			          // codes and exception instead of the original reason.
			          if (hConn.hasFailed())
			          {
			              // The reconnect failed. Update completion code and reason with failure codes.
			              // Save the exception.
			              pCompCode.x = hConn.getReconnectionFailureCompCode();
			              pReason.x = hConn.getReconnectionFailureReason();
			              // The failure exception goes into this thread's JMQI thread-local state,
			              // so it is visible only to the thread that made this call.
			              RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
			              JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
			              jmqiTls.lastException = hConn.getReconnectionFailureException();
			          }
			      }
			  }
	         if (flightRecorder.bcf) {
	      		flightRecorder.exit("RemoteFAP.spiOpen");
	         }
  		   // store exit trace
  		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
  		      com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiOpen(Hconn,MQOD,final SpiOpenOptions,Phobj,final Pint,final Pint)");
  	       }
  	       return;
	   } //spiOpen

	   /// <summary>
	   /// Get a message. Can automatically reconnect if a queue handle marked
	   /// as reconnectable fails.
	   /// Returns the failed session (before any reconnect) if the operation fails.
	   /// Otherwise returns null.
	   /// </summary>
	   public virtual RemoteSession jmqiGetInternalWithRecon(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
	   {
  		   // store entry trace
  		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   	   	  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternalWithRecon(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", new object[]{
	   	   	     hconn, 
	   	   	     hobj, 
	   	   	     md, 
	   	   	     gmo, 
	   	   	     Integer.valueOf(bufferLength), 
	   	   	     buffer, 
	   	   	     pDataLength, 
	   	   	     pCompCode, 
	   	   	     pReason});
	   	    }
	   		if (flightRecorder.bcf) {
	      		flightRecorder.entry("RemoteFAP.jmqiGetInternalWithRecon");
	         }
	   	   	 RemoteSession failedSession = null;

	   	   	 try
	   	   	 {
	   	   	 RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);

	   	   	// Find the proxy queue to pass the MQGET request to

             RemoteHconn remoteHconn = getRemoteHconn(tls, hconn);
             
             // Taken before any work so that, if the get fails, the caller receives the session in
             // use before any reconnect and can pass it to reconnect.
             failedSession = remoteHconn.getSession();

             // Fail the call if a reconnectable connection is asked to get in logical order.
             // In this case we could be left in a situation where the message we're after is on
             // the wrong QMgr, so just fail the call outright and let the app handle it.
             if (remoteHconn.isReconnectable() &&
                 (gmo.getOptions() & CMQC.MQGMO_LOGICAL_ORDER) != 0)
             {
                 // A get in logical order on a reconnectable connection is always refused with a
                 // reconnect-incompatible reason, before anything is sent. The catch below turns
                 // it into completion and reason codes rather than letting it escape.
                 JmqiException je = new JmqiException
                                        (env,
                                         JmqiException.NO_AMQ_MESSAGE,
                                         null,
                                         CMQC.MQCC_FAILED,
                                         CMQC.MQRC_RECONNECT_INCOMPATIBLE,
                                         null);
                  if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                     com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternalWithRecon(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", je);
                  }
                  throw je;
             }

             // locate an appropriate SPI GET options object
             SpiGetOptions sgo = sysenv.newSpiGetOptions();

             // The convert get option maps to an SPI get option value of 128; nothing is set when
             // conversion is not asked for.
             if ((gmo.getOptions() & CMQC.MQGMO_CONVERT) != 0)
             {
                 sgo.setOptions(128);
             }

             // Fills in a platform default character set when the descriptor has none, before the
             // descriptor is flowed.
             handleUndefinedCcsid(md);

             RemoteProxyQueue pq = null;

             // Only handles created by this remote layer carry a proxy queue; any other handle, or
             // one with no proxy queue, falls through to the generic get path.
             if (hobj is RemoteHobj)
             {
                 pq = ((RemoteHobj)hobj).getProxyQueue();
             }

             if (pq != null)
             {
                 // Flow the message
                 // Gain exclusive access to the MQI communications buffer
                 remoteHconn.enterCall(tls.isDispatchThread, false);
                 try
                 {
                     // Checked while holding the call lock so a disconnect noticed here fails the
                     // get before anything is sent.
                     failedSession.checkIfDisconnected();
                     pq.proxyMQGET(tls, md, gmo, bufferLength, buffer.array(), pDataLength, sgo, pCompCode, pReason);
                 }
                 finally
                 {
                 	// Let go of exclusive access to the MQI communications buffer - if we don't hold this then
                 	// we can deadlock with the reply dispatch thread.  (3480)
                  	if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                  	  	com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternalWithRecon(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)");
                     }
                     // Passes the reason code so the connection can act on the result while
                     // releasing the lock; this runs on every path, including exceptions.
                     remoteHconn.leaveCall(pReason.x);
                 }
             }
             else
             {
                 // If we get here then an application is attempting to MQGET using a queue object handle different
                 // than that which was given to it by the MQOPEN.
                 // Therefore we need to use a queue object handle which we know belongs to us.
                 jmqiGetMessageWithProps(hconn, hobj, md, gmo,
                                         bufferLength, buffer, pDataLength, null,
                                         pCompCode, pReason);
             }
	   	   	 }
	   	   	 catch (JmqiException e)
	   	   	 {
	   	   	     if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   	   	     	com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternalWithRecon(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", e);
	   	   	     }
	   	   	     // Failures thrown anywhere in the body, including the logical order refusal,
	   	   	     // reach the caller only as completion and reason codes; failedSession is still
	   	   	     // returned.
	   	   	     pCompCode.x = e.getCompCode();
	   	   	     pReason.x = e.getReason();
	   	   	 }
	         if (flightRecorder.bcf) {
	      		flightRecorder.exit("RemoteFAP.jmqiGetInternalWithRecon");
	         }
  		   // store exit trace
  		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
  		      com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternalWithRecon(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", failedSession);
  	       }
  	       return failedSession;
      }

	   public override void jmqiGetInternal(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
	   {
  		   // store entry trace
  		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   	   	  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternal(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", new object[]{
	   		     hconn, 
	   		     hobj, 
	   		     md, 
	   		     gmo, 
	   		     Integer.valueOf(bufferLength), 
	   		     buffer, 
	   		     pDataLength, 
	   		     pCompCode, 
	   		     pReason});
	   		}
	   		if (flightRecorder.bcf) {
	      		flightRecorder.entry("RemoteFAP.jmqiGetInternal");
	        }
	   	   // Find the proxy queue to pass the MQGET request to and perform MQGET

           RemoteSession failedSession = jmqiGetInternalWithRecon(hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason);
           // The cast assumes every connection handle passed here is a RemoteHconn; any other type
           // throws an invalid cast exception.
           RemoteHconn hConn = (RemoteHconn)hconn;

           // If the operation failed, try to re-connect and retry
           if (CMQC.MQRC_NONE != pReason.x)
           {
                if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
                {
                    // Same gating as the open path: reconnectable reason code and a connection not
                    // yet marked failed.
                    if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
                    {
                        // The retry is a recursive call to this method, so a retry that fails
                        // again can reconnect again, until the connection is marked failed or the
                        // reason is not reconnectable.
                        try
                        {
                           // Attempt a re-connect
                           hConn.reconnect(failedSession);
                           // Retry the MQGET
                           jmqiGetInternal(hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason);
                        }
                        catch (JmqiException e)
                        {
                           if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                               com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternal(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", e);
                        }
                    }

                    // Replaces the codes from the get with the stored reconnection failure codes
                    // whenever the connection is marked failed, whether or not a reconnect was
                    // tried in this call.
                    if (hConn.hasFailed())
                    {
                         // The reconnect failed. Update completion code and reason with failure codes.
                         // Save the exception.
                         pCompCode.x = hConn.getReconnectionFailureCompCode();
                         pReason.x = hConn.getReconnectionFailureReason();
                         RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
                         JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
                         jmqiTls.lastException = hConn.getReconnectionFailureException();
                    }
               }
           }
	       if (flightRecorder.bcf) {
	      		flightRecorder.exit("RemoteFAP.jmqiGetInternal");
	       }
		   // store exit trace
		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
		      com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGetInternal(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)");
	       }
	       return;
	   } //jmqiGetInternal

	   private void handleUndefinedCcsid(MQMD md)
	   {
   		   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
	   	   	  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "handleUndefinedCcsid(MQMD)", new object[]{
	             md
  		       });
  		   }
  		   // Only an undefined character set is replaced; any other value the caller set is kept
  		   // as is.
  		   if (md.getCodedCharSetId() == CMQC.MQCCSI_UNDEFINED)
  		   {
  		      // The default depends on the platform this code is running on, not on the queue
  		      // manager's platform.
  		      switch(CSSystem.currentPlatform())
  		      {
              case com.ibm.msg.client.commonservices.cssystem.CSSPlatformId.ZOS:
                  md.setCodedCharSetId(DEFAULT_CCSID_ZOS);         // For ZOS the default is EBCDIC (US) CCSID 500
  		            break;
              case com.ibm.msg.client.commonservices.cssystem.CSSPlatformId.OS400:
                  md.setCodedCharSetId(DEFAULT_CCSID_ISERIES);     // For IBM i the default is EBCDIC CCSID 37
  		            break;
  		         default:
                  md.setCodedCharSetId(DEFAULT_CCSID_DIST);
  		            break;
  		      }  // switch
  		   }  // if CCSI_UNDEFINED
	 	   if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
      	  		com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "handleUndefinedCcsid(MQMD)");
  		   }
       }

	   public override void MQPUT(Hconn hconn, Hobj hobj, MQMD pMQMD, MQPMO pPMO, int bufferLength, ByteBuffer buffer, Pint pCompCode, Pint pReason)
	   {
   		  if (flightRecorder.bcf) {
	     		flightRecorder.entry("RemoteFAP.MQPUT");
	         }

          // The put passes 134 as the call type, the same value as jmqiPut and
          // jmqiPutWithTriplets; the put-one path passes 135. A single buffer is given with its
          // length and no buffer array.
          RemoteSession failedSession = jmqiPutMessageWithProps(hconn, hobj, null, pMQMD, pPMO, bufferLength, buffer, 
		                          null, 0, null, 134, pCompCode, pReason);
		  RemoteHconn hConn = (RemoteHconn)hconn;

		  // If the operation failed, try to re-connect and retry
		  if (CMQC.MQRC_NONE != pReason.x)
		  {
		      // Reconnect and retry follow the same pattern as the get path; exceptions from the
		      // reconnect or the recursive retry are ignored here and show only through the
		      // failure check below.
		      if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
		      {
		      	 if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
	              {
		      	    try
		      	    {
		      	       // Attempt a re-connect
		      	       hConn.reconnect(failedSession);
		      
		      	       // Retry the MQPUT
		      	       MQPUT(hconn, hobj, pMQMD, pPMO, bufferLength, buffer, pCompCode, pReason);
		      	    }
		      	    catch (JmqiException)
		      	    {} //Ignore
		      	 }
		      
		      	 // After any reconnect attempt, a connection marked failed overrides the put's own
		      	 // completion and reason codes.
		      	 if (hConn.hasFailed())
		      	 {
		      	 	// The reconnect failed. Update completion code and reason with failure codes.
		      	 	// Save the exception.
                    pCompCode.x = hConn.getReconnectionFailureCompCode();
                    pReason.x = hConn.getReconnectionFailureReason();
		      	 	RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
				 	JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				 	jmqiTls.lastException = hConn.getReconnectionFailureException();
		      	 }
		      }
		   }
	          if (flightRecorder.bcf) {
	      		flightRecorder.exit("RemoteFAP.MQPUT");
	      }
	   }

	   public override void jmqiPut(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts,
                               ByteBuffer[] buffers, Pint pCompCode, Pint pReason)
	   {
	           if (flightRecorder.bcf) {
	     		flightRecorder.entry("RemoteFAP.jmqiPUT");
	           }
	           // Set dataLength to the number of buffers, checking for buffers being null.
	           int dataLength = (buffers != null) ? buffers.Length : 0;

	           // Passes the buffer array with its count; a null array is sent with a count of zero
	           // and a zero single-buffer length.
	           RemoteSession failedSession = jmqiPutMessageWithProps(hconn, hobj, null, pMsgDesc, pPutMsgOpts, 0, null,
                                                     	  buffers, dataLength, null, 134, pCompCode, pReason);
               RemoteHconn hConn = (RemoteHconn)hconn;

               // If the operation failed, try to re-connect and retry
               if (CMQC.MQRC_NONE != pReason.x)
               {
                    if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
                    {
                        if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
               		    {
                    	   try
                    	   {
                    	      // Attempt a re-connect
                    	      hConn.reconnect(failedSession);

                              // Retry the MQPUT
                    	      jmqiPut(hconn, hobj, pMsgDesc, pPutMsgOpts, buffers, pCompCode, pReason);
                    	   }
                    	   catch (JmqiException)
                    	   {} //Ignore
                        }

                    	if (hConn.hasFailed())
                    	{
                    		// The reconnect failed. Update completion code and reason with failure codes.
                    		// Save the exception.
                    	    pCompCode.x = hConn.getReconnectionFailureCompCode();
                    	    pReason.x = hConn.getReconnectionFailureReason();
                    		RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
			            	JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
			            	jmqiTls.lastException = hConn.getReconnectionFailureException();
                    	}
                    }
               }

			   if (flightRecorder.bcf) {
   					flightRecorder.exit("RemoteFAP.jmqiPUT");
   			   }
	   }

	   /// <summary>
	   /// Put-one has no object handle; the object descriptor is resolved inside the put path, and
	   /// the call type passed is 135.
	   /// </summary>
	   public override void jmqiPut1(Hconn hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPMO pPutMsgOpts,
	                                 ByteBuffer[] buffers, Pint pCompCode, Pint pReason)
	   {
	           if (flightRecorder.bcf) {
	     		flightRecorder.entry("RemoteFAP.jmqiPut1");
	           }

	           // Set dataLength to the number of buffers, checking for buffers being null.
	           int dataLength = (buffers != null) ? buffers.Length : 0;

		       RemoteSession failedSession = jmqiPutMessageWithProps(hconn, null, pObjDesc, pMsgDesc, pPutMsgOpts, 0, null,
                                                    	buffers, dataLength, null, 135, pCompCode, pReason);
		       RemoteHconn hConn = (RemoteHconn)hconn;

		       // If the operation failed, try to re-connect and retry
		       if (CMQC.MQRC_NONE != pReason.x)
		       {
		      	  if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
		      	  {
		      	  	  if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
		          	  {
		      			  try
		      			  {
		      			  	 // Attempt a re-connect
		      			  	 hConn.reconnect(failedSession);
		      			  	 // As in spiOpen, a queue manager name that was set is replaced only
		      			  	 // after the reconnect, with the connection's queue manager name.
		      			  	 if (pObjDesc.getObjectQMgrName() != null)
		                     {
		                          pObjDesc.setObjectQMgrName(hConn.getQmName());
		                     }

		      			  	 //Retry the MQPUT1
		      			  	 jmqiPut1(hconn, pObjDesc, pMsgDesc, pPutMsgOpts, buffers, pCompCode, pReason);
		      			  }
		      			  catch (JmqiException)
		      			  {} //Ignore
		      		  }

		      		  if (hConn.hasFailed())
		      		  {
		      		  	// The reconnect failed. Update completion code and reason with failure codes.
		      		  	// Save the exception.
                        pCompCode.x = hConn.getReconnectionFailureCompCode();
                        pReason.x = hConn.getReconnectionFailureReason();
		      		  	RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
				      	JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				      	jmqiTls.lastException = hConn.getReconnectionFailureException();
  		      		  }
		      	  }
		       }
			   if (flightRecorder.bcf) {
					flightRecorder.exit("RemoteFAP.jmqiPut1");
				}
	   }

	   public override void jmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts,
	                                            ByteBuffer[] buffers, Triplet[] triplets, Pint pCompCode, Pint pReason)
	   {
	   	  if (flightRecorder.bcf) {
	     		flightRecorder.entry("RemoteFAP.jmqiPutWithTriplets");
	      }

	      // Set dataLength to the number of buffers, checking for buffers being null.
	      int dataLength = (buffers != null) ? buffers.Length : 0;

	      // Same as jmqiPut but also forwards the triplets unchanged, and the retry below sends
	      // them again.
	      RemoteSession failedSession = jmqiPutMessageWithProps(hconn, hobj, null, pMsgDesc, pPutMsgOpts, 0, null,
                                                   	 buffers, dataLength, triplets,
                                                   	 134, pCompCode, pReason);
          RemoteHconn hConn = (RemoteHconn)hconn;

          // If the operation failed, try to re-connect and retry
          if (CMQC.MQRC_NONE != pReason.x)
          {
              if (hConn != null && hConn.isReconnectable() && !threadIsReconnectThread())
              {
              	  if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !hConn.hasFailed())
		          {
              		  try
              		  {
              		  	 // Attempt a re-connect
              		  	 hConn.reconnect(failedSession);

              		  	 // Retry the MQPUT
              		  	 jmqiPutWithTriplets(hconn, hobj, pMsgDesc, pPutMsgOpts, buffers, triplets, pCompCode, pReason);
              		  }
              		  catch (JmqiException)
              		  {} //Ignore
              	  }
              	
              	  // The stored reconnection failure wins over the put's own result whenever the
              	  // connection is marked failed.
              	  if (hConn.hasFailed())
              	  {
              	  	 // The reconnect failed. Update completion code and reason with failure codes.
              	  	 // Save the exception.
                     pCompCode.x = hConn.getReconnectionFailureCompCode();
                     pReason.x = hConn.getReconnectionFailureReason();
              	  	 RemoteTls tls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
			      	 JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
			      	 jmqiTls.lastException = hConn.getReconnectionFailureException();
              	  }
              }
           }

		   if (flightRecorder.bcf) {
		      flightRecorder.exit("RemoteFAP.jmqiPutWithTriplets");
		   }
	   }
	} // class RemoteFAP
} // namespace com.ibm.mq.jmqi.remote.api
