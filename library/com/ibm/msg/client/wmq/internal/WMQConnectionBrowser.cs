#pragma warning disable 1591

namespace com.ibm.msg.client.wmq.@internal
{
	using System;
	using System.Runtime.Serialization;
	using System.Threading;
	using IKVM.Attributes;
	using java.nio;
	using java.util;
	using javax.jms;
	using com.ibm.msg.client.commonservices.Log;
	using com.ibm.msg.client.commonservices.nls;
	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.msg.client.jms;
	using com.ibm.msg.client.provider;
	using com.ibm.msg.client.wmq.common.@internal;
	using com.ibm.msg.client.wmq.common.@internal.messages;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using com.ibm.mq.jmqi.system;

	/// <summary>
	/// A <seealso cref="WMQConnectionBrowser"/> object is a <seealso cref="ProviderConnectionBrowser"/> object.
	/// <para>
	/// It browses messages on a specified queue, or on a subscription to a topic.
	/// </para>
	/// </summary>
	[Serializable]
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderConnectionBrowser" })]
	public class WMQConnectionBrowser : WMQPropertyContext , ProviderConnectionBrowser
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQConnectionBrowser.java";

		private const long serialVersionUID = 1489582153L;

		/// <summary>
		/// Parent Connection
		/// </summary>
		private WMQConnection connection;

		/// <summary>
		/// Browse destination
		/// </summary>
		private WMQDestination destination;

		/// <summary>
		/// Fully qualified subscription name.
		/// </summary>
		private string fqSubName;

		/// <summary>
		/// Message Reference Handler.
		/// </summary>
		[NonSerialized]
		private ProviderMessageReferenceHandler msgRefHandler;

		/// <summary>
		/// The quantity returned on each read from the queue
		/// </summary>
		private int quantityHint;

		/// <summary>
		/// Maximum message length used when only the message headers are requested.
		/// </summary>
		private const int HEADERSIZE_DEFAULT = 5000;

		/// <summary>
		/// Shadow object abstracting complex logic on the consumer thread.
		/// </summary>
		[NonSerialized]
		private WMQConnectionBrowserShadow shadow;

		static WMQConnectionBrowser()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "static", "SCCS id", sccsid1);
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="connection"> - The parent connection. </param>
		/// <param name="destination"> - The destination, could be a queue or a topic </param>
		/// <param name="fqSubName"> - The subscription name fully qualified wuth the topic string </param>
		/// <param name="selector"> - The selector </param>
		/// <param name="msgRefHandler"> - The message reference handler </param>
		/// <param name="quantityHint"> - The quantityHint to be used </param>
		/// <param name="noLocal"> - The noLocal value </param>
		public WMQConnectionBrowser(WMQConnection connection, ProviderDestination destination, string fqSubName, string selector, ProviderMessageReferenceHandler msgRefHandler, int quantityHint, bool noLocal) : base(connection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "<init>(WMQConnection,ProviderDestination,String,String,ProviderMessageReferenceHandler,int,boolean)", new object[] {connection, destination, fqSubName, selector, msgRefHandler, java.lang.Integer.valueOf(quantityHint), java.lang.Boolean.valueOf(noLocal)});
			}

			this.connection = connection;
			this.destination = (WMQDestination) destination;
			this.fqSubName = fqSubName;
			this.msgRefHandler = msgRefHandler;
			this.quantityHint = quantityHint;

			// The shadow is built before taking the lock, and it opens its handles in initialize.
			shadow = new WMQConnectionBrowserShadow(this, connection, this.destination, selector, this.fqSubName);

			// The hconn lock is held across initialisation and listener registration so no other
			// call on this connection interleaves. The async service is paused only for initialize
			// and resumed only if this call paused it.
			object hconnLock = connection.getHconnLock();
			lock (hconnLock)
			{
				bool suspended = connection.suspendAsyncService();
				try
				{
					shadow.initialize();
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "<init>(WMQConnection,ProviderDestination,String,String,ProviderMessageReferenceHandler,int,boolean)");
					}
					if (suspended)
					{
						connection.resumeAsyncService();
					}
				}

				shadow.registerMessageListener();
			}

			// Register queue browsers with the message retention processor.
			if (getIntProperty("XMSC_WMQ_MESSAGE_RETENTION") == 0)
			{
				if (destination.isQueue())
				{
					WMQMessageRetentionProcessor p = WMQMessageRetentionProcessor.getInstance();
					p.registerConnectionBrowser(this, this.destination, selector);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "<init>(WMQConnection,ProviderDestination,String,String,ProviderMessageReferenceHandler,int,boolean)");
			}
		}

		/// <summary>
		/// Close a <seealso cref="WMQConnectionBrowser"/>.
		/// </summary>
		/// <param name="closingFromConnection"> - Is this close being called by a connection.close. </param>
		/// <exception cref="javax.jms.JMSException"> - then an internal exception has occurred </exception>
		public virtual void close(bool closingFromConnection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "close(boolean)", new object[] {java.lang.Boolean.valueOf(closingFromConnection)});
			}

			// Let the message retention processor know that we are ceasing to browse.
			if (getIntProperty("XMSC_WMQ_MESSAGE_RETENTION") == 0)
			{
				if (destination.isQueue())
				{
					WMQMessageRetentionProcessor p = WMQMessageRetentionProcessor.getInstance();
					p.removeConnectionBrowser(this, destination);
				}
			}

			shadow.close();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "close(boolean)");
			}
		}

		/// <summary>
		/// The <seealso cref="start"/> method is exposed through the provider interface, but is redundant
		/// in the WMQ domain because messages are delivered as soon as a
		/// <seealso cref="WMQConnectionBrowser"/> is constructed.
		/// </summary>
		/// <exception cref="javax.jms.JMSException"> </exception>
		public virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "start()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "start()");
			}
		}

		/// <summary>
		/// The <seealso cref="stop"/> method is not supported in the WMQ domain, this method
		/// is a no-op.
		/// </summary>
		/// <exception cref="javax.jms.JMSException"> </exception>
		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "stop()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "stop()");
			}
		}

		/// <returns> Get the parent <seealso cref="WMQConnection"/>. </returns>
		internal virtual WMQConnection getConnection()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "getConnection()", "getter", connection);
			}
			return connection;
		}

		/// <summary>
		/// Shadow class which provides additional WMQMessageConsumer method overriding
		/// and the MQCB callback of the consumer thread.
		/// </summary>
		internal sealed class WMQConnectionBrowserShadow : WMQAsyncConsumerShadow
		{
			private const int MQOO_INPUT_AS_Q_DEF = 1;
			private const int MQOO_INPUT_SHARED = 2;
			private const int MQOO_INPUT_EXCLUSIVE = 4;
			private const int MQOO_BROWSE = 8;
			private const int MQOO_CO_OP = 131072;
			private const int MQOO_NO_READ_AHEAD = 524288;
			private const int MQOO_READ_AHEAD = 1048576;

			private const int MQGMO_WAIT = 1;
			private const int MQGMO_SYNCPOINT = 2;
			private const int MQGMO_NO_SYNCPOINT = 4;
			private const int MQGMO_BROWSE_FIRST = 16;
			private const int MQGMO_ACCEPT_TRUNCATED_MSG = 64;
			private const int MQGMO_SYNCPOINT_IF_PERSISTENT = 4096;
			private const int MQGMO_CONVERT = 16384;
			private const int MQGMO_MARK_BROWSE_CO_OP = 2097152;
			private const int MQGMO_UNMARKED_BROWSE_MSG = 16777216;

			private const int MQMO_MATCH_MSG_TOKEN = 32;

			private const int MQCC_WARNING = 1;
			private const int MQCC_FAILED = 2;

			private const int MQRC_GET_INHIBITED = 2016;
			private const int MQRC_NO_MSG_AVAILABLE = 2033;
			private const int MQRC_OPTION_NOT_VALID_FOR_TYPE = 2045;
			private const int MQRC_TRUNCATED_MSG_ACCEPTED = 2079;
			private const int MQRC_TRUNCATED_MSG_FAILED = 2080;
			private const int MQRC_FORMAT_ERROR = 2110;
			private const int MQRC_CONVERTED_MSG_TOO_BIG = 2120;

			private const int MQCBCT_START_CALL = 1;
			private const int MQCBCT_STOP_CALL = 2;
			private const int MQCBCT_REGISTER_CALL = 3;
			private const int MQCBCT_DEREGISTER_CALL = 4;
			private const int MQCBCT_EVENT_CALL = 5;
			private const int MQCBCT_MSG_NOT_REMOVED = 7;

			private const int MQPER_PERSISTENT = 1;
			private const int MQCCSI_INHERIT = -2;
			private const int MQENC_INTEGER_MASK = 15;
			private const int MQENC_INTEGER_REVERSED = 2;

			/// <summary>
			/// Values of quantityHint: 0 delivers only references, 1 headers up to 5000 bytes, and
			/// 2 the whole message.
			/// </summary>
			private const int QUANTITY_HINT_NO_DATA = 0;
			private const int QUANTITY_HINT_HEADERS = 1;
			private const int QUANTITY_HINT_COMPLETE = 2;

			/// <summary>
			/// Second object handle used in poison message.
			/// </summary>
			private Hobj secondHobj;

			internal WMQConnectionBrowser parentBrowser;

			internal WMQConnectionBrowserShadow(WMQConnectionBrowser parent, WMQConnection connection, WMQDestination destination, string selector, string fqSubName) : base(connection, connection, destination, selector, false, fqSubName)
			{
				parentBrowser = parent;
				secondHobj = null;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "<init>(WMQConnection,WMQDestination,String,String)", new object[] {connection, destination, selector, fqSubName});
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "<init>(WMQConnection,WMQDestination,String,String)");
				}
			}

			internal override void close()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "close()");
				}

				Pint reason = env.newPint();
				Pint completionCode = env.newPint();
				// The second handle exists only after a poison get or rebrowse. Its close result
				// is ignored so the base close always runs.
				if (this.secondHobj != null)
				{
					Phobj ph = env.newPhobj();
					ph.setHobj(this.secondHobj);
					mq.MQCLOSE(hconn, ph, 0, completionCode, reason);
				}
				base.close();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "close()");
				}
			}

			internal override int computeQueueOpenOptions()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeQueueOpenOptions()");
				}

				// Get base open options.
				int options = base.computeQueueOpenOptions();
				// Cooperative browse with shared input lets this handle coexist with other
				// readers. Exclusive and queue-default input from the base are cleared, so this
				// handle never asks for exclusive input.
				options |= MQOO_CO_OP | MQOO_BROWSE | MQOO_INPUT_SHARED;
				options = options & (~MQOO_INPUT_EXCLUSIVE);
				options = options & (~MQOO_INPUT_AS_Q_DEF);

				// Return the open options.
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeQueueOpenOptions()", java.lang.Integer.valueOf(options));
				}
				return options;
			}

			/// <summary>
			/// Removes the browsed message through the second handle, matched by token, and passes
			/// it to the poison handler. It returns quietly if another reader took the message
			/// first.
			/// </summary>
			private void handlePoisonMessage(MQMD md, MQGMO gmo, MQCBC cbc)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", new object[] {md, gmo, cbc});
				}

				Pint reason = env.newPint();
				Pint completionCode = env.newPint();

				initialisePoison();

				initialiseSecondHobj();

				MQGMO poisionGMO = env.newMQGMO();
				// Version 3 is the lowest GMO version that carries the message token used for
				// matching below.
				if (poisionGMO.getVersion() < 3)
				{
					poisionGMO.setVersion(3);
				}

				// Without a browse option this MQGET removes the message. Persistent messages are
				// taken under syncpoint so a failure can be backed out, and non-persistent ones
				// are removed at once.
				int options = MQGMO_SYNCPOINT_IF_PERSISTENT;
				poisionGMO.setOptions(options);
				// Matching on the browse token retrieves exactly the message the callback saw, not
				// whatever happens to be first on the queue.
				poisionGMO.setMatchOptions(MQMO_MATCH_MSG_TOKEN);
				poisionGMO.setMsgToken(gmo.getMsgToken());

				MQMD poisonMD = env.newMQMD();

				// The first attempt is sized from the callback data length, which computeCBD caps.
				// A header-only browse gets 5000 bytes, so a 12000-byte message fails with
				// truncation and is retried below with 12000.
				ByteBuffer poisionData = ByteBuffer.allocate(cbc.getDataLength());

				Pint returnedLen = env.newPint();
				int bufferLength = cbc.getDataLength();

				mq.MQGET(hconn, secondHobj, poisonMD, poisionGMO, bufferLength, poisionData, returnedLen, completionCode, reason);

				// If the buffer is too small then we need to increase it and issue the MQGET again
				if (reason.x == MQRC_TRUNCATED_MSG_FAILED)
				{
					if (Trace.isOn)
					{
						Trace.data(this, "WMQConnectionBrowserShadow", "handlePoisonMessage", "Unable to get poison message as buffer size was too small. Buffer size used : ", java.lang.Integer.valueOf(cbc.getDataLength()));
						Trace.data(this, "WMQConnectionBrowserShadow", "handlePoisonMessage", "Trying again with an increased buffer size : ", java.lang.Integer.valueOf(returnedLen.x));
					}
					// After a truncation failure returnedLen holds the full message length, so the
					// second get is sized to the whole message.
					poisionData = ByteBuffer.allocate(returnedLen.x);
					bufferLength = returnedLen.x;
					mq.MQGET(hconn, secondHobj, poisonMD, poisionGMO, bufferLength, poisionData, returnedLen, completionCode, reason);
				}

				/*
				 * If MQGET failed because there's nothing there then it's likely that another resource has already done
				 * the action we needed to do.
				 */
				if (reason.x == MQRC_NO_MSG_AVAILABLE)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", 1);
					}
					return;
				}

				//In all other non-okay cases we should throw the exception.
				try
				{
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ2002", destination.getName(), "XMSC_DESTINATION_NAME", completionCode, reason, env, "XN00D00A", helper.getConnection(), hconn);
				}
				catch (JMSException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", e, 1);
					}
					// A warning may leave the get inside a unit of work, and backing out returns
					// the message to the queue before the exception propagates.
					if (completionCode.x == MQCC_WARNING)
					{
						mq.MQBACK(hconn, completionCode, reason);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", e, 1);
					}
					throw;
				}

				/*
				 * Handle the poison message. Returning from this method indicates that the message has been
				 * handled satisfactorily (i.e. it's been requeued successfully or a poison message queue has been
				 * specified).
				 */
				try
				{
					// The limit trims the buffer to the bytes actually read, so the handler never
					// sees the unused tail.
					poison.handlePoisonMessage(poisonMD, new ByteBuffer[]{ poisionData.limit(returnedLen.x) });
				}
				catch (JMSException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", e, 2);
					}
					/*
					 * If the message is persistent then remove the async consumer and rethrow.
					 * For all other messages log the exception.
					 */
					if (poisonMD.getPersistence() == MQPER_PERSISTENT)
					{
						helper.removeAsyncConsumer();
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", e, 2);
						}
						throw;
					}
					else
					{
						// Log a message with an inserted version of the exception.
						HashMap inserts = new HashMap();
						inserts.put("XMSC_INSERT_EXCEPTION", e);
						Log.log(this, "consumer()", "JMSWMQ0036", inserts);
					}
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "handlePoisonMessage(MQMD,MQGMO,MQCBC)", 2);
				}
			}

			/// <summary>
			/// Initialise the second hobj
			/// </summary>
			private void initialiseSecondHobj()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "initialiseSecondHobj()");
				}

				// The second handle is opened once and reused by every poison get and rebrowse,
				// and close() releases it.
				if (this.secondHobj != null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "initialiseSecondHobj()", 1);
					}
					return;
				}

				Pint reason = env.newPint();
				Pint compCode = env.newPint();

				string objectName;

				// For a topic the messages sit on the subscription's destination queue, so that
				// queue is opened instead of the topic name.
				if (destination.isTopic())
				{
					LpiSDSubProps spisdp = spisd.getSubProps();
					objectName = spisdp.getDestinationQName();
				}
				else
				{
					objectName = destination.getName();
				}

				Phobj phobj = env.newPhobj();

				MQOD od = env.newMQOD();
				od.setObjectName(objectName);

				// Construct objectOpenOptions from the base options plus some additional ones
				int objectOpenOptions = computeQueueOpenOptions();
				// MQOPEN - Add the browse open option
				objectOpenOptions |= MQOO_BROWSE;
				// MQOPEN - Remove the cooperative browse open option
				objectOpenOptions &= (~MQOO_CO_OP);
				// MQOPEN - Remove the read ahead open option
				objectOpenOptions &= (~MQOO_READ_AHEAD);
				// MQOPEN - Add the no read ahead open option
				objectOpenOptions |= MQOO_NO_READ_AHEAD;

				SpiOpenOptions soo = computeSpiOpenOptions(objectOpenOptions);

				((JmqiSP) mq).spiOpen(hconn, od, soo, phobj, compCode, reason);

				string messageCatId = "JMSWMQ2008";
				// Reason 2045 gets its own message id, and any other failure is reported as
				// JMSWMQ2008.
				if (reason.x == MQRC_OPTION_NOT_VALID_FOR_TYPE)
				{
					messageCatId = "JMSWMQ1017";
				}

				WMQMessageConsumer.checkJmqiCallSuccess(messageCatId, destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN00D00B", helper.getConnection(), hconn);

				secondHobj = phobj.getHobj();

				// When reached from rebrowseMessage the poison handler may not exist yet.
				// handlePoisonMessage creates it before opening this handle, so it always receives
				// the handle on that path.
				if (poison != null)
				{
					poison.setHobj(secondHobj);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "initialiseSecondHobj()", 2);
				}
			}

			/// <summary>
			/// Check if this message contains enough information to be able to retrieve
			/// the message headers, and if so return the buffer holding them.
			/// </summary>
			/// <param name="hconn2"> The connection. </param>
			/// <param name="md"> The message descriptor. </param>
			/// <param name="gmo"> The get message options. </param>
			/// <param name="buffer"> The buffer which may need topping up. </param>
			/// <param name="cbc"> The callback context. </param>
			/// <returns> The data buffer. </returns>
			private ByteBuffer browseHeaderData(Hconn hconn2, MQMD md, MQGMO gmo, ByteBuffer buffer, MQCBC cbc)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "browseHeaderData(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", new object[] {hconn2, md, gmo, buffer, cbc});
				}

				// Rewinding makes header parsing start at offset 0, whatever position the callback
				// left.
				buffer.rewind();
				ByteBuffer returnValue = buffer;

				/*
				 * Get the length of the WMQ headers
				 */
				int headerLength = getHeaderLength(hconn2, md, buffer);
				// A message without an RFH2 header gives an empty buffer rather than null, so the
				// caller still delivers a reference.
				if (headerLength < 0)
				{
					((java.nio.Buffer) returnValue).limit(0);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "browseHeaderData(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", returnValue, 1);
					}
					return returnValue;
				}

				/*
				 * Work out how much data was actually returned.
				 */
				int dataAvail = gmo.getReturnedLength();
				// -1 means the returned length is unknown, so the smaller of the callback data
				// length and the buffer limit is taken as what arrived.
				if (dataAvail == -1)
				{
					if (cbc.getDataLength() < buffer.limit())
					{
						dataAvail = cbc.getDataLength();
					}
					else
					{
						dataAvail = buffer.limit();
					}
				}

				/*
				 * Is there more here than we originally thought?
				 */
				if (headerLength > dataAvail)
				{
					returnValue = rebrowseMessage(gmo.getMsgToken(), headerLength);
				}
				else if (headerLength < buffer.limit())
				{
					buffer.limit(headerLength);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "browseHeaderData(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", returnValue, 2);
				}
				return returnValue;
			}

			/// <summary>
			/// Determine whether this message may be a poison message and if so
			/// deal with it.
			/// </summary>
			private bool poisonous(MQMD md, MQGMO gmo, MQCBC cbc)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "poisonous(MQMD,MQGMO,MQCBC)", new object[] {md, gmo, cbc});
				}

				// The message has not been backed out so it cannot be a poison message.
				if (md.getBackoutCount() == 0)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "poisonous(MQMD,MQGMO,MQCBC)", java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}

				// The handler must exist before its backout threshold is consulted.
				initialisePoison();

				/*
				 * The message looks as though it might be a poison message.  Let the
				 * poison message handler decide if it agrees with this assessment and
				 * if so handle it.
				 */
				if (poison.shouldMessageBeRequeued(md.getBackoutCount()))
				{
					handlePoisonMessage(md, gmo, cbc);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "poisonous(MQMD,MQGMO,MQCBC)", java.lang.Boolean.valueOf(true), 2);
					}
					return true;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "poisonous(MQMD,MQGMO,MQCBC)", java.lang.Boolean.valueOf(false), 3);
					}
					return false;
				}
			}

			/// <summary>
			/// Unmarshal a message from it's MQMD and data fields.
			/// </summary>
			/// <param name="md"> is the MQMD to unmarshal. </param>
			/// <param name="buffer"> is the buffer that the message body is in. </param>
			/// <param name="copy"> should the message body be copied. </param>
			/// <returns> The message. </returns>
			private WMQMessage unmarshal(MQMD md, ByteBuffer buffer, bool copy)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "unmarshal(MQMD,ByteBuffer,boolean)", new object[] {md, buffer, java.lang.Boolean.valueOf(copy)});
				}
				// The receive marshaller is created on first use and then reused.
				if (null == receiveMarshal)
				{
					receiveMarshal = WMQMarshal.newReceiveMarshal();
				}

				// The import reads from 0 up to the limit, so a trimmed header buffer contributes
				// only its header bytes.
				buffer.rewind();
				receiveMarshal.importMQMDMesageBuffer(parentBrowser.connection, destination, md, buffer, 0, buffer.limit());
				WMQMessage m = receiveMarshal.exportProviderMessage(copy);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "unmarshal(MQMD,ByteBuffer,boolean)", m);
				}
				return m;
			}

			/// <summary>
			/// Using the data we were handed at MQCB time, work out how long the
			/// RFH2 header is.
			/// </summary>
			/// <param name="hconn"> The JMQI connection handle. </param>
			/// <param name="md"> Message descriptor. </param>
			/// <param name="buffer"> The data buffer passed to MQCB. </param>
			/// <returns> The size of the RFH2 header, or -1 if it cannot be determined. </returns>
			private int getHeaderLength(Hconn hconn, MQMD md, ByteBuffer buffer)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "getHeaderLength(Hconn,MQMD,ByteBuffer)", new object[] {hconn, md, buffer});
				}

				// If the message is not in RFH2 format the header length is unknown
				if (!"MQHRF2  ".Equals(md.getFormat()))
				{
					int headerLength = -1;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "getHeaderLength(Hconn,MQMD,ByteBuffer)", java.lang.Integer.valueOf(headerLength), 1);
					}
					return headerLength;
				}

				/*
				 * We're going to need an RFH2 structure and a JmqiTls to parse it.
				 */
				MQRFH headerRfh = env.newMQRFH(10);
				MQHeader headerBase = headerRfh.getMqHeader();
				JmqiSystemEnvironment jse = (JmqiSystemEnvironment) env;
				JmqiTls jt = jse.getJmqiTls(parentBrowser.connection.getThreadLocalStorage());

				int encoding = md.getEncoding();

				int queueManagerCodedCharSetId = hconn.getCcsid();
				int dataCodedCharSetId = md.getCodedCharSetId();
				// A CCSID of -2 takes the queue manager's CCSID from the connection.
				if (dataCodedCharSetId == MQCCSI_INHERIT)
				{
					dataCodedCharSetId = queueManagerCodedCharSetId;
				}

				JmqiCodepage qmgrCodepage = JmqiCodepage.getJmqiCodepage(env, dataCodedCharSetId);
				// Unlike an unknown format, an unknown CCSID raises JMSWMQ1046 instead of
				// returning -1.
				if (qmgrCodepage == null)
				{
					HashMap inserts = new HashMap();
					inserts.put("CCSID", "ccsid:" + Convert.ToString(dataCodedCharSetId));
					JMSException e = (JMSException) NLSServices.createException("JMSWMQ1046", inserts);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "getHeaderLength(Hconn,MQMD,ByteBuffer)", e);
					}
					throw e;
				}

				// Integers are swapped when the low four encoding bits equal 2. Encoding 273 has
				// low bits 1 and is read as is, while 546 has low bits 2 and is swapped.
				bool swap = (encoding & MQENC_INTEGER_MASK) == MQENC_INTEGER_REVERSED;
				int offset = 0;
				// The header is read from the backing array at offset 0, so the buffer must be
				// array-backed and begin with the RFH2.
				headerBase.readFromBuffer(buffer.array(), 0, offset, swap, qmgrCodepage, jt);

				/*
				 * The header is RFH2 and so we should see the RFH structure id.
				 */
				if (!"RFH ".Equals(headerBase.getStrucId()))
				{
					int headerLength = -1;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "getHeaderLength(Hconn,MQMD,ByteBuffer)", java.lang.Integer.valueOf(headerLength), 2);
					}
					return headerLength;
				}

				// StrucLength covers the whole RFH2 including its variable part, so it is the
				// number of header bytes to keep.
				int headerLength2 = headerBase.getStrucLength();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "getHeaderLength(Hconn,MQMD,ByteBuffer)", java.lang.Integer.valueOf(headerLength2), 3);
				}
				return headerLength2;
			}

			/// <summary>
			/// Browse a message again given just the message token.
			/// </summary>
			/// <param name="token"> The token of the message. </param>
			/// <param name="len"> The length of data to retrieve. </param>
			private ByteBuffer rebrowseMessage(byte[] token, int len)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "rebrowseMessage(byte [ ],int)", new object[]{token, java.lang.Integer.valueOf(len)});
				}

				/*
				 * We need another object handle, since we don't want to disturb our current
				 * position on the queue in case we're mid way through a batch.
				 */
				Pint reason = env.newPint();
				Pint compCode = env.newPint();
				initialiseSecondHobj();

				MQGMO gmo = env.newMQGMO();
				if (gmo.getVersion() < 3)
				{
					gmo.setVersion(3);
				}
				// BROWSE_FIRST with token matching browses that one message from its start without
				// moving the main cursor. Truncation is accepted because len normally covers only
				// the headers, and no syncpoint is used since nothing is removed.
				int gmoCols = MQGMO_ACCEPT_TRUNCATED_MSG | MQGMO_BROWSE_FIRST | MQGMO_NO_SYNCPOINT;

				// This must stay in step with computeGMO. Header-only browses against z/OS drop
				// conversion, and all others use the shared conversion option.
				if (qmIsZOS() && parentBrowser.quantityHint == QUANTITY_HINT_HEADERS)
				{
					gmoCols &= (~MQGMO_CONVERT);
				}
				else
				{
					gmoCols |= gmoConvertOption;
				}
				gmo.setOptions(gmoCols);
				gmo.setMatchOptions(MQMO_MATCH_MSG_TOKEN);
				gmo.setMsgToken(token);

				MQMD md = env.newMQMD();
				ByteBuffer buffer = ByteBuffer.allocate(len);
				Pint returnedLength = env.newPint();

				mq.MQGET(hconn, secondHobj, md, gmo, len, buffer, returnedLength, compCode, reason);

				// A message removed since the callback gives null, which the consumer treats as
				// the end of the batch.
				if (reason.x == MQRC_NO_MSG_AVAILABLE)
				{
					if (Trace.isOn)
					{
						Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "rebrowseMessage(byte [ ],int)", "rebrowseMsg", "Message not available on rebrowse. Setting the returned buffer to null.");
					}
					buffer = null;
				}
				else if (reason.x != MQRC_TRUNCATED_MSG_ACCEPTED)
				{
					WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ2002", destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN00D009", helper.getConnection(), hconn);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "rebrowseMessage(byte [ ],int)", buffer);
				}
				return buffer;
			}

			/// <summary>
			/// CloseInternal part of closing a WMQAsyncConsumerShadow.
			/// </summary>
			/// <param name="deleteConsumer"> should the closure delete the consumer object. </param>
			/// <exception cref="javax.jms.JMSException"> </exception>
			internal override void closeInternal(bool deleteConsumer)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "closeInternal(boolean)", new object[] {java.lang.Boolean.valueOf(deleteConsumer)});
				}

				// Tell the session that this browser has closed
				helper.removeAsyncConsumer();

				if (deleteConsumer)
				{
					Pint reason = env.newPint();
					Pint compCode = env.newPint();
					// For a topic the subscription handle is closed before the queue handle.
					if (destination.isTopic())
					{
						mq.MQCLOSE(hconn, phsub, 0, compCode, reason);
						WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0025", destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN004009", helper.getConnection(), hconn);
					}
					mq.MQCLOSE(hconn, phobj, 0, compCode, reason);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "closeInternal(boolean)");
				}
			}

			internal override MQCBD computeCBD()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeCBD()");
				}

				/*
				 * Start with the base options
				 */
				MQCBD returnValue = base.computeCBD();

				/*
				 * Scale the maxMessage if necessary
				 */
				if (QUANTITY_HINT_NO_DATA == parentBrowser.quantityHint)
				{
					returnValue.setMaxMsgLength(0);
				}
				else if (QUANTITY_HINT_HEADERS == parentBrowser.quantityHint)
				{
					returnValue.setMaxMsgLength(WMQConnectionBrowser.HEADERSIZE_DEFAULT);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeCBD()", returnValue);
				}
				return returnValue;
			}

			/// <summary>
			/// Compute the GMO for the consumer thread.
			/// </summary>
			/// <param name="callback"> - Amount of call back data. </param>
			/// <returns> The GMO. </returns>
			/// <exception cref="javax.jms.JMSException"> </exception>
			internal override MQGMO computeGMO(int callback)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeGMO(int)", new object[] {java.lang.Integer.valueOf(callback)});
				}

				/*
				 * Always start with the base.
				 */
				MQGMO returnValue = base.computeGMO(callback);

				/*
				 * Augment options for this instance.
				 */
				int options = returnValue.getOptions();
				int gmoVersion = returnValue.getVersion();

				/*
				 * Set the GMO version to at least version 3.
				 */
				if (gmoVersion < 3)
				{
					returnValue.setVersion(3);
				}

				// WAIT with a zero interval returns 2033 at once when no message is left, and
				// consumer uses that to end a batch.
				returnValue.setWaitInterval(0);

				options |= MQGMO_WAIT;

				// Accept truncated messages unless the complete message was asked for
				if (QUANTITY_HINT_COMPLETE != parentBrowser.quantityHint)
				{
					options |= MQGMO_ACCEPT_TRUNCATED_MSG;
				}

				// Browse unmarked messages cooperatively
				options |= MQGMO_BROWSE_FIRST;
				// Each callback browses the next message not yet marked by a cooperating browser
				// and marks it, so browsers sharing the queue divide the messages between them.
				options |= MQGMO_UNMARKED_BROWSE_MSG;
				options |= MQGMO_MARK_BROWSE_CO_OP;

				// Browsing is never done under syncpoint
				options &= (~MQGMO_SYNCPOINT);
				options &= (~MQGMO_SYNCPOINT_IF_PERSISTENT);
				options |= MQGMO_NO_SYNCPOINT;

				// This is kept in step with rebrowseMessage, so headers from both paths are
				// converted alike.
				if (qmIsZOS() && parentBrowser.quantityHint == QUANTITY_HINT_HEADERS)
				{
					options &= (~MQGMO_CONVERT);
				}

				returnValue.setOptions(options);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "computeGMO(int)", returnValue);
				}
				return returnValue;
			}

			////////////////////////////////////////////////////////////////////////////////
			//////////////////////////// Section: JMQI Callback implementation /////////////
			////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// The ConsumerThread creates a consumer which must implement JmqiCallback.  This is the
			/// main body of that consumer where we retrieve and handle the asynchronous messages.
			/// </summary>
			public override void consumer(Hconn hconn2, MQMD md, MQGMO gmo, ByteBuffer buffer, MQCBC cbc)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", new object[] {hconn2, md, gmo, buffer, cbc});
				}

				int callType = cbc.getCallType();
				int reason = cbc.getReason();
				int completionCode = cbc.getCompCode();

				// Only reason codes 0, 2033 and 2079 are expected in the consumer callback.
				if ((0 != reason) && (MQRC_NO_MSG_AVAILABLE != reason) && (MQRC_TRUNCATED_MSG_ACCEPTED != reason))
				{
					if (Trace.isOn)
					{
						Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "Unexpected reason", java.lang.Integer.valueOf(reason));
					}
					if (Reason.isImpossibleReason(reason, completionCode) || (MQRC_CONVERTED_MSG_TOO_BIG == reason) || ((parentBrowser.quantityHint == QUANTITY_HINT_COMPLETE) && (MQRC_TRUNCATED_MSG_ACCEPTED == reason)))
					{
						// Generate an FFST with details of the unexpected situation.
						HashMap inserts = new HashMap();
						inserts.put("callType", java.lang.Integer.valueOf(callType));
						inserts.put("cc", java.lang.Integer.valueOf(completionCode));
						inserts.put("rc", java.lang.Integer.valueOf(reason));
						inserts.put("hconn2", hconn2);
						inserts.put("md", md);
						inserts.put("gmo", gmo);
						inserts.put("cbc", cbc);
						inserts.put("connection", parentBrowser.connection);
						inserts.put("destination", destination);
						if (parentBrowser.fqSubName != null)
						{
							inserts.put("subname", parentBrowser.fqSubName);
						}
						Trace.ffst(this, "consumer", "XN00D004", inserts, null);
					}
					if (Reason.isConnectionBroken(reason))
					{
						// The second argument marks the connection as broken.
						JMSException e = Reason.createException("JMSWMQ1107", null, reason, completionCode, env);
						try
						{
							parentBrowser.connection.driveExceptionListener(e, true);
						}
						catch (JMSException e1)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e1, 1);
							}
							HashMap inserts = new HashMap();
							inserts.put("exception", e);
							Trace.ffst(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "XN00D005", inserts, null);
						}
					}
				}

				try
				{
					/*
					 * Try to handle the reason
					 */
					if (MQRC_NO_MSG_AVAILABLE == reason)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "Light traffic so send this batch off straight away", java.lang.Integer.valueOf(reason));
						}

						parentBrowser.msgRefHandler.endDeliver();

						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 1);
						}
						return;
					}
					switch (callType)
					{
						case MQCBCT_START_CALL:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called to START", java.lang.Integer.valueOf(reason));
							}
							break;
						}
						case MQCBCT_STOP_CALL:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called to STOP", java.lang.Integer.valueOf(reason));
							}
							break;
						}
						case MQCBCT_REGISTER_CALL:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called to REGISTER", java.lang.Integer.valueOf(reason));
							}
							break;
						}
						case MQCBCT_DEREGISTER_CALL:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called to DEREGISTER", java.lang.Integer.valueOf(reason));
							}
							break;
						}
						case MQCBCT_MSG_NOT_REMOVED:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called to BROWSE msgid=" + com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(md.getMsgId()) + " messagetoken=" + com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(gmo.getMsgToken()), java.lang.Integer.valueOf(reason));
							}

							// This starts as the callback buffer. Header-only browses may replace
							// it with a trimmed or rebrowsed buffer.
							ByteBuffer headerBasedBuffer = buffer;

							if (0 != reason)
							{
								// A truncation is expected unless the complete message was asked for.
								if ((parentBrowser.quantityHint != QUANTITY_HINT_COMPLETE) && (reason == MQRC_TRUNCATED_MSG_ACCEPTED))
								{
									if (Trace.isOn)
									{
										Trace.data(this, "consumer()", "Got MQRC_TRUNCATED_MSG_ACCEPTED as expected", java.lang.Integer.valueOf(reason));
									}
									if (parentBrowser.quantityHint == QUANTITY_HINT_HEADERS)
									{
										headerBasedBuffer = browseHeaderData(hconn2, md, gmo, headerBasedBuffer, cbc);
										// Null means the message disappeared before the rebrowse,
										// so the batch is ended and nothing is delivered for it.
										if (headerBasedBuffer == null)
										{
											parentBrowser.msgRefHandler.endDeliver();
											if (Trace.isOn)
											{
												Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 6);
											}
											return;
										}
									}
								}
								// Special case: Got MQRC_FORMAT_ERROR as a warning, but the format "        " was used.
								// The data is CHAR so we can safely ignore this warning
								else if ((completionCode == MQCC_WARNING) && (reason == MQRC_FORMAT_ERROR) && "        ".Equals(md.getFormat()))
								{
									if (Trace.isOn)
									{
										Trace.data(this, "consumer()", "Got MQRC_FORMAT_ERROR as warning but ignoring as Format field is set to MQFMT_NONE", java.lang.Integer.valueOf(reason));
									}
								}
								else
								{
									handlePoisonMessage(md, gmo, cbc);
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 2);
									}
									return;
								}
							}

							// This runs only after the reason is accepted. A message with a
							// backout count of 0 goes straight to delivery.
							if (poisonous(md, gmo, cbc))
							{
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 3);
								}
								return;
							}

							/*
							 * Build the message reference and, if data was requested, the message.
							 */
							byte[] handle = gmo.getMsgToken();
							int dataLength = cbc.getDataLength();

							WMQMessageReference r;

							// Without a subscription the reference names only the destination. A
							// subscription reference also carries the queue, queue manager,
							// subscription name and id.
							if (null == spisd)
							{
								r = new WMQMessageReference(handle, destination, dataLength, null);
							}
							else
							{
								LpiSDSubProps spisdp = spisd.getSubProps();
								r = new WMQMessageReference(handle, destination, spisdp.getDestinationQName(), spisdp.getDestinationQMgr(), parentBrowser.fqSubName, dataLength, spisd.getSubId());
							}

							if (parentBrowser.quantityHint != QUANTITY_HINT_NO_DATA)
							{
								try
								{
									WMQMessage m;
									if (parentBrowser.quantityHint == QUANTITY_HINT_HEADERS)
									{
										// Only header-only browses ask the marshaller to copy the
										// body.
										m = unmarshal(md, headerBasedBuffer, true);
									}
									else
									{
										m = unmarshal(md, headerBasedBuffer, false);
									}
									r.setDataQuantity(parentBrowser.quantityHint);
									r.setMessage(m);
								}
								catch (JMSException e)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e, 2);
									}
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e, 7);
									}
									handlePoisonMessage(md, gmo, cbc);
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 4);
									}
									return;
								}
							}

							// Call the controlling ProviderMessageReferenceHandler
							try
							{
								parentBrowser.msgRefHandler.handleMessageReference(r);
							}
							catch (JMSException e)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e, 3);
								}
								// The helper is stopped so nothing more is delivered after the
								// handler failed. The rethrow reaches the outer catch, which logs
								// it and tells the exception listener.
								helper.stop();
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e);
								}
								throw;
							}
							break;
						}
						case MQCBCT_EVENT_CALL:
						{
							if (Trace.isOn)
							{
								Trace.data(this, "WMQConnectionBrowserShadow", "consumer", "called for an EVENT", java.lang.Integer.valueOf(reason));
							}
							Pint reasonCode = env.newPint(cbc.getReason());
							Pint compCode = env.newPint(cbc.getCompCode());

							// A failed event with reason 2518 wakes a close waiting on
							// delayedCloseLock and is not reported as an error.
							if ((compCode.x == MQCC_FAILED) && (reasonCode.x == 2518))
							{
								// Notify a delayed close that it has finished.
								lock (delayedCloseLock)
								{
									delayedCloseFinished = true;
									Monitor.Pulse(delayedCloseLock);
								}
							}
							else
							{
								// Reason 2494 is only logged. Every other event reaches the
								// exception listener, and 2016 is logged as well.
								if (reason == 2494)
								{
									HashMap inserts = new HashMap();
									inserts.put("XMSC_INSERT_DESTINATION_NAME", destination.getName());
									Log.log(this, "consumer()", "JMSWMQ1118", inserts);
								}
								else
								{
									JMSException e = Reason.createException("JMSWMQ1107", null, reason, completionCode, env);
									try
									{
										parentBrowser.connection.driveExceptionListener(e, Reason.isConnectionBroken(reason));
									}
									catch (JMSException e1)
									{
										if (Trace.isOn)
										{
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e1, 4);
										}
										HashMap inserts = new HashMap();
										inserts.put("exception", e);
										Trace.ffst(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "XN00D006", inserts, typeof(javax.jms.JMSException));
									}

									if (reason == MQRC_GET_INHIBITED)
									{
										HashMap inserts = new HashMap();
										inserts.put("XMSC_INSERT_DESTINATION_NAME", destination.getName());
										Log.log(this, "consumer()", "JMSWMQ1119", inserts);
									}
								}
							}
							break;
						}
						default:
						{
							// The impossible callType values
							// Generate an FFST with details of the unexpected situation.
							HashMap inserts = new HashMap();
							inserts.put("callType", java.lang.Integer.valueOf(callType));
							inserts.put("cc", java.lang.Integer.valueOf(completionCode));
							inserts.put("rc", java.lang.Integer.valueOf(reason));
							inserts.put("hconn2", hconn2);
							inserts.put("md", md);
							inserts.put("gmo", gmo);
							inserts.put("cbc", cbc);
							inserts.put("connection", parentBrowser.connection);
							inserts.put("destination", destination);
							if (parentBrowser.fqSubName != null)
							{
								inserts.put("subname", parentBrowser.fqSubName);
							}
							Trace.ffst(this, "consumer", "XN00D003", inserts, typeof(javax.jms.JMSException));
							break;
						}
					}
				}
				catch (JMSException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e, 5);
					}
					// Log a message with an inserted version of the exception.
					HashMap inserts0 = new HashMap();
					inserts0.put("XMSC_INSERT_EXCEPTION", e);
					Log.log(this, "consumer()", "JMSWMQ0036", inserts0);

					// Inform the exception listener.
					try
					{
						bool connectionBroken = isConnectionBroken(e);
						parentBrowser.connection.driveExceptionListener(e, connectionBroken);
					}
					catch (JMSException e1)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e1, 6);
						}
						HashMap inserts = new HashMap();
						inserts.put("exception1", e);
						inserts.put("exception2", e1);
						Trace.ffst(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowser", "XN00D007", inserts, null);
					}
				}
				catch (Exception e)
				{
					// Trace the caught exception.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", e, 7);
					}
					// Generate the ffst.
					HashMap inserts = new HashMap();
					inserts.put("callType", java.lang.Integer.valueOf(callType));
					inserts.put("cc", java.lang.Integer.valueOf(completionCode));
					inserts.put("rc", java.lang.Integer.valueOf(reason));
					inserts.put("hconn2", hconn2);
					inserts.put("md", md);
					inserts.put("gmo", gmo);
					inserts.put("cbc", cbc);
					inserts.put("connection", parentBrowser.connection);
					inserts.put("destination", destination);
					if (parentBrowser.fqSubName != null)
					{
						inserts.put("subname", parentBrowser.fqSubName);
					}
					if (buffer != null)
					{
						inserts.put("pBuffer", buffer);
					}
					else
					{
						inserts.put("pBuffer", "null");
					}
					inserts.put("exception", e);
					Trace.ffst(this, "consumer", "XN00D008", inserts, null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConnectionBrowserShadow", "consumer(Hconn,MQMD,MQGMO,ByteBuffer,MQCBC)", 5);
				}
			}
		}


		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected WMQConnectionBrowser(SerializationInfo __args1, StreamingContext __args2) : base(__args1, __args2)
		{
		}
	}
}
