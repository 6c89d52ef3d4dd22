using System;

using MQException = com.ibm.mq.MQException;
using Hobj = com.ibm.mq.jmqi.handles.Hobj;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using JmqiException = com.ibm.mq.jmqi.JmqiException;
using MQGMO = com.ibm.mq.jmqi.MQGMO;
using MQOD = com.ibm.mq.jmqi.MQOD;
using MQPMO = com.ibm.mq.jmqi.MQPMO;
using JmqiMQ = com.ibm.mq.jmqi.JmqiMQ;
using SpiOpenOptions = com.ibm.mq.jmqi.system.SpiOpenOptions;
using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;
using JmqiSP = com.ibm.mq.jmqi.system.JmqiSP;
using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
using Configuration = com.ibm.mq.jmqi.@internal.Configuration;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using MQConstants = com.ibm.mq.constants.MQConstants;

namespace com.ibm.mq
{

	/// <summary> Represents a WebSphere MQ destination (queue or topic) that can be
	/// opened on a connected queue manager, and from which messages can be got
	/// and to which messages can be put.
	/// </summary>
	public abstract partial class MQDestination:MQManagedObject
	{
		 internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQDestination.java";
		
		
		/// <summary> Counter passed to the JMQI get call, kept to avoid recreation</summary>
		private  Pint pMsgTooSmallForBufferCount = new Pint(0);
		
		/// <summary> To store the JmqiAdapter buffer to avoid recreation</summary>
		private  com.ibm.mq.jmqi.handles.PbyteBuffer pByteBuffer;

        private int destinationType;
		
		/// <summary> The WebSphere MQ completion code set by the <code>getMsg2</code>
		/// and <code>getMsg2NoExc</code> methods on completion 
		/// of the requested operation.
		/// </summary>
		/// <seealso cref="MQConstants.MQCC_OK">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_WARNING">
		/// 
		/// </seealso>
		protected internal Pint completionCode = new Pint();
		/// <summary> The WebSphere MQ reason code set by the <code>getMsg2</code>
		/// and <code>getMsg2NoExc</code> methods on completion 
		/// of the requested operation.
		/// </summary>
		protected internal Pint reason = new Pint();

		/// <summary> The property control value returned when the destination was opened</summary>
		protected internal int propControl = - 1;

		/// <summary> Indicates whether the configuration forces message properties into an RFH2 header</summary>
		protected internal bool cfgPropControl = false;

		private int queueManagerCmdLevel;

		static MQDestination()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.MQDestination", "static", "SCCS id", sccsid);
		}
		
		/// <summary> <p>Returns the destination type. Destination type will be either
		/// MQConstants.MQOT_Q for queues or MQConstants.MQOT_LAST for 
		/// topics.
		/// </summary>
		/// <returns> the destination type
		/// </returns>
		/// <seealso cref="MQConstants.MQOT_Q">
		/// </seealso>
		/// <seealso cref="MQConstants.MQOT_LAST">
		/// </seealso>
		public virtual int getDestinationType()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQDestination", "getDestinationType()", "getter", destinationType);
			
			return destinationType;
		}
		
		/// <summary> Returns the date and time that the destination (queue or topic)
		/// object was created. This is accurate to the second.
		/// If the inquired date or time cannot be parsed, a new calendar
		/// is returned instead.
		/// </summary>
		/// <returns> the creation date and time of this destination
		/// </returns>
		/// <exception cref="MQException">
		/// </exception>
		public virtual java.util.GregorianCalendar getCreationDateTime()
		{
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQDestination", "getCreationDateTime()");

            System.String mqod_CreationDate = getString(MQException.MQCA_CREATION_DATE, 12);
            System.String mqod_CreationTime = getString(MQException.MQCA_CREATION_TIME, 8);
            if (Trace.isOn)
                Trace.data(this, "getCreationDateTime()", "date = " + mqod_CreationDate + " time = " + mqod_CreationTime, "");

            // The calendar comes from MQSESSION. If either string is too short or not numeric, a
            // fresh calendar for the current time is returned instead of the creation time.
            java.util.GregorianCalendar creationDateTime = MQSESSION.getInquireCalendar();
            try
            {
                // The creation date is expected as yyyy-mm-dd, with fields at 0, 5 and 8, and the
                // time as hh.mm.ss, with fields at 0, 3 and 6. For example, "2011-03-07" and
                // "14.05.09" give year 2011, month 3, day 7, 14:05:09.
                int year = java.lang.Integer.parseInt(mqod_CreationDate.Substring(0, 4));
                int month = java.lang.Integer.parseInt(mqod_CreationDate.Substring(5, 2));
                int day = java.lang.Integer.parseInt(mqod_CreationDate.Substring(8, 2));
                int hour = java.lang.Integer.parseInt(mqod_CreationTime.Substring(0, 2));
                int minute = java.lang.Integer.parseInt(mqod_CreationTime.Substring(3, 2));
                int second = java.lang.Integer.parseInt(mqod_CreationTime.Substring(6, 2));
                // The month is reduced by one because GregorianCalendar months start at 0, so
                // March is stored as 2.
                creationDateTime.set(year, month - 1, day, hour, minute, second);
            }
            catch (ArgumentOutOfRangeException caughtIndexEx)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQDestination", "getCreationDateTime()", caughtIndexEx, 1);

                creationDateTime = new java.util.GregorianCalendar();
            }
            catch (java.lang.NumberFormatException caughtFormatEx)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQDestination", "getCreationDateTime()", caughtFormatEx, 2);

                creationDateTime = new java.util.GregorianCalendar();
            }
                
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getCreationDateTime()", creationDateTime);
			
			return creationDateTime;
		}

		
		/// <summary>
		/// Returns the Queue Manager Command Level as retrieved from
		/// the Queue Manager
		/// </summary>
		/// <returns> queueManagerCmdLevel
		/// </returns>
		public virtual int getQueueManagerCmdLevel()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQDestination", "getQueueManagerCmdLevel()", "getter", queueManagerCmdLevel);
			
			return queueManagerCmdLevel;
		}
		
		/// <summary>
		/// Set the Queue Manager Command Level for this MQDestination.
		/// </summary>
		/// <param name="queueManagerCmdLevel">
		/// The level of the Queue Manager Command Level for this MQDestination
		/// </param>
		public virtual void  setQueueManagerCmdLevel(int queueManagerCmdLevel)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.MQDestination", "setQueueManagerCmdLevel(int)", "setter", queueManagerCmdLevel);
			
			this.queueManagerCmdLevel = queueManagerCmdLevel;
		}

        /// <summary> Constructs an instance of <code>MQDestination</code>.
        /// 
        /// </summary>
        /// <param name="destType">the destination type (queue or topic).
        /// </param>
        protected internal MQDestination(int destType)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "<init>(int)", destType);
			
			if (Trace.isOn)
				Trace.data(this, "<init>(int)", "sccsid = ", sccsid);
			
			destinationType = destType;
			pByteBuffer = env.newPbyteBuffer();
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "<init>(int)");


			GC.KeepAlive(this);
		}
		
		/// <summary> Constructs an instance of <code>MQDestination</code> for
		/// the given queue manager. The queue manager must be connected
		/// before calling this method.
		/// </summary>
		/// <param name="destType">the destination type. 
		/// </param>
		/// <param name="qMgr">the queue manager.
		/// </param>
		/// <param name="objectName">the object name (queue or topic).
		/// </param>
		/// <param name="options">the open options.
		/// </param>
		/// <param name="altUserId">the alternate user id.
		/// </param>
        /// <exception cref="MQException"> Errors include:
        /// "MQJI001" when no queue manager is given and
        /// "MQJI002" when the queue manager is not connected.
        /// In both situations, MQException.completionCode is set to MQConstants.MQCC_FAILED,
        /// and MQException.reason is set to MQConstants.MQRC_CONNECTION_BROKEN.
        /// @see <seealso cref="MQConstants.MQCC_FAILED"></seealso>
        /// @see <seealso cref="MQConstants.MQRC_CONNECTION_BROKEN"></seealso>
        /// </exception>
        protected internal MQDestination(int destType, MQQueueManager qMgr, System.String objectName, int options, System.String altUserId)
            : this(destType)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "<init>(int,MQQueueManager,String,int,String)", destType,qMgr,objectName,options,altUserId);
			
			if (qMgr == null)
			{
			    MQException ex  = new MQException(MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, this, "MQJI001");
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQDestination", "<init>(int,MQQueueManager,String,int,String)", ex, 1);

			    System.GC.KeepAlive(this);
                throw ex;
			}
			
			if (!(qMgr.connected))
			{
                MQException ex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQDestination", "<init>(int,MQQueueManager,String,int,String)", ex, 2);

                System.GC.KeepAlive(this);
                throw ex;
			}
			
			parentQmgr = qMgr;
			
			Hconn = qMgr.Hconn;
			
			connected = qMgr.connected;
			
			cm = qMgr.cm;
            //We are accessing a public field that was stored to in another thread, so cause the transfer of memory between the threads
            System.Threading.Thread.MemoryBarrier();

            setConnectionReference(qMgr);
			
			setName(objectName);
			
			setOpenOptions(options);
			
			setAlternateUserId(altUserId);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "<init>(int,MQQueueManager,String,int,String)");

            System.GC.KeepAlive(this);
        }
		
		protected internal virtual bool isValidStringParameter(System.String parameter)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "isValidStringParameter(String)", parameter);
			
			// An empty string fails this check as well as null, so createMQOD falls back to the
			// descriptor default for both.
			bool flag = isValidParameter(parameter) && parameter.Length > 0;
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "isValidStringParameter(String)", flag);
			
			return flag;
		}
		
		protected internal virtual bool isValidParameter(System.Object parameter)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "isValidParameter(Object)", parameter);
			
			bool flag = parameter != null;
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "isValidParameter(Object)", flag);
			
			return flag;
		}
		
		/// <summary> Get a message from a destination. This method calls the queue manager
		/// remote messaging API, executes the WebSphere MQ GET MQI
		/// call and returns information and response obtained through the
		/// MQGMO, MQMD and data parameters.
		/// 
		/// Note: After a WMQ error, not all fields are updated.
		/// </summary>
		/// <param name="message">Used to store details about the message.
		/// </param>
		/// <param name="getMessageOptions">The get message options.
		/// </param>
		/// <exception cref="MQException"> Errors include:
		/// "MQJI002 MQException: Completion Code '2' (Error), Reason '2018'."
		/// this is when the queue manager is not connected.
		/// In this situation, MQException.completionCode is set to MQConstants.MQCC_FAILED,
		/// and MQException.reason is set to MQConstants.MQRC_CONNECTION_BROKEN.
		/// 
		/// These, together with a host of other errors that may be raised by WebSphere MQ
		/// are listed under the description of reason codes in the WebSphere MQ Application
		/// Programming Guide.
		/// </exception>
		/// <seealso cref="MQConstants.MQRC_CONNECTION_BROKEN">
		/// </seealso>
		/// <seealso cref="MQConstants.MQRC_NO_MSG_AVAILABLE">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_WARNING">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_FAILED">
		/// </seealso>
		public virtual void get(MQMessage message, MQGetMessageOptions getMessageOptions)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "get(final MQMessage,final MQGetMessageOptions)", message, getMessageOptions);
			
			// A hint of -1 lets the get choose the buffer size. The message's own hint replaces it
			// whenever that hint is anything other than -1.
			int bufferSizeHint = - 1;
			int maxMsgSize = System.Int32.MaxValue;
			
			if (message != null)
			{
				int msgBufSize = message.getBufferSizeHint();
				
				if (msgBufSize != - 1)
				{
					bufferSizeHint = msgBufSize;
				}
			}
			
			getInt(message, getMessageOptions, bufferSizeHint, maxMsgSize);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "get(final MQMessage,final MQGetMessageOptions)");
		}
		
		private void  getInt(MQMessage message, MQGetMessageOptions getMessageOptions, int bufferSizeHint, int maximumMessageSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getInt(final MQMessage,final MQGetMessageOptions,int,int)", message, getMessageOptions, bufferSizeHint, maximumMessageSize);
			
			int impliedSyncPoint = 1;

			validateGetParameters(message, getMessageOptions, maximumMessageSize);
			
			validateDestination();
			
			// This is the caller's original option set. The finally block uses it to undo the
			// property flags changed below, so the caller's MQGetMessageOptions comes back with
			// the same property bits it went in with.
			int options = getMessageOptions.options;
			
			try
			{
			    lock (this)
			    {
			        if (queueManagerCmdLevel >= 700)
			        {
			            // At command level 700 or above, impliedSyncPoint becomes 0 when the
			            // caller chose any property option and stays 1 when none was chosen.
			            // Despite its name, it records only whether property handling was left to
			            // the default.
			            impliedSyncPoint = (options & (MQConstants.MQGMO_PROPERTIES_IN_HANDLE | MQConstants.MQGMO_NO_PROPERTIES | MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2 | MQConstants.MQGMO_PROPERTIES_COMPATIBILITY)) != 0 ? 0 : 1;

			            // Properties are requested in a handle and processed after the get
			            if (((options & MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2) != 0) || (impliedSyncPoint != 0))
			            {
			                getMessageOptions.options &= ~ MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2;
			                getMessageOptions.options |= MQConstants.MQGMO_PROPERTIES_IN_HANDLE;
			            }
			        }

			        JmqiMQ jmqi = cm.getJmqi();
			        
			        getMessageOptions.calcVersion(cm.mqManCon);

			        MQGMO jmqiMQGMO = getMessageOptions.getJMQIStructure();
			        com.ibm.mq.jmqi.MQMD jmqiMQMD = message.getJMQIStructure(0);

			        Pint msgLength = new Pint(-1);			    
			        Pint completionCode = new Pint();
			        Pint reason = new Pint();
			        int codedCharSetId = 0;
			        int newConvertEncoding = 0;
			        
			        java.nio.ByteBuffer newMessage = internalGetMessage(jmqi
			                                                                   , jmqiMQMD
			                                                                   , jmqiMQGMO
			                                                                   , msgLength
			                                                                   , bufferSizeHint
			                                                                   , maximumMessageSize
			                                                                   , completionCode
			                                                                   , reason);

			        // If the converted string was too big we can attempt to convert here
			        if ((reason.x == MQException.MQRC_CONVERTED_STRING_TOO_BIG)
                        && ((getMessageOptions.options & MQConstants.MQGMO_CONVERT) == MQConstants.MQGMO_CONVERT) // and the convert flag was set
                        && (newMessage.limit() < maximumMessageSize)) // and the message is within the maximum size
			        {
			            JmqiDC jmqiDC = ((JmqiSystemEnvironment)env).getDC();
			            JmqiCodepage fromCodepage = JmqiCodepage.getJmqiCodepage(env, jmqiMQMD.getCodedCharSetId());
			            JmqiCodepage toCodepage = JmqiCodepage.getJmqiCodepage(env, message.characterSet);

			            // Run the conversion
			            java.nio.ByteBuffer convertedMessage;

			            try
			            {
			                convertedMessage = jmqiDC.convertBuffer(newMessage, fromCodepage, toCodepage);

			                if (Trace.isOn)
			                    Trace.data(this, "getInt(final MQMessage,final MQGetMessageOptions,int,int)", "Converted message size = " + convertedMessage.limit() + ", Maximum message size = " + maximumMessageSize);
			                
			                // The converted data is kept only if it still fits under the maximum
			                // size. Otherwise the unconverted data and the original warning codes
			                // are left in place.
			                if (convertedMessage.limit() < maximumMessageSize)
			                {
			                    newMessage = convertedMessage;

			                    // Fix up the return parameters.
			                    msgLength.x = newMessage.limit();
			                    reason.x = MQException.MQRC_NONE;
			                    completionCode.x = MQException.MQCC_OK;
			                    newConvertEncoding = 1;
			                    codedCharSetId = message.characterSet;
			                }
			            }
			            catch (JmqiException caughtConversionJEx)
			            {
			                // The original completion and reason code are kept for the message.
			                if (Trace.isOn)
			                    Trace.catchBlock(this, "com.ibm.mq.MQDestination", "getInt(final MQMessage,final MQGetMessageOptions,int,int)", caughtConversionJEx);
			            }
			        }
			        
			        // The descriptor is copied back into the message first. The line below then
			        // replaces characterSet, because the descriptor still carries the character
			        // set the data had before the local conversion.
			        message.updateFromJMQIStructure(0);

                    // This will only happen if we have done a good conversion.
			        if (newConvertEncoding == 1)
			        {
			            message.characterSet = codedCharSetId;
			        }
			        
			        getMessageOptions.updateFromJMQIStructure();
			        message.setMessageData(newMessage, newMessage.limit(), msgLength.x);

			        // Check whether we need to remove the RFH2 after a get.
			        if ((completionCode.x == MQConstants.MQCC_OK) || (completionCode.x == MQConstants.MQCC_WARNING))
			        {
			            int objPropControl = 0;

			            if (queueManagerCmdLevel >= 700)
			            {
			                if (impliedSyncPoint != 0)
			                {
								// With default property handling, the RFH2 is removed after the
								// get unless the destination was opened with MQPROP_FORCE_MQRFH2.
								if (propControl != MQConstants.MQPROP_FORCE_MQRFH2)
			                    {
			                        objPropControl = 1;
			                    }
			                }
			                else if ((options & MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2) != 0)
			                {
			                    objPropControl = 1;
			                }

			                // If the configuration forces RFH2, don't remove it
			                if (cfgPropControl)
			                {
			                    objPropControl = 0;
			                }
			            }

			            message.setRemoveRfh2AfterGet(!(objPropControl == 0));

			            if (objPropControl == 1)
			            {
			                message.performProcessingAfterGet();
			            }

			        }
                    // A warning from the get still throws here, after the message data has been
                    // stored. The caller therefore gets both the data and the exception.
                    if (completionCode.x != MQConstants.MQCC_OK)
					{
						throw new MQException(completionCode.x,reason.x,this,cm.getLastJmqiException());
					}
			    }
			}
			finally
			{
			    if (Trace.isOn)
			        Trace.finallyBlock(this, "com.ibm.mq.MQDestination", "getInt(final MQMessage,final MQGetMessageOptions,int,int)");

			    // Restore the original values of the property options
			    if ((options & MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2) != 0)
			    {
			        getMessageOptions.options |= MQConstants.MQGMO_PROPERTIES_FORCE_MQRFH2;
			    }

			    if ((options & MQConstants.MQGMO_PROPERTIES_IN_HANDLE) == 0)
			    {
			        getMessageOptions.options &= ~ MQConstants.MQGMO_PROPERTIES_IN_HANDLE;
			    }
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getInt(final MQMessage,final MQGetMessageOptions,int,int)");
		}

        /// <summary>
        /// Validate the Get parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="getMessageOptions"></param>
        /// <param name="maximumMessageSize"></param>
        private void validateGetParameters(Object message, MQGetMessageOptions getMessageOptions, int maximumMessageSize)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQDestination", "validateGetParameters(final Object,final MQGetMessageOptions,int)", message, getMessageOptions, maximumMessageSize);

            MQException mqex;

            if (message == null)
            {
                mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_MD_ERROR, this, "MQJI025");
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQDestination", "validateGetParameters(final Object,final MQGetMessageOptions,int)", mqex, 1);
                throw mqex;
            }

            if (getMessageOptions == null)
            {
                mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_GMO_ERROR, this, "MQJI026");
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQDestination", "validateGetParameters(final Object,final MQGetMessageOptions,int)", mqex, 2);
                throw mqex;
            }

            if (maximumMessageSize < 0)
            {
                mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_BUFFER_LENGTH_ERROR, this);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQDestination", "validateGetParameters(final Object,final MQGetMessageOptions,int)", mqex, 3);
                throw mqex;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQDestination", "validateGetParameters(final Object,final MQGetMessageOptions,int)");

        }

        /// <summary>
        /// Checks that the destination is connected and open.
        /// </summary>
        private void validateDestination()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQDestination", "validateDestination()");

            // A missing connection manager is fetched lazily from the parent queue manager. The
            // barrier publishes it to other threads before it is checked.
            if (cm == null && parentQmgr != null)
            {
                cm = parentQmgr.getSession();
                System.Threading.Thread.MemoryBarrier();
            }

            MQException mqex;

            if (!connected || cm == null)
            {
                mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, this, "MQJI002");
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQDestination", "validateDestination()", mqex, 1);
                throw mqex;
            }

            // Gets require an open handle. An unopened destination fails with MQRC_HOBJ_ERROR
            // instead of failing inside the JMQI call.
            if (!resourceOpen)
            {
                mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_HOBJ_ERROR, this, "MQJI027");
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQDestination", "validateDestination()", mqex, 2);
                throw mqex;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQDestination", "validateDestination()");
        }
		
		/// <summary>
		/// Performs the get using the JmqiMQ interface, keeping the
		/// match options of the JMQI get message options unchanged.
		/// </summary>
		/// <param name="jmqi">
		/// The JMQI object
		/// </param>
		/// <param name="messageDescriptor">
		/// The JMQI MQMD object to be filled in
		/// </param>
		/// <param name="getMessageOptions">
		/// The JMQI get message options
		/// </param>
		/// <param name="pMessageLength">
		/// A Pint which will be filled with the message length
		/// </param>
		/// <param name="expectedMsgLength">
		/// The message length that we expect
		/// </param>
		/// <param name="maxMsgLength">
		/// The maximum message length that we accept
		/// </param>
		/// <param name="pCompletionCode">
		/// A Pint which will be filled with the completion code by the get
		/// </param>
		/// <param name="pReason">
		/// A Pint which will be filled with the reason by the get
		/// </param>
		/// <returns>
		/// The message data retrieved from the get
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal virtual java.nio.ByteBuffer internalGetMessage(JmqiMQ jmqi, com.ibm.mq.jmqi.MQMD messageDescriptor, MQGMO getMessageOptions, Pint pMessageLength, int expectedMsgLength, int maxMsgLength, Pint pCompletionCode, Pint pReason)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "internalGetMessage(JmqiMQ,final MQMD,final MQGMO,final Pint,int,int,Pint,Pint)", jmqi, messageDescriptor, getMessageOptions, pMessageLength, expectedMsgLength, maxMsgLength, pCompletionCode, pReason);

			// Make a record of the original match options in case they are altered by the get
			int originalMatchOptions = getMessageOptions.getMatchOptions();

			// Perform the get - the message data returned will be held in the returned ByteBuffer.
			java.nio.ByteBuffer returnedBuffer = ((JmqiSP)jmqi).jmqiGet(Hconn.getHconn()
                                                                , Hobj.getHobj()
                                                                , messageDescriptor
                                                                , getMessageOptions
                                                                , expectedMsgLength
                                                                , maxMsgLength
                                                                , pByteBuffer
                                                                , pMsgTooSmallForBufferCount
                                                                , pMessageLength
                                                                , pCompletionCode
                                                                , pReason) ;

			// Restore the original value of the matching field
			getMessageOptions.setMatchOptions(originalMatchOptions);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "internalGetMessage(JmqiMQ,final MQMD,final MQGMO,final Pint,int,int,Pint,Pint)", returnedBuffer);

			return returnedBuffer;
		}

		private void getMsg2Int(MQMsg2 message, MQGetMessageOptions getMessageOptions, int msgBufSize, int maxMsgSize, Pint pCompletionCode, Pint pReason)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,int,Pint,Pint)", message, getMessageOptions, msgBufSize, maxMsgSize, pCompletionCode, pReason);

			validateGetParameters(message, getMessageOptions, maxMsgSize);

			validateDestination();

			Pint msgLength = new Pint(-1);
			// A positive buffer size is used as the starting message length. A value of -1 leaves
			// the length for the get to fill in.
			if (msgBufSize > 0)
			{
				msgLength.x = msgBufSize;
			}

			JmqiMQ jmqi = cm.getJmqi();

			getMessageOptions.calcVersion(cm.mqManCon);

			MQGMO jmqiMQGMO = getMessageOptions.getJMQIStructure();
			com.ibm.mq.jmqi.MQMD jmqiMQMD = message.getJMQIStructure();

			java.nio.ByteBuffer buffer = internalGetMessage(jmqi, jmqiMQMD, jmqiMQGMO, msgLength, msgBufSize, maxMsgSize, pCompletionCode, pReason);

			getMessageOptions.updateFromJMQIStructure();

			if (pCompletionCode.x == MQConstants.MQCC_OK)
			{
				// The stored length is limited to maxMsgSize, so a truncated message is never
				// reported as longer than the caller allowed. For example, with a maxMsgSize of
				// 100 and a returned length of 250, 100 bytes are kept.
				message.setMessageData(buffer.array(), System.Math.Min(maxMsgSize, msgLength.x));
			}

			if (Trace.isOn)
				Trace.data(this, "getMsg2Int(MQMsg2,MQGetMessageOptions,int,int,Pint,Pint)", "getMsg2Int completed with cc, rc= ", pCompletionCode.x.ToString() + "," + pReason.x.ToString());

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,int,Pint,Pint)");
		}
		
		/// <summary> Get a message of type MQMsg2 from a destination. This method calls the queue manager
		/// remote messaging API, executes the WebSphere MQ GET MQI
		/// call and returns information and response obtained through the
		/// MQGMO and MQMD and data parameters.
		/// Note: After a WMQ error, not all fields are updated.
		/// 
		/// </summary>
		/// <param name="message">Used to store details about the message.
		/// </param>
		/// <param name="getMessageOptions">The get message options.
		/// </param>
		/// <exception cref="MQException" > Errors include:
		/// "MQJI002 MQException: Completion Code '2' (Error), Reason '2018'."
		/// this is when the queue manager is not connected.
		/// In this situation, MQException.completionCode is set to MQConstants.MQCC_FAILED,
		/// and MQException.reason is set to MQConstants.MQRC_CONNECTION_BROKEN.
		/// 
		/// These, together with a host of other errors that may be raised by WebSphere MQ
		/// are listed under the description of reason codes in the WebSphere MQ Application
		/// Programming Guide
		/// 
		/// </exception>
		/// <seealso cref="MQConstants.MQRC_CONNECTION_BROKEN">
		/// </seealso>
		/// <seealso cref="MQConstants.MQRC_NO_MSG_AVAILABLE">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_WARNING">
		/// </seealso>
		public virtual void  getMsg2(MQMsg2 message, MQGetMessageOptions getMessageOptions)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2,MQGetMessageOptions)", message, getMessageOptions);
			
			int msgBufSize = - 1;
			int maxMsgSize = System.Int32.MaxValue;
			
			lock (this)
			{
				getMsg2Int(message, getMessageOptions, msgBufSize, maxMsgSize, completionCode, reason);
				
				// Unlike get, any non-zero reason code throws here, including a warning that comes
				// with MQCC_OK.
				if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
				{
				    throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
				}
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2,MQGetMessageOptions)");
		}
		
		/// <summary> Get a message from a destination using default get message options.
		/// 
		/// Note: After a WMQ error, not all fields are updated.
		/// 
		/// </summary>
		/// <param name="message">Used to store details about the message.
		/// </param>
		/// <exception cref="MQException" > Errors include:
		/// "MQJI002 MQException: Completion Code '2' (Error), Reason '2018'."
		/// this is when the queue manager is not connected.
		/// In this situation, MQException.completionCode is set to 
		/// MQCC_FAILED, and MQException.reason is set to
		/// MQRC_CONNECTION_BROKEN.
		/// 
		/// These, together with a host of other errors that may be raised 
		/// by WebSphere MQ are listed under the description of reason codes 
		/// in the WebSphere MQ Application Programming Guide.
		/// 
		/// </exception>
		/// <seealso cref="MQConstants.MQRC_CONNECTION_BROKEN">
		/// </seealso>
		/// <seealso cref="MQConstants.MQRC_NO_MSG_AVAILABLE">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_WARNING">
		/// </seealso>
		public virtual void  get(MQMessage message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "get(final MQMessage)", message);
			
			get(message, new MQGetMessageOptions());
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "get(final MQMessage)");
		}
		
		public virtual void  get(MQMessage message, MQGetMessageOptions getMessageOptions, int maxMsgSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "get(final MQMessage,final MQGetMessageOptions,int)", message, getMessageOptions, maxMsgSize);
			
			int bufferSizeHint = - 1;
			int maximumMessageSize = maxMsgSize;
			
			// When truncated messages are accepted, the maximum size also becomes the buffer hint,
			// so the get asks for a buffer of exactly that size. Without that option the hint
			// stays -1.
			if ((getMessageOptions != null) && ((getMessageOptions.options & MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG) == MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG))
			{
				bufferSizeHint = maximumMessageSize;
			}
			
			getInt(message, getMessageOptions, bufferSizeHint, maximumMessageSize);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "get(final MQMessage,final MQGetMessageOptions,int)");
		}
		
		public virtual void  getMsg2(MQMsg2 message, MQGetMessageOptions getMessageOptions, int MaxMsgSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2,MQGetMessageOptions,int)", message, getMessageOptions, MaxMsgSize);
			
			lock (this)
			{
			    int msgBufSize = - 1;
			    int maximumMessageSize = MaxMsgSize;
			    
			    // Unlike the MQMessage overload, a null getMessageOptions throws a
			    // NullReferenceException here, before validation can report MQJI026.
			    if ((getMessageOptions.options & MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG) == MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG)
			    {
			        msgBufSize = maximumMessageSize;
			    }
					
			    getMsg2Int(message, getMessageOptions, msgBufSize, maximumMessageSize, completionCode, reason);
				
			    if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
			    {
			        throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
			    }
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2,MQGetMessageOptions,int)");
		}
		
		/// <summary>
		/// This overload returns the reason code instead of throwing. Unlike the two-argument form,
		/// it does not take the lock, so completionCode and reason may be shared with concurrent
		/// calls.
		/// </summary>
		public virtual int getMsg2NoExc(MQMsg2 message, MQGetMessageOptions getMessageOptions, int MaxMsgSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions,int)", message, getMessageOptions, MaxMsgSize);

    		{
				int msgBufSize = - 1;
				int maximumMessageSize = MaxMsgSize;

				if ((getMessageOptions.options & MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG) == MQConstants.MQGMO_ACCEPT_TRUNCATED_MSG)
				{
				    msgBufSize = maximumMessageSize;
				}

				try
				{
				    getMsg2Int(message, getMessageOptions, msgBufSize, maximumMessageSize, completionCode, reason);
				}
				catch (MQException caughtExc)
				{
				    MQException e = caughtExc;
				    if (Trace.isOn)
				        Trace.catchBlock(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions,int)", e);
				    
				    // The exception's codes are copied into the shared completionCode and reason
				    // fields, so callers read the same values they would after a normal
				    // completion.
				    completionCode.x = e.completionCode;
				    reason.x = e.reasonCode;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions,int)", reason.x);
			
			return reason.x;
		}
		
		public virtual int getMsg2NoExc(MQMsg2 message, MQGetMessageOptions getMessageOptions)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions)", message, getMessageOptions);

		    lock (this)
		    {
				int msgBufSize = - 1;
				int maxMsgSize = System.Int32.MaxValue;

				try
				{
				    getMsg2Int(message, getMessageOptions, msgBufSize, maxMsgSize, completionCode, reason);
				}
				catch (MQException caught2Exc)
				{
				    MQException e = caught2Exc;
				    if (Trace.isOn)
				        Trace.catchBlock(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions)", e);
				    completionCode.x = e.completionCode;
				    reason.x = e.reasonCode;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2NoExc(MQMsg2,MQGetMessageOptions)", reason.x);
			
			return reason.x;
		}
		
		public virtual void  getMsg2(MQMsg2 message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2)", message);
			
			getMsg2(message, new MQGetMessageOptions(true));
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "getMsg2(MQMsg2)");
		}
		
		/// <summary> Put a message on a destination using default put message options.
		/// 
		/// Note: After a WMQ error, not all fields are updated.
		/// </summary>
		/// <param name="message">Used to obtain details about the message.
		/// </param>
		/// <exception cref="MQException" > Errors include:
		/// "MQJI002 MQException: Completion Code '2' (Error), Reason '2018'."
		/// this is when the queue manager is not connected.
		/// In this situation, MQException.completionCode is set to
		/// MQCC_FAILED, and MQException.reason is set to 
		/// MQRC_CONNECTION_BROKEN.
		/// 
		/// These, together with a host of other errors that may be raised by 
		/// WebSphere MQ are listed under the description of reason codes in
		/// the WebSphere MQ Application Programming Guide.
		/// 
		/// </exception>
		/// <seealso cref="MQConstants.MQRC_CONNECTION_BROKEN">
		/// </seealso>
		/// <seealso cref="MQConstants.MQCC_FAILED">
		/// </seealso>
		public virtual void  put(MQMessage message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "put(final MQMessage)", message);
			
			put(message, new MQPutMessageOptions());
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "put(final MQMessage)");
		}
		
		/// <summary> Validates the message and put message options given for a put.
		/// </summary>
		/// <param name="message">
		/// </param>
		/// <param name="putMessageOptions">
		/// </param>
        /// <exception cref="MQException">
        /// </exception>
		private void  validatePutParameters(MQMessage message, MQPutMessageOptions putMessageOptions)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "validatePutParameters(final MQMessage,final MQPutMessageOptions)", message, putMessageOptions);
			
			MQException mqex;
			
			if (message == null)
			{
				mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_MD_ERROR, this, "MQJI028");
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQDestination", "validatePutParameters(final MQMessage,final MQPutMessageOptions)", mqex, 1);
				throw mqex;
			}
			
			if (putMessageOptions == null)
			{
				mqex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_PMO_ERROR, this, "MQJI029");
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.MQDestination", "validatePutParameters(final MQMessage,final MQPutMessageOptions)", mqex, 2);
				throw mqex;
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "validatePutParameters(final MQMessage,final MQPutMessageOptions)");
		}
		
		private void  internalMQPUT(JmqiMQ jmqiMQ, com.ibm.mq.jmqi.MQMD jmqiMQMD, MQPMO jmqiMQPMO, java.nio.ByteBuffer buffer)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", jmqiMQ, jmqiMQMD, jmqiMQPMO, buffer);
			
			lock (this)
			{
				// The destination counts are reset before every put, so a reused MQPMO does not
				// report counts left over from an earlier put.
				jmqiMQPMO.setInvalidDestCount(1);
				jmqiMQPMO.setKnownDestCount(0);
				jmqiMQPMO.setUnknownDestCount(0);

				// If no syncpoint action was specified, use MQPMO_NO_SYNCPOINT
				int syncChecks = jmqiMQPMO.getOptions();
				// When neither SYNCPOINT nor NO_SYNCPOINT is set, NO_SYNCPOINT is added to the
				// caller's MQPMO. The put then never joins a unit of work implicitly.
				if ((syncChecks & (MQException.MQPMO_SYNCPOINT | MQException.MQPMO_NO_SYNCPOINT)) == 0)
				{
				    if (Trace.isOn)
				        Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "No SyncPoint action specified- implicit MQPMO_NO_SYNCPOINT...", "");

					jmqiMQPMO.setOptions(syncChecks | MQException.MQPMO_NO_SYNCPOINT);
				}
				
				int messageLength = buffer.limit();

                if (Trace.isOn)
                    Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "Message length = ", System.Convert.ToString(buffer.capacity()));

				if (Trace.isOn)
					Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "put options = " + jmqiMQPMO.getOptions() + "\nmessage type = " + jmqiMQMD.getMsgType() + "\nencoding = " + jmqiMQMD.getEncoding() + "\ncharacter set = " + jmqiMQMD.getCodedCharSetId() + "\nformat = " + jmqiMQMD.getFormat() + '\n' + "message id, correlation id follow:", "");

				if (Trace.isOn)
					Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "messageId = ", jmqiMQMD.getMsgId());
				if (Trace.isOn)
					Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "correlId = ", jmqiMQMD.getCorrelId());
				
				// pass parameters to MQPUT
				Pint callCompCode = new Pint();
				Pint callReason = new Pint();

				jmqiMQ.MQPUT(Hconn.getHconn(), Hobj.getHobj(), jmqiMQMD, jmqiMQPMO, messageLength, buffer, callCompCode, callReason);
				
				if (Trace.isOn)
					Trace.data(this, "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)", "Returned Id = ", jmqiMQMD.getMsgId());
				
				// Any non-zero reason code throws, warnings included, even though the message may
				// already have been put.
				if (callCompCode.x != MQException.MQCC_OK || callReason.x != MQException.MQRC_NONE)
				{
				    throw new MQException(callCompCode.x, callReason.x, this, cm.getLastJmqiException());
				}	
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "internalMQPUT(JmqiMQ,final MQMD,final MQPMO,final ByteBuffer)");
		}
		
		/// <summary> Creates a WebSphere MQ Object Descriptor
		/// that reflects the current state of the destination.
		/// 
		/// </summary>
		/// <returns> the new JMQI object descriptor
		/// </returns>
		/// <exception cref="MQException">
		/// </exception>
		protected internal virtual com.ibm.mq.jmqi.MQOD createMQOD()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "createMQOD()");
			
            com.ibm.mq.jmqi.MQOD mqod_jmqiMQOD = env.newMQOD();
            
			mqod_jmqiMQOD.setObjectType(destinationType);
			
			System.String cname = getName();
			// An empty or null name is replaced with the descriptor's default object name, so
			// getName afterwards matches what is actually opened. The alternate user id below is
			// handled the same way.
			if (isValidStringParameter(cname))
			{
				mqod_jmqiMQOD.setObjectName(cname);
			}
			else
			{
				cname = mqod_jmqiMQOD.getObjectName();
				setName(cname);
			}
			
			System.String alternateUserId = getAlternateUserId();
			if (isValidStringParameter(alternateUserId))
			{
				mqod_jmqiMQOD.setAlternateUserId(alternateUserId);
			}
			else
			{
				alternateUserId = mqod_jmqiMQOD.getAlternateUserId();
				setAlternateUserId(alternateUserId);
			}

			// Each buffer is 10240 bytes. They receive the resolved object string after the open,
			// and setResolvedObjectString reads from that buffer.
			mqod_jmqiMQOD.getResObjectString().setVsBufSize(10240);
			mqod_jmqiMQOD.getSelectionString().setVsBufSize(10240);
			
            if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "createMQOD()", mqod_jmqiMQOD);
			
            return mqod_jmqiMQOD;
		}
		
		/// <summary> Opens the resource before we can get or put to it,
		/// using the given Jmqi MQOD.
		/// If the open was successful then the rest of the data is updated.
		/// 
		/// </summary>
		protected internal virtual void  open(com.ibm.mq.jmqi.MQOD mqObjectDescriptor)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "open(MQOD)", mqObjectDescriptor);
			
			Pint callCompCode = new Pint();
			Pint callReason = new Pint();
			
			JmqiMQ jmqiMQ = cm.getJmqi();
			
			int localOpenOptions = getOpenOptions();
			
		    // Get the queue manager command level
	        try
	        {
	            // The command level is read before the open because it decides both the open path
	            // and the later handling of properties in getInt. A failure to read it is wrapped
	            // in an MQException with the same codes.
	            queueManagerCmdLevel = Hconn.getHconn().getCmdLevel();
	        }
	        catch (JmqiException caught)
            {
                JmqiException jex = caught;
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQDestination", "open(MQOD)", jex);
                
                throw new MQException(jex.getCompCode(), jex.getReason(), this, jex);
            }
			
			// At 700 or above, spiOpen is used with a version 4 descriptor. This path also records
			// propControl and cfgPropControl, which keep their defaults of -1 and false on the
			// MQOPEN path.
			if (queueManagerCmdLevel >= 700)
			{
				// Running against a version 7 queue manager, so use the spiOpen.

				JmqiSP jmqiSP = (JmqiSP) jmqiMQ;

				mqObjectDescriptor.setVersion(4);
				
				SpiOpenOptions spiOpenOptions = ((JmqiSystemEnvironment)env).newSpiOpenOptions();

				// Copy the options
				spiOpenOptions.setOptions(localOpenOptions);

				// Do the spiOpen
				jmqiSP.spiOpen(Hconn.getHconn(), mqObjectDescriptor, spiOpenOptions, Hobj, callCompCode, callReason);

				propControl = spiOpenOptions.getPropertyControl();
				cfgPropControl = env.getConfiguration().getBoolValue(com.ibm.mq.jmqi.@internal.Configuration.MESSAGEPROPERTIES_FORCE_RFH2);
			}
			else
			{
				// Do the open
				jmqiMQ.MQOPEN(Hconn.getHconn(), mqObjectDescriptor, localOpenOptions, Hobj, callCompCode, callReason);
			}
			
			// Any non-zero reason throws and marks the resource closed. The resolved names are
			// updated only after a clean open.
			if (callCompCode.x != MQException.MQCC_OK || callReason.x != MQException.MQRC_NONE)
			{
				resourceOpen = false;
				throw new MQException(callCompCode.x, callReason.x, this, cm.getLastJmqiException());
			}
			
			setResolvedType(mqObjectDescriptor.getResolvedType());
			setResolvedQName(mqObjectDescriptor.getResolvedQName());
			setResolvedObjectString(mqObjectDescriptor.getResObjectString().getVsString());

			resourceOpen = true;
			
			setOpen(true);
			
			// The name is taken back from the descriptor, so it reflects any name the open filled
			// in or changed.
			System.String name1 = mqObjectDescriptor.getObjectName();
			
			setName(name1);

            if (Trace.isOn)
                Trace.data(this, "open(MQOD)", "Opened destination name = ", getName());

            if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "open(MQOD)");
		}
	}
}
