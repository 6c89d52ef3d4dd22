using System;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// <font color=red><b>NOT A SUPPORTED API</b></font>
	/// <p>
	/// This "bare bones" implementation of the SegmentReader uses an embedded
	/// InputStream as the transport.  There is no headings processing and no copying
	/// of data.  This is the "benchmark" that can be used for performance testing,
	/// and the basis for more full featured implementations.  Being the simplest
	/// of the SegmentReader implementations, it is a great starting point for anyone
	/// wanting to implement a transport of its own.
	/// <p>
	/// Since this implementation does not copy the incoming data, it is the 
	/// recipient's responsibility not to use the <code>byte[]</code> 
	/// once it is passed to the <code>get</code> method.  For efficiency, 
	/// this implementation re-uses the given <code>byte[]</code>, passing it 
	/// back for each segment.
	/// </summary>
	/// 
	public class SimplestSegmentReader :  SegmentReader
										 ,com.ibm.disthub2.spi.LogConstants
										 ,com.ibm.disthub2.spi.BuildConstants
										 ,com.ibm.disthub2.spi.ExceptionConstants
	{
	
	private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
	
	/// <summary>   Debug Object 
	/// </summary>
	private static com.ibm.disthub2.impl.client.DebugObject debug;
	
	//
	// These are the private variables for the simplest implementation
	//
	private const int SEG_HDR_SIZE = 6;
	
    /// <summary>   The intput stream.
	/// 	<p>
	/// 	This member variable is used in read operations.
	/// </summary>
	internal java.io.InputStream ins;
	
	/// <summary>   A buffer to hold segment headers as they are read in.  Since
	/// the header has a fixed length, a fixed-length buffer is allocated. </summary>
	internal byte[] segHdr = new byte[SEG_HDR_SIZE];
	
    /// <summary>   This holds the buffer until it is replaced.
	/// </summary>
	internal byte[] b = null;
	
	/// <summary> The basic constructor.</summary>
	/// <param name="is">  an <code>InputStream</code> that of which the SegmentReader
	/// assumes full ownership.  The <code>InputStream</code> may be buffered or not;
	/// it is the SegmentReader's choice.
	/// </param>
	/// 
	/// <param name="i">   the segment payload for the transport.
	/// </param>
	/// 
	public SimplestSegmentReader(java.io.InputStream @is, int i)
	{
		if (SimplestSegmentReader.debug.debugIt(32))
		{
			SimplestSegmentReader.debug.debug(-165922073994779L, "SimplestSegmentReader", @is, new java.lang.Integer(i));
		} // end if
		// The reader takes ownership of the stream, and close will close it.
		ins = @is;
		segpay = i;
		
		if (SimplestSegmentReader.debug.debugIt(64))
		{
			SimplestSegmentReader.debug.debug(-142394261359015L, "SimplestSegmentReader");
		} // end if
	}
	
	/// <summary>
	/// Fills a[c] through a[c+d-1] from the stream or throws EOFException; when d is zero, nothing
	/// is read.
	/// </summary>
	private void  readFully(byte[] a, int c, int d)
	{
        if (SimplestSegmentReader.debug.debugIt(32))
		{
			SimplestSegmentReader.debug.debug(-165922073994779L, "readFully", a, new java.lang.Integer(c), new java.lang.Integer(d));
		}
		// InputStream.read may return fewer bytes than asked, so the loop continues until d bytes
		// have arrived; a negative count means end of stream.
		while (d > 0)
		{
			int len = ins.read(a, c, d);
			
			if (len < 0)
			{
				System.String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(957449877, null);
				{
					throw new java.io.EOFException(reason);
				}
			}
			c += len;
			d -= len;
		} // end while
		
		if (SimplestSegmentReader.debug.debugIt(64))
		{
			SimplestSegmentReader.debug.debug(-142394261359015L, "readFully");
		} // end if
	}
	
	/// <summary> The basic constructor.  For this implementation, the basic constructor
	/// defaults the payload to 100 </summary>
	/// <param name="is">  an <code>InputStream</code> that of which the SegmentReader
	/// assumes full ownership.
	/// 
	/// </param>
	public SimplestSegmentReader(java.io.InputStream @is):this(@is, 100)
	{
		
	}
	
	/// <summary> This method prepares the <code>SegmentReader</code> to receive the
	/// byte array that will be used to read in the next segment.
	/// 
	/// Like the JDK's native non-blocking I/O, this mechanism help separate
	/// buffer management from the transport.
	/// 
	/// After this method is called, the transport will put data into the byte[].
	/// As long as the transport makes its own copies of the data, this byte[]
	/// can be reused by the recipient transport when get(void) is called.
	/// 
	/// For zero-copy transports, the byte[] should be preserved, and a new
	/// one passed in each call.
	/// 
	/// When get(void) is called (from within the transports own thread), then
	/// its up to the transport to deliver the data (when it is available) into
	/// the byte[].
	/// </summary>
	/// <param name="barr">an array which is to be filled by the data read in from the
	/// transport.
	///
	/// </param>
	public override void  prepGet(byte[] barr)
	{
        if (SimplestSegmentReader.debug.debugIt(32))
		{
			SimplestSegmentReader.debug.debug(-165922073994779L, "prepGet", barr);
		}
		// The array is only stored; get uses it when it is big enough, so the caller must not
		// touch it until get returns.
		b = barr;
		
		if (SimplestSegmentReader.debug.debugIt(64))
		{
			SimplestSegmentReader.debug.debug(-142394261359015L, "prepGet");
		} // end if
	}
	
	/// <summary> This method reads a segment of <code>byte[]</code> from its transport and returns
	/// it to the caller.  The returned array holds the segment heading
	/// followed by the segment data; it is the array given to prepGet
	/// when that is large enough, otherwise a newly allocated one.
	///
	/// </summary>
	/// <returns>an array containing the contents of the next segment received from the
	/// transport.  If the transport is exausted and no more segments are
	/// coming, then a <code>null</code> <code>byte[]</code> is returned.
	/// 
	/// </returns>
	/// <exception cref="IOException">
	/// if there is an I/O error while reading
	/// a segment or if the SegmentReader is not in a
	/// proper state to read a segment or if the segment
	/// header's magic word is not as expected. 
	/// </exception>
	public override byte[] get()
	{
        if (SimplestSegmentReader.debug.debugIt(32))
		{
			SimplestSegmentReader.debug.debug(-165922073994779L, "get");
		}
		// Read the segment heading, which tells us how much data to
		// read.  Leaves the input stream positioned at the start of
		// the segment data.
		try
		{
			// An end of stream here, before a new segment starts, is a normal end and makes get
			// return null rather than throw.
			readFully(segHdr, 0, SEG_HDR_SIZE);
		}
		catch (java.io.EOFException)
		{
			if (SimplestSegmentReader.debug.debugIt(64))
			{
				SimplestSegmentReader.debug.debug(-142394261359015L, "get", null);
			} // end if
			return null;
		}
		
		// A magic of zero turns off the check, so any first two header bytes are accepted.
		if (magic != 0)
		{
			// The two leading header bytes are combined big-endian into a 16-bit value, so bytes
			// 0x12 and 0x34 give 0x1234; the unchecked cast keeps the low 16 bits when the top bit
			// is set.
			short magicIn = unchecked((short) ((segHdr[0] << 8) + segHdr[1]));
			
			if (magicIn != magic)
			{
				System.String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(817859573, new System.Object[]{java.lang.Integer.toHexString(magicIn), java.lang.Integer.toHexString(magic) });
				{
					throw new java.io.IOException(reason);
				}
			}
		}
		
		// Bytes 2 to 5 hold the data length, most significant byte first; for example 00 00 01 00
		// gives 256.
		int datalen = unchecked((segHdr[2] << 24) + (segHdr[3] << 16) + (segHdr[4] << 8) + segHdr[5]);
		
		// A negative length is rejected along with one above segmax, so the buffer size below can
		// never be negative or too large.
		if (datalen > segmax || datalen < 0)
		{
			SegmentLengthException sle = new SegmentLengthException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(178920668, new System.Object[]{new java.lang.Integer(datalen), new java.lang.Integer(segmax)}));
			
			sle.setSegmentSize(datalen);
			sle.setSegmentMaximum(segmax);
			throw sle;
		}
		
		//Grow the buffer, if necessary.
		if (b == null || b.Length < datalen + SEG_HDR_SIZE)
		{
			b = new byte[datalen + SEG_HDR_SIZE];
		}
		
		// The header is copied to the front because callers receive the header followed by the
		// data in the same array.
		Array.Copy(segHdr, 0, b, 0, SEG_HDR_SIZE);
		
		//Read the data into the buffer.
		
		try
		{
			readFully(b, SEG_HDR_SIZE, datalen);
		}
		catch (java.io.EOFException e)
		{
			System.String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(769495761, new System.Object[]{e});
			{
				throw new java.io.IOException(reason);
			}
		}
        if (SimplestSegmentReader.debug.debugIt(64))
		{
			SimplestSegmentReader.debug.debug(-142394261359015L, "get", b);
		} // end if
		
		return b;
	}
	
	/// <summary> This method closes the underyling <code>InputStream</code> being used.
	/// The <code>InputStream</code> that were passed in the constructor are closed.
	/// In theory, this has the effect of aborting the pending read, but there's
	/// not enough information in the always-run specification for you to count
	/// on it.
	/// <p>
	/// This code itself cannot time out. If the underlying input
	/// stream is TCP based and the connection is blocked waiting
	/// for a receiver, it will wait indefinitely.
	/// </p>
	///
	/// </summary>
	public override void  close()
	{
        if (SimplestSegmentReader.debug.debugIt(32))
		{
			SimplestSegmentReader.debug.debug(-165922073994779L, "close");
		}
		// b is cleared after the stream is closed, so a later get without a new prepGet allocates
		// a fresh buffer.
		ins.close();
		b = null;
		
		if (SimplestSegmentReader.debug.debugIt(64))
		{
			SimplestSegmentReader.debug.debug(-142394261359015L, "close");
		} // end if
		return ;
	}
	static SimplestSegmentReader()
	{
		// Runs the SegmentReader class setup before this class sets up its debug object.
		SegmentReader.rq();
		debug = new com.ibm.disthub2.impl.client.DebugObject("SimplestSegmentReader");
    }
	}
}
