/*
 * Holds the body of a bytes message in one of two modes. While writing, bytes collect in an
 * in-memory output stream. While reading, they sit in a byte array plus a start offset, with two
 * input streams over it: one for reads and one for measuring length. clearBody and the constructor
 * start write mode. reset, through getReadStream, snapshots the written bytes into dataBuffer,
 * drops the writer and builds fresh read streams. _importBody loads received bytes with an offset
 * and records their encoding and charset as properties, and _exportBody copies out the body from
 * dataStart onward. Serialization calls reset on both sides, so dataBuffer and dataStart carry the
 * body while the stream fields are rebuilt.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using java.io;
using java.lang;
using java.util;
using javax.jms;


namespace com.ibm.msg.client.wmq.v6.jms.@internal {
	/// <summary>
	/// The class is in write mode while writeStream and _writeBytes are non-null, and in read mode
	/// once reset has nulled them and readStream points into dataBuffer.
	/// </summary>
	[Serializable()]
	public class JMSBytesMessage : JMSMessage, com.ibm.msg.client.provider.ProviderBytesMessage, com.ibm.msg.client.provider.ProviderMessage, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map {
		internal new const long serialVersionUID = -8017520360760128818L;
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// When tracing is on, records the sccsid constant once, as the type is first used.
		/// </summary>
		static JMSBytesMessage() {
			if (Trace.isOn) {
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", 
					   "static", 
					   "SCCS id", 
					   sccsid );
			}
		}
		
		
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSBytesMessage.java";
		
		
		
		/// <summary>
		/// Masks the low four bits of an encoding value. For example, 273 &amp; 15 gives 1
		/// (ENC_INTEGER_NORMAL); toString applies the same mask with the literal 15.
		/// </summary>
		public const int ENC_INTEGER_MASK = 15;
		
		
		
		/// <summary>
		/// Masks bits 8 to 11 of an encoding value. For example, 273 &amp; 3840 gives 256
		/// (ENC_FLOAT_IEEE_NORMAL); toString uses the literal 3840.
		/// </summary>
		public const int ENC_FLOAT_MASK = 3840;
		
		
		
		public const int ENC_INTEGER_UNDEFINED = 0;
		
		
		
		public const int ENC_INTEGER_NORMAL = 1;
		
		
		
		public const int ENC_INTEGER_REVERSED = 2;
		
		
		
		public const int ENC_FLOAT_UNDEFINED = 0;
		
		
		
		public const int ENC_FLOAT_IEEE_NORMAL = 256;
		
		
		
		public const int ENC_FLOAT_IEEE_REVERSED = 512;
		
		
		
		public const int ENC_FLOAT_S390 = 768;
		
		
		
		/// <summary>
		/// Collects bytes written in write mode; getReadStream(true) sets it to null when the body
		/// turns readable.
		/// </summary>
		[NonSerialized()]
		private ByteArrayOutputStream _writeBytes;
		
		
		
		[NonSerialized()]
		private DataOutputStream writeStream;
		
		
		
		/// <summary>
		/// Body bytes for reading. After _importBody it may begin with bytes before dataStart that
		/// are not part of the body.
		/// </summary>
		private byte[] dataBuffer;
		
		
		
		/// <summary>
		/// Offset of the first body byte in dataBuffer. It is zero for bodies written locally,
		/// because clearBody and getReadStream both set it to 0.
		/// </summary>
		private int dataStart;
		
		
		
		[NonSerialized()]
		private ByteArrayInputStream readStream;
		
		
		
		/// <summary>
		/// A second stream over the same bytes, so getBodyLength can read to the end without moving
		/// the position that readBytes uses.
		/// </summary>
		[NonSerialized()]
		private ByteArrayInputStream readLengthStream;
		
		
		
		/// <summary>
		/// Records whether readLengthStream has been marked at its start. getReadStream clears it
		/// whenever the streams are rebuilt.
		/// </summary>
		private bool lengthCheck;
		
		
		
		/// <summary>
		/// Replaces the whole body: it clears, writes the array, then resets, so the message ends
		/// in read mode positioned at the first byte.
		/// </summary>
		public virtual void setBytes(byte[] bytes){
			
			if( Trace.isOn ) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "setBytes(byte [ ])", "setter", bytes);
			} // end if
			clearBody();
			writeBytes(bytes);
			reset();

		}
		
		
		
		/// <summary>
		/// Asks for up to value.Length bytes; the result can be smaller, or -1 at the end of the
		/// body.
		/// </summary>
		public virtual int readBytes(byte[] value){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readBytes(byte [ ])", new object[]{value});
			} // end if
			int __retval = readBytes(value, value.Length);
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readBytes(byte [ ])", Integer.valueOf(__retval));
			} // end if
			return __retval;

		}
		
		
		
		/// <summary>
		/// Switches to read mode and rewinds to dataStart; any later writeBytes call finds
		/// writeStream null.
		/// </summary>
		public virtual void reset(){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "reset()");
			} // end if
			getReadStream(true);
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "reset()");
			} // end if

		}
		
		
		
		/// <summary>
		/// When the body is in read mode, writeStream is null and the call writes nothing. An
		/// IOException from the stream is rethrown as a ResourceAllocationException with the
		/// IOException linked.
		/// </summary>
		public virtual void writeBytes(byte[] value, int offset, int length){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ],int,int)", new object[]{value, Integer.valueOf(offset), Integer.valueOf(length)});
			} // end if
			try {
				if( writeStream != null ) writeStream.write( value, offset, length );
			} catch(  IOException e  ) {
				if( Trace.isOn ) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ],int,int)", e);
				} // end if
				JMSException jmsException = newResourceAllocationException();
				jmsException.setLinkedException( e );
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ],int,int)", jmsException);
				} // end if
				throw jmsException;
			} // end try catch
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ],int,int)");
			} // end if

		}
		
		
		
		/// <summary>
		/// Discards the current body and any read streams, then opens an empty write buffer. Until
		/// reset is called, readBytes fails in checkReadStream because readStream is null.
		/// </summary>
		public override void clearBody(){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "clearBody()");
			} // end if
			dataBuffer = null;
			dataStart = 0;
			readStream = null;
			readLengthStream = null;
			_writeBytes = new ByteArrayOutputStream();
			writeStream = new DataOutputStream( _writeBytes );
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "clearBody()");
			} // end if

		}
		
		
		
		/// <summary>
		/// If a writer exists, its bytes become dataBuffer at offset 0. With _reset false the
		/// writer is kept, so _exportBody can read the body and writing can still continue. A null
		/// buffer becomes an empty array, so reads report end of data. Both streams skip to
		/// dataStart; for example, a 100-byte buffer with dataStart 36 leaves 64 readable bytes.
		/// </summary>
		private void getReadStream(bool _reset){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getReadStream(boolean)", new object[]{_reset ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE});
			} // end if
			if( writeStream != null && _writeBytes != null ) {
				dataBuffer = _writeBytes.toByteArray();
				dataStart = 0;
				if( _reset ) {
					writeStream = null;
					_writeBytes = null;
				} // end if
			} // end if
			if( dataBuffer == null ) {
				dataBuffer = new byte[0];
			} // end if
			readStream = new ByteArrayInputStream( dataBuffer );
			readLengthStream = new ByteArrayInputStream( dataBuffer );
			readStream.skip( dataStart );
			readLengthStream.skip( dataStart );
			lengthCheck = false;
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getReadStream(boolean)");
			} // end if

		}
		
		
		
		/// <summary>
		/// Rejects a negative length or one longer than the array. Otherwise it reads into value
		/// from index 0 and returns the count read. For example, with 64 bytes left and length 100
		/// it returns 64, and the next call returns -1.
		/// </summary>
		public virtual int readBytes(byte[] value, int length){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readBytes(byte [ ],int)", new object[]{value, Integer.valueOf(length)});
			} // end if
			if( value.Length < length || length < 0) {
				IndexOutOfBoundsException iobe = new IndexOutOfBoundsException();
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readBytes(byte [ ],int)", iobe);
				} // end if
				throw iobe;
			} // end if
			checkReadStream();
			int bytesRead = readStream.read( value, 0, length );
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readBytes(byte [ ],int)", Integer.valueOf(bytesRead));
			} // end if
			return bytesRead;

		}
		
		
		
		/// <summary>
		/// readStream is null only before the first reset after clearBody. In that case it writes a
		/// diagnostic record and throws a MessageEOFException.
		/// </summary>
		private void checkReadStream(){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "checkReadStream()");
			} // end if
			if( readStream == null ) {
				string msg = "ByteMessage readStream was null. Shouldn't happen when the message is in readOnly mode";
				if( Trace.isOn ) {
					Trace.data(this, "checkReadStream", msg);
				} // end if
				java.util.HashMap contextValues = new java.util.HashMap();
				contextValues.put( "Message", msg );
				Trace.ffst(this, "readInt()", "", contextValues, null);
				JMSException jmse = newMessageEOFException();
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "checkReadStream()", jmse);
				} // end if
				throw jmse;
			} // end if
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "checkReadStream()");
			} // end if

		}
		/// <summary>
		/// Writes the whole array by delegating to the offset-and-length overload.
		/// </summary>
		public virtual void writeBytes(byte[] value){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ])", new object[]{value});
			} // end if
			writeBytes( value, 0, value.Length );
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeBytes(byte [ ])");
			} // end if

		}
		
		
		
		/// <summary>
		/// Calls getReadStream(false) to take a snapshot without leaving write mode. This rebuilds
		/// the read streams, which rewinds reading and clears lengthCheck. The returned copy starts
		/// at dataStart; with a 100-byte buffer and dataStart 36 it is 64 bytes long.
		/// </summary>
		public override byte[] _exportBody(int encoding, string characterSet){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_exportBody(int,String)", new object[]{Integer.valueOf(encoding), characterSet});
			} // end if
			getReadStream( false );
			byte[] data = new byte[dataBuffer.Length - dataStart];
			global::System.Array.Copy( dataBuffer, dataStart, data, 0, dataBuffer.Length - dataStart );
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_exportBody(int,String)", data);
			} // end if
			return data;

		}
		
		
		
		/// <summary>
		/// getReadStream(true) must run before dataBuffer is replaced. It nulls the writer, so the
		/// reset at the end builds streams over wireformat at dataStart. With the writer still set,
		/// that reset would overwrite dataBuffer with the written bytes and set dataStart to 0.
		/// </summary>
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_importBody(byte [ ],int,int,String)", new object[]{wireformat, Integer.valueOf(dataStart), Integer.valueOf(encoding), charSet});
			} // end if
			getReadStream( true );
			dataBuffer = wireformat;
			this.dataStart = dataStart;
			_setJMSXObjectProperty( JMSMessage.ENCODING_PROPERTY, Integer.valueOf(encoding) );
			string charset = charSet;
			// A name such as "Cp1208" is stored as "1208", and "Cp01208" also becomes "1208"
			// because parsing drops leading zeros. If the rest is not a number, the caught
			// exception leaves the original name unchanged.
			if( charSet.StartsWith( "Cp", StringComparison.Ordinal ) ) {
				try {
					charset = Integer.toString( Integer.parseInt( charSet.Substring(2) ) );
				} catch(  NumberFormatException nfe  ) {
					if( Trace.isOn ) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_importBody(byte [ ],int,int,String)", nfe);
					} // end if
				} // end try catch
			} // end if
			_setJMSXObjectProperty( JMSMessage.CHARSET_PROPERTY, charset );
			reset();
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_importBody(byte [ ],int,int,String)");
			} // end if

		}
		/// <summary>
		/// New messages start in write mode with an empty body, because clearBody creates the write
		/// buffer.
		/// </summary>
		public JMSBytesMessage(JMSStringResources jmsStrings) : base() {
			lengthCheck = false;
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "<init>(JMSStringResources)", new object[]{jmsStrings});
			} // end if
			messageClass = JMSMessage.CLASS_BYTES;
			this.jmsStrings = jmsStrings;
			clearBody();
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "<init>(JMSStringResources)");
			} // end if

		}
		
		
		
		/// <summary>
		/// Prints up to 10 rows of 40 bytes as hex, starting at dataStart. With 90 bytes it prints
		/// rows of 40, 40 and 10 and adds no ellipsis. With 450 bytes it stops after 400 and adds
		/// "...". With exactly 400 bytes, the last row goes through the first branch, so no
		/// ellipsis follows.
		/// </summary>
		public override string toString(){
			
			int noChunksToOutput = 10;
			int bytesPerLine = 40;
			
			StringBuffer sb = new StringBuffer();
			
			object encProp = null;
			try {
				encProp = getObjectProperty( JMSMessage.ENCODING_PROPERTY );
			}
			catch(  JMSException )
			{
				if( Trace.isOn ) {
					Trace.data(this, "toString", "Exception reading encoding prop - ignoring and using defaults");
				} // end if
			} // end try catch
			// If the property cannot be read or is not an Integer, the defaults are 1 and 256;
			// otherwise the value is masked as ENC_INTEGER_MASK and ENC_FLOAT_MASK describe.
			int intEncoding = !( encProp is Integer ) ? 1 : ((Integer) encProp).intValue() & 15;
			int floatEncoding = !( encProp is Integer ) ? 256 : ((Integer) encProp).intValue() & 3840;
			sb.append( base.toString() + "\n" );
			sb.append( jmsStrings.getMessage(1027, Integer.valueOf(intEncoding), Integer.valueOf(floatEncoding) ) );
			sb.append( "\n" );
			// In write mode, the current written bytes are copied into dataBuffer so the dump
			// shows them.
			if( _writeBytes != null ) {
				dataBuffer = _writeBytes.toByteArray();
			} // end if
			if( dataBuffer != null ) {
				int dataByteIndex = dataStart;
				for( int row = 0; row < noChunksToOutput; ++row ) {
					if( dataBuffer.Length <= dataByteIndex + bytesPerLine ) {
						binToHex( dataBuffer, dataByteIndex, dataBuffer.Length - dataByteIndex, sb );
						dataByteIndex = dataBuffer.Length;
						sb.append( "\n" );
						break;
					} // end if
					binToHex( dataBuffer, dataByteIndex, bytesPerLine, sb );
					sb.append( "\n" );
					dataByteIndex += bytesPerLine;
				} // end for
				if( dataByteIndex != dataBuffer.Length ) {
					sb.append( "...\n" );
				} // end if
			} // end if
			return sb.toString();

		}
		
		
		
		/// <summary>
		/// Makes the body readable through reset. A JMSException is only traced, so the call never
		/// throws one.
		/// </summary>
		internal override void _setBodyReadOnly(){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_setBodyReadOnly()");
			} // end if
			try {
				reset();
			}
			catch(  JMSException ex )
			{
				if( Trace.isOn ) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_setBodyReadOnly()", ex);
				} // end if
			} // end try catch
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "_setBodyReadOnly()");
			} // end if

		}
		
		
		
		/// <summary>
		/// The stream fields are NonSerialized, so reset first moves any written bytes into
		/// dataBuffer, which is serialized. A reset failure becomes an IOException, and the message
		/// is left in read mode afterward.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream s) {
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)", new object[]{s});
			} // end if
			try {
				try {
					reset();
				}
				catch (JMSException resetException)
				{
					if( Trace.isOn ) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)", resetException, 1);
					} // end if
					IOException errormsg = new IOException("failed to reset ProviderBytesMessage for serialization");
					if( Trace.isOn ) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)", errormsg, 1);
					} // end if
					throw errormsg;
				}
				s.defaultWriteObject();
			} catch(  IOException ioe  ) {
				if( Trace.isOn ) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)", ioe, 2);
				} // end if
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)", ioe, 2);
				} // end if
				throw ioe;
			} // end try catch
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "writeObject(java.io.ObjectOutputStream)");
			} // end if

		}
		
		
		
		/// <summary>
		/// After default deserialization the NonSerialized stream fields are null. reset rebuilds
		/// the read streams from the restored dataBuffer and dataStart, or from an empty array if
		/// dataBuffer is null.
		/// </summary>
		private void readObject(java.io.ObjectInputStream s) {
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", new object[]{s});
			} // end if
			try {
				s.defaultReadObject();
				try {
					reset();
				}
				catch (JMSException resetException)
				{
					if( Trace.isOn ) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", resetException, 1);
					} // end if
					IOException errormsg = new IOException("failed to reset ProviderBytesMessage for serialisation");
					if( Trace.isOn ) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", errormsg, 1);
					} // end if
					throw errormsg;
				}
				if( messageClass.Equals( JMSMessage.CLASS_BYTES ) ) {
					messageClass = JMSMessage.CLASS_BYTES;
				} // end if
			} catch(  IOException ioe  ) {
				if( Trace.isOn ) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", ioe, 2);
				} // end if
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", ioe, 2);
				} // end if
				throw ioe;
			} // end try catch
			if( Trace.isOn ) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "readObject(java.io.ObjectInputStream)");
			} // end if

		}
		
		
		
		/// <summary>
		/// Counts the bytes from the stream's starting position to the end by reading 4000-byte
		/// chunks until read returns a negative value. The first call marks the start, at
		/// dataStart, and later calls rewind to it, so repeated calls return the same total.
		/// Because readLengthStream is separate, calls to readBytes do not change the result. For
		/// example, with 64 body bytes one chunk returns 64 and the next returns -1, so the length
		/// is 64.
		/// </summary>
		public virtual long getBodyLength(){
			
			if( Trace.isOn ) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getBodyLength()");
			} // end if
			long length = 0;
			byte[] chunk = new byte[4000];
			try {
				if( !lengthCheck ) {
					readLengthStream.mark(0);
					lengthCheck = true;
				}
				else { 
					readLengthStream.reset();
				}
				for(;;) {
					int bytesRead = readLengthStream.read( chunk );
					if( bytesRead < 0) {
						break;
					} // end if
					length += bytesRead;
				} // end for
				if( Trace.isOn ) {
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getBodyLength()", java.lang.Long.valueOf(length));
				} // end if
				return length;
			}
			catch(  IOException ioe )
			{
				if( Trace.isOn ) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getBodyLength()", ioe);
				} // end if
				JMSException jmsException = newResourceAllocationException();
				jmsException.setLinkedException( ioe );
				if( Trace.isOn ) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getBodyLength()", jmsException);
				} // end if
				throw jmsException;
			}

		}
		
		
		
		/// <summary>
		/// The array is sized for all bytes after dataStart and filled by readBytes, which advances
		/// the read position by the number of bytes copied.
		/// </summary>
		public virtual byte[] getBytes(){
			
			byte[] bytes = new byte[dataBuffer.Length - dataStart];
			readBytes( bytes );
			if( Trace.isOn ) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSBytesMessage", "getBytes()", "getter", bytes);
			} // end if
			return bytes;

		}
		

		#region Java binary compatibilty

        
        /// <summary>
        /// Map equality and hashing delegate to the object's own Equals and GetHashCode.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
		bool java.util.Map.equals(object o) {
			return Equals(o);
		}
        
        
        
        [global::IKVM.Attributes.HideFromJava]
		int java.util.Map.hashCode() {
			return GetHashCode();
		}
        /// <summary>
        /// Serialization constructor; it passes the serialization data to the base class and sets
        /// no fields of its own.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected JMSBytesMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
		#endregion
	}
}
