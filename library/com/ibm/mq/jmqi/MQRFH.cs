using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.nio;
using java.nio.charset;
using java.util;
using j = global::java;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// The RFH header structure holding a list of NameValue strings.
	/// </summary>
	public class MQRFH : AbstractMqHeaderStructure
	{
		/// <summary>
		/// This constant contains the <tt>@(#)</tt> string that SCCS will expand
		/// and the what -a command can display.
		/// </summary>
		new public const string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQRFH.java";

		/// <summary>
		/// Length of the NameValueCCSID field of a version 2 header.
		/// </summary>
		private const int SIZEOF_NAMEVALUECCSID = 4;

		/// <summary>
		/// Length of the length field that precedes each NameValue element.
		/// </summary>
		private const int SIZEOF_NAMEVALUELENGTH = 4;

		/// <summary>
		/// Default CCSID that the NameValue fields are contained in.
		/// </summary>
		private int nameValueCcsid = 1208;

		private string[] nameValueData;

		/// <summary>
		/// Populate this structure from a byte array in a platform specific manner.
		/// </summary>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// in the event of an error. Note that this is an MQ Unchecked
		/// exception that will normally be caught by the Messaging Provider and
		/// repackaged prior to being returned.
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
					new object[] {
    buffer,
    offset,
    ptrSize,
    swapl,
    cp,
    tls});

			MQHeader header = this.getMqHeader();
			offset = header.readFromBuffer(buffer, offset, ptrSize, swapl, cp, tls);

			string structId = header.getStrucId();
			// The identifier includes a trailing space; any other identifier is rejected before
			// the body is parsed.
			if (!structId.Equals("RFH "))
			{
				JmqiException e = new JmqiException(
						env,
						JmqiException.NO_AMQ_MESSAGE,
						null /* no inserts */,
						com.ibm.mq.constants.CMQC.MQCC_FAILED,
						2334,
						null);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				throw e;
			}

			offset = readBodyFromBuffer(buffer, offset, ptrSize, swapl, cp, tls);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset);
			return offset;
		}

		/// <summary>
		/// Returns the total number of strings that we are currently storing.
		/// </summary>
		/// <returns>
		/// The length of the array that was provided the last time we were
		/// asked to store some data for ourselves.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getNameValueDataLength()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQRFH", "getNameValueDataLength()", "getter", nameValueData.Length);
			return nameValueData.Length;
		}

		/// <summary>
		/// Returns the required size for a buffer that will hold the data associated
		/// with this header.
		/// </summary>
		/// <param name="mq">The handle of the queue manager to issue the MQ* call to.</param>
		/// <param name="ptrSize">The pointer size</param>
		/// <param name="cp">The code page of the character data.</param>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// in the event of an error. Note that this is an MQ Unchecked
		/// exception that will normally be caught by the Messaging Provider and
		/// repackaged prior to being returned.
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRequiredBufferSize(JmqiMQ mq, int ptrSize, JmqiCodepage cp, bool swap)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "getRequiredBufferSize(JmqiMQ,int,JmqiCodepage,boolean)", mq, ptrSize, cp, swapl);

			/* pick up the TLS object for the current thread */
			JmqiSystemEnvironment e = (JmqiSystemEnvironment)this.env;
			// The conversion cache lives in this thread's storage, so it is looked up through the
			// queue manager's component id.
			int tlsIndex = mq.getTlsComponentId();
			JmqiComponentTls tls = e.getComponentTls(tlsIndex);
			JmqiTls tlsObject = e.getJmqiTls(tls);

			/* Calculate the length */
			int len = getSize(env, getMqHeader().getVersion(), ptrSize);
			// This also fills the thread's cache and sets its length, which writeToBuffer then
			// reuses. It is converted with the caller's code page even for version 2, where
			// writeToBuffer would use nameValueCcsid, so the size and the written bytes agree only
			// because the cache is reused.
			len += convertNameValueDataToCachedByteArray(tlsObject, cp, swapl);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "getRequiredBufferSize(JmqiMQ,int,JmqiCodepage,boolean)", len);

			return len;
		}

		/// <summary>
		/// Write the contents of this structure to a byte array in a platform specific manner.
		/// </summary>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// in the event of an error. Note that this is an MQ Unchecked
		/// exception that will normally be caught by the Messaging Provider and
		/// repackaged prior to being returned.
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swapl, cp, tls);

			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();

			MQHeader header = this.getMqHeader();
			int version = header.getVersion();

			/* If our version is RFH2, then the NameValue fields are stored in the NameValue CCSID */
			JmqiCodepage codePage = cp;
			// Version 2 headers carry their own CCSID field, so the NameValue strings are encoded
			// in that CCSID and not in the caller's code page.
			if (version >= 2)
			{
				codePage = JmqiCodepage.getJmqiCodepage(env, nameValueCcsid);
			}

			// A negative length marks the per-thread cache as stale; if getRequiredBufferSize
			// already filled it on this thread, the bytes are reused as they are and not converted
			// again, so the size reported earlier matches what gets written.
			if (tls.rfhNameValueDataBuf_Length < 0)
			{
				convertNameValueDataToCachedByteArray(tls, codePage, swapl);
			}
			/* Recalculate the structure length from the cached NameValue data */
			int strucLength = getSize(env, version, ptrSize) + tls.rfhNameValueDataBuf_Length;
			header.setStrucLength(strucLength);

			offset = header.writeToBuffer(buffer, offset, ptrSize, swapl, cp, tls);

			// The CCSID field comes straight after the common header and before the first element,
			// matching the order readBodyFromBuffer expects.
			if (version >= 2)
			{
				dc.writeI32(nameValueCcsid, buffer, offset, swapl);
				offset += SIZEOF_NAMEVALUECCSID;
			}

			Array.Copy(tls.rfhNameValueDataBuf, 0, buffer, offset, tls.rfhNameValueDataBuf_Length);
			offset += tls.rfhNameValueDataBuf_Length;

			// Marks the cached bytes as used so the next write on this thread converts afresh;
			// without this reset a later header would carry this header's NameValue data.
			tls.rfhNameValueDataBuf_Length = -1;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset);
			return offset;
		}

		/// <summary>
		/// Construct the RFH.
		/// </summary>
		/// <param name="env">  WMQ JMQI runtime environment</param>
		/// <param name="capacity">Number of nameValue pairs - will grow to where required.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQRFH(JmqiEnvironment env, int capacity) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "<init>(JmqiEnvironment,int)", env, capacity);

			// Capacity only sizes the array in advance; setNameValueData grows it on demand, and
			// unset entries stay null and are not written.
			this.nameValueData = new string[capacity];

			/* initialise the header */
			MQHeader header = env.newMQHeader();

			header.setStrucId("RFH ");
			header.setVersion(2);
			// The initial length is a placeholder; writeToBuffer recomputes it from the data
			// before writing.
			header.setStrucLength(36);
			setMqHeader(header);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "<init>(JmqiEnvironment,int)");
		}

		/// <summary>
		/// Calculate the size of V1 of this structure.
		/// </summary>
		public static int getSizeV1(JmqiEnvironment env, int ptrSize)
		{
			return MQHeader.getSize(env, ptrSize);
		}

		/// <summary>
		/// Calculate the size of V2 of this structure.
		/// </summary>
		public static int getSizeV2(JmqiEnvironment env, int ptrSize)
		{
			// The 4 extra bytes are the NameValueCCSID field that only version 2 carries.
			return MQRFH.getSizeV1(env, ptrSize) + 4;
		}

		/*
		* Convert the set of strings that represent our NameValue data into a single byte array.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int convertNameValueDataToCachedByteArray(JmqiTls tls, JmqiCodepage cp, bool swap)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "convertNameValueDataToCachedByteArray(JmqiTls,JmqiCodepage,boolean)", tls, cp, swapl);

			try
			{
				/* Need to work out how much space we require to store the strings */
				int len = 0;
				{
					for (int i = 0; i < nameValueData.Length; i++)
					{
						string data = nameValueData[i];
						// Null entries are skipped in both loops, so they leave no gaps in the
						// written data; gaps in the array are not preserved when the data is read
						// back.
						if (data == null)
							continue;

						/* 4 bytes for the length field plus an estimate for the converted data */
						len += (4 + ((data.Length * 3) + 3));
					}
				}

				/* if our current NV buffer is  */
				/* NULL or too small, allocate one */
				if (tls.rfhNameValueDataBuf == null)
				{
					tls.rfhNameValueDataBuf = new byte[len];
				}
				else if (tls.rfhNameValueDataBuf.Length < len)
				{
					tls.rfhNameValueDataBuf = new byte[len];
				}

				/* Copy the actual NameValue data into the buffer */
				int offset = 0;
				{
					for (int i = 0; i < nameValueData.Length; i++)
					{
						string data = nameValueData[i];
						if (data == null)
							continue;
						offset += convertElementToCachedByteArray(tls, offset, data, cp, swapl);
					}
				}

				/* Store the length of data that we have been asked to hold - this defines how */
				/* much of the buffer is populated with valid data                             */
				tls.rfhNameValueDataBuf_Length = offset;
			}
			catch (Exception e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.MQRFH", "convertNameValueDataToCachedByteArray(JmqiTls,JmqiCodepage,boolean)", e);

				// Any conversion failure, including overrunning the estimated buffer, is rethrown
				// as a JmqiException carrying the original as its cause.
				JmqiException ex = new JmqiException(env, JmqiException.AMQ9546,
						new string[] { JmqiTools.getExSumm(e),
                null, JmqiTools.getFailingCall(e) },
						com.ibm.mq.constants.CMQC.MQCC_FAILED,
						com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR,
						e);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "convertNameValueDataToCachedByteArray(JmqiTls,JmqiCodepage,boolean)", ex);
				throw ex;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "convertNameValueDataToCachedByteArray(JmqiTls,JmqiCodepage,boolean)", tls.rfhNameValueDataBuf_Length);

			return tls.rfhNameValueDataBuf_Length;
		}

		/* Convert a single NameValue data element */
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int convertElementToCachedByteArray(JmqiTls tls, int offset, string data, JmqiCodepage cp, bool swap)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "convertElementToCachedByteArray(JmqiTls,int,String,JmqiCodepage,boolean)", tls, offset, data, cp, swapl);

			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();

			// Remembers where the length prefix goes, because the prefix can only be written once
			// the converted and padded length is known.
			int off = offset;

			/* Skip for the 4 byte length field to be filled in later */
			offset += 4;

			int dataLength = dc.convUtf16Utf8(
					java.lang.CharSequence.Cast(data), 0, tls.rfhNameValueDataBuf, offset,
					-2);

			// Pad bytes are the code page's space byte, so the padded value stays readable text.
			// The stored length includes the padding.
			int padLength = dc.getPaddingLength(dataLength);
			for (int i = 0; i < padLength; ++i)
			{
				tls.rfhNameValueDataBuf[offset + dataLength + i] = cp.spaceByte;
			}

			dataLength += padLength;

			/* Now that we know the actual length, fill it in. */
			dc.writeI32(dataLength, tls.rfhNameValueDataBuf, off, swapl);

			/* Don't forget to add back in the length field itself */
			int eleLen = (4 + dataLength);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "convertElementToCachedByteArray(JmqiTls,int,String,JmqiCodepage,boolean)", eleLen);

			return eleLen;
		}

		/// <summary>
		/// Populate this structure from a byte array in a platform specific manner.
		/// </summary>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// in the event of an error. Note that this is an MQ Unchecked
		/// exception that will normally be caught by the Messaging Provider and
		/// repackaged prior to being returned.
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readBodyFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool swapl = swap;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
					buffer,
					offset,
					ptrSize,
					swapl,
					cp,
					tls);

			int currentOffset = offset;
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			MQHeader header = this.getMqHeader();

			JmqiCodepage codePage = cp;
			/* If our version is RFH2, then the NameValue fields are stored in the NameValue CCSID */
			if (header.getVersion() >= 2)
			{
				// Version 2 overwrites this object's CCSID with the one read from the data, so a
				// later write uses the CCSID that was received.
				nameValueCcsid = dc.readI32(buffer, currentOffset, swapl);
				currentOffset += SIZEOF_NAMEVALUECCSID;
				codePage = JmqiCodepage.getJmqiCodepage(env, nameValueCcsid);
			}

			// The list lives in the thread's storage and is reused between reads, so it has to be
			// cleared before use.
			if (tls.rfhNameValueData_List == null)
			{
				tls.rfhNameValueData_List = new java.util.ArrayList();
			}
			else
			{
				/* Ensure that we have a clean environment to start with */
				tls.rfhNameValueData_List.clear();
			}

			int strucLength = header.getStrucLength();
			// The body ends strucLength minus the common header size past the start of the body.
			// For example, a strucLength of 100 with a 36-byte common header gives an end 64 bytes
			// past offset. This end includes the CCSID field, which has already been consumed
			// above.
			int endPosition = (strucLength - MQHeader.getSize(env, ptrSize)) + offset;
			if (endPosition > buffer.Length)
			{
				JmqiException e = new JmqiException(
						env,
						JmqiException.NO_AMQ_MESSAGE,
						null /* no inserts */,
						com.ibm.mq.constants.CMQC.MQCC_FAILED,
						2142,
						null);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 3);
				throw e;
			}

			int itemLength;
			while (currentOffset < endPosition)
			{
				// Makes sure a full 4-byte length prefix remains in the buffer before it is read.
				if (currentOffset > buffer.Length - SIZEOF_NAMEVALUELENGTH)
				{
					JmqiException e = new JmqiException(
							env,
							JmqiException.NO_AMQ_MESSAGE,
							null /* no inserts */,
							com.ibm.mq.constants.CMQC.MQCC_FAILED,
							2142,
							null);

					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 1);
					throw e;
				}
				itemLength = dc.readI32(buffer, currentOffset, swapl);
				// Rejects negative lengths and lengths that run past the end of the buffer before
				// anything is allocated.
				if (itemLength < 0 || itemLength > (buffer.Length - currentOffset - SIZEOF_NAMEVALUELENGTH))
				{
					JmqiException e = new JmqiException(
							env,
							JmqiException.NO_AMQ_MESSAGE,
							null /* no inserts */,
							com.ibm.mq.constants.CMQC.MQCC_FAILED,
							2142,
							null);

					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 1);
					throw e;
				}
				currentOffset += 4;
				CharBuffer dest = CharBuffer.allocate(itemLength);
				// Advances by the count that readString returns, not by itemLength, so the final
				// check below catches any disagreement.
				currentOffset += dc.readString(buffer, currentOffset, itemLength, dest, codePage, tls);
				string data = dest.ToString();
				tls.rfhNameValueData_List.add(data);
			}

			// After a read, the array is replaced by exactly the elements that were read, so the
			// capacity given to the constructor no longer applies.
			nameValueData = new string[tls.rfhNameValueData_List.size()];
			for (int i = 0; i < tls.rfhNameValueData_List.size(); ++i)
			{
				nameValueData[i] = (string)tls.rfhNameValueData_List.get(i);
			}

			// Elements must end exactly at the structure's stated length; a body that overshoots
			// fails here. This check runs only after nameValueData has already been replaced.
			if (currentOffset != endPosition)
			{
				JmqiException e = new JmqiException(
						env,
						JmqiException.NO_AMQ_MESSAGE,
						null /* no inserts */,
						com.ibm.mq.constants.CMQC.MQCC_FAILED,
						2142,
						null);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 2);
				throw e;
			}

			/* help garbage collection */
			tls.rfhNameValueData_List.clear();

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", currentOffset);
			return currentOffset;
		}

		/// <summary>
		/// Returns the required size for a buffer that will hold the data associated
		/// with this header.
		/// </summary>
		/// <param name="ptrSize">The pointer size</param>
		/// <param name="cp">The code page of the character data.</param>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// in the event of an error. Note that this is an MQ Unchecked
		/// exception that will normally be caught by the Messaging Provider and
		/// repackaged prior to being returned.
		/// </exception>
		/// <deprecated>
		/// Replaced by getRequiredBufferSize(JmqiMQ,int,JmqiCodepage,bool).
		/// </deprecated>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "getRequiredBufferSize(int,JmqiCodepage)", ptrSize, cp);

			int len = 0;


			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "getRequiredBufferSize(int,JmqiCodepage)", len);

			return len;
		}

		/// <summary>
		/// Calculate the size of this structure for the given version (1 or 2).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.MQRFH", "getSize(JmqiEnvironment,int,int)", env, version, ptrSize);

			int length;
			// Only versions 1 and 2 are accepted. Any other version throws, which also makes
			// writes and size queries fail for such headers.
			if (version == 1)
			{
				length = MQRFH.getSizeV1(env, ptrSize);
			}
			else if (version == 2)
			{
				length = MQRFH.getSizeV2(env, ptrSize);
			}
			else
			{
				JmqiException e =
						new JmqiException(
								env,
								JmqiException.NO_AMQ_MESSAGE,
								null /* no inserts */,
								com.ibm.mq.constants.CMQC.MQCC_FAILED,
								com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR,
								null);

				if (Trace.isOn)
					Trace.throwing("com.ibm.mq.jmqi.MQRFH", "getSize(JmqiEnvironment,int,int)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.MQRFH", "getSize(JmqiEnvironment,int,int)", length);

			return length;
		}

		/// <summary>
		/// Returns the CCSID that we have stored that represents the character set that the nameValue elements are
		/// stored in.
		/// </summary>
		/// <returns>
		/// The com.ibm.mq.jmqi.nameValueCcsid
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getNameValueCcsid()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQRFH", "getNameValueCcsid()", "getter", nameValueCcsid);
			return nameValueCcsid;
		}

		/// <summary>
		/// Set the CCSID that the nameValue elements of this structure are stored in.
		/// </summary>
		/// <param name="nameValueCcsid">The ccsid of the structure</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNameValueCcsid(int nameValueCcsid)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQRFH", "setNameValueCcsid(int)", "setter", nameValueCcsid);
			this.nameValueCcsid = nameValueCcsid;
		}

		/// <summary>
		/// Return the value of the string element at position [index]
		/// </summary>
		/// <param name="index">The element of the nameValueData array</param>
		/// <returns>
		/// The content of nameValueData[index]
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getNameValueData(int index)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "getNameValueData(int)", index);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "getNameValueData(int)", nameValueData[index]);
			// An index outside the current array throws IndexOutOfRangeException; there is no
			// automatic growth on a read.
			return nameValueData[index];
		}

		/// <summary>
		/// Sets the String value at element index in the nameValueData array.
		/// </summary>
		/// <param name="index">The array element which you want to alter</param>
		/// <param name="value">The new value for the element</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNameValueData(int index, string value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQRFH", "setNameValueData(int,String)", index, value);
			// Grows the array to exactly index + 1, keeping existing entries. Skipped positions
			// stay null and are left out when the data is written.
			if (index >= nameValueData.Length)
			{
				string[] oldData = nameValueData;
				nameValueData = new string[index + 1];
				for (int i = 0; i < oldData.Length; ++i)
				{
					nameValueData[i] = oldData[i];
				}
			}

			nameValueData[index] = value;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQRFH", "setNameValueData(int,String)");
		}

		/// <summary>
		/// Add our structure fields to the formatter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			this.getMqHeader().addFieldsToFormatter(fmt);
			fmt.add("nameValueCcsid", nameValueCcsid);
			fmt.add("nameValueData", nameValueData);
		}

		static MQRFH()
		{
			AbstractMqHeaderStructure.InitializeStatics();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQRFH", "static", "SCCS id", sccsid3);
		}
	}

}
