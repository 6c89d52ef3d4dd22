/*
 * Exposes put-message options as public fields and mirrors them to and from one JMQI MQPMO
 * structure created in the constructor. getJMQIStructure writes every field into the structure and
 * returns it. updateFromJMQIStructure reads the results back, unless the object was built with
 * noReadBack. For distribution lists, version2 switches the structure to version 2 and attaches
 * one put-message record and one response record per item. Both sync methods then also move
 * per-item completion codes, reasons and the fields chosen by recordFields between those records
 * and the caller's MQDistributionListItem array.
 */
namespace com.ibm.mq
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	
	public class MQPutMessageOptions : com.ibm.mq.jmqi.JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPutMessageOptions.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private com.ibm.mq.jmqi.MQPMO jmqiStructure;
		
		/// <summary>
		/// When true, updateFromJMQIStructure leaves every public field and item untouched.
		/// </summary>
		private bool noReadBack = false;
		
		public int options;
		
		public int contextReferenceHandle;
		
		public com.ibm.mq.MQQueue contextReference;
		
		public string resolvedQueueName;
		
		public string resolvedQueueManagerName;
		
		public int knownDestCount;
		
		public int unknownDestCount;
		
		public int invalidDestCount;
		
		/// <summary>
		/// Bit mask that chooses which per-item fields are exchanged, as the sync methods test it:
		/// 1 message id, 2 correlation id, 4 group id, 8 feedback, 0x10 accounting token.
		/// </summary>
		public int recordFields;
		
		/// <summary>
		/// Response records attached by version2; index i belongs to ditems[i].
		/// </summary>
		private com.ibm.mq.jmqi.MQRR[] responseRecords;
		
		/// <summary>
		/// The caller's item array, held by reference, so read-back results land directly in the
		/// caller's items; null until version2 is called.
		/// </summary>
		private com.ibm.mq.MQDistributionListItem[] ditems;
		
		static MQPutMessageOptions()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQPutMessageOptions", "static", "SCCS id", sccsid);
			}
		}
		
		/// <summary>
		/// Starts with empty resolved names, zero counts and no distribution list. The structure
		/// keeps whatever newMQPMO produced until getJMQIStructure is called.
		/// </summary>
		public MQPutMessageOptions()
			: base(MQSESSION.getJmqiEnv())
		{
			jmqiStructure = MQSESSION.getJmqiEnv().newMQPMO();
			noReadBack = false;
			options = 0;
			contextReferenceHandle = 0;
			contextReference = null;
			resolvedQueueName = "";
			resolvedQueueManagerName = "";
			knownDestCount = 0;
			unknownDestCount = 0;
			invalidDestCount = 0;
			recordFields = 0;
			responseRecords = null;
			ditems = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "<init>()");
			}
		}
		
		/// <summary>
		/// Only a true argument changes anything; false keeps the default of reading results back.
		/// </summary>
		public MQPutMessageOptions(bool noReadBack)
			: this()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "<init>(boolean)", new object[]{ java.lang.Boolean.valueOf(noReadBack) });
			}
			if (noReadBack)
			{
				this.noReadBack = true;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "<init>(boolean)");
			}
		}
		
		/// <summary>
		/// ditems must be non-null. For example, three items give RecsPresent 3 and three fresh
		/// MQRR and MQPMR records, so the loops in the sync methods visit indexes 0 to 2. An empty
		/// array gives RecsPresent 0, and those loops do nothing.
		/// </summary>
		protected internal void version2(com.ibm.mq.MQDistributionListItem[] ditems)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "version2(MQDistributionListItem [ ])", new object[]{ ditems });
			}
			jmqiStructure.setVersion(2);
			this.ditems = ditems;
			responseRecords = new com.ibm.mq.jmqi.MQRR[ditems.Length];
			com.ibm.mq.jmqi.MQPMR[] array = new com.ibm.mq.jmqi.MQPMR[ditems.Length];
			for (int i = 0; i < ditems.Length; i += 1)
			{
				responseRecords[i] = MQSESSION.getJmqiEnv().newMQRR();
				array[i] = MQSESSION.getJmqiEnv().newMQPMR();
			}
			jmqiStructure.setRecsPresent(ditems.Length);
			jmqiStructure.setPutMsgRecords(array);
			jmqiStructure.setResponseRecords(responseRecords);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "version2(MQDistributionListItem [ ])");
			}
		}
		
		[Obsolete]
		public virtual void updateDistributionListItems()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "updateDistributionListItems()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "updateDistributionListItems()");
			}
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "updateFromJMQIStructure()");
			}
			// With noReadBack set, the resolved names, counts and item results from the put are
			// not copied into this object.
			if (!noReadBack)
			{
				options = jmqiStructure.getOptions();
				contextReferenceHandle = jmqiStructure.getContext();
				resolvedQueueName = jmqiStructure.getResolvedQName();
				resolvedQueueManagerName = jmqiStructure.getResolvedQMgrName();
				knownDestCount = jmqiStructure.getKnownDestCount();
				unknownDestCount = jmqiStructure.getUnknownDestCount();
				invalidDestCount = jmqiStructure.getInvalidDestCount();
				// The mask reported by the structure, not the one the caller set, decides which
				// per-item fields are read back, and it becomes the new recordFields.
				int putMsgRecFields = jmqiStructure.getPutMsgRecFields();
				recordFields = putMsgRecFields;
				if (ditems != null)
				{
					com.ibm.mq.jmqi.MQRR[] responseRecords = jmqiStructure.getResponseRecords();
					com.ibm.mq.jmqi.MQPMR[] putMsgRecords = jmqiStructure.getPutMsgRecords();
					// Relies on RecsPresent being equal to ditems.Length, as version2 set it, so
					// both record arrays and ditems are indexed together.
					for (int i = 0; i < jmqiStructure.getRecsPresent(); i++)
					{
						// Completion code and reason are copied for every item whatever the mask.
						// For example, mask 0x0A (2 and 8) also copies correlation id and
						// feedback, and leaves message id, group id and accounting token as they
						// were.
						ditems[i].completionCode = responseRecords[i].getCompCode();
						ditems[i].reasonCode = responseRecords[i].getReason();
						if (putMsgRecFields != 0)
						{
							if ((putMsgRecFields & 1) != 0)
							{
								ditems[i].messageId = putMsgRecords[i].getMsgId();
							}
							if ((putMsgRecFields & 2) != 0)
							{
								ditems[i].correlationId = putMsgRecords[i].getCorrelId();
							}
							if ((putMsgRecFields & 4) != 0)
							{
								ditems[i].groupId = putMsgRecords[i].getGroupId();
							}
							if ((putMsgRecFields & 8) != 0)
							{
								ditems[i].feedback = putMsgRecords[i].getFeedback();
							}
							if ((putMsgRecFields & 0x10) != 0)
							{
								ditems[i].accountingToken = putMsgRecords[i].getAccountingToken();
							}
						}
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "updateFromJMQIStructure()");
			}
		}
		
		protected internal virtual com.ibm.mq.jmqi.MQPMO getJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPutMessageOptions", "getJMQIStructure()");
			}
			// The resolved names and destination counts are written too, so values kept from an
			// earlier read-back are sent again.
			jmqiStructure.setOptions(options);
			jmqiStructure.setContext(contextReferenceHandle);
			jmqiStructure.setResolvedQName(resolvedQueueName);
			jmqiStructure.setResolvedQMgrName(resolvedQueueManagerName);
			jmqiStructure.setKnownDestCount(knownDestCount);
			jmqiStructure.setUnknownDestCount(unknownDestCount);
			jmqiStructure.setInvalidDestCount(invalidDestCount);
			// recordFields decides which per-item fields go into the put-message records. With a
			// zero mask, only completion codes and reasons are written, into the response records.
			int fields = recordFields;
			jmqiStructure.setPutMsgRecFields(fields);
			if (ditems != null)
			{
				com.ibm.mq.jmqi.MQPMR[] putMsgRecords = jmqiStructure.getPutMsgRecords();
				com.ibm.mq.jmqi.MQRR[] responseRecords = jmqiStructure.getResponseRecords();
				// Uses the same index pairing as the read-back: item i fills response record i and
				// put-message record i.
				for (int i = 0; i < jmqiStructure.getRecsPresent(); i++)
				{
					responseRecords[i].setCompCode(ditems[i].completionCode);
					responseRecords[i].setReason(ditems[i].reasonCode);
					if (fields != 0)
					{
						if ((fields & 1) != 0)
						{
							putMsgRecords[i].setMsgId(ditems[i].messageId);
						}
						if ((fields & 2) != 0)
						{
							putMsgRecords[i].setCorrelId(ditems[i].correlationId);
						}
						if ((fields & 4) != 0)
						{
							putMsgRecords[i].setGroupId(ditems[i].groupId);
						}
						if ((fields & 8) != 0)
						{
							putMsgRecords[i].setFeedback(ditems[i].feedback);
						}
						if ((fields & 0x10) != 0)
						{
							putMsgRecords[i].setAccountingToken(ditems[i].accountingToken);
						}
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPutMessageOptions", "getJMQIStructure()", jmqiStructure);
			}
			return jmqiStructure;
		}
	}
}
