/*
 * Compresses and decompresses one TSH-framed segment at a time, in place of the segment bytes the
 * TSH points at. On send, compressMsgSegment can XOR the message descriptor and get/put options
 * against the ones from the previous call and RLE-encode that header. It can then RLE- or
 * ZLIB-encode the message data, set flag bits in the TSH flags byte and write a 4-byte field
 * holding the header length and the data method. On receive, decompressMsgSegment reads that
 * field, undoes the RLE and XOR, and then decodes the data. Both directions share the result
 * buffer and the previous-descriptor arrays, so each returned array is overwritten by the next
 * call, and the XOR only reverses if both ends update their previous copies in step.
 */
#pragma warning disable 1591
namespace com.ibm.mq.jmqi.remote.util
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using RfpTSH = com.ibm.mq.jmqi.remote.rfp.RfpTSH;
	using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;

	using HashMap = java.util.HashMap;
	using Inflater = java.util.zip.Inflater;

	using Deflater = java.util.zip.Deflater;
	using DataFormatException = java.util.zip.DataFormatException;

	/*
	 * Description: This class compresses and decompresses message and header segments
	 * that are currently being sent between client and server.  The compression
	 * is either using run-length endcoding (RLE) or ZLIB.
	 */
	public class RemoteCompressor : JmqiObject
	{
	  internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved." + " US Government Users Restricted Rights -" + " Use, duplication or disclosure restricted by" + " GSA ADP Schedule Contract with IBM Corp.";

	  // ------------------------------------------------------------------------
	  // Logging/Diagnostics
	  // ------------------------------------------------------------------------

	  public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteCompressor.java";

	  // TSH segment types
	  private const int SEGMENT_ASYNC_MESSAGE = 0x0D;
	  /// <summary>
	  /// Segment type codes, compared with the TSH segment type after it has been mapped to the
	  /// range 0..255.
	  /// </summary>
	  private const int SEGMENT_MQCONN = 0x81;
	  private const int SEGMENT_MQOPEN = 0x83;
	  private const int SEGMENT_MQGET = 0x85;
	  private const int SEGMENT_MQPUT = 0x86;
	  private const int SEGMENT_MQPUT1 = 0x87;
	  private const int SEGMENT_MQGET_REPLY = 0x95;
	  private const int SEGMENT_MQPUT_REPLY = 0x96;
	  private const int SEGMENT_MQPUT1_REPLY = 0x97;

	  // TSH type whose control flags sit 8 bytes further on
	  private const int TSH_TYPE_TSHM = 2;

	  // Compression types
	  private const int COMPRESS_NONE = 0;
	  /// <summary>
	  /// Method numbers arrive as curHdrCompP/curMsgCompP and are carried on the wire as the last
	  /// byte of the 4-byte field after the fixed header; COMPRESS_SYSTEM applies only to the
	  /// header and selects XOR plus RLE there.
	  /// </summary>
	  private const int COMPRESS_RLE = 1;
	  private const int COMPRESS_ZLIBFAST = 2;
	  private const int COMPRESS_ZLIBHIGH = 4;
	  private const int COMPRESS_SYSTEM = 8;

	  // Completion and reason codes
	  private const int MQCC_FAILED = 2;
	  /// <summary>
	  /// Reason code raised when a decode would write past the end of the output buffer.
	  /// </summary>
	  private const int MQRC_BUFFER_LENGTH_ERROR = 2005;
	  /// <summary>
	  /// Reason code raised when a received length or offset fails a bounds check, or when ZLIB
	  /// data is malformed.
	  /// </summary>
	  private const int MQRC_UNEXPECTED_ERROR = 2195;

	  /// <summary>
	  /// Runs once per type and only emits the SCCS id to trace when tracing is on.
	  /// </summary>
	  static RemoteCompressor()
		{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.util.RemoteCompressor", "static", "SCCS id", sccsid);
	  }

	  /// <summary>
	  /// Marks an encoded run: escape, byte, count. A literal escape byte is written twice so it
	  /// cannot be read as the start of a run.
	  /// </summary>
	  public static byte ESCAPECHAR  = unchecked(0xAB);
	  // Necessary variables
	  private byte[] previousMdGmo = null;
	  /// <summary>
	  /// Last descriptors seen, each stored whole from its StrucId. The next segment of the same
	  /// kind is XORed against them. Outgoing MQGET and incoming MQGET_REPLY share previousGetMQMD
	  /// and previousMdGmo; MQPUT/MQPUT1 and their replies share the put pair.
	  /// </summary>
	  private byte[] previousMdPmo;
	  private byte[] previousPutMQMD;
	  private byte[] previousGetMQMD;
	  private byte[] previousAsyncMQMD;
	  /// <summary>
	  /// Zero leaves the Deflater and Inflater unset, so the ZLIB paths need a nonzero level.
	  /// </summary>
	  private int compLevel = 0;

	  /// <summary>
	  /// Reused for every compressZLIB call and reset after each one, so every call yields a
	  /// separate complete ZLIB stream.
	  /// </summary>
	  private java.util.zip.Deflater compressor = null;

	  private java.util.zip.Inflater decompressor = null;

	  /// <summary>
	  /// Shared output for both directions, grown only when too small. Callers get the same array
	  /// back each time and must use it before the next call.
	  /// </summary>
	  private byte[] result = null;

	  /*
	   * Constructor takes in the required compression level. 0 is no compression
	   * whereas 9 is maximum compresion.
	   */
	  public RemoteCompressor(JmqiEnvironment env, int cLevel) : base(env)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "<init>(JmqiEnvironment,int)", env, Convert.ToInt32(cLevel));
		// Sizes come from MQGMO version 4, MQPMO version 3 and MQMD version 2 with a 4-byte
		// pointer size. The receive-side bounds checks reject any descriptor larger than these
		// arrays.
		previousMdGmo = new byte[MQGMO.getSize(env, 4, 4)];
		previousMdPmo = new byte[MQPMO.getSize(env, 3, 4)];
		previousPutMQMD = new byte[MQMD.getSize(env, 2, 4)];
		previousGetMQMD = new byte[MQMD.getSize(env, 2, 4)];
		previousAsyncMQMD = new byte[MQMD.getSize(env, 2, 4)];
		compLevel = cLevel;
		// Only a nonzero level creates the ZLIB objects that compressZLIB and decompressZLIB call
		// into.
		if (compLevel != 0)
		{
		  compressor = new java.util.zip.Deflater(compLevel);
		  decompressor = new java.util.zip.Inflater();
		}
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "<init>(JmqiEnvironment,int)");
	  }

	  /*
	   * This method decompresses a single compressed segment contained in the current
	   * tsh. Returns a byte array containing the decompressed segment.
	   */
	  public virtual byte[] decompressMsgSegment(RfpTSH tsh, int curMsgCompP, int maxTxSize, bool swap)
	  {
		// Rebuilds the plain segment in result starting at index 0, copies the TSH header first
		// and returns result with the TSH repointed at it. First segments (controlFlags1 bit 0x10)
		// carry the 4-byte field after a 16-byte block (24 bytes for async messages); later
		// segments use curMsgCompP as the data method.
		bool swapBytes = swap ? true : false;

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", tsh, Convert.ToInt32(curMsgCompP), Convert.ToInt32(maxTxSize), Convert.ToBoolean(swapBytes));

		int msgCompP = curMsgCompP;

		// Get pointers
		JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
		// buffer is read from start onward, while everything in result is written from index 0, so
		// result offsets such as headerStart do not include start.
		byte[] buffer = tsh.getRfpBuffer();
		int start = tsh.getRfpOffset();
		// Offset in result where the descriptors begin, just past the TSH header and its 16-byte
		// block.
		int headerStart = tsh.tshHdrSize() + 16;
		int bufferLength = tsh.getTransLength();
		int toCopy = 0;
		int uptoDescrSize = 0;

		// Set up loop
		int segmentType = tsh.getSegmentType();
		// The segment type is a signed byte; adding 256 maps negatives into 0..255. For example
		// -107 becomes 149, which is 0x95 (SEGMENT_MQGET_REPLY).
		if (segmentType < 0)
		{
		  segmentType += 256;
		}

		int controlFlags1 = tsh.getControlFlags1();
		if (controlFlags1 < 0)
		{
		  controlFlags1 += 256;
		}

		int controlFlags2 = tsh.getControlFlags2();
		if (controlFlags2 < 0)
		{
		  controlFlags2 += 256;
		}

		int messageOffset = tsh.tshHdrSize();

		int gmdSize = 0;
		int trailingDataSize = 0;
		int odSize = 0;
		int compressedHeaderEnd = 0;
		int altBufferSize = maxTxSize;
		// Sized to maxTxSize, so maxTxSize must cover the fully decoded segment; the RLE and ZLIB
		// decoders throw if it does not.
		if (result == null || result.Length < altBufferSize)
		{
		  result = new byte[altBufferSize];
		}
		int pos = messageOffset;
		// Copy header to the new buffer
		Array.Copy(buffer, start, result, 0, pos);
		// Later segments have no 4-byte field. For async messages the 24-byte block is copied as
		// is, and data starts right after it.
		if ((controlFlags1 & 0x10) == 0)
		{
		  if (segmentType == SEGMENT_ASYNC_MESSAGE)
		  {
			pos += 24;
			uptoDescrSize = messageOffset + 24;
			Array.Copy(buffer, start + messageOffset, result, messageOffset, pos - messageOffset);
		  }
		  else
		  {
			uptoDescrSize = messageOffset;
		  }
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "decompressMsgSegment(RfpTSH,int,int,boolean)", "Compressed header length: ", Convert.ToString(uptoDescrSize));
		}

		//--Now for decompressing the buffer
		if ((controlFlags1 & 0x10) != 0)
		{
		  //decompress header
		  if (segmentType == SEGMENT_ASYNC_MESSAGE)
		  {
			pos += 24;
		  }
		  else
		  {
			pos += 16;
		  }

		  // Ensures the 4-byte field after the block lies inside the transmitted length, the
		  // output and the input array before any byte of it is read.
		  checkSegmentBounds(pos + 4 <= bufferLength && pos + 4 <= result.Length && start + pos + 4 <= buffer.Length, 3);
		  Array.Copy(buffer, start + messageOffset, result, messageOffset, pos - messageOffset);
		  // The first two bytes of the field hold the header length, high byte first. For example
		  // bytes 0x01 0x24 give 292.
		  uptoDescrSize = uptoDescrSize | (buffer[start + pos] << 8);
		  uptoDescrSize = uptoDescrSize | (buffer[start + pos + 1]);
		  if (tsh.getTshType() == TSH_TYPE_TSHM)
		  {
			// The sender wrote the length minus 8 for TSHM headers, so 8 is added back here.
			uptoDescrSize += 8;
		  }
		  // The header end must lie after the field and within both the segment and the output,
		  // because later copies and the data decode start from it.
		  checkSegmentBounds(uptoDescrSize >= pos + 4 && uptoDescrSize <= bufferLength && uptoDescrSize <= result.Length, 4);
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "decompressMsgSegment(RfpTSH,int,int,boolean)", "Compressed header length: ", Convert.ToString(uptoDescrSize));

		  // The fourth byte of the field names the data method and overrides curMsgCompP for this
		  // segment.
		  msgCompP = (sbyte)buffer[start + pos + 3];
		  if ((controlFlags2 & 0x01) != 0)
		  {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			  com.ibm.msg.client.commonservices.trace.Trace.data(this, "decompressMsgSegment(RfpTSH,int,int,boolean)", "Header compression flag set", "");

			// The RLE-encoded header starts after the 4-byte field and runs up to uptoDescrSize.
			// It is decoded to pos, so the field itself is dropped from result.
			int tmpPos = pos + 4;
			try
			{
			  pos += decompressRLE(buffer, start + tmpPos, uptoDescrSize - tmpPos, result, pos);
			}
			catch (JmqiException e)
			{
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", e, 1);
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", e, 1);
			  throw e;
			}


			// Skip to the MQMD offset
			tmpPos = headerStart;
			int version;
			switch (segmentType)
			{
			  case SEGMENT_MQPUT1_REPLY:
			  case SEGMENT_MQPUT_REPLY:
				if (segmentType == SEGMENT_MQPUT1_REPLY)
				{
				  version = dc.readI32(result, tmpPos + 4, swapBytes);
				  odSize = MQOD.getSize(env, version, 4);
				  tmpPos += odSize;
				}
				version = dc.readI32(result, tmpPos + 4, swapBytes);
				gmdSize = MQMD.getSize(env, version, 4);
				tmpPos += gmdSize;
				version = dc.readI32(result, tmpPos + 4, swapBytes);
				trailingDataSize = MQPMO.getSize(env, version, 4);
			  break;

			  case SEGMENT_MQGET_REPLY:
				version = dc.readI32(result, tmpPos + 4, swapBytes);
				gmdSize = MQMD.getSize(env, version, 4);
				tmpPos += gmdSize;
				version = dc.readI32(result, tmpPos + 4, swapBytes);
				trailingDataSize = MQGMO.getSize(env, version, 4);
			  break;
			}

			if (segmentType == SEGMENT_MQGET_REPLY)
			{
			  // Each XOR below covers size-8 bytes of a previous array starting at its index 8, so
			  // a size under 8 or above the stored array is refused.
			  checkSegmentBounds(gmdSize >= 8 && gmdSize <= previousGetMQMD.Length && trailingDataSize >= 8 && trailingDataSize <= previousMdGmo.Length && headerStart + odSize + gmdSize + trailingDataSize <= result.Length, 5);
			}
			else if (segmentType == SEGMENT_MQPUT_REPLY || segmentType == SEGMENT_MQPUT1_REPLY)
			{
			  checkSegmentBounds(odSize >= 0 && gmdSize >= 8 && gmdSize <= previousPutMQMD.Length && trailingDataSize >= 8 && trailingDataSize <= previousMdPmo.Length && headerStart + odSize + gmdSize + trailingDataSize <= result.Length, 6);
			}

			if (segmentType == SEGMENT_MQGET_REPLY || segmentType == SEGMENT_MQPUT_REPLY || segmentType == SEGMENT_MQPUT1_REPLY || segmentType == SEGMENT_ASYNC_MESSAGE)
			{

			  // A Initial segment WAS sent and thus it may be necessary to XOR
			  // the THIS data to the previous
			  if (pos != maxTxSize)
			  {
				if (segmentType == SEGMENT_MQGET_REPLY)
				{
				  // XOR each segment to the previous data, starting from the
				  // correct point.
				  //(8) offset to account for StrucId and Verion numbers
				  xorMsgSegment(previousGetMQMD, result, headerStart + odSize + 8, gmdSize - 8);
				  xorMsgSegment(previousMdGmo, result, headerStart + odSize + gmdSize + 8, trailingDataSize - 8);
				}
				else if (segmentType == SEGMENT_ASYNC_MESSAGE)
				{
				  //decompress async get message
				  compressedHeaderEnd = messageOffset + 54 + (((sbyte)result[messageOffset + 54] + 2) & ~3) + 2;
				  checkSegmentBounds(compressedHeaderEnd >= messageOffset && compressedHeaderEnd + 8 <= result.Length, 7);
				  // Async messages XOR only the MQMD, so no GMO copy is kept for them.
				  version = dc.readI32(result, compressedHeaderEnd + 4, swapBytes);
				  gmdSize = MQMD.getSize(env, version, 4);
				  checkSegmentBounds(gmdSize >= 8 && gmdSize <= previousAsyncMQMD.Length && compressedHeaderEnd + gmdSize <= result.Length, 8);
				  //XOR the header waiting in the buffer to the previous mqmd sent
				  xorMsgSegment(previousAsyncMQMD, result, compressedHeaderEnd + 8, gmdSize - 8);
				  //And as we do not XOR the mqgmo async doesnt need any previousMdGmo
				}
				else
				{
				  // XOR each segment to the previous data, starting from the
				  // correct point.
				  //(8) offset to account for StrucId and Verion numbers
				  xorMsgSegment(previousPutMQMD, result, headerStart + odSize + 8, gmdSize - 8);
				  xorMsgSegment(previousMdPmo, result, headerStart + odSize + gmdSize + 8, trailingDataSize - 8);
				}
			  }
			}

			// Remove compression indicaiton flag.
			if (tsh.getTshType() == TSH_TYPE_TSHM)
			{
			  // Clears bit 0x01 of the TSH flags byte (index 19 for TSHM, 11 otherwise). That is
			  // the same byte compressMsgSegment marks, so the rebuilt segment no longer claims a
			  // compressed header.
			  result[19] &= unchecked((byte)~0x01);
			}
			else
			{
			  result[11] &= unchecked((byte)~0x01);
			}
		  }
		  else
		  {
			// When the data-compressed bit (0x02) is set, the sender kept the 4-byte field even
			// though the header is raw. It is skipped, and pos is pulled back by its size so the
			// header in result is contiguous.
			int lengthFieldSize = 0;
			if ((tsh.getControlFlags2() & 2) == 2)
			{
			  lengthFieldSize = 4;
			}
			checkSegmentBounds(start + uptoDescrSize + lengthFieldSize <= buffer.Length, 9);

			Array.Copy(buffer, start + pos + lengthFieldSize, result, pos, uptoDescrSize - pos);
			pos = uptoDescrSize - lengthFieldSize;
		  }

		  // Copy to previous buffer

		  if (segmentType == SEGMENT_MQGET_REPLY && (controlFlags2 & 0x01) != 0)
		  {
			Array.Copy(result, headerStart + odSize, previousGetMQMD, 0, gmdSize);

			if (gmdSize < previousGetMQMD.Length)
			{
			  for (int i = gmdSize; i < previousGetMQMD.Length; i++)
			  {
				previousGetMQMD[i] = 0;
			  }
			}

			Array.Copy(result, headerStart + odSize + gmdSize, previousMdGmo, 0, trailingDataSize);

			if (trailingDataSize < previousMdGmo.Length)
			{
			  for (int i = trailingDataSize; i < previousMdGmo.Length; i++)
			  {
				previousMdGmo[i] = 0;
			  }
			}
		  }
		  else if ((segmentType == SEGMENT_MQPUT_REPLY || segmentType == SEGMENT_MQPUT1_REPLY) && (controlFlags2 & 0x01) != 0)
		  {
			Array.Copy(result, headerStart + odSize, previousPutMQMD, 0, gmdSize);

			if (gmdSize < previousPutMQMD.Length)
			{
			  for (int i = gmdSize; i < previousPutMQMD.Length; i++)
			  {
				previousPutMQMD[i] = 0;
			  }
			}

			Array.Copy(result, headerStart + odSize + gmdSize, previousMdPmo, 0, trailingDataSize);

			if (trailingDataSize < previousMdPmo.Length)
			{
			  for (int i = trailingDataSize; i < previousMdPmo.Length; i++)
			  {
				previousMdPmo[i] = 0;
			  }
			}
		  }
		  else if (segmentType == SEGMENT_ASYNC_MESSAGE && (controlFlags2 & 0x01) != 0)
		  {
			Array.Copy(result, compressedHeaderEnd, previousAsyncMQMD, 0, gmdSize);

			if (gmdSize < previousAsyncMQMD.Length)
			{
			  for (int i = gmdSize; i < previousAsyncMQMD.Length; i++)
			  {
				previousAsyncMQMD[i] = 0;
			  }
			}
		  }
		}

		// First segments of MQPUT and MQPUT1 replies stop after the header, so their data is not
		// decoded or copied here.
		if ((controlFlags1 & 0x10) == 0 || segmentType == SEGMENT_MQGET_REPLY || segmentType == SEGMENT_ASYNC_MESSAGE)
		{
		  // Decompress Message
		  if ((controlFlags2 & 0x02) != 0)
		  {
			try
			{
			  switch (msgCompP)
			  {
			  case COMPRESS_RLE:
				  // Encoded data runs from the header end to the end of the transmitted segment
				  // and is appended after the rebuilt header.
				  pos += decompressRLE(buffer, start + uptoDescrSize, bufferLength - uptoDescrSize, result, pos);
			  break; // End of Run Length Encoding

			  case COMPRESS_ZLIBFAST:
			  case COMPRESS_ZLIBHIGH:
				  pos += decompressZLIB(buffer, start + uptoDescrSize, bufferLength - uptoDescrSize, result, pos);
			  break; // End of ZLIB decompression
			  default:
				  Array.Copy(buffer, start + uptoDescrSize, result, pos, toCopy);
			  break;
			  }
			}
			catch (JmqiException e)
			{
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", e, 2);
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", e, 2);
			  throw e;
			}
			// Remove compression indicaiton flag.
			if (tsh.getTshType() == TSH_TYPE_TSHM)
			{
			  // The data is now plain, so bit 0x01 of the flags byte is cleared here as well.
			  result[19] &= unchecked((byte)~0x01);
			}
			else
			{
			  result[11] &= unchecked((byte)~0x01);
			}
		  }
		  else
		  {
			// Data that was sent uncompressed is copied unchanged after the header.
			Array.Copy(buffer, start + uptoDescrSize, result, pos, bufferLength - uptoDescrSize);
			pos += (bufferLength - uptoDescrSize);
		  }
		}

		// Set the buffer length
		{
		  // Stores the new segment length big-endian in TSH bytes 4 to 7. For example pos
		  // 0x00012345 is written as 00 01 23 45.
		  result[4] = (byte)(pos >> 24);
		  result[5] = (byte)(pos >> 16);
		  result[6] = (byte)(pos >> 8);
		  result[7] = (byte)(pos >> 0);
		}

		// Set up tsh
		tsh.setRfpBuffer(result);
		// result was built from index 0, so the TSH offset is reset to match.
		tsh.setRfpOffset(0);
		tsh.setTransLength(pos);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", result);
		return result;
	  }

	  /*
	   * This method compresses a single segment contained in the current tsh.
	   * Returns a compressed segment in a byte array.
	   */
	  public virtual byte[] compressMsgSegment(RfpTSH tsh, int curHdrCompP, int curMsgCompP, int maxTxSize, bool swap)
	  {
		// Builds the encoded segment in result and returns it with the TSH pointing at it and its
		// length updated. On a first segment the 4-byte field is written whenever any method is
		// requested, and it is removed at the end if neither header nor data ended up compressed.
		bool swapBytes = swap ? true : false;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressMsgSegment(RfpTSH,int,int,int,boolean)", tsh, Convert.ToInt32(curHdrCompP), Convert.ToInt32(curMsgCompP), Convert.ToInt32(maxTxSize), Convert.ToBoolean(swapBytes)); //$NON-NLS-1$

		// Get pointers

		JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
		// -1 means no method was chosen and counts as no compression.
		int hdrCompP = (curHdrCompP != -1 ? curHdrCompP : COMPRESS_NONE);
		int msgCompP = (curMsgCompP != -1 ? curMsgCompP : COMPRESS_NONE);

		int sizeOfNewBuffer;
		// Leaves room for the output to grow when compression does not pay off. For example a
		// maxTxSize of 10 gives 23 bytes and one of 100 gives 200.
		if (maxTxSize <= 12)
		{

		  sizeOfNewBuffer = maxTxSize + 13;}
		else
		{
		  sizeOfNewBuffer = maxTxSize * 2;}
		if (result == null || result.Length < sizeOfNewBuffer)
			result = new byte[sizeOfNewBuffer];

		byte[] buffer = tsh.getRfpBuffer();
		// Index of the TSH flags byte. Bit 0x04 marks that the 4-byte field is present, 0x01 a
		// compressed header and 0x02 compressed data.
		int flagsIndex = (tsh.getTshType() == TSH_TYPE_TSHM) ? 19 : 11;
		int bufferLength = tsh.getTransLength();
		// offset and headerEnd are indexes into the caller's buffer. Bytes 0 to offset are copied
		// unchanged, so result uses the same indexes.
		int offset = tsh.tshHdrSize() + tsh.getRfpOffset();
		int headerEnd = offset + 16;

		// Set up loop
		Array.Copy(buffer, 0, result, 0, offset);
		int gmdSize = 0;
		int pmdSize = 0;
		int odSize = 0;

		// Masking with 0xff turns the signed byte into 0..255, the same mapping as adding 256 on
		// the receive side.
		int segmentType = tsh.getSegmentType() & 0xff;
		int controlFlags = tsh.getControlFlags1() & 0xff;
		int pos;
		//If this is the first part of the message.
		if ((controlFlags & 0x10) != 0)
		{
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "In the first message segment", ""); //$NON-NLS-1$ //$NON-NLS-2$
		  offset += 16;
		  pos = offset;
		  Array.Copy(buffer, tsh.tshHdrSize(), result, tsh.tshHdrSize(), 16);
		  //Bits to use as flags later on if this is header compression.
		  if (hdrCompP != COMPRESS_NONE || msgCompP != COMPRESS_NONE)
		  {
			// The two length bytes are filled in later; the fourth byte tells the receiver the
			// data method.
			result[offset] = 0x00;
			result[offset + 1] = 0x00;
			result[offset + 2] = 0x00;
			result[offset + 3] = (byte)msgCompP;
			pos += 4;
			result[flagsIndex] |= 0x04;
		  }

		  //From the TSH we can tell that there are MQPMO, MQOD, MQMDs, and MQGMOS.
		  //These are what we need to xor to a previous value.
		  int mqmdoffset = offset;
		  int version;
		  switch (segmentType)
		  {
			// For MQCONN and MQOPEN the whole rest of the segment is treated as header.
			case SEGMENT_MQCONN:
			case SEGMENT_MQOPEN:
			  offset = bufferLength;
			  break;
			case SEGMENT_MQPUT1:
			case SEGMENT_MQPUT:
				// mqmdoffset always points at the version field of the next descriptor. After the
				// MQOD it is moved back by 4 so the general +4 lands on the MQMD version, and
				// after the MQMD it lands on the options version.
				if (segmentType == SEGMENT_MQPUT1)
				{
				  mqmdoffset += 4;
				  version = dc.readI32(buffer, mqmdoffset, swapBytes);
				  odSize = MQOD.getSize(env, version, 4);
				  offset += odSize;
				  mqmdoffset += odSize - 4;
				}
				mqmdoffset += 4;
				version = dc.readI32(buffer, mqmdoffset, swapBytes);
				gmdSize = MQMD.getSize(env, version, 4);
				offset += gmdSize;
				mqmdoffset += gmdSize;
				version = dc.readI32(buffer, mqmdoffset, swapBytes);
				pmdSize = MQPMO.getSize(env, version, 4);
				offset += pmdSize;
			  break;
			case SEGMENT_MQGET:
			  mqmdoffset += 4;
			  version = dc.readI32(buffer, mqmdoffset, swapBytes);
			  gmdSize = MQMD.getSize(env, version, 4);
			  offset += gmdSize;
			  mqmdoffset += gmdSize;
			  version = dc.readI32(buffer, mqmdoffset, swapBytes);
			  pmdSize = MQGMO.getSize(env, version, 4);
			  offset += pmdSize;
			  break;
		  }

		  if (segmentType == SEGMENT_MQGET || segmentType == SEGMENT_MQPUT || segmentType == SEGMENT_MQPUT1)
		  {
			// When at least 4 bytes follow the descriptors, those 4 bytes are counted as header
			// too.
			if ((bufferLength - offset) >= 4)
			{
			  offset += 4; // round up
			}
		  }

		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Header length is: ", Convert.ToString(offset));

		  //Locally store mqmd and mqgmo information for XORing in future.
		  byte[] mqmd = new byte[gmdSize];
		  byte[] mqmdgmopmo = new byte[pmdSize];

		  if (hdrCompP == COMPRESS_SYSTEM)
		  {
			if (segmentType == SEGMENT_MQGET || segmentType == SEGMENT_MQPUT || segmentType == SEGMENT_MQPUT1)
			{
			  Array.Copy(buffer, headerEnd + odSize, mqmd, 0, gmdSize);
			  Array.Copy(buffer, headerEnd + odSize + gmdSize, mqmdgmopmo, 0, pmdSize);
			  // The XOR is done in place in the caller's buffer, so the RLE below encodes the
			  // differences. Fields that match the last call turn into zero runs.
			  if (bufferLength >= offset)
			  {
				// XOR each segment to the previous data, starting from the
				// correct point.
				// (8) offset to account for StrucId and Verion numbers
				if (segmentType == SEGMENT_MQGET)
				{
				  xorMsgSegment(previousGetMQMD, buffer, headerEnd + odSize + 8, gmdSize - 8);
				  xorMsgSegment(previousMdGmo, buffer, headerEnd + odSize + gmdSize + 8, pmdSize - 8);
				}
				else
				{
				  xorMsgSegment(previousPutMQMD, buffer, headerEnd + odSize + 8, gmdSize - 8);
				  xorMsgSegment(previousMdPmo, buffer, headerEnd + odSize + gmdSize + 8, pmdSize - 8);
				}
			  }
			}

			// Keeps the header end within the segment, because MQCONN and MQOPEN set it to the
			// whole segment length.
			if (offset > bufferLength)
			{
			  offset = bufferLength;
			}

			// Encodes from headerEnd (pos-4 in buffer) to the header end and writes after the
			// field in result.
			pos += compressRLE(buffer, pos - 4, offset - pos + 4, result, pos);

			// if this has made the header longer, then undo it all and just store the raw data
			if (pos >= offset)
			{
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Compression increases header length - undoing", ""); //$NON-NLS-1$ //$NON-NLS-2$
			  Array.Copy(mqmd, 0, buffer, headerEnd + odSize, gmdSize);
			  Array.Copy(mqmdgmopmo, 0, buffer, headerEnd + odSize + gmdSize, pmdSize);
			  Array.Copy(buffer, headerEnd, result, headerEnd + 4, offset - headerEnd);
			  pos = offset + 4;
			}
			else
			{
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Header compression completed", ""); //$NON-NLS-1$ //$NON-NLS-2$
			  // The header is kept compressed, so the plain descriptors are recorded for the next
			  // XOR and their unused tail is zeroed.
			  result[flagsIndex] |= 0x01;
			  if (segmentType == SEGMENT_MQGET)
			  {
				Array.Copy(mqmd, 0, previousGetMQMD, 0, gmdSize);

				if (gmdSize < previousGetMQMD.Length)
				{
				  for (int i = gmdSize; i < previousGetMQMD.Length; i++)
				  {
					previousGetMQMD[i] = 0;
				  }
				}

				Array.Copy(mqmdgmopmo, 0, previousMdGmo, 0, pmdSize);

				if (pmdSize < previousMdGmo.Length)
				{
				  for (int i = pmdSize; i < previousMdGmo.Length; i++)
				  {
					previousMdGmo[i] = 0;
				  }
				}
			  }
			  else if (segmentType == SEGMENT_MQPUT || segmentType == SEGMENT_MQPUT1)
			  {
				Array.Copy(mqmd, 0, previousPutMQMD, 0, gmdSize);

				if (gmdSize < previousPutMQMD.Length)
				{
				  for (int i = gmdSize; i < previousPutMQMD.Length; i++)
				  {
					previousPutMQMD[i] = 0;
				  }
				}

				Array.Copy(mqmdgmopmo, 0, previousMdPmo, 0, pmdSize);

				if (pmdSize < previousMdPmo.Length)
				{
				  for (int i = pmdSize; i < previousMdPmo.Length; i++)
				  {
					previousMdPmo[i] = 0;
				  }
				}
			  }
			}
		  }
		  else
		  {
			// Copies the raw header 4 bytes further on than in the source, leaving room for the
			// field. pos then points just past the header in result.
			Array.Copy(buffer, pos - 4, result, pos, offset - pos + 4);
			pos = offset + 4;
		  }
		}
		else
		{
		  // Later segments have no field, so data follows the TSH header directly.
		  pos = offset;
		}

		// TSHM headers store the length minus 8, and decompressMsgSegment adds the 8 back. For
		// example pos 300 on a TSHM is sent as 292, bytes 0x01 0x24.
		int headerLength = (tsh.getTshType() == TSH_TYPE_TSHM) ? pos - 8 : pos;
		result[headerEnd] = (byte)(headerLength >> 8);
		result[headerEnd + 1] = (byte)(headerLength >> 0);

		// Compress Message
		if (segmentType == SEGMENT_MQPUT || segmentType == SEGMENT_MQPUT1 || segmentType == SEGMENT_MQGET || segmentType == SEGMENT_MQOPEN)
		{
		  if (msgCompP != COMPRESS_NONE)
		  {
			// With no bytes after the header, no data is written and the compressed bit stays
			// clear.
			if (bufferLength - offset > 0)
			{
			  int tmpPos = 0;
			  switch (msgCompP)
			  {
				case COMPRESS_RLE:
				  tmpPos = compressRLE(buffer, offset, bufferLength - offset, result, pos);
				  break;
				  // End of Run Length Encoding

				case COMPRESS_ZLIBFAST:
				case COMPRESS_ZLIBHIGH:
				  tmpPos = compressZLIB(buffer, offset, bufferLength - offset, result, pos);
				  break;
				  // End of ZLIB compression
			  }

			  int posDiff;
			  // Without header compression, the 4-byte field exists only because of data
			  // compression, so its size is charged to the data result.
			  if (hdrCompP == COMPRESS_NONE)
			  {
				posDiff = tmpPos + 4;
			  }
			  else
			  {
				posDiff = tmpPos;
			  }

			  // Compressed data is kept only if it is shorter than the raw bytes; otherwise the
			  // raw bytes are copied, and the receiver relies on bit 0x02 being clear to copy them
			  // back as they are.
			  if (posDiff < bufferLength - offset)
			  {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Message compression completed", "");
				result[flagsIndex] |= 0x02;
				pos += tmpPos;
			  }
			  else
			  {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Message compression increases length - undoing", "");
				Array.Copy(buffer, offset, result, pos, bufferLength - offset);
				pos += (bufferLength - offset);
			  }
			}
		  }
		  else
		  {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
			  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "No Message Compression", "");
			  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "bytesToSend = ", Convert.ToString(bufferLength));
			  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "headerLen = ", Convert.ToString(offset));
			}

			if (bufferLength > offset)
			{
			  Array.Copy(buffer, offset, result, pos, bufferLength - offset);
			  pos += (bufferLength - offset);
			}
		  }
		}

		// Was the whole preceding segment compressed?
		bool isNotHdrCompressed = ((result[flagsIndex] & 0x01) == 0) ? true : false;
		bool isNotMsgCompressed = ((result[flagsIndex] & 0x02) == 0) ? true : false;

		// If nothing useful occurred, undo header length change
		if ((controlFlags & 0x10) != 0)
		{
		  if (hdrCompP != COMPRESS_NONE || msgCompP != COMPRESS_NONE)
		  {
			if (isNotHdrCompressed && isNotMsgCompressed)
			{
			  // Neither part was compressed, so everything after headerEnd is moved down 4 bytes
			  // to drop the field, and bit 0x04 is cleared. The segment goes out with no field, as
			  // if no method had been asked for.
			  for (int i = headerEnd; i < result.Length - 4; i++)
			  {
				result[i] = result[i + 4];
			  }
			  pos += -4;
			  result[flagsIndex] &= unchecked((byte)~0x04);
			}
		  }
		}

		// Set length of buffer
		int messageLength = pos;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Segment length after compression: ", Convert.ToString(pos));
		{
		  // Writes the final length big-endian into TSH bytes 4 to 7, the same field
		  // decompressMsgSegment rewrites.
		  result[4] = (byte)(messageLength >> 24);
		  result[5] = (byte)(messageLength >> 16);
		  result[6] = (byte)(messageLength >> 8);
		  result[7] = (byte)(messageLength >> 0);
		}

		tsh.setRfpBuffer(result);
		tsh.setTransLength(messageLength);
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.data(this, "compressMsgSegment(RfpTSH,int,int,int,boolean)", "Header length after compression: ", Convert.ToString(pos));
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressMsgSegment(RfpTSH,int,int,int,boolean)", result);
		return result;
	  }

	  /*
	   * Rejects a received segment whose lengths or offsets do not fit the buffers.
	   */
	  private void checkSegmentBounds(bool withinBounds, int probeId)
	  {
		// Only decompressMsgSegment calls this, which is why the trace names that method. probeId
		// tells the checks apart in trace.
		if (!withinBounds)
		{
		  JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, null);
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressMsgSegment(RfpTSH,int,int,boolean)", jmqiex, probeId);
		  throw jmqiex;
		}
	  }

	  /*
	   * XOR two sections of data.
	   */
	  public virtual void xorMsgSegment(byte[] segmentP, byte[] toXOr, int start, int len)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "xorMsgSegment(byte [ ],byte [ ],int,int)", segmentP, toXOr, Convert.ToInt32(start), Convert.ToInt32(len));
		// Byte i of toXOr is XORed with segmentP[i-start+8]. The previous arrays hold whole
		// descriptors from their StrucId while start points 8 bytes into the descriptor, so
		// matching fields line up. XOR undoes itself, so applying the same previous copy again
		// gives back the original bytes.
		byte[] buffer = (segmentP == null) ? new byte[len] : segmentP;

		for (int i = start; i < (len + start); i++)
		{
		  toXOr[i] ^= buffer[((i - start)) + 8];
		}

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "xorMsgSegment(byte [ ],byte [ ],int,int)");
	  }

	  /*
	   * This method provides compression using the Run Length Encoding method.
	   * It requires the buffer to be compresssed, the start position and length, plus
	   * the buffer to compress into and the offset into this buffer. It returns the number
	   * of bytes used within the compressed buffer.
	   */

	  public virtual int compressRLE(byte[] uncompressedBuffer, int startPos, int len, byte[] compressedBuffer, int offset)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressRLE(byte [ ],int,int,byte [ ],int)", uncompressedBuffer, Convert.ToInt32(startPos), Convert.ToInt32(len), compressedBuffer, Convert.ToInt32(offset));
		// Output format: a run of 4 to 255 equal bytes becomes escape, byte, count; an escape byte
		// is written twice; every other byte is copied as is. Runs are found by comparing current
		// with next, so the final byte is written when pos reaches the last input index. For
		// example seven 0x00 bytes give AB 00 07, and 41 41 42 stays 41 41 42.
		int index = offset;
		int repeats = 1;
		int current = uncompressedBuffer[startPos];
		for (int pos = startPos + 1; pos < startPos + len; pos++)
		{
		  int next = uncompressedBuffer[pos];
		  // Escape bytes are never run-encoded; each one is doubled, whatever follows it.
		  if (current == ESCAPECHAR)
		  {
			// write the escape char to mark an escaped escape
			compressedBuffer[index++] = ESCAPECHAR; //$NON-NLS-1$
			if ((compressedBuffer.Length - index) >= 1)
			{
			  // write the escape char to mark an escaped escape
			  compressedBuffer[index++] = ESCAPECHAR; //$NON-NLS-1$
			}
		  }
		  else if (current == next && repeats < 255 && (len + startPos - pos) > 1)
		  {
			repeats++;
		  }
		  else
		  {
			// Runs shorter than 4 are copied out as is, because the 3-byte escape form would not
			// save space.
			if (repeats >= 4)
			{
			  if ((compressedBuffer.Length - index) >= 3)
			  {
				// If the last input byte continues the run, it is counted in and pos is moved past
				// it so the final-byte write below does not add it again.
				if ((len + startPos - pos) == 1 && current == next)
				{
				  repeats++;
				  pos++;
				}
				compressedBuffer[index++] = ESCAPECHAR; //$NON-NLS-1$
				compressedBuffer[index++] = (byte)current;
				compressedBuffer[index++] = (byte)repeats;
			  }
			}
			else if ((compressedBuffer.Length - index) >= repeats)
			{
			  for (int i = 0; i < repeats; i++)
			  {
				compressedBuffer[index++] = (byte)current;
			  }
			}
			repeats = 1;
		  }
		  current = next;
		  // On reaching the last input byte it is written now, since the loop will not visit it as
		  // current, and doubled if it is the escape byte.
		  if ((len + startPos - pos) == 1 && (compressedBuffer.Length - index) >= 1)
		  {
			compressedBuffer[index++] = (byte)next;
			if (next == ESCAPECHAR && (compressedBuffer.Length - index) >= 1)
			{
			  compressedBuffer[index++] = (byte)next;
			}
		  }
		}

		int result = index - offset;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressRLE(byte [ ],int,int,byte [ ],int)", Convert.ToInt32(result));
		return result;
	  }

	  /*
	   * This method provides compression using the ZLIB method. This method is different
	   * from the RLE method in that is a library called. It requires the buffer to be
	   * compresssed, the start position and length, plus the buffer to compress into and
	   * the offset into this buffer. It returns the number of bytes used within the
	   * compressed buffer.
	   */
	  public virtual int compressZLIB(byte[] uncompressedBuffer, int startPos, int len, byte[] compressedBuffer, int offset)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressZLIB(byte [ ],int,int,byte [ ],int)", uncompressedBuffer, Convert.ToInt32(startPos), Convert.ToInt32(len), compressedBuffer, Convert.ToInt32(offset));
		// Each call compresses the whole input as one finished stream and then resets, so no state
		// is carried into the next segment.
		compressor.setInput(uncompressedBuffer, startPos, len);
		compressor.finish();
		// The output space is everything left in compressedBuffer after offset; the return value
		// is the number of bytes deflate placed there.
		int result = compressor.deflate(compressedBuffer, offset, compressedBuffer.Length - offset);
		compressor.reset();

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "compressZLIB(byte [ ],int,int,byte [ ],int)", Convert.ToInt32(result));
		return result;
	  }

	  /*
	   * This method provides decompression using the Run Length Encoding method.
	   * It requires the buffer to be decompresssed, the start position and length, plus
	   * the buffer to decompress into and the offset into this buffer. It returns the number
	   * of bytes used within the decompressed buffer.
	   */
	  public virtual int decompressRLE(byte[] compressedBuffer, int startPos, int len, byte[] decompressedBuffer, int offset)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", compressedBuffer, Convert.ToInt32(startPos), Convert.ToInt32(len), decompressedBuffer, Convert.ToInt32(offset)); //$NON-NLS-1$
		// Reverses compressRLE with a one-byte lookahead. processingEsc means current is a run
		// byte and next is its count. foundEsc makes the second byte of a doubled escape get
		// skipped. For example AB 00 07 puts seven 0x00 bytes in the output. Any write that would
		// pass the end of decompressedBuffer throws MQRC_BUFFER_LENGTH_ERROR after an FFST.
		int index = offset;
		int current = compressedBuffer[startPos];
		bool processingEsc = false;
		bool foundEsc = false;

		for (int pos = startPos + 1; pos < startPos + len; pos++)
		{
		  int next = compressedBuffer[pos];
		  if (processingEsc) //$NON-NLS-1$
		  {
			// The count byte gives the run length, 0 to 255.
			int repeats = next;
			if (repeats < 0) // is byte representation in twos complement?
			  repeats += 256;
			int c = current;
			if ((decompressedBuffer.Length - index) >= repeats)
			{
			  for (int j = 0; j < repeats; j++)
			  {
				decompressedBuffer[index++] = (byte)c;
			  }
			  // Moves past the count byte. If that lands on the last input byte, the byte is
			  // written now because the loop will end before handling it.
			  pos++;

			  if ((compressedBuffer.Length - pos) >= 1)
			  {
				next = compressedBuffer[pos];
				if ((len + startPos - pos) == 1)
				{
				  decompressedBuffer[index++] = (byte)next;
				}
			  }
			}
			else
			{
			  HashMap debugInfo = new HashMap();
			  debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
			  debugInfo.put("decompressedIndex", Convert.ToInt32(index)); //$NON-NLS-1$
			  debugInfo.put("repeats", Convert.ToInt32(repeats)); //$NON-NLS-1$
			  debugInfo.put("Description", "Provided buffer too small"); //$NON-NLS-1$ //$NON-NLS-2$
			  com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressRLE(byte [ ],int,int,byte [ ],int)", "01", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$

			  JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_BUFFER_LENGTH_ERROR, null);
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", jmqiex, 1);
			  throw jmqiex;
			}
			processingEsc = false;
		  }
		  else
		  {
			if (current == ESCAPECHAR)
			{
			  if (!foundEsc)
			  {
				// Two escapes in a row decode to one literal escape, and foundEsc makes the next
				// pass ignore the second one.
				if (next == ESCAPECHAR)
				{
				  if ((decompressedBuffer.Length - index) >= 1)
				  {
					decompressedBuffer[index++] = ESCAPECHAR; //$NON-NLS-1$
					foundEsc = true;
				  }
				  else
				  {
					HashMap debugInfo = new HashMap();
					debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
					debugInfo.put("decompressedIndex", Convert.ToInt32(index)); //$NON-NLS-1$
					debugInfo.put("Description", "Provided buffer too small"); //$NON-NLS-1$ //$NON-NLS-2$
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressRLE(byte [ ],int,int,byte [ ],int)", "02", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$
					JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_BUFFER_LENGTH_ERROR, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					  com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", jmqiex, 2);
					throw jmqiex;
				  }
				}
				else
				  processingEsc = true;
			  }
			  else
				foundEsc = false;
			}
			else if ((decompressedBuffer.Length - index) >= 1)
			{
			  decompressedBuffer[index++] = (byte)current;
			  // The last input byte is written here, because the loop ends once it becomes next.
			  if ((len + startPos - pos) == 1 && !foundEsc)
			  {
				if ((decompressedBuffer.Length - index) >= 1)
				{
				  decompressedBuffer[index++] = (byte)next;
				}
				else
				{
				  HashMap debugInfo = new HashMap();
				  debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
				  debugInfo.put("decompressedIndex", Convert.ToInt32(index)); //$NON-NLS-1$
				  debugInfo.put("Description", "Provided buffer too small"); //$NON-NLS-1$ //$NON-NLS-2$
				  com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressRLE(byte [ ],int,int,byte [ ],int)", "03", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$
				  JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_BUFFER_LENGTH_ERROR, null);
				  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", jmqiex, 3);
				  throw jmqiex;
				}
			  }
			}
			else
			{
			  HashMap debugInfo = new HashMap();
			  debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
			  debugInfo.put("decompressedIndex", Convert.ToInt32(index)); //$NON-NLS-1$
			  debugInfo.put("Description", "Provided buffer too small"); //$NON-NLS-1$ //$NON-NLS-2$
			  com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressRLE(byte [ ],int,int,byte [ ],int)", "04", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$
			  JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_BUFFER_LENGTH_ERROR, null);
			  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", jmqiex, 4);
			  throw jmqiex;
			}
		  }
		  current = next;
		}

		int result = index - offset;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressRLE(byte [ ],int,int,byte [ ],int)", Convert.ToInt32(result));
		return result;
	  }

	  //end method decompressRLE

	  /*
	   * This method provides decompression using the ZLIB method. It requires the buffer
	   * to be decompresssed, the start position and length, plus the buffer to decompress
	   * into and the offset into this buffer. It returns the number of bytes used within
	   * the decompressed buffer.
	   */
	  public virtual int decompressZLIB(byte[] compressedBuffer, int startPos, int len, byte[] decompressedBuffer, int offset)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressZLIB(byte [ ],int,int,byte [ ],int)", compressedBuffer, Convert.ToInt32(startPos), Convert.ToInt32(len), decompressedBuffer, Convert.ToInt32(offset));
		// Inflate writes into whatever space is left in decompressedBuffer after offset.
		decompressor.setInput(compressedBuffer, startPos, len);

		try
		{
		  int result = decompressor.inflate(decompressedBuffer, offset, decompressedBuffer.Length - offset);
		  // Not being finished means the stream did not end within the available output, so the
		  // segment is rejected rather than returned partly decoded.
		  if (!decompressor.finished())
		  {
			HashMap debugInfo = new HashMap();
			debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
			debugInfo.put("Description", "Provided buffer too small"); //$NON-NLS-1$ //$NON-NLS-2$
			com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressZLIB(byte [ ],int,int,byte [ ],int)", "01", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$
			JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_BUFFER_LENGTH_ERROR, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			  com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressZLIB(byte [ ],int,int,byte [ ],int)", jmqiex, 1);
			throw jmqiex;
		  }
		  // Reset only after a full stream, so the Inflater starts fresh for the next segment.
		  decompressor.reset();
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressZLIB(byte [ ],int,int,byte [ ],int)", Convert.ToInt32(result));
		  return result;
		}
		catch (java.util.zip.DataFormatException e)
		{
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressZLIB(byte [ ],int,int,byte [ ],int)", e);
		  HashMap debugInfo = new HashMap();
		  debugInfo.put("decompressedBuffer.length", Convert.ToInt32(decompressedBuffer.Length)); //$NON-NLS-1$
		  debugInfo.put("Exception message", e.getMessage());
		  debugInfo.put("Description", "DataFormatException"); //$NON-NLS-1$ //$NON-NLS-2$
		  com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decompressZLIB(byte [ ],int,int,byte [ ],int)", "02", debugInfo, null); //$NON-NLS-1$ //$NON-NLS-2$

		  // Malformed ZLIB input becomes MQRC_UNEXPECTED_ERROR, with the original exception
		  // attached as the cause.
		  JmqiException jmqiex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, e);
		  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteCompressor", "decompressZLIB(byte [ ],int,int,byte [ ],int)", jmqiex, 2);
		  throw jmqiex;
		}
	  }
	}
}
