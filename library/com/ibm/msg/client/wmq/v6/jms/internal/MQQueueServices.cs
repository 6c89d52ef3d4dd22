/*
 * Opens queues for a JMS session on a queue manager and consumes, commits and redirects messages
 * on them. The full constructor reads the queue manager's own name and queue-sharing-group name
 * once; the browse path uses them to reject destinations that name another queue manager. The
 * consume path takes a message reference, either directly or rebuilt from bytes, and removes the
 * message it identifies. It keeps one input queue open across calls and reopens it only when the
 * reference names a different queue. Failed MQ calls are turned into JMS exceptions, with the MQ
 * exception attached as the linked exception.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public class MQQueueServices : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Attribute selector passed to getAttributeString in the constructor to read the
		/// queue-sharing-group name.
		/// </summary>
		internal const int MQCA_QSG_NAME = 2040;
		private const string PROBE_01 = "01";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueServices.java";

		/// <summary>
		/// Input queue kept open between consume calls; it is reused while each reference names the
		/// same queue as lastQueueName.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue cbInputQueue;
		/// <summary>
		/// Name of the queue that cbInputQueue was opened on, compared against each new reference
		/// queue to decide whether to reopen.
		/// </summary>
		private string lastQueueName;
		private string messageQueueName;
		/// <summary>
		/// Both resolved names are filled only by the full constructor and are used only by
		/// getQueueForBrowse to accept a destination's queue manager name.
		/// </summary>
		private string resolvedQmName;
		private string resolvedQSGName;
		protected internal byte[] sessionName;

		/// <summary>
		/// Leaves resolvedQmName and resolvedQSGName null, so getQueueForBrowse then rejects any
		/// destination with a non-empty queue manager name.
		/// </summary>
		internal MQQueueServices()
		{
			cbInputQueue = null;
			lastQueueName = null;
			resolvedQmName = null;
			resolvedQSGName = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>()");
			}
		}

		/// <summary>
		/// Only queueManager is used beyond tracing; the two names are read here once and then
		/// reused by later browse checks.
		/// </summary>
		internal MQQueueServices(MQConnection connection, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager, bool internal2, int fieldMaximumMessageSize)
		{
			cbInputQueue = null;
			lastQueueName = null;
			resolvedQmName = null;
			resolvedQSGName = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>(MQConnection,MQQueueManager,boolean,int)", new object[] { connection, queueManager, java.lang.Boolean.valueOf(internal2), java.lang.Integer.valueOf(fieldMaximumMessageSize) });
			}
			try
			{
				int selector;
				selector = 2015;
				// The returned name is trimmed because it comes back padded to the requested
				// length of 48; if the query throws, the manager's name field is used instead.
				resolvedQmName = queueManager.getAttributeString(selector, 48).Trim();
			}
			catch (Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>(MQConnection,MQQueueManager,boolean,int)", e, 1);
				}
				resolvedQmName = queueManager.name;
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "Resolving QSGName", null);
			}
			try
			{
				int selector;
				selector = MQCA_QSG_NAME;
				// The group name is requested with a length of 4 and trimmed; any failure leaves
				// it null, which the browse check then never matches.
				resolvedQSGName = queueManager.getAttributeString(selector, 4).Trim();
			}
			catch (Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>(MQConnection,MQQueueManager,boolean,int)", e, 2);
				}
				resolvedQSGName = null;
				if (Trace.isOn)
				{
					Trace.traceData(this, "Setting QSGName to null", null);
				}
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "QSGName set to " + resolvedQSGName, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "<init>(MQConnection,MQQueueManager,boolean,int)");
			}
		}

		/// <summary>
		/// Chooses the JMS exception subtype from the MQ reason code, and every subtype carries
		/// error MQJMS2008 formatted with the queue name. The listed codes give
		/// InvalidDestinationException or ResourceAllocationException, MQRC_NOT_AUTHORIZED gives
		/// JMSSecurityException, and any other code gives a plain JMSException.
		/// </summary>
		protected internal virtual javax.jms.JMSException getQueueOpenException(com.ibm.mq.MQException mqe, string qName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueOpenException(MQException,String)", new object[] { mqe, qName });
			}
			string errorId = "MQJMS2008";
			string errorMessage = ConfigEnvironment.getErrorMessage(errorId, qName);
			javax.jms.JMSException linkedJMSException;
			switch (mqe.reasonCode)
			{
				case 2001:
				case 2011:
				case 2043:
				case 2052:
				case 2057:
				case 2058:
				case 2082:
				case 2085:
				case 2086:
				case 2087:
				case 2091:
				case 2092:
				case 2152:
				case 2153:
				case 2184:
				case 2194:
				case 2196:
				case 2197:
				case 2198:
				case 2199:
				{
					linkedJMSException = new javax.jms.InvalidDestinationException(errorMessage, errorId);
					break;
				}

				case 2017:
				case 2071:
				case 2102:
				case 2192:
				{
					linkedJMSException = new javax.jms.ResourceAllocationException(errorMessage, errorId);
					break;
				}

				case MQC.MQRC_NOT_AUTHORIZED:
				{
					linkedJMSException = new javax.jms.JMSSecurityException(errorMessage, errorId);
					break;
				}

				default:
				{
					linkedJMSException = new javax.jms.JMSException(errorMessage, errorId);
					break;
				}
			}
			// The MQ exception is attached both as the JMS linked exception and as the Throwable
			// cause, so callers can reach it through either route.
			linkedJMSException.setLinkedException(mqe);
			java.lang.Throwable.instancehelper_initCause(linkedJMSException, mqe);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueOpenException(MQException,String)", linkedJMSException);
			}
			return linkedJMSException;
		}

		/// <summary>
		/// Only temporary destinations are checked against the session's connection; any other
		/// destination returns without a check.
		/// </summary>
		internal virtual void checkQueueAccess(WMQDestination destination, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "checkQueueAccess(WMQDestination,MQSession)", new object[] { destination, session });
			}
			if (destination.isTemporary())
			{
				destination.checkAccess(session.connection);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "checkQueueAccess(WMQDestination,MQSession)");
			}
		}

		/// <summary>
		/// Opens the destination for putting and may address a remote queue manager, because the
		/// destination's queue manager property is passed to accessQueue. Unlike getQueueForBrowse,
		/// it does not check for a null queue manager first.
		/// </summary>
		internal virtual com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getOutputQueue(WMQDestination destination, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", new object[] { destination, session });
			}
			string queueName;
			string qManagerName;
			try
			{
				if (destination == null)
				{
					string errorId = "MQJMS0003";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorId);
					javax.jms.InvalidDestinationException ex = new javax.jms.InvalidDestinationException(errorMessage, errorId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", ex, 1);
					}
					throw ex;
				}
				queueName = destination.getName();
				qManagerName = destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				// Base open options are 16; with failIfQuiesce set to 1 they become 16 | 8192 =
				// 8208, before the producer's context options are OR'd in.
				int openOptions = 16;
				if (destination.getIntProperty("failIfQuiesce") == 1)
				{
					openOptions |= 8192;
				}
				// Context options depend on the destination's settings, so the same queue can be
				// opened with different options for different destinations.
				openOptions |= MQMessageProducer.computeMessageContextOptions(destination);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue;
				try
				{
					// The final empty string and null are passed through unchanged; only an
					// MQException from this call is converted, via getQueueOpenException.
					queue = session.getQM().accessQueue(queueName, openOptions, qManagerName, null, "");
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", mqe, 1);
					}
					javax.jms.JMSException ex = getQueueOpenException(mqe, queueName);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", ex, 2);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", queue);
				}
				return queue;
			}
			catch (javax.jms.JMSException jmse)
			{
				// This outer handler only traces and rethrows; JMS exceptions raised in the try
				// block, including the converted open errors, pass through unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", jmse, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getOutputQueue(WMQDestination,MQSession)", jmse, 3);
				}
				throw;
			}
		}

		/// <summary>
		/// Opens the destination for browsing on the session's own queue manager only, since
		/// accessQueue here takes no queue manager name.
		/// </summary>
		internal virtual com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getQueueForBrowse(WMQDestination destination, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", new object[] { destination, session });
			}
			string queueName;
			string qManagerName;
			try
			{
				if (destination == null)
				{
					string errorId = "MQJMS0003";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorId);
					javax.jms.InvalidDestinationException ex = new javax.jms.InvalidDestinationException(errorMessage, errorId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", ex, 1);
					}
					throw ex;
				}
				// Fails with MQJMS2004 when the session has no queue manager, before any
				// destination property is read.
				if (session.getQM() == null)
				{
					javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", ex, 2);
					}
					throw ex;
				}
				qManagerName = destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				// A null or empty queue manager name is accepted, as is one equal to the resolved
				// manager or group name. For example, "QM2" with resolvedQmName "QM1" and a null
				// group name fails with MQJMS1017.
				if (qManagerName != null && !qManagerName.Equals("") && !qManagerName.Equals(resolvedQmName) && !qManagerName.Equals(resolvedQSGName))
				{
					javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1017");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", ex, 3);
					}
					throw ex;
				}
				queueName = destination.getName();
				// Browse open options are 40, or 40 | 8192 = 8232 when failIfQuiesce is 1; context
				// options are not added here.
				int openOptions = 40;
				if (destination.getIntProperty("failIfQuiesce") == 1)
				{
					openOptions |= 8192;
				}
				com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue;
				try
				{
					queue = session.getQM().accessQueue(queueName, openOptions);
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", mqe, 1);
					}
					javax.jms.JMSException ex = getQueueOpenException(mqe, queueName);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", ex, 4);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", queue);
				}
				return queue;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", jmse, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "getQueueForBrowse(WMQDestination,MQSession)", jmse, 5);
				}
				throw;
			}
		}

		/// <summary>
		/// Removes the message named by a reference from its queue and returns it as a JMS message.
		/// It returns null when the queue cannot be opened with a failed completion code, or when
		/// the message is no longer there. Other MQ errors become MQJMS2002, and IOException
		/// becomes MQJMS0006.
		/// </summary>
		protected internal virtual com.ibm.msg.client.provider.ProviderMessage consume(ProviderMessageReference mRef, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", new object[] { mRef, session });
			}
			try
			{
				// Only MQMessageReference carries the queue name and IDs needed below; any other
				// reference type fails at once with MQJMS1096.
				if (!(mRef is com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference))
				{
					javax.jms.JMSException ex = new javax.jms.JMSException("MQJMS1096");
					if (Trace.isOn)
					{
						Trace.traceData(this, "MessageReference is not an MQMessageReference.", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", ex, 1);
					}
					throw ex;
				}
				com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference internalRef = (com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference)mRef;
				string qName = internalRef.getReferenceQueue();
				if (Trace.isOn)
				{
					Trace.traceData(this, "Got referenceQueueName = '" + qName + "'", null);
				}
				messageQueueName = qName;
				com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions gmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions(true);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = session.getQM();
				if (Trace.isOn)
				{
					Trace.traceData(this, "Setting up GMO", null);
				}
				// Get options start at 8256; they become 8256 | 4096 = 12352 when the session uses
				// SPIP, and otherwise 8256 | 2 = 8258.
				gmo.matchOptions = 1;
				gmo.options = 8256;
				if (session.calculateUseSPIP())
				{
					gmo.options |= 4096;
				}
				else
				{
					gmo.options |= 2;
				}
				try
				{
					// Reopens only when nothing is cached or the queue name changed. The old
					// handle is closed and cleared first, so a failed open leaves cbInputQueue
					// null.
					if (cbInputQueue == null || !messageQueueName.Equals(lastQueueName))
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Queue " + messageQueueName + " to be opened", null);
						}
						if (cbInputQueue != null)
						{
							cbInputQueue.close();
							cbInputQueue = null;
						}
						// The queue is opened with options 8194 on the session's queue manager,
						// and lastQueueName is updated only after the open succeeds.
						cbInputQueue = queueManager.accessQueue(messageQueueName, 8194);
						lastQueueName = messageQueueName;
						if (Trace.isOn)
						{
							Trace.traceData(this, "Got access to " + cbInputQueue.name, null);
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "using cached queue for " + messageQueueName, null);
						}
					}
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", mqe, 1);
					}
					// A failed completion code returns null. Any other code falls through, and if
					// no queue is cached, the null check below also returns null.
					if (mqe.completionCode == MQC.MQCC_FAILED)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", null, 1);
						}
						return null;
					}
				}
				JMSMessage jmsMessage = null;
				if (cbInputQueue != null)
				{
					int mqrc;
					// With a data quantity of 2, the reference already holds the JMS message, and
					// the get only removes the matching message from the queue.
					if (internalRef.getDataQuantity() == 2)
					{
						jmsMessage = internalRef.getJMSMessage();
						com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage mqMessage = internalRef.getMQJMSMessage();
						// Without a stored MQ message, a fresh one is seeded with the reference's
						// message and correlation IDs before the get.
						if (mqMessage == null)
						{
							mqMessage = new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
							mqMessage.setMessageId(internalRef.getMessageId());
							mqMessage.setCorrelationId(internalRef.getCorrelId());
						}
						mqrc = cbInputQueue.getMsg2NoExc(mqMessage, gmo, 0);
						// A truncated-but-accepted result counts as success here, because the
						// returned JMS message comes from the reference and not from this get's
						// buffer.
						if (mqrc == MQC.MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							mqrc = MQC.MQRC_NONE;
						}
						if (mqrc != MQC.MQRC_NONE)
						{
							jmsMessage = null;
						}
					}
					else
					{
						com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage mqMessage = internalRef.getMQJMSMessage();
						if (mqMessage == null)
						{
							mqMessage = new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
							mqMessage.setMessageId(internalRef.getMessageId());
							mqMessage.setCorrelationId(internalRef.getCorrelId());
						}
						// Clearing bit 64 turns 8258 into 8194 (or 12352 into 12288) for this full
						// get, whose result is then converted into a JMS message for the
						// reference's destination.
						gmo.options &= ~64;
						mqrc = cbInputQueue.getMsg2NoExc(mqMessage, gmo);
						if (mqrc == MQC.MQRC_NONE)
						{
							jmsMessage = mqMessage.createJMSMessage(session, internalRef.getDestination());
						}
					}
					// No available message means the referenced message is already gone; this is
					// reported as null rather than as an error.
					if (mqrc == MQC.MQRC_NO_MSG_AVAILABLE)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "NO_MSG_AVAILABLE - message removed from queue", null);
						}
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", null, 2);
						}
						return null;
					}
					if (mqrc != MQC.MQRC_NONE)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Got MQRC " + mqrc, null);
						}
						// This MQException is thrown inside the outer try, so the catch below
						// wraps it as MQJMS2002 with this exception linked.
						com.ibm.mq.MQException me = new com.ibm.mq.MQException(MQC.MQCC_FAILED, mqrc, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", me, 2);
						}
						throw me;
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", null, 3);
					}
					return null;
				}
				// Non-transacted sessions get the session attached to the returned message;
				// transacted ones skip this step.
				if (!session.getTransacted())
				{
					jmsMessage._setSession(session);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", jmsMessage, 4);
				}
				return jmsMessage;
			}
			catch (com.ibm.mq.MQException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", e, 2);
				}
				javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS2002");
				jmse.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", jmse, 3);
				}
				throw jmse;
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", e2, 3);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Badly formatted message.", null);
				}
				javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS0006");
				jmse.setLinkedException(e2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", jmse, 4);
				}
				throw jmse;
			}
			catch (javax.jms.JMSException e3)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", e3, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(ProviderMessageReference,MQSession)", e3, 5);
				}
				throw;
			}
		}

		/// <summary>
		/// Rebuilds the reference from its byte form and delegates to the reference overload, so
		/// that overload's null returns and exceptions reach the caller unchanged.
		/// </summary>
		protected internal virtual com.ibm.msg.client.provider.ProviderMessage consume(byte[] flattenedRef, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(byte [ ],MQSession)", new object[] { flattenedRef, session });
			}
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "recreating MessageReference", null);
				}
				com.ibm.msg.client.provider.ProviderMessageReference mRef = recreateMessageReference(flattenedRef, session);
				if (Trace.isOn)
				{
					Trace.traceData(this, "Recreated MessageReference. Trying to consume message", null);
				}
				com.ibm.msg.client.provider.ProviderMessage message2 = consume(mRef, session);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(byte [ ],MQSession)", message2);
				}
				return message2;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(byte [ ],MQSession)", jmse);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "consume(byte [ ],MQSession)", jmse);
				}
				throw;
			}
		}

		protected internal virtual com.ibm.msg.client.provider.ProviderMessageReference recreateMessageReference(byte[] flatMR, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "recreateMessageReference(byte [ ],MQSession)", new object[] { flatMR, session });
			}
			try
			{
				// The reference is built directly from the flattened bytes and session, with null
				// as the third argument; a JMSException from its constructor is only traced and
				// rethrown.
				com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference returnValue = new com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference(session, flatMR, null);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "recreateMessageReference(byte [ ],MQSession)", returnValue);
				}
				return returnValue;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "recreateMessageReference(byte [ ],MQSession)", jmse);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "recreateMessageReference(byte [ ],MQSession)", jmse);
				}
				throw;
			}
		}

		/// <summary>
		/// Commits the queue manager's unit of work for a transacted session. The transacted flag
		/// and lock come from queueSession, but the commit is issued on session's queue manager.
		/// </summary>
		protected internal virtual void commitQ(MQSession queueSession, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", new object[] { queueSession, session });
			}
			try
			{
				// Committing a non-transacted session fails with IllegalStateException MQJMS1019,
				// before the queue manager is checked.
				if (!queueSession.transacted)
				{
					string errorId = "MQJMS1019";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorId);
					javax.jms.IllegalStateException ex = new javax.jms.IllegalStateException(errorMessage, errorId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", ex, 1);
					}
					throw ex;
				}
				if (session.getQM() == null)
				{
					javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", ex, 2);
					}
					throw ex;
				}
				try
				{
					// The commit runs while holding queueSession's transaction lock, so it cannot
					// overlap other code that takes the same lock.
					lock (queueSession.getTransactionLock())
					{
						session.getQM().commit();
					}
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", mqe, 1);
					}
					int comp = mqe.completionCode;
					int reason = mqe.reasonCode;
					javax.jms.JMSException ex;
					// Completion code 1 with reason 2003 is reported as
					// TransactionRolledBackException MQJMS0011 with its cause set. Every other
					// failure becomes MQJMS2009 with only the linked exception.
					if (comp == 1 && reason == 2003)
					{
						string errorId = "MQJMS0011";
						string errorMessage = ConfigEnvironment.getErrorMessage(errorId);
						ex = new javax.jms.TransactionRolledBackException(errorMessage, errorId);
						ex.setLinkedException(mqe);
						java.lang.Throwable.instancehelper_initCause(ex, mqe);
					}
					else
					{
						ex = ConfigEnvironment.newException("MQJMS2009");
						ex.setLinkedException(mqe);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", ex, 3);
					}
					throw ex;
				}
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", jmse, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)", jmse, 4);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "commitQ(MQSession,MQSession)");
			}
		}

		/// <summary>
		/// Writes the class's identification string to trace once, when the type is first
		/// initialised, and only if tracing is on at that moment.
		/// </summary>
		static MQQueueServices()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Puts a message to the named queue (for a topic, the broker's publication queue of the
		/// connection) under the session's syncpoint, so it commits with the session's work.
		/// </summary>
		internal virtual void redirectMessage(string destinationString, com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message, bool destinationIsTopic, MQSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "redirectMessage(String,MQMsg2,boolean,MQSession)", new object[] { destinationString, message, java.lang.Boolean.valueOf(destinationIsTopic), session });
			}
			// For a topic, destinationString is ignored and the put goes to the connection's
			// broker publication queue.
			string queueName = destinationIsTopic ? session.connection.getBrkPubQueue() : destinationString;
			com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
			pmo.options = com.ibm.msg.client.wmq.v6.@base.@internal.MQC.MQPMO_SYNCPOINT;
			try
			{
				// A put failure becomes MQJMS1081 with the MQ exception linked; because the put is
				// under syncpoint, a successful put is committed or backed out with the session's
				// other work.
				session.getQM().putMsg2(queueName, null, message, pmo);
			}
			catch (com.ibm.mq.MQException e)
			{
				javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS1081");
				je.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "redirectMessage(String,MQMsg2,boolean,MQSession)", je);
				}
				throw je;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueServices", "redirectMessage(String,MQMsg2,boolean,MQSession)");
			}
		}
	}
}
