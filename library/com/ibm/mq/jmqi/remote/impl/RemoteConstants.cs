using System;
using System.Collections;
using System.Collections.Generic;
using com.ibm.mq;
using com.ibm.mq.headers;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.query;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.pcf;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.j2se.channel.channel;
using com.ibm.msg.client.commonservices.j2se.channel.exception;
using com.ibm.msg.client.commonservices.j2se.wsocket;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.jndi;
using com.ibm.mq.constants;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.debug;
using com.ibm.mq.ese.mcast;
using com.ibm.mq.ese.pki;
using com.ibm.wsif.util;
using com.ibm.ws.logging;
using com.ibm.ws.security.core.crl;
using com.ibm.ws.wim.adapter.ldap.context;
using ikvm.runtime;


namespace com.ibm.mq.jmqi.remote.impl
{
	using JMQIConstants = com.ibm.mq.constants.MQConstants;
	
	
    /// <summary>Interface containing public constants used by this component</summary>
	public interface RemoteConstants
	{
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteConstants.java";
		
		/// <summary>Bit-values for Connection local status 'flags'</summary>
		public const int CONN_LOCAL = (1 << 0);
		
		/// <summary>Connection to server is broken</summary>
		public const int CONN_BROKEN = (1 << 1);
		
		/// <summary>server side connection is active</summary>
		public const int CONN_MQ_CONNECTED = (1 << 2);
		
		/// <summary>XA connection is active</summary>
		public const int CONN_XA_CONNECTED = (1 << 3);
		
		/// <summary>Handle is being closed</summary>
		public const int CONN_DISCONNECTING = (1 << 4);
		
		/// <summary>Handle has been finally closed</summary>
		public const int CONN_DELETED = (1 << 5);
		
		/// <summary>'Start' has been called on this connection</summary>
		public const int CONN_STARTED = (1 << 6);
		
		/// <summary>'Suspend' has been called on this connection</summary>
		public const int CONN_SUSPENDED = (1 << 7);
		
		/// <summary>Connection is quiescing</summary>
		public const int CONN_QUIESCING = (1 << 8);
		
		/// <summary>Consume state of this connection has changed</summary>
		public const int CONN_CONSUMERS_CHANGED = (1 << 9);
		
		/// <summary>Event handler has done a 'suspend'</summary>
		public const int CONN_EVENT_HANDLER_SUSPENDED = (1 << 10);
		
		/// <summary>Connect has been started</summary>
		public const int CONN_MQ_CONNECTING = (1 << 11);
		
		/// <summary>Connect is waiting</summary>
		public const int CONN_MQ_CONNECT_WAITING = (1 << 12);
		
		/// <summary>InCall for receive</summary>
		public const int CONN_INCALL = (1 << 13);
		
		/// <summary>Some internal InCall for receive</summary>
		public const int CONN_INCALL_INTERNAL = (1 << 14);
		
		/// <summary>Channel tidyup in progress</summary>
		public const int CONN_CLEANUP = (1 << 15);
		
		/// <summary>Async consumers are delivered on the caller's OS Thread</summary>
		public const int CONN_ASYNC_THREAD_AFFINITY = (1 << 16);
		
		/// <summary>'stop' has been called but not completed</summary>
		public const int CONN_STOP_PENDING = (1 << 17);
		
		/// <summary>'start' has been called but not completed</summary>
		public const int CONN_START_PENDING = (1 << 19);
		
		/// <summary>'suspend' has been called but not completed</summary>
		public const int CONN_SUSPEND_PENDING = (1 << 20);
		
		/// <summary>connection has transactional consumer</summary>
		public const int CONN_TXN = (1 << 26);
		
		/// <summary>connection has transactional consumers AND transaction has failed</summary>
		public const int CONN_TXN_DOOMED = (1 << 27);
		
		/// <summary>Bit-values to reflect connection events</summary>
		public const int reqEV_CONNECTION_BROKEN = (1 << 0);
		
		/// <summary>
		/// Event bits sit at positions 0..4, and the bit position is the index into events,
		/// raiseReconnecting and eventReasons.
		/// </summary>
		public const int reqEV_CONNECTION_QUIESCING = (1 << 1);
		
		public const int reqEV_CONNECTION_STOPPING = (1 << 2);
		
		public const int reqEV_Q_MGR_QUIESCING = (1 << 3);
		
		/// <summary>
		/// Highest event bit is 1 &lt;&lt; 4, so each table indexed by event bit position needs at
		/// least 5 entries.
		/// </summary>
		public const int reqEV_Q_MGR_STOPPING = (1 << 4);
		
		/// <summary>Convert 'reqEV_' into JMQI 'JMQIEvent' values</summary>
		public static readonly int[] events = new int[]{JMQIEvent.JMQI_EVENT_BROKEN, JMQIEvent.JMQI_EVENT_QUIESCING, JMQIEvent.JMQI_EVENT_STOPPING, JMQIEvent.JMQI_EVENT_QUIESCING, JMQIEvent.JMQI_EVENT_STOPPING};

		/// <summary>Raise a 'reconnecting' event for events which carry this flag</summary>
		public static readonly bool[] raiseReconnecting = new bool[]{true, false, false, true, false, false};

		/// <summary>Reason codes for the events</summary>
		public static readonly int[] eventReasons = new int[]{JMQIConstants.MQRC_CONNECTION_BROKEN, JMQIConstants.MQRC_CONNECTION_QUIESCING, JMQIConstants.MQRC_CONNECTION_STOPPING, JMQIConstants.MQRC_Q_MGR_QUIESCING, JMQIConstants.MQRC_Q_MGR_STOPPING};


		/// <summary>
		/// Upper bound on messages delivered in one callback pass; raising it lengthens the time
		/// one consumer holds the delivery thread.
		/// </summary>
		public const int maxMsgsPerCB = 5;

		/// <summary>Bit-values for status of a queue handle's message selection</summary>
		public const int rpqST_UNHEALTHY = (1 << 0);
		/// <summary>
		/// Every status bit is distinct, so flags combine with | and are tested with &amp;; 1
		/// &lt;&lt; 30 is the highest used, leaving the sign bit clear.
		/// </summary>
		public const int rpqST_GETTER = (1 << 1);
		public const int rpqST_GETTER_SIGNALLED = (1 << 2);
		public const int rpqST_GET_INHIBITED = (1 << 3);
		public const int rpqST_TRANSACTIONAL_NEXT = (1 << 4);
		public const int rpqST_BROWSE = (1 << 5);
		public const int rpqST_MULTICAST = (1 << 6);
		public const int rpqST_QUIESCED = (1 << 7);
		public const int rpqST_QM_QUIESCING = (1 << 8);
		public const int rpqST_SELECTION_SET = (1 << 9);
		public const int rpqST_STREAMING = (1 << 10);
		public const int rpqST_REQUEST_MSG_NEEDED = (1 << 11);
		public const int rpqST_BROWSE_FIRST_WAIT = (1 << 12);
		public const int rpqST_STREAMING_PAUSED = (1 << 13);
		public const int rpqST_STREAMING_REQUESTED = (1 << 14);
		public const int rpqST_STREAMING_INHIBITED = (1 << 15);
		public const int rpqST_SELECTION_CHANGED = (1 << 16);
		public const int rpqST_INPUT = (1 << 17);
		public const int rpqST_SUSPENDED = (1 << 18);
		public const int rpqST_LOGICALLY_DELETED = (1 << 19);
		public const int rpqST_FUNCTION_LOADED = (1 << 20);
		public const int rpqST_DEREGISTER_OUTSTANDING = (1 << 21);
		public const int rpqST_START_CALLED = (1 << 22);
		public const int rpqST_STOP_CALLED = (1 << 23);
		public const int rpqST_CALLBACK_ON_EMPTY = (1 << 24);
		public const int rpqST_MQGET_CALLED = (1 << 25);
		public const int rpqST_MQGET_WAITING = (1 << 26);
		public const int rpqST_MSG_COPIED = (1 << 27);
		public const int rpqST_TRANSACTIONAL = (1 << 28);
		public const int rpqST_CLOSED = (1 << 29);
		/// <summary>
		/// Adding a status bit here would have to use 1 &lt;&lt; 31, which makes the int negative,
		/// so any ordering or sign comparisons on the flags would break.
		/// </summary>
		public const int rpqST_STREAMING_TXN_PAUSED = (1 << 30);
		
		/// <summary>Queue Status flags returned in reply to 'pullConsumerQueue' request message</summary>
		public const int rfpQS_STREAMING = (1 << 0);
		/// <summary>
		/// These reply status bits are separate from the rpqST_ values even where the names match;
		/// they must not be mixed into the same flags word.
		/// </summary>
		public const int rfpQS_STREAMING_BACKLOG = (1 << 1);
		public const int rfpQS_STREAMING_INHIBITED = (1 << 2);
		
		/// <summary>VALUES for the server 'getterStatus'</summary>
		public const int rfpVS_SUSPENDED = (1 << 0);
		public const int rfpVS_STARTED = (1 << 1);
		public const int rfpVS_START_WAIT = (1 << 2);
		/// <summary>
		/// Bit 3 is unused, so REGISTERED is 16, not 8.
		/// </summary>
		public const int rfpVS_REGISTERED = (1 << 4);
		
		/// <summary>FLAGS for 'rfpMessageStatus'</summary>
		public const int rfpMS_STREAMING_PAUSED = (1 << 0);
		public const int rfpMS_SEGMENTATION_ALLOWED = (1 << 1);
		public const int rfpMS_SEGMENT = (1 << 2);
		public const int rfpMS_LAST_SEGMENT = (1 << 3);
		public const int rfpMS_MSG_IN_GROUP = (1 << 4);
		public const int rfpMS_LAST_MSG_IN_GROUP = (1 << 5);
		/// <summary>
		/// rpqMS_ values share bit positions with rfpMS_ values (1 and 2), so they must only be
		/// tested against a separate flags field.
		/// </summary>
		public const int rpqMS_MESSAGE = (1 << 0);
		public const int rpqMS_TXN = (1 << 1);
		/// <summary>
		/// The 1 &lt;&lt; 5 here is the same bit as rfpMS_LAST_MSG_IN_GROUP, so it must be read
		/// from a different field than rfpMessageStatus.
		/// </summary>
		public const int rfpRMS_MSG_PROPERTIES_REQUESTED = (1 << 5);
		public const int rfpMS_MSG_PROPERTIES_RETURNED = (1 << 6);

		/// <summary>Internal transaction states</summary>
		public const int XA_NONE = 0;
		/// <summary>
		/// Values step by 2 (0, 2, 4) and are not bit flags, so compare states for equality rather
		/// than masking them.
		/// </summary>
		public const int XA_OPENED = 2;
		public const int XA_TRAN_ACTIVE = 4;

		/// <summary>Tells you whether a request is sync/async.</summary>
		public const int syncRequestId = 0;
		/// <summary>
		/// The value 0 marks a synchronous request and 1 an asynchronous one.
		/// </summary>
		public const int asyncRequestId = 1;
	}
}
