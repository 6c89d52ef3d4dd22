/*
 * Keeps a registry of subscription entries on a queue: each MQSubEntry is one message on the admin
 * queue, which the constructor opens for exclusive input and holds until close. Lookups browse
 * that queue. The browse cursor belongs to the queue handle, so a get with forUpdate set carries
 * on from where the previous browse stopped. Removals either take a message by its id or browse to
 * a match and then take the message under the cursor. getResolved combines get, add and remove to
 * repair records left half-changed, and checkInactive opens a subscription's queue only after
 * checking the state recorded for it. The static addND and removeND methods put entries on the
 * status queue and take them off it, opening and closing that queue on each call.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms;
using javax.jms;
using MQException = com.ibm.mq.MQException;


namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public class MQSubAdmin
	{
		 internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSubAdmin.java";

		/// <summary>
		/// Handle on the admin queue, opened for exclusive input, browse, output and inquire; every
		/// instance method except close works through it, and close sets it to null.
		/// </summary>
		private MQQueue adminQueue;

		/// <summary>
		/// Traces the source identifier once, when the class is first used, and only if tracing is
		/// on.
		/// </summary>
		static MQSubAdmin()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Opens the admin queue, retrying while another handle holds it; on success adminQueue is
		/// set and retries holds the number of failed attempts that were retried.
		/// </summary>
		public MQSubAdmin(MQQueueManager qm) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)", new object[] {qm});
			 }

			 this.adminQueue = null;

			 int retries = 0;

			 while (true)
			 {
				 try
				 {
					 // Exclusive input allows only one open handle for input at a time, so a
					 // second opener fails with MQRC_OBJECT_IN_USE and is retried below.
					 adminQueue = qm.accessQueue("SYSTEM.JMS.ADMIN.QUEUE", MQC.MQOO_INPUT_EXCLUSIVE | MQC.MQOO_BROWSE | MQC.MQOO_OUTPUT | MQC.MQOO_INQUIRE | MQC.MQOO_FAIL_IF_QUIESCING);
					 break;
				 }
				 catch (MQException exc)
				 {
					 if (Trace.isOn)
					 {
						 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)", exc, 1);
					 }
					 if (exc.reasonCode == MQException.MQRC_OBJECT_IN_USE)
					 {
						 retries++;
						 // The check happens after the increment, so at most 20 opens are tried
						 // with 19 pauses between them; the 20th in-use failure is raised as
						 // MQJMS2008.
						 if (retries < 20)
						 {
							 if (Trace.isOn)
							 {
								 Trace.traceData(this, "admin queue locked, suppressing exception and retrying", null);
							 }
							 try
							 {
									// Waits a random time from 100 ms up to just under 5100 ms, so
									// openers that collide are unlikely to retry in step.
									java.lang.Thread.sleep(100 + (long)(5000 * java.lang.Math.random()));
							 }
							 catch (java.lang.InterruptedException ie)
							 {
								 // An interrupted sleep is only traced, and the loop goes straight
								 // on to the next open attempt.
								 if (Trace.isOn)
								 {
									 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)", ie, 2);
								 }
							 }
						 }
						 else
						 {
						     JMSException jmsexc = ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
						    jmsexc.setLinkedException(exc);
						    if (Trace.isOn)
						    {
						    	 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)", jmsexc, 1);
						    }
						    throw jmsexc;
						 }
					 }
					 else
					 {
					     // Any reason code other than object-in-use fails at once, with no retry.
					     JMSException jmsexc2 = ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
					    jmsexc2.setLinkedException(exc);
						 if (Trace.isOn)
						 {
							 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)", jmsexc2, 2);
						 }
						 throw jmsexc2;
					 }
				 }
			 }

			 if (Trace.isOn)
			 {
				 Trace.traceData(this, "Obtaining the admin queue lock required " + retries + " retries", null);
			 }

			 if (Trace.isOn)
			 {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "<init>(MQQueueManager)");
			 }
		}

		/// <summary>
		/// Finds the entry for name and subscriberId and repairs a pair of records left by an
		/// interrupted change before returning it. When tidying removes the records, the result is
		/// null if subscriberId is null, or the old entry marked 'i' (not written back) if it is
		/// given. With forUpdate set, the first lookup carries on from the current browse cursor.
		/// </summary>
		internal virtual MQSubEntry getResolved(MQQueueManager qm, BrokerConnectionInfo bConnInfo, //throws JMSException 
													   string name, byte[] subscriberId, bool forUpdate)
		{
			int forUpdate_SWITCH = forUpdate ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getResolved(MQQueueManager,BrokerConnectionInfo,String,byte [ ],boolean)", new object[] {qm, bConnInfo, name, subscriberId, java.lang.Boolean.valueOf(forUpdate_SWITCH != 0)});
			}

			MQSubEntry entry2 = null;

			// The caller's subscriberId goes in the correlationId slot of get, so it matches the
			// correlation id of the stored message, not its message id.
			MQSubEntry entry = this.get(name, null, subscriberId, forUpdate_SWITCH != 0);
			// A second record is looked for only when the entry's version is above 1.
			if (entry != null && entry.getVersion() > 1)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Matching subscriber found. Checking for a second record.", null);
				}
				// forUpdate is true here, so this browse continues after the matching entry and
				// picks up another message whose message id equals that entry's subscriber id.
				entry2 = this.get(null, entry.getSubscriberId(), null, true);
			}

			if (entry2 != null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Second record found: earlier problem must have occurred.", null);
				}
			 // Reset the position of the browse cursor.
				if (this.get(null, entry.getSubscriberId(), null, false) == null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "getResolved ERROR: couldn't reset browse cursor position", null);
					}
					JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getResolved(MQQueueManager,BrokerConnectionInfo,String,byte [ ],boolean)", jmsexc);
					}
					throw jmsexc;
				}
				// If either record is in the 't' state both are dropped; otherwise the first
				// record is rewritten as inactive and the second is discarded.
				if (entry.getSubscriberState() == 't' || entry2.getSubscriberState() == 't')
				{
				 // If one is in temporary state, delete both.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Trying to resolve problem detected with earlier create or unsubscribe.", null);
					}
					// A failure from deleteSubscriber propagates here and stops the repair, unlike
					// the single-record branch below, which only traces it.
					SubscriptionHelper.deleteSubscriber(qm, bConnInfo, entry);
					this.remove(entry);
					this.remove(entry2);
					// With a subscriberId the caller gets the entry back marked 'i' although
					// neither record stays on the queue; without one it gets null.
					if (subscriberId != null)
					{
						entry.setSubscriberState('i');
					}
					else
					{
						entry = null;
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Trying to resolve problem detected with earlier re-create or close.", null);
					}
				 // Rewrite the record as inactive and delete the excess one.
					MQSubEntry vzero = entry;

					// vzero and entry are the same object, so the state 'i' and the cleared status
					// manager id set here are what the add below writes back.
					entry.setSubscriberState('i');
					entry.setStatusMgrId(MQC.MQCI_NONE);
					this.remove(entry);
					// checkExists is false, so add does not search by name, and any record still
					// on the queue with that name does not block the put.
					this.add(vzero, false);
					this.remove(entry2);
					entry = vzero;
				}
			}
			else if (entry != null && entry.getSubscriberState() == 't')
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Trying to resolve problem detected with earlier create or unsubscribe.", null);
				}
				// A single record in the 't' state: the subscriber is deleted and the record
				// removed, and a failure to delete is only traced so the record is still removed.
				try
				{
					SubscriptionHelper.deleteSubscriber(qm, bConnInfo, entry);
				}
				catch (JMSException exc)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getResolved(MQQueueManager,BrokerConnectionInfo,String,byte [ ],boolean)", exc);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "cleanup ERROR: deleteSubscriber encountered error ", null);
					}
				}
				this.remove(entry);
				if (subscriberId != null)
				{
					entry.setSubscriberState('i');
				}
				else
				{
					entry = null;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getResolved(MQQueueManager,BrokerConnectionInfo,String,byte [ ],boolean)", entry);
			}

			return entry;
		}

		/// <summary>
		/// Stores one entry as a new message on the admin queue and returns the message id the
		/// message carries after the put. With checkExists set it first browses for a valid entry
		/// of the same name and refuses a duplicate with MQJMS3013.
		/// </summary>
		public virtual byte[] add(MQSubEntry adminEntry, bool checkExists) //throws JMSException
		{
			 int checkExists_SWITCH = checkExists ? 1 : 0;
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry,boolean)", new object[] {adminEntry, java.lang.Boolean.valueOf(checkExists_SWITCH != 0)});
			 }

			 // contains runs a full browse from the first message, which also moves the shared
			 // browse cursor.
			 if (checkExists_SWITCH != 0 && this.contains(adminEntry.getName()))
			 {
				 if (Trace.isOn)
				 {
					 Trace.traceData(this, "entry already exists!", null);
				 }
				 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry,boolean)", jmsexc, 1);
				 }
				 throw jmsexc;
			 }

			 MQMessage Message = adminEntry.toMessage();

			 if (Trace.isOn)
			 {
				 Trace.traceData(this, "MQPUT with messageId: ", Message.messageId);
			 }

			 byte[] msgId;
			 try
			 {
				 adminQueue.put(Message, new MQPutMessageOptions());

				 // The id is read after the put, when the message carries the id it was stored
				 // with.
				 msgId = Message.messageId;
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry,boolean)", exc);
				 }

				 if (Trace.isOn)
				 {
					 Trace.traceData(this, "unable to MQPUT new entry", null);
				 }

				 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
				jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry,boolean)", jmsexc, 2);
				 }
				 throw jmsexc;
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry,boolean)", msgId);
			 }

			 return msgId;

		}

		/// <summary>
		/// Takes one entry off the admin queue and returns it as read. With a subscriber id the
		/// message with that message id is removed at once. Without one the queue is browsed from
		/// the start to the first valid entry with the same name, which is then removed.
		/// </summary>
		public virtual MQSubEntry remove(MQSubEntry subEntry) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "remove(MQSubEntry)", new object[] {subEntry});
			 }

			 MQSubEntry removedEntry = null;

			 byte[] subscriberId = subEntry.getSubscriberId();
			 string name = subEntry.getName();

			 MQGetMessageOptions getOps = new MQGetMessageOptions();

			 // With a subscriber id, getOps keeps no browse option, so the get below removes the
			 // message it matches.
			 if (subscriberId == null)
			 {
				 getOps.options = MQC.MQGMO_BROWSE_FIRST;
			 }

			 try
			 {
				 bool started = true;
				 while (started)
				 {
					 MQMessage Message = new MQMessage();

					 if (subscriberId != null)
					 {
						 Message.messageId = subscriberId;
					 }

					 // An id set on the empty message limits the get to a message with that id.
					 adminQueue.get(Message, getOps);

					 MQSubEntry gotEntry = new MQSubEntry(Message);

					 if (subscriberId != null)
					 {
						 removedEntry = gotEntry;
						 break;
					 }
					 else if (gotEntry.isValid() && gotEntry.getName().Equals(name))
					 {
						 removedEntry = gotEntry;
						 // Removes the message the browse cursor rests on, which is the matching
						 // entry just read.
						 getOps.options = MQC.MQGMO_MSG_UNDER_CURSOR;
						 MQMessage removeMessage = new MQMessage();
						 adminQueue.get(removeMessage, getOps);
						 started = false;
					 }
					 else
					 {
						 getOps.options = MQC.MQGMO_BROWSE_NEXT;
					 }
				 }
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "remove(MQSubEntry)", exc);
				 }

			  // Running off the end of the queue without a match also ends up here, so a missing
			  // entry is reported as MQJMS3013, not as a null result.
			  JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
			  jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.traceData(this, "cannot remove msg!", null);
				 }

				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "remove(MQSubEntry)", jmsexc);
				 }
				 throw jmsexc;
			 }

			 if (Trace.isOn)
			 {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "remove(MQSubEntry)", removedEntry);
			 }

			 return removedEntry;

		}

		/// <summary>
		/// Closes the admin queue and drops the handle; a second call finds it null and does
		/// nothing. A failed close is raised as MQJMS2000 and leaves the handle set.
		/// </summary>
		public virtual void close() // throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "close()");
			 }

			 try
			 {
				 if (adminQueue != null)
				 {
					 adminQueue.close();
					 adminQueue = null;
				 }
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "close()", exc);
				 }

				JMSException jmsexc = ConfigEnvironment.newException("MQJMS2000");
				jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "close()", jmsexc);
				 }
				 throw jmsexc;
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "close()");
			 }
		}

		/// <summary>
		/// Browses from the first message for a valid entry with this name; returns null if there
		/// is none.
		/// </summary>
		internal virtual MQSubEntry get(string name) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "get(String)", new object[] {name});
			 }

			 MQSubEntry entry = this.get(name, null, null, false);

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "get(String)", entry);
			 }

			 return entry;
		}

		/// <summary>
		/// Returns the first valid entry matching the given name and ids, or null. A null name
		/// accepts any valid entry, and null ids match any message. The search ends quietly on any
		/// queue error, including reaching the end of the queue, so a failure looks the same as not
		/// found.
		/// </summary>
		internal virtual MQSubEntry get(string name, byte[] subscriberId, byte[] correlationId, bool forUpdate) //throws JMSException
		{
			int forUpdate_SWITCH = forUpdate ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "get(String,byte [ ],byte [ ],boolean)", new object[] {name, subscriberId, correlationId, java.lang.Boolean.valueOf(forUpdate_SWITCH != 0)});
			}

			MQSubEntry adminEntry = null;

			MQGetMessageOptions getOps = new MQGetMessageOptions();
			// forUpdate continues from the cursor left by the previous browse on this handle
			// instead of starting again at the first message.
			if (forUpdate_SWITCH != 0)
			{
				getOps.options = MQC.MQGMO_BROWSE_NEXT;
			}
			else
			{
				getOps.options = MQC.MQGMO_BROWSE_FIRST;
			}

			bool gotMessage = true;

			while (gotMessage)
			{
				try
				{
					MQMessage Message = new MQMessage();

					if (subscriberId != null)
					{
						Message.messageId = subscriberId;
					}
					if (correlationId != null)
					{
						Message.correlationId = correlationId;
					}

					adminQueue.get(Message, getOps);

					MQSubEntry entry = new MQSubEntry(Message);

					// Messages that do not form a valid entry are skipped, even when no name is
					// asked for.
					if (name == null && entry.isValid())
					{
						adminEntry = entry;
						gotMessage = false;
					}
					else if (name != null && entry.isValid() && entry.getName().Equals(name))
					{
						adminEntry = entry;
						gotMessage = false;
					}
					else
					{
						getOps.options = MQC.MQGMO_BROWSE_NEXT;
					}
				}
				catch (MQException exc)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "get(String,byte [ ],byte [ ],boolean)", exc);
					}
					// Every MQException ends the loop and leaves adminEntry as it was, so errors
					// are not reported to the caller.
					gotMessage = false;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "get(String,byte [ ],byte [ ],boolean)", adminEntry);
			}

			return adminEntry;

		}

		/// <summary>
		/// True when get(name) finds a valid entry with this name; it browses from the first
		/// message, which moves the shared browse cursor.
		/// </summary>
		internal virtual bool contains(string name) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "contains(String)", new object[] {name});
			 }

			 int SWITCH = ((this.get(name) == null)?0:1);

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "contains(String)", java.lang.Boolean.valueOf(SWITCH != 0));
			 }

			 return SWITCH != 0;
		}

		/// <summary>
		/// Empties the admin queue by taking messages without browsing until a get fails. The
		/// messages are not parsed, and an error of any kind stops the loop silently, so the queue
		/// may not be empty afterwards.
		/// </summary>
		internal virtual void clearAll()
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "clearAll()");
			 }

			 MQGetMessageOptions getOps = new MQGetMessageOptions();

			 bool gotMessage = true;
			 while (gotMessage)
			 {
				 try
				 {
					 MQMessage Message = new MQMessage();
					 adminQueue.get(Message, getOps);
				 }
				 catch (MQException exc)
				 {
					 if (Trace.isOn)
					 {
						 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "clearAll()", exc);
					 }
					 gotMessage = false;
				 }
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "clearAll()");
			 }
		}

		/// <summary>
		/// Returns the current depth of the admin queue, which counts every message on it, valid
		/// entries or not; an inquiry failure is raised as MQJMS2011.
		/// </summary>
		internal virtual int getNumRecords() //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getNumRecords()");
			 }

			 int numRecords;
			 try
			 {
				 numRecords = adminQueue.getCurrentDepth();
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getNumRecords()", exc);
				 }

				JMSException jmsexc = ConfigEnvironment.newException("MQJMS2011");
				jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getNumRecords()", jmsexc);
				 }
				 throw jmsexc;
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getNumRecords()", java.lang.Integer.valueOf(numRecords));
			 }

			 return numRecords;
		}

		/// <summary>
		/// Browses the whole admin queue and returns a Vector holding one MQSubEntry per message,
		/// in queue order; entries are not checked for validity. Any error ends the browse and
		/// returns what was gathered so far.
		/// </summary>
		public virtual java.util.Vector getAll()
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getAll()");
			 }

			 java.util.Vector adminEntries = new java.util.Vector();

			 MQGetMessageOptions getOps = new MQGetMessageOptions();
			 getOps.options = MQC.MQGMO_BROWSE_FIRST;

			 bool gotMessage = true;

			 while (gotMessage)
			 {
				 try
				 {
					 MQMessage Message = new MQMessage();

					 adminQueue.get(Message, getOps);

					 MQSubEntry entry = new MQSubEntry(Message);

					 adminEntries.addElement(entry);

				  getOps.options = MQC.MQGMO_BROWSE_NEXT;
				 }
				 catch (MQException exc)
				 {
					 if (Trace.isOn)
					 {
						 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getAll()", exc);
					 }
					 gotMessage = false;
				 }
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "getAll()", adminEntries);
			 }

			 return adminEntries;
		}

		/// <summary>
		/// Removes the first valid entry whose queue name matches qName and returns true. It
		/// returns false when none matches or any queue error occurs.
		/// </summary>
		public virtual bool removeByQueueName(string qName) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeByQueueName(String)", new object[] {qName});
			 }

			 bool destFound = false;

			 MQGetMessageOptions getOps = new MQGetMessageOptions();
			 getOps.options = MQC.MQGMO_BROWSE_FIRST;

			 bool gotMessage = true;
			 while (gotMessage)
			 {
				 try
				 {
					 MQMessage Message = new MQMessage();

					 adminQueue.get(Message, getOps);

					 MQSubEntry entry = new MQSubEntry(Message);

					 // Only the stored name is trimmed, so a qName with surrounding blanks never
					 // matches.
					 if (entry.isValid() && entry.getQName().Trim().Equals(qName))
					 {
						 getOps.options = MQC.MQGMO_MSG_UNDER_CURSOR;
						 MQMessage removeMessage = new MQMessage();

						 adminQueue.get(removeMessage, getOps);

						 gotMessage = false;

						 destFound = true;
					 }
					 else
					 {
					  getOps.options = MQC.MQGMO_BROWSE_NEXT;
					 }
				 }
				 catch (MQException exc)
				 {
					 if (Trace.isOn)
					 {
						 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeByQueueName(String)", exc);
					 }

					 gotMessage = false;
					 // Reaching the end of the queue arrives here as an exception, so no match and
					 // a failed get both give false.
					 destFound = false;
				 }
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeByQueueName(String)", java.lang.Boolean.valueOf(destFound));
			 }

			 return destFound;
		}

		/// <summary>
		/// Adds with the duplicate-name check on, so an existing valid entry of the same name
		/// raises MQJMS3013.
		/// </summary>
		public virtual byte[] add(MQSubEntry adminEntry) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry)", new object[] {adminEntry});
			 }

			 byte[] msgId = this.add(adminEntry, true);

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "add(MQSubEntry)", msgId);
			 }

			 return msgId;
		}

		/// <summary>
		/// Checks that the subscriber in adminEntry is not in use and opens its subscription queue,
		/// which the caller then owns and must close. State 'i' is accepted outright; state 'u' on
		/// a shared queue first needs a reference message on the status queue. Any other state
		/// raises MQJMS3005. A subscriber that looks active raises MQJMS3023, and other open
		/// failures raise MQJMS3005.
		/// </summary>
		public virtual MQQueue checkInactive(MQQueueManager qm, MQSubEntry adminEntry) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", new object[] {qm, adminEntry});
			 }

			 int subDefaultOpenOptions = 0;
			 // subDefaultOpenOptions only marks the 'i' state; it is 1 for 'i' and 0 for 'u', and
			 // decides whether the status-queue check below is skipped.
			 if (adminEntry.getSubscriberState() == 'i')
			 {
				 subDefaultOpenOptions = 1;
			 }
			 else if (adminEntry.getSubscriberState() != 'u')
			 {
				 if (Trace.isOn)
				 {
					 Trace.traceData(this, "checkInactive: state is neither unknown or inactive!", null);
				 }
				 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3005");
				 if (Trace.isOn)
				 {
					 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", jmsexc, 1);
				 }
				 throw jmsexc;
			 }

			 MQQueue subQueue;
			 try
			 {
				 // For a shared queue in the 'u' state, a browse for the message whose id is the
				 // entry's status manager id decides whether the subscriber can be taken as
				 // inactive.
				 if (adminEntry.getSharedQueue() && subDefaultOpenOptions == 0)
				 {
					 int openOptions = MQC.MQOO_INPUT_SHARED | MQC.MQOO_BROWSE | MQC.MQOO_FAIL_IF_QUIESCING;
					 MQQueue statusQueue = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", openOptions);
					 MQMessage Message = new MQMessage();
					 Message.messageId = adminEntry.getStatusMgrId();
					 MQGetMessageOptions getOps = new MQGetMessageOptions();
					 getOps.options = MQC.MQGMO_BROWSE_FIRST;
					 try
					 {
						 if (Trace.isOn)
						 {
							 Trace.traceData(this, "attempting MQGET for jvm reference msg.", null);
						 }
						 statusQueue.get(Message, getOps);
					 }
					 catch (MQException exc)
					 {
						 if (Trace.isOn)
						 {
							 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", exc, 1);
						 }
						 // No such message means no reference is held for the subscriber, so it is
						 // taken to be active and MQJMS3023 is raised; this JMSException is not
						 // caught by the outer handler.
						 if (exc.reasonCode == MQException.MQRC_NO_MSG_AVAILABLE)
						 {
							 if (Trace.isOn)
							 {
								 Trace.traceData(this, "shared subscriber assumed active.", null);
							 }
							 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3023");
							 jmsexc.setLinkedException(exc);
							 if (Trace.isOn)
							 {
								 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", jmsexc, 2);
							 }
							 throw jmsexc;
						 }
						 else
						 {
							 if (Trace.isOn)
							 {
								 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", exc, 3);
							 }
							 // Other reason codes are rethrown as MQException, so the outer
							 // handler maps them to MQJMS3023 or MQJMS3005.
							 throw exc;
						 }
					 }

					 statusQueue.close();
				 }

				 if (Trace.isOn)
				 {
					 Trace.traceData(this, "opening subscription queue", null);
				 }
				 // A non-shared queue is opened for exclusive input, so another open handle makes
				 // this fail with MQRC_OBJECT_IN_USE; a shared queue uses the queue's default
				 // input mode.
				 if (adminEntry.getSharedQueue() == false)
				 {
					 subQueue = qm.accessQueue(adminEntry.getQName(), MQC.MQOO_INPUT_EXCLUSIVE | MQC.MQOO_INQUIRE | MQC.MQOO_FAIL_IF_QUIESCING);
				 }
				 else
				 {
					 subQueue = qm.accessQueue(adminEntry.getQName(), MQC.MQOO_INPUT_AS_Q_DEF | MQC.MQOO_FAIL_IF_QUIESCING);
				 }
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", exc, 2);
				 }

				 // Object in use means another handle has the subscription queue open, so the
				 // subscriber is reported as active (MQJMS3023).
				 if (exc.reasonCode == MQException.MQRC_OBJECT_IN_USE)
				 {
					 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3023");
					 jmsexc.setLinkedException(exc);

					 if (Trace.isOn)
					 {
						 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", jmsexc, 4);
					 }
					 throw jmsexc;
				 }
				 else
				 {
					 JMSException jmsexc = ConfigEnvironment.newException("MQJMS3005");
					 jmsexc.setLinkedException(exc);
					 if (Trace.isOn)
					 {
						 Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", jmsexc, 4);
					 }
					 throw jmsexc;
				 }
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "checkInactive(MQQueueManager,MQSubEntry)", subQueue);
			 }

			 return subQueue;
		}

		/// <summary>
		/// Writes the entry as a message on the status queue, opening the queue for output and
		/// closing it within the call, and returns the message id it was stored with. Any queue
		/// error is raised as MQJMS3013.
		/// </summary>
		public static byte[] addND(MQQueueManager qm, MQSubEntry adminEntry) //throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "addND(MQQueueManager,MQSubEntry)", new object[] {qm, adminEntry});
			 }

			 MQMessage Message = adminEntry.toMessage();

			 try
			 {
				 MQQueue statusQueue = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", MQC.MQOO_OUTPUT | MQC.MQOO_FAIL_IF_QUIESCING);

				 statusQueue.put(Message);

				 statusQueue.close();
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "addND(MQQueueManager,MQSubEntry)", exc);
				 }

				JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
				jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "addND(MQQueueManager,MQSubEntry)", jmsexc);
				 }
				 throw jmsexc;
			 }

			 if (Trace.isOn)
			 {
				 Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "addND(MQQueueManager,MQSubEntry)", Message.messageId);
			 }

			 return Message.messageId;

		}

		/// <summary>
		/// Takes the status-queue message whose message id is subscriberId off the queue; if there
		/// is none, or any other queue error occurs, MQJMS3013 is raised.
		/// </summary>
		public static void removeND(MQQueueManager qm, byte[] subscriberId) // throws JMSException
		{
			 if (Trace.isOn)
			 {
				 Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])", new object[] {qm, subscriberId});
			 }

			 MQQueue statusQueue = null;
			 MQMessage Message = new MQMessage();
			 Message.messageId = subscriberId;

			 try
			 {
				 statusQueue = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", MQC.MQOO_INPUT_SHARED | MQC.MQOO_FAIL_IF_QUIESCING);
				 statusQueue.get(Message);
				 statusQueue.close();
				 // Clearing the handle after a successful close stops the finally block from
				 // closing it a second time.
				 statusQueue = null;
			 }
			 catch (MQException exc)
			 {
				 if (Trace.isOn)
				 {
					 Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])", exc, 1);
				 }
				JMSException jmsexc = ConfigEnvironment.newException("MQJMS3013");
				jmsexc.setLinkedException(exc);
				 if (Trace.isOn)
				 {
					 Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])", jmsexc);
				 }
				 throw jmsexc;
			 }
			 finally
			 {
				 if (Trace.isOn)
				 {
					 Trace.finallyBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])");
				 }

				 // The queue is still open here only if the get or the close failed; the close is
				 // retried and any error from it is only traced, so the MQJMS3013 raised above is
				 // the one that reaches the caller.
				 if (statusQueue != null)
				 {
					 try
					 {
						 statusQueue.close();
					 }
					 catch (Exception e)
					 {
						 if (Trace.isOn)
						 {
							 Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])", e, 2);
						 }

						 if (Trace.isOn)
						 {
							 Trace.traceData("MQSubAdmin", "closing statusQueue in finally clause generated exception", null);
						 }
					 }
				 }
			 }

			 if (Trace.isOn)
			 {
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQSubAdmin", "removeND(MQQueueManager,byte [ ])");
			 }
		}
	}
}
