/*
 * Implements a timed or indefinite receive by looping over gets of at most CHUNKTIME each, so
 * closing and stopping are rechecked between gets, until a selected message is found, the timeout
 * runs out or the consumer closes. Each pass rebuilds the gmo options, either for a destructive
 * get or, with useBrowse, for a browse that moves between a first and a next position and restarts
 * when a rescan interval falls due. Browsed messages are removed after they are chosen, and
 * over-backed-out messages are requeued or removed as bad. Closed-session errors become a null
 * return; other failures leave as a JMSException.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal {

public partial class MQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer {

  /// <summary>
  /// Returns null when no message arrives, when neither domain is set, when closing or not running,
  /// and when the session is found closed. A timeout of -1 waits indefinitely; any other value is a
  /// millisecond budget from the call, so 0 still makes one no-wait get before returning null.
  /// </summary>
  private JMSMessage getMessage(long timeout)
  {
    if (Trace.isOn) {
      Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", new object[] { java.lang.Long.valueOf(timeout) });
    }

    JMSMessage message = null;
    long timeUsed = 0L;
    // rescanDue and browseFirst are ints used as flags; once rescanDue is set it stays set for the
    // rest of the call.
    int rescanDue = 0;

    int browseFirst = 0;
    try
    {
      if (Trace.isOn) {
        Trace.traceData(this, "useBrowse = " + this.useBrowse, null);
        if (this.setForPTP)
          Trace.traceData(this, "Set for PTP", null);
        else if (this.setForPubSub)
          Trace.traceData(this, "Set for PubSub", null);
        else {
          Trace.traceData(this, "Not set for either domain", null);
        }
      }

      // With neither domain set there is nothing to get from, so the call returns null before
      // touching the queue.
      if ((!this.setForPTP) && (!this.setForPubSub)) {
        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 1);
        }

        return null;
      }

      // Only a waiting pub/sub receive (timeout above 0 or -1) on a session that supports
      // inheritance, needs a commit, has acknowledge mode 2 or 0, and receive isolation and
      // process duration both 1, calls inhibitITX before the first get.
      if ((this.setForPubSub) && (this.session.supportsInherited()) && (
        (timeout > 0L) || (timeout == -1L)) &&
        (this.session.getCommitRequired()) && (
        (this.session.getAcknowledgeMode() == 2) || (this.session.getAcknowledgeMode() == 0)) && (this.session.getReceiveIsolation() == 1) && (this.session.getProcessDuration() == 1))
      {
        this.session.inhibitITX();
      }

      int retryCount = 0;

      // For a timeout of -1 this endTime is replaced by -1 inside the loop.
      long endTime = java.lang.System.currentTimeMillis() + timeout;
      bool hadNoMessage = false;

      while (true)
      {
        // closing is checked at the top of every pass, so a close is noticed within one wait
        // slice.
        if (this.closing) {
          if (Trace.isOn) {
            Trace.traceData(this, "ABORTING scan because consumer closing", null);
          }
          if (Trace.isOn) {
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 2);
          }

          return null;
        }

        if (timeout == -1L) {
          // Indefinite waits still run in CHUNKTIME slices so that closing and running are checked
          // between gets.
          this.gmo.waitInterval = CHUNKTIME;
          endTime = -1L;
        }
        else {
          // The remaining budget is capped at CHUNKTIME before the int cast; e.g. with timeout
          // 5000, a pass 4800 ms in gets a 200 ms wait if CHUNKTIME is larger.
          this.gmo.waitInterval = ((int)java.lang.Math.min(endTime - java.lang.System.currentTimeMillis(), CHUNKTIME));

          // If the budget is already spent, one no-wait get is still made until a get has reported
          // no message; after that, a spent budget ends the call with null.
          if ((this.gmo.waitInterval < 0) && (!hadNoMessage)) {
            this.gmo.waitInterval = 0;
          }

          if ((this.gmo.waitInterval <= 0) && (hadNoMessage))
          {
            if (Trace.isOn) {
              Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 3);
            }

            return null;
          }
        }

        // waitTime holds the slice length; the browse rescan logic below may shorten it, and it is
        // what is finally written to gmo.waitInterval.
        int waitTime = this.gmo.waitInterval;

        if (Trace.isOn) {
          Trace.traceData(this, "Current gmo.waitInterval = ", java.lang.Integer.valueOf(this.gmo.waitInterval));
        }

        if (this.useBrowse) {
          if (Trace.isOn) {
            Trace.traceData(this, "Setting up for browse", null);
          }
          // browseOptions replaces what the previous pass left, so every pass starts from the same
          // base before bits are adjusted.
          this.gmo.options = this.browseOptions;

          if (this.setForPTP)
          {
            // needsRestart picks between browsing from the start and continuing to the next
            // message; it is set again after a removal during a first-browse pass, after a
            // no-message result, or when a rescan falls due.
            if (this.needsRestart)
            {
              if (Trace.isOn) {
                Trace.traceData(this, "getMessage using browse first", null);
              }

              this.gmo.options &= -33;
              this.gmo.options |= 16;
              browseFirst = 1;
              this.needsRestart = false;
              // The next rescan deadline is now plus rescanTimeInterval; e.g. an interval of 5000
              // at time T gives T+5000.
              this.rescanTimeMillis = java.lang.System.currentTimeMillis();
              this.rescanTimeMillis += this.rescanTimeInterval;

              if ((this.rescanTimeMillis != 0L) && (this.rescanTimeMillis < endTime)) {
                this.gmo.waitInterval = ((int)java.lang.Math.max(this.rescanTimeMillis - java.lang.System.currentTimeMillis(), 0L));
              }

              if (Trace.isOn) {
                Trace.traceData(this, "rescanTimeMillis = " + this.rescanTimeMillis + ", rescanTimeInterval =" + this.rescanTimeInterval, null);
              }
            }
            else
            {
              if (Trace.isOn) {
                Trace.traceData(this, "getMessage using browse next", null);
              }

              this.gmo.options &= -17;
              this.gmo.options |= 32;
              browseFirst = 0;
            }

            long now = java.lang.System.currentTimeMillis();

            // Once the rescan deadline has passed, this get does not wait and rescanDue is set, so
            // a no-message result sends the next pass back to browsing first; otherwise the wait
            // is cut to end at the deadline, e.g. 300 ms left with a 2000 ms slice gives 300.
            if (now >= this.rescanTimeMillis) {
              waitTime = 0;
              rescanDue = 1;
            }
            else if (this.rescanTimeMillis - now < waitTime) {
              waitTime = (int)(this.rescanTimeMillis - now);
            }
          }

          // These adjustments come after the PTP first/next choice, so they also hold for a
          // pub/sub browse.
          this.gmo.options &= -3;
          this.gmo.options &= -4097;
          this.gmo.options |= 4;
        }
        else
        {
          // Destructive get: starts from getOptions, clears the bit the browse-next branch sets,
          // and adds the bits from getSyncPointOptions.
          this.gmo.options = this.getOptions;
          this.gmo.options &= -33;
          this.gmo.options |= getSyncPointOptions();
        }

        if (Trace.isOn) {
          Trace.data(this, "setting waitInterval for this get = ", java.lang.Integer.toString(waitTime));
        }
        this.gmo.waitInterval = waitTime;

        // The lowest option bit is set exactly when the get waits; the no-message handler tests
        // that bit to decide whether the wait counts against the timeout.
        if (this.gmo.waitInterval == 0) {
          if (Trace.isOn) {
            Trace.traceData(this, "setting get with no wait option", null);
          }
          this.gmo.options &= -2;
          this.gmo.options |= 0;
        }
        else {
          if (Trace.isOn) {
            Trace.traceData(this, "setting get with wait option", null);
          }
          this.gmo.options &= -1;
          this.gmo.options |= 1;
        }

        int spiOptions = 0;

        if (this.setForPubSub)
        {
          // On a shared queue the subscriber id is written as the correlation id of baseMessage
          // before every get.
          if (this.shared_queue) {
            this.baseMessage.setCorrelationId(this.subscriberId);
          }

          spiOptions = getSPIOptions(retryCount);
        }
        else if (!this.specialCase) {
          // Outside specialCase, PTP consumers reset matchOptions to 0 on every pass.
          this.gmo.matchOptions = 0;
        }

        if (Trace.isOn) {
          Trace.traceData(this, "getMessage about to MQGet. retry #" + retryCount++, null);
        }

        int wanted = 1;
        try
        {
          // Non-durable pub/sub with syncPoint 3 uses getMsg2; otherwise a nonzero spiOptions
          // selects spiGet, and everything else uses getMsg2. Each fills baseMessage.
          if ((this.setForPubSub) && (this.syncPoint == 3) && (!this.durable))
          {
            if (Trace.isOn) {
              Trace.traceData(this, "PubSub outside syncpoint. Using batched get", null);
            }

            this.queue.getMsg2(this.baseMessage, this.gmo);
          }
          else if (spiOptions != 0)
          {
            if (Trace.isOn) {
              Trace.traceData(this, "Attempting to optimise, using spiOptions = " + spiOptions, null);
            }

            this.queue.spiGet(this.baseMessage, this.gmo, spiOptions);
          }
          else
          {
            if (Trace.isOn) {
              Trace.traceData(this, "No spi optimisation. Using getMsg2", null);
            }

            this.queue.getMsg2(this.baseMessage, this.gmo);
          }

          if (Trace.isOn) {
            Trace.traceData(this, "get call completed", null);
          }

          // With syncPoint 2, a message whose persistence is 1 marks the session as needing a
          // commit.
          if ((this.syncPoint == 2) && (this.baseMessage.getPersistence() == 1)) {
            this.session.setCommitRequired(true);
          }

          wanted = 1;

          // With noLocal, messages isLocalMessage reports as local are unwanted; for a PTP browse
          // only messages isNewPTPMessage reports as new are wanted. isMessageSelected then builds
          // the JMSMessage, and a null from it makes the message unwanted.
          if (this.setForPubSub) {
            if (this.noLocal) {
              wanted = isLocalMessage() ? 0 : 1;
            }

            message = null;
          }
          else if (this.useBrowse) {
            wanted = isNewPTPMessage() ? 1 : 0;
          }
          if (wanted != 0) {
            message = isMessageSelected();
            if (message == null) {
              wanted = 0;
            }
          }

          if (this.useBrowse)
          {
            // A browse leaves the message on the queue, so wanted messages and every pub/sub
            // browse go through removeBrowsedMessage; if it reports nothing removed, the message
            // is dropped.
            if ((wanted != 0) || (this.setForPubSub))
            {
              int removed = removeBrowsedMessage(wanted != 0) ? 1 : 0;

              if (removed == 0) {
                message = null;

                if (Trace.isOn) {
                  Trace.data(this, "getMessage", "Browsed message not removed");
                }
              }

              if (browseFirst != 0)
                this.needsRestart = true;
            }
            else
            {
              // Unwanted PTP browsed messages stay on the queue and are discarded here; the
              // backout test in this branch only traces.
              if ((this.backoutThreshold != 0) && (this.baseMessage.getBackoutCount() >= this.backoutThreshold) &&
                (Trace.isOn)) {
                Trace.traceData(this, "unwanted PTP message get with SAVE_ALL_CONTEXT for backout", null);
              }

              message = null;
            }
          }

          // A message backed out backoutThreshold times or more is not delivered: backoutRequeue
          // moves it, and if that throws it is removed as bad with the reason code of a linked
          // MQException, or 2362 when there is none. A failed removal is rethrown.
          if ((message != null) && (this.backoutThreshold != 0) &&
            (this.baseMessage.getBackoutCount() >= this.backoutThreshold)) {
            if (Trace.isOn) {
              Trace.traceData(this, "backoutThreshold reached", null);
            }
            try {
              backoutRequeue(this.baseMessage);
              wanted = 0;
            } catch (JMSException requeueException) {
              if (Trace.isOn) {
                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", requeueException, 1);
                Trace.traceData(this, "ProviderMessage requeue failed. Treating it as a bad message", null);
              }

              java.lang.Exception linkedException = requeueException.getLinkedException();
              int reason;
              if ((linkedException != null) && ((linkedException is com.ibm.mq.MQException))) {
                reason = ((com.ibm.mq.MQException)linkedException).reasonCode;
              }
              else {
                reason = 2362;
              }
              try
              {
                removeBadMessage(this.baseMessage, reason);
                wanted = 0;
              } catch (JMSException removeException) {
                if (Trace.isOn) {
                  Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", removeException, 2);
                  Trace.traceData(this, "removeBadMessage failed", null);
                }

                if (Trace.isOn) {
                  Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", removeException, 1);
                }

                throw removeException;
              }
            }
          }

          // commitIfRequired runs before unwanted messages are cleared, so a requeued or removed
          // message still reaches it with wanted false.
          if (message != null) {
            commitIfRequired(wanted != 0, true);
          }

          if (wanted == 0) {
            message = null;
          }

          // In acknowledge modes 0 and 2 a delivered message is bound to the session and the
          // session marked as needing a commit; other modes do nothing here.
          switch (this.session.getAcknowledgeMode())
          {
          case 0:
          case 2:
            if ((wanted != 0) && (message != null)) {
              message._setSession(this.session);
              this.session.setCommitRequired(true);
            }

            break;
          }
        }
        catch (com.ibm.mq.MQException mqException) {
          if (Trace.isOn) {
            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", mqException, 3);
          }

          // No message: the wait is charged to timeUsed only if this get actually waited. E.g. if
          // CHUNKTIME were 1000 and the timeout 3000, three waited slices reach 3000 and the call
          // returns null.
          if (mqException.reasonCode == com.ibm.mq.MQException.MQRC_NO_MSG_AVAILABLE)
          {
            hadNoMessage = true;

            if (java.lang.System.currentTimeMillis() >= this.rescanTimeMillis) {
              rescanDue = 1;
            }

            if ((browseFirst != 0) || (rescanDue != 0)) {
              this.needsRestart = true;
            }

            if ((this.gmo.options & 0x1) == 1) {
              timeUsed += waitTime;
            }

            if (Trace.isOn) {
              Trace.traceData(this, "used " + timeUsed + " of " + timeout + " ms", null);
            }

            if ((timeout != -1L) && (timeUsed >= timeout)) {
              if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 4);
              }

              return null;
            }

            // A browse that finds nothing starts a new generation: nextGenSeenList becomes
            // prevGenSeenList, and a new table sized from it, never below 10, collects the next
            // one; e.g. 4 entries gives 10, 25 gives 25.
            if (this.useBrowse)
            {
              if (Trace.isOn) {
                Trace.traceData(this, "requesting restart", null);
              }

              this.needsRestart = true;
              this.prevGenSeenList = this.nextGenSeenList;

              int size = this.prevGenSeenList.size();

              if (size < 10) {
                size = 10;
              }
              this.nextGenSeenList = new java.util.Hashtable(size);
            }
          }
          else {
            if (Trace.isOn) {
              Trace.traceData(this, "MQException thrown while getting message", null);
            }
            // Any other reason code becomes an MQJMS2002 JMSException with the MQException linked;
            // the final catch passes it on unchanged because it is already a JMSException.
            JMSException getException = ConfigEnvironment.newException("MQJMS2002");

            getException.setLinkedException(mqException);

            if (Trace.isOn) {
              Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", getException, 2);
            }

            throw getException;
          }
        }

        // The loop ends with a message, or with null once the consumer is no longer running;
        // otherwise it goes round for another slice.
        if ((message != null) || (!this.running)) {
          if ((!this.running) && (message == null)) {
            if (Trace.isOn) {
              Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 5);
            }

            return null;
          }

          if (message != null) {
            message.setGotByConsume(false);
          }
          if (Trace.isOn) {
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", message, 6);
          }

          return message;
        }
      }
    }
    catch (com.ibm.mq.jms.SessionClosedException sessionClosedException) {
      if (Trace.isOn) {
        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", sessionClosedException, 4);
      }

      if (Trace.isOn) {
        Trace.traceData(this, "SessionClosedException thrown. Returning null rather than throwing the Exception on.", null);
      }

      if (Trace.isOn) {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 7);
      }

      return null;
    } catch (IllegalStateException illegalStateException) {

      if (Trace.isOn) {
        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", illegalStateException, 5);
      }

      // Only an IllegalStateException whose message is exactly MQJMS1024 is turned into null; any
      // other is rethrown as it is.
      if ("MQJMS1024".Equals(illegalStateException.getMessage()))
      {
        if (Trace.isOn) {
          Trace.traceData(this, "IllegalStateException thrown. The ProviderSession has been closed so we cannot continue. Returning null rather than throwing the Exception on.", null);
        }

        if (Trace.isOn) {
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", null, 8);
        }

        return null;
      }
      if (Trace.isOn) {
        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", illegalStateException, 3);
      }

      throw illegalStateException;
    } catch (java.lang.Exception exception) {

      if (Trace.isOn) {
        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", exception, 6);
      }

      // JMSExceptions leave unchanged; any other exception is wrapped in an MQJMS2002 JMSException
      // with the original linked.
      JMSException jmsException = exception is JMSException ? (JMSException)exception : ConfigEnvironment.newException("MQJMS2002");

      if (exception != jmsException) {
        jmsException.setLinkedException(exception);
      }

      if (Trace.isOn) {
        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getMessage(long)", jmsException, 4);
      }

      throw jmsException;
    }
  }
}

}
