namespace com.ibm.mq.jmqi.remote.impl
{
	using System;
	using System.Runtime.CompilerServices;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using RfpMQAPI = com.ibm.mq.jmqi.remote.rfp.RfpMQAPI;
	using RfpVerbArray = com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray;
	using RfpINSPI = com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI;
	using RfpRESERVESPIINOUT = com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT;
	using RfpRESERVESPIIN = com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN;
	using RfpRESERVESPIOUT = com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT;
	
	/// <summary>
	/// Pool of tags reserved from a queue manager.
	/// </summary>
	public class RemoteTagPool : JmqiObject
	{
		private const int MQCC_OK = 0;
		private const int MQCC_FAILED = 2;
		private const int MQRC_UNEXPECTED_ERROR = 2195;
		private const int MQENC_INTEGER_REVERSED = 2;
		private const int RFPVERB_RESERVESPI = 6;
		private const int SPI_REQUEST_SEGMENT = 140;
		private const int SPI_REPLY_SEGMENT = 156;
		private const int SPI_CONTROL_FLAGS = 48;
		private const int DEFAULT_TAG_RESERVATION = 16777215;
		
		public static void InitializeStatics()
		{
		}
		
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">  </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual byte[][] getTags(RemoteTls tls, int requestedNumber, RemoteSession session)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", new System.Object[]{tls, java.lang.Integer.valueOf(requestedNumber), session});
			
			// construct array to be returned with correct numbers of entries and each entry with the correct size
			byte[][] returnTags = new byte[requestedNumber][];
			
			// Completion code
			Pint mqCallCC = env.newPint();
			
			// Reason code
			Pint mqCallRC = env.newPint();
			
			// Allocate a verb array for MQRESERVESPI
			RfpVerbArray verbArrayToUse = session.getVerbArray(RFPVERB_RESERVESPI, mqCallCC, mqCallRC, false);
			if (mqCallCC.x != MQCC_OK)
			{
				java.util.HashMap ffstFields = new java.util.HashMap();
				ffstFields.put("Completion Code", java.lang.Integer.valueOf(mqCallCC.x));
				ffstFields.put("Reason Code", java.lang.Integer.valueOf(mqCallRC.x));
				ffstFields.put("Description", "Unexpected failure returned by server");
				
				Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "01", ffstFields, null);
				
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, mqCallCC.x, mqCallRC.x, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 1);
				throw e;
			}
			
			// Build each of the tags to be returned
			for (int ai = 0; ai < requestedNumber; ai++)
			{
				returnTags[ai] = new byte[tagSize];
				// Need to call MQRESERVESPI for more tags
				if (indexIssued >= maxIndex)
				{
					// find out if the server is swap
					bool isServerSwap = session.isSwap();
					
					// Create a buffer to contain everything we need to do an mqreservespi
					RfpMQAPI serverApi = session.allocateMQAPI(SPI_REQUEST_SEGMENT);
					byte[] rfpbuffer = serverApi.getRfpBuffer();
					int rfpoffset = serverApi.getRfpOffset() + serverApi.hdrSize();
					
					RfpINSPI in_Renamed = RfpINSPI.getInstance(env, session, rfpbuffer, rfpoffset);
					rfpoffset = rfpoffset + in_Renamed.getStructSize();
					
					RfpRESERVESPIINOUT inout_Renamed = RfpRESERVESPIINOUT.getInstance(env, session, rfpbuffer, rfpoffset, verbArrayToUse.getMaxInoutVersion());
					rfpoffset = rfpoffset + inout_Renamed.getStructSize();
					
					RfpRESERVESPIIN serverIn = RfpRESERVESPIIN.getInstance(env, session, rfpbuffer, rfpoffset, verbArrayToUse.getMaxInVersion());
					int serverInOffset = rfpoffset;
					
					// Offset 0 is a placeholder; the buffer and offset are replaced with the
					// reply's before any field is read.
					RfpRESERVESPIOUT serverOut = RfpRESERVESPIOUT.getInstance(env, session, rfpbuffer, 0, verbArrayToUse.getMaxOutVersion());
					
					serverOut.setDefaultVersion(isServerSwap);
					
					in_Renamed.setVerbId(RFPVERB_RESERVESPI, isServerSwap);
					in_Renamed.setOutStructVersion(serverOut.getVersion(isServerSwap), isServerSwap);
					// The reply length given to the server allows for the output structure plus
					// one whole base tag after it.
					in_Renamed.setOutStructLength(serverOut.getStructSize() + tagSize, isServerSwap);
					
					inout_Renamed.initEyecatcher();
					inout_Renamed.setDefaultVersion(isServerSwap);
					inout_Renamed.setLength(inout_Renamed.getStructSize(), isServerSwap);
					
					serverIn.initEyecatcher();
					serverIn.setDefaultVersion(isServerSwap);
					serverIn.setLength(serverIn.getStructSize(), isServerSwap);
					serverIn.setTagSize(tagSize, isServerSwap);
					// This asks for the largest count that fits in a 3-byte counter; the server's
					// actual reservation can be smaller and decides the byte width below.
					serverIn.setTagReservation(DEFAULT_TAG_RESERVATION, isServerSwap);

					int transLength = serverApi.hdrSize() + in_Renamed.getStructSize() + inout_Renamed.getStructSize() + serverIn.getStructSize();
					serverApi.setTransLength(transLength);
					
					int callLength = serverApi.hdrSize() + in_Renamed.getStructSize() + inout_Renamed.getStructSize() + serverOut.getStructSize() + tagSize;
					serverApi.setCallLength(callLength);
					
					serverApi.setControlFlags1(SPI_CONTROL_FLAGS);
					
					// send TSH buffer
					session.sendTSH(tls, serverApi);

					// get reply flow
					RfpMQAPI reply = session.receiveMQIFlow(tls);
					if (reply.getSegmentType() != SPI_REPLY_SEGMENT)
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("ControlFlags1", java.lang.Integer.valueOf(reply.getControlFlags1()));
						ffstFields.put("Description", "Unexpected reply received from server");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "02", ffstFields, null);
						
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 2);
						throw e;
					}
					
					int completionCode = reply.getCompCode(isServerSwap);
					int reasonCode = reply.getReasonCode(isServerSwap);
					
					if (completionCode != MQCC_OK)
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("Completion Code", java.lang.Integer.valueOf(completionCode));
						ffstFields.put("Reason Code", java.lang.Integer.valueOf(reasonCode));
						ffstFields.put("Description", "Unexpected failure returned by server");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "03", ffstFields, null);
						
						JmqiException e2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, completionCode, reasonCode, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e2, 3);
						throw e2;
					}
					
					byte[] receiveBuffer = reply.getRfpBuffer();
					
					// Set the buffer and offset to process the returned data
					serverOut.setRfpBuffer(receiveBuffer);
					// The reply is read at the same offset from its start as the input structure
					// had in the request, so the output structure is expected to sit where the
					// input one was sent.
					serverOut.setRfpOffset(reply.getRfpOffset() + (serverInOffset - serverApi.getRfpOffset()));
					
					// ensure that this is the returned data of the right type
					if (!serverOut.checkID())
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("SegmentType", java.lang.Integer.valueOf(reply.getSegmentType()));
						ffstFields.put("ControlFlags1", java.lang.Integer.valueOf(reply.getControlFlags1()));
						ffstFields.put("Description", "Unexpected flow received from server");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "04", ffstFields, null);
						
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 4);
						throw e;
					}
					
					int returnCounterVal = serverOut.getActualReservation(isServerSwap);
					// Work out how many bytes are used to make up the int which is
					// being manipulated to give unique values
					int maxCounterVal = 0;
					// The smallest width that holds the reserved count decides how many bytes of
					// the tag act as the counter; for example a reservation of 300 needs 2 bytes,
					// with a counter range of 0 to 65535.
					if (returnCounterVal <= 256)
					{
						bytesForCounter = 1;
						maxCounterVal = 256;
					}
					else if (returnCounterVal <= 65536)
					{
						bytesForCounter = 2;
						maxCounterVal = 65536;
					}
					else if (returnCounterVal <= 16777216)
					{
						bytesForCounter = 3;
						maxCounterVal = 16777216;
					}
					else
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("tagsInCounterRange", java.lang.Integer.valueOf(returnCounterVal));
						ffstFields.put("Description", "Unexpected byte counter tag reservation allocation");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "05", ffstFields, null);
						
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 5);
						throw e;
					}
					
					// First byte of context data to use to manufacture tag
					tagIncrementIndex = serverOut.getTagIncrementOffset(isServerSwap) - 1;
					
					// This check does not ensure the counter bytes themselves lie inside the tag;
					// that also needs tagIncrementIndex plus bytesForCounter to be no more than
					// tagSize.
					if (tagIncrementIndex < 0 || tagIncrementIndex >= tagSize)
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("tagIncrementIndex", java.lang.Integer.valueOf(tagIncrementIndex));
						ffstFields.put("Description", "Unexpected tag increment offset supplied by server");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "05", ffstFields, null);
						
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 6);
						throw e;
					}
					
					baseTag = new byte[tagSize];
					Array.Copy(serverOut.getRfpBuffer(), serverOut.getBaseReservationTagOffset(), baseTag, 0, tagSize);
					if (Trace.isOn)
						Trace.data(this, "getTags(RemoteTls,int,RemoteSession)", "Base Tag", baseTag);
					
					// Take the first starting value
					indexIssued = 0;
					// The counter bytes are read in the session's integer encoding, low byte first
					// when reversed and high byte first otherwise, so that later increments
					// rewrite the same bytes in the same order the server used.
					if ((session.getMQEncoding() & MQENC_INTEGER_REVERSED) != 0)
					{
						for (int i = 0; i < bytesForCounter; ++i)
						{
							// A byte above 127 widens to a negative int before the shift, which
							// sets the upper bits of indexIssued; the counter is only correct here
							// when every counter byte is below 128.
							indexIssued |= baseTag[tagIncrementIndex + i] << (i * 8);
						}
					}
					else
					{
						for (int i = 0; i < bytesForCounter; ++i)
						{
							indexIssued |= baseTag[tagIncrementIndex + i] << ((bytesForCounter - i - 1) * 8);
						}
					}
					
					// is there any risk of wrap?
					if (indexIssued + returnCounterVal > maxCounterVal)
					{
						java.util.HashMap ffstFields = new java.util.HashMap();
						ffstFields.put("tagsInCounterRange", java.lang.Integer.valueOf(returnCounterVal));
						ffstFields.put("maxCounterVal", java.lang.Integer.valueOf(maxCounterVal));
						ffstFields.put("Description", "Queue manager returned counter which will wrap");
						
						Trace.ffst(this, "getTags(RemoteTls,int,RemoteSession)", "06", ffstFields, null);
						
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", e, 7);
						throw e;
					}
					
					// Copy the tag data into the array which we will return
					Array.Copy(baseTag, 0, returnTags[ai], 0, tagSize);
					
					// maxIndex is the last counter value in this reservation, so the branch above
					// runs again only after every reserved value has been issued; for example a
					// base of 10 with 5 tags gives values 10 to 14.
					maxIndex = indexIssued + returnCounterVal - 1;
				}
				else
				{
					// can manipulate the basetag and return without calling API
					indexIssued++;
					Array.Copy(baseTag, 0, returnTags[ai], 0, tagSize);
					if ((session.getMQEncoding() & MQENC_INTEGER_REVERSED) != 0)
					{
						// Updating bytes we reserved to make counter unique
						for (int j = 0; j < bytesForCounter; ++j)
						{
							// Only the counter bytes are overwritten, so the rest of the base tag
							// is the same in every tag from one reservation.
							returnTags[ai][tagIncrementIndex + j] = (byte)(indexIssued >> (j * 8) & 255);
						}
					}
					else
					{
						for (int j = 0; j < bytesForCounter; ++j)
						{
							returnTags[ai][tagIncrementIndex + j] = (byte)(indexIssued >> ((bytesForCounter - j - 1) * 8) & 255);
						}
					}
				}
			}
			
			if (Trace.isOn)
			{
				if (returnTags != null)
				{
					for (int i = 0; i < returnTags.Length; ++i)
					{
						if (returnTags[i] != null)
						{
							if (Trace.isOn)
								Trace.data(this, "getTags(RemoteTls,int,RemoteSession)", "returnTags[" + i + "]", returnTags[i]);
						}
					}
				}
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getTags(RemoteTls,int,RemoteSession)", returnTags);
			}
			return returnTags;
		}
		/// <summary> Method getInstance.
		/// The main factory method for this class, responsible for
		/// any required caching logic. If the required tag pool already exists, then it
		/// will be returned. If not, one will be created and then returned.
		/// 
		/// </summary>
		/// <param name="env">the runtime environment to use</param>
		/// <param name="tagSize">the size of the tags in the pool.</param>
		/// <param name="qmid">the queue manager identifier
		/// 
		/// </param>
		/// <returns> the required tag pool
		/// 
		/// </returns>
		public static RemoteTagPool getInstance(JmqiEnvironment env, int tagSize, System.String qmid)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getInstance(JmqiEnvironment,int,String)", new System.Object[]{env, java.lang.Integer.valueOf(tagSize), qmid});
			
			// The key joins the tag size and queue manager id, so each tag size on one queue
			// manager gets its own pool and its own reservations.
			System.String qmgrTsKey = tagSize + qmid;
			RemoteTagPool pool = (RemoteTagPool) qmgrToTagPool.get(qmgrTsKey);
			// The first lookup happens without the lock, and the second one inside the lock makes
			// sure only one pool is created and stored for each key.
			if (pool == null)
			{
				lock (hashtableLock)
				{
					pool = (RemoteTagPool) qmgrToTagPool.get(qmgrTsKey);
					if (pool == null)
					{
						pool = new RemoteTagPool(env, tagSize);
						qmgrToTagPool.put(qmgrTsKey, pool);
					}
				}
			}
			
			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "getInstance(JmqiEnvironment,int,String)", pool);
			return pool;
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government " + "Users Restricted Rights - Use, duplication or disclosure restricted by " + "GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteTagPool.java";
		
		/// <summary> Hashtable (keys are tag size and queue manager id, values are the
		/// queue manager specific tag pools). Static.
		/// 
		/// </summary>
		private static java.util.Hashtable qmgrToTagPool;
		
		/// <summary> Object used as a lock for synchronization of attempts to updated the 
		/// hashtable qmgrToTagPool between threads.
		/// </summary>
		private static System.Object hashtableLock;
		/// <summary>
		/// Every tag in this pool has this length, and it is fixed for the life of the pool.
		/// </summary>
		private int tagSize;
		
		private byte[] baseTag = null;
		
		private int tagIncrementIndex;
		
		private int bytesForCounter;
		
		/// <summary>
		/// indexIssued and maxIndex are the last issued and the last reserved counter values; they
		/// are kept across calls so that each pool hands out distinct tags.
		/// </summary>
		private int maxIndex = 0;
		
		private int indexIssued = 0;
		
		/// <summary> Initialize static variables.</summary>
		static RemoteTagPool()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "static", "SCCS id", sccsid);
			qmgrToTagPool = new java.util.Hashtable();
			hashtableLock = new java.lang.Object();
		}
		/// <summary> Constructor for RemoteTagPool.
		/// 
		/// </summary>
		/// <param name="env">the runtime environment
		/// 
		/// </param>
		/// <param name="tagSize">the size of tag
		/// </param>
		private RemoteTagPool(JmqiEnvironment env, int tagSize):base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "<init>(JmqiEnvironment,int)", new System.Object[]{env, java.lang.Integer.valueOf(tagSize)});
			
			this.tagSize = tagSize;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteTagPool", "<init>(JmqiEnvironment,int)");
		}
	}
}
