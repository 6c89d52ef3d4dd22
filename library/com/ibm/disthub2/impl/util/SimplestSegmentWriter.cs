using System;

using com.ibm.disthub2.impl.formats;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// <font color=red><b>NOT A SUPPORTED API</b></font>
	/// <p>
	/// This "bare bones" implementation of the SegmentWriter uses an embedded
	/// OutputStream as the transport.  There is no headings processing and no copying
	/// of data.  This is the "benchmark" that can be used for performance testing,
	/// and the basis for more full featured implementations.  Being the simplest
	/// of the SegmentWriter implementations, it is a great starting point for anyone
	/// wanting to implement a transport of its own.
	/// </summary>
	public class SimplestSegmentWriter :  SegmentWriter
										 ,com.ibm.disthub2.spi.LogConstants
										 ,com.ibm.disthub2.spi.BuildConstants
	{
	
	private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
	
	/// <summary>   Debug Object 
	/// </summary>
	private static com.ibm.disthub2.impl.client.DebugObject debug;
	
	/// <summary>   The underlying <code>OutputStream</code>.
	/// 	<p>
	/// 	This member variable is used in write operations.
	/// </summary>
	internal java.io.OutputStream ous;
	
	/// <summary>   This holds the last array passed to put. </summary>
	internal byte[] b = null;
	
	/// <summary> The basic constructor.</summary>
	/// <param name="os">  an <code>OutputStream</code> that of which the <code>SegmentWriter</code>
	/// assumes full ownership.  The <code>OutputStream</code> may be buffered
	/// or not; this is the choice of the <code>SegmentWriter</code>.
	/// </param>
	public SimplestSegmentWriter(java.io.OutputStream os)
	{
		if (SimplestSegmentWriter.debug.debugIt(32))
		{
			SimplestSegmentWriter.debug.debug(-165922073994779L, "SimplestSegmentWriter", os);
		} // end if
		ous = os;
		
		if (SimplestSegmentWriter.debug.debugIt(64))
		{
			SimplestSegmentWriter.debug.debug(-142394261359015L, "SimplestSegmentWriter");
		} // end if
	}
	
	/// <summary> This method prepares the <code>SegmentWriter</code> for the
	/// next segment.
	/// 
	/// Like the JDK's native non-blocking I/O, this method helps separate
	/// buffer management from the transport.
	///
	/// This implementation allocates nothing; it returns the array last
	/// passed to put(byte[], int, int), or null if there is none.
	///
	/// </summary>
	/// <returns>the array last written, or null.
	/// </returns>
	/// <exception cref="IOException">
	/// if there is an I/O error while 
	/// preparing or if the <code>SegmentWriter</code> is not in the proper state
	/// for preparation</exception>
	public override byte[] prepPut()
	{
		if (SimplestSegmentWriter.debug.debugIt(32))
		{
			SimplestSegmentWriter.debug.debug(-165922073994779L, "prepPut", ous);
		} // end if
		if (SimplestSegmentWriter.debug.debugIt(64))
		{
			SimplestSegmentWriter.debug.debug(-142394261359015L, "prepPut", b);
		} // end if
		// No buffer is allocated here; a null result means the caller must supply its own array.
		return b;
	}
	
	/// <summary> This method writes the given <code>byte[]</code> to its
	///  destination.  Note that there is no return value.
	/// </summary>
	/// <param name="barr">an array from which the segment writer
	/// is to write  the segment to its destination.  It is retained
	/// and handed back by prepPut.
	/// </param>
	/// <param name="i1">the offset from which to begin reading in the
	/// 				<code>byte[]</code>.
	/// </param>
	/// <param name="i2">the length of the data to be  consumed from the
	/// 				<code>byte[]</code>.
	/// </param>
	/// <exception cref="IOException">
	/// if there is an I/O error or if the <code>SegmentWriter</code>
	/// is not in a proper state to write a segment.
	/// </exception>
	public override void  put(byte[] barr, int i1, int i2)
	{
		if (SimplestSegmentWriter.debug.debugIt(32))
		{
			SimplestSegmentWriter.debug.debug(-165922073994779L, "put", barr, new java.lang.Integer(i1), new java.lang.Integer(i2));
		} // end if
		// The array is stored before the write, so prepPut returns it even when the write throws.
		b = barr;
		// All of the data goes to the stream in one write, with nothing added before or after it.
		ous.write(barr, i1, i2);
		if (SimplestSegmentWriter.debug.debugIt(64))
		{
			SimplestSegmentWriter.debug.debug(-142394261359015L, "put");
		} // end if
	}
	
	/// <summary> This method writes every frame of a <code>ByteSequence</code> chain
	/// to the underlying stream, in order.
	/// </summary>
	/// <param name="bs">the first element of the chain of frames to be written.
	/// </param>
	/// <exception cref="IOException">
	/// if there is an I/O error or if the <code>SegmentWriter</code>
	/// is not in a proper state to write a segment.
	/// </exception>
	public override void  put(com.ibm.disthub2.impl.formats.ByteSequence bs)
	{
		if (SimplestSegmentWriter.debug.debugIt(32))
		{
			SimplestSegmentWriter.debug.debug(-165922073994779L, "put", bs);
		} // end if
		// A chain of frames leaves no single array to hand back, so prepPut returns null after
		// this call.
		b = null;
		do 
		{
			// The first frame is written before bs is tested, so bs must not be null; each frame
			// writes framelen bytes starting at offset.
			ous.write(bs.frame, bs.offset, bs.framelen);
			bs = bs.next;
		}
		while (bs != null);
		if (SimplestSegmentWriter.debug.debugIt(64))
		{
			SimplestSegmentWriter.debug.debug(-142394261359015L, "put");
		} // end if
	}
	
	/// <summary> This method closes the underyling <code>OutputStream</code> being used,
	/// the one that was passed in the constructor.
	///
	/// </summary>
	public override void  close()
	{
		if (SimplestSegmentWriter.debug.debugIt(32))
		{
			SimplestSegmentWriter.debug.debug(-165922073994779L, "close");
		}
		// The writer owns the stream, so closing it also closes what the constructor was given.
		ous.close();
		b = null;
		if (SimplestSegmentWriter.debug.debugIt(64))
		{
			SimplestSegmentWriter.debug.debug(-142394261359015L, "SimplestSegmetWriter.close");
		} // end if
		return ;
	}
	static SimplestSegmentWriter()
	{
		// Runs the SegmentWriter class setup before this class sets up its debug object.
		SegmentWriter.rr();
		debug = new com.ibm.disthub2.impl.client.DebugObject("SimplestSegmentWriter");
    }
	}
}
