/*
 * Opens one object handle covering several destination queues described by an array of items, and
 * records how many destinations the open resolved. The constructor checks the queue manager and
 * the item array, links the items into a chain in array order, builds an MQOD from them, then
 * opens through either the SPI open call or the session's MQOPEN, depending on the connection's
 * command level. On success it marks itself open, takes the manager as parent and connection
 * reference, and registers with it. close() undoes the registration and clears those references,
 * and finalize() calls close() while the list is still open.
 */
using System;
using com.ibm.mq.jmqi.handles;
namespace com.ibm.mq
{
	public class MQDistributionList : MQManagedObject
	{
		internal static readonly string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQDistributionList.java";
		internal static readonly string copyright_notice = "Licensed Materials - Property of Example Vendor 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Vendor Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Vendor Corp.";
		/// <summary>
		/// Session taken from the queue manager; its Jmqi instance supplies the SPI open, and it
		/// also provides MQOPEN for lower command levels.
		/// </summary>
		private MQSESSION osession;
		/// <summary>
		/// The three destination counts are read from the MQOD once, right after a successful open,
		/// and are not refreshed anywhere in this class.
		/// </summary>
		private int knownDestCount;
		private int unknownDestCount;
		private int invalidDestCount;
		/// <summary>
		/// Set only after a successful open; close() unregisters through it and then nulls it, so a
		/// second close skips the unregister.
		/// </summary>
		private MQQueueManager mgr;
		/// <summary>
		/// Output holders filled by the open call; only completionCode.x decides success, and
		/// reason.x goes into the thrown exception.
		/// </summary>
		private Pint completionCode;
		private Pint reason;
		/// <summary>
		/// The caller's array itself, not a copy, so later changes to its elements are visible
		/// through getFirstDistributionListItem().
		/// </summary>
		private com.ibm.mq.MQDistributionListItem[] items;
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQDistributionList", "close()");
			}
			// The base close runs first; if it throws, the unregister and the flag resets below do
			// not happen.
			base.close();
			// Null when the constructor failed before registering or when close() already ran.
			if (mgr != null)
			{
				mgr.unregisterDistributionList(this);
			}
			isOpenFlag = false;
			openStatus = false;
			mgr = null;
			connectionReference = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionList", "close()");
			}
		}
		/// <summary>
		/// Preconditions, checked in this order, each failing with an MQException: qMgr is not
		/// null, it is connected, it can handle distribution lists, litems is not null, and no
		/// element is null. A zero-length array passes every check and goes on to the open.
		/// </summary>
		public MQDistributionList(com.ibm.mq.MQQueueManager qMgr, com.ibm.mq.MQDistributionListItem[] litems, int openOptions, string alternateUserId)
		{
			osession = null;
			mgr = null;
			completionCode = new Pint();
			reason = new Pint();
			items = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", new object[]	{
			qMgr,
			litems,
			openOptions,
			alternateUserId
		});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", "sccsid", com.ibm.mq.MQDistributionList.sccsid);
			}
			if (qMgr == null)
			{
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI001");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 1);
				}
				throw mQException;
			}
			// The session is fetched before the connected check, so it is read even when the
			// constructor then throws.
			osession = qMgr.getSession();
			if (!qMgr.connected)
			{
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 2);
				}
				throw mQException;
			}
			if (!qMgr.getDistributionListCapable())
			{
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2044, this, "MQJI030");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 3);
				}
				throw mQException;
			}
			if (litems == null)
			{
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2155, this, "MQJI003");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 4);
				}
				throw mQException;
			}
			{
				int num = 0;
				// Links each item to its neighbours; with items A, B, C: A.next=B, B.prev=A,
				// B.next=C, C.prev=B. The first item's prev and the last item's next are left as
				// they were. A null at index k throws only after the items before k have been
				// linked.
				while (num < litems.Length)
				{
					if (litems[num] == null)
					{
						com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2154, this, "MQJI006");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 5);
						}
						throw mQException;
					}
					if (num > 0)
					{
						litems[num].setPreviousDistributedItem(litems[num - 1]);
					}
					if (num < litems.Length - 1)
					{
						litems[num].setNextDistributedItem(litems[num + 1]);
					}
					num++;
				}
			}
			items = litems;
			com.ibm.mq.MQOD mQOD2 = new com.ibm.mq.MQOD(items);
			// An empty alternate user id is not put on the MQOD, yet the check further down still
			// stores it in the field.
			if (alternateUserId != null && alternateUserId.Length > 0)
			{
				mQOD2.AlternateUserId = alternateUserId;
			}
			// The handle and connected state are copied from the manager before the open, because
			// the open uses Hconn.
			Hconn = qMgr.Hconn;
			connected = qMgr.connected;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Tracing only; each null name is shown as "<null>".
				int num = 0;
				while (num < litems.Length)
				{
					string text = litems[num].queueManagerName;
					string text2 = litems[num].queueName;
					if (text == null)
					{
						text = "<null>";
					}
					if (text2 == null)
					{
						text2 = "<null>";
					}
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", "DistributionList: '", new System.Text.StringBuilder().Append(text).Append("' '").Append(text2).ToString());
					num++;
				}
			}
			com.ibm.mq.jmqi.JmqiMQ jmqi = osession.getJmqi();
			int level;
			try
			{
				// A failure while reading the command level is rethrown as an MQException with the
				// same completion and reason codes.
				level = Hconn.getHconn().getCmdLevel();
			}
			catch (com.ibm.mq.jmqi.JmqiException e)
			{
				com.ibm.mq.jmqi.JmqiException ex = e;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", ex);
				}
				int compCode = ex.getCompCode();
				int reasonCode = ex.getReason();
				throw new com.ibm.mq.MQException(compCode, reasonCode, this, ex);
			}
			// At command level 700 or above, the MQOD is converted to its JMQI structure for
			// spiOpen. updateFromJMQIStructure then copies the results back, so the counts read
			// below reflect this open.
			if (level >= 700)
			{
				com.ibm.mq.jmqi.system.JmqiSP jmqiSP = (com.ibm.mq.jmqi.system.JmqiSP)jmqi;
				com.ibm.mq.jmqi.system.SpiOpenOptions spiOpenOptions = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).newSpiOpenOptions();
				spiOpenOptions.setOptions(openOptions);
				com.ibm.mq.jmqi.MQOD structure = mQOD2.getJMQIStructure();
				jmqiSP.spiOpen(Hconn.getHconn(), structure, spiOpenOptions, Hobj, completionCode, reason);
				mQOD2.updateFromJMQIStructure();
			}
			else
			{
				// Below level 700, MQOPEN takes the MQOD directly.
				osession.MQOPEN(Hconn.getHconn(), mQOD2, openOptions, Hobj, completionCode, reason);
			}
			// Only MQCC_FAILED counts as failure; any other completion code, a warning included,
			// goes on down the success path.
			if (completionCode.x == com.ibm.mq.MQException.MQCC_FAILED)
			{
				resourceOpen = false;
				isOpenFlag = false;
				openStatus = false;
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				// The manager is told about the error before the exception is thrown.
				qMgr.errorOccurred(mQException);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)", mQException, 7);
				}
				throw mQException;
			}
			resourceOpen = true;
			isOpenFlag = true;
			openStatus = true;
			mgr = qMgr;
			this.openOptions = openOptions;
			parentQmgr = qMgr;
			connectionReference = qMgr;
			// Stores any non-null value, including an empty string that was not applied to the
			// MQOD.
			if (alternateUserId != null)
			{
				this.alternateUserId = alternateUserId;
			}
			// Registration comes after the open state is set; close() is where the unregister
			// happens.
			qMgr.registerDistributionList(this);
			knownDestCount = mQOD2.getKnownDestCount();
			unknownDestCount = mQOD2.getUnknownDestCount();
			invalidDestCount = mQOD2.getInvalidDestCount();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionList", "<init>(MQQueueManager,MQDistributionListItem [ ],int,String)");
			}
		}
		/// <summary>
		/// Known and unknown destinations both count as valid, and invalid ones are excluded; for
		/// example, 3 known plus 2 unknown gives 5.
		/// </summary>
		public virtual int getValidDestinationCount()
		{
			int num = knownDestCount + unknownDestCount;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionList", "getValidDestinationCount()", "getter", num);
			}
			return num;
		}
		public virtual int getInvalidDestinationCount()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQDistributionList", "getInvalidDestinationCount()", "getter", invalidDestCount);
			}
			return invalidDestCount;
		}
		/// <summary>
		/// Returns null for an empty array; later items are reached through
		/// getNextDistributedItem().
		/// </summary>
		public virtual com.ibm.mq.MQDistributionListItem getFirstDistributionListItem()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQDistributionList", "getFirstDistributionListItem()");
			}
			if (items == null || items.Length == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionList", "getFirstDistributionListItem()", null, 1);
				}
				return null;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionList", "getFirstDistributionListItem()", items[0], 2);
			}
			return items[0];
		}
		/// <summary>
		/// Closes the list if it is still open and swallows any MQException from that close after
		/// tracing it. close() clears openStatus, so a list that is already closed is left alone.
		/// </summary>
		public override void finalize()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQDistributionList", "finalize()");
			}
			base.finalize();
			if (openStatus)
			{
				try
				{
					close();
				}
				catch (com.ibm.mq.MQException e)
				{
					com.ibm.mq.MQException ex = e;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQDistributionList", "finalize()", ex);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQDistributionList", "finalize()");
			}
		}
		/// <summary>
		/// Traces the id once, when the type is initialised.
		/// </summary>
		static MQDistributionList()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQDistributionList", "static", "SCCS id", com.ibm.mq.MQDistributionList.sccsid);
			}
		}
	}
}
