/*
 * Holds a stream-style message body as an ordered list of values. Write methods append to the
 * list, and readers take values back one at a time from a shared cursor. _exportBody turns the
 * list into XML text of the form "<stream>…</stream>", with one element per value, and encodes it
 * in a given character set. _importBody decodes bytes, empties the list and the cursor, and
 * rebuilds the list through parseStreamBody. The list and the volatile read position streamPos are
 * the only body state. readObject, reset, stepBack and clearBody are synchronized on the instance,
 * and each follows a cursor change with a memory barrier.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;
namespace com.ibm.msg.client.wmq.common.@internal.messages
{
			/// <summary>
			/// Serializable message class that implements the provider stream message interface on
			/// top of WMQMessage; the element list and the read position declared below hold its
			/// whole body.
			/// </summary>
			[Serializable()]
				public class WMQStreamMessage : global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMessage	, global::com.ibm.msg.client.provider.ProviderStreamMessage
				{	private const long serialVersionUID = -7838595029912202997L;	internal const String copyright_notice = (@"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.")	;
			
			/// <summary>
			/// The two names are the root element and the per-value element, used by both export
			/// and parse. stream holds body values in write or import order, including null entries
			/// from nil elements. streamPos is the index of the next value readObject returns, from
			/// 0 up to stream.size(), and it is volatile so cursor changes reach other threads.
			/// </summary>
			public const String sccsid = (@"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQStreamMessage.java");	private const String STREAM_BODY_NAME = "stream";	private const String STREAM_ELT_NAME = "elt";	private global::java.util.ArrayList stream = null;	private volatile int streamPos = 0;	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public WMQStreamMessage() : 
				base()
				{
				// The list is created before anything else, so a new message has an empty but
				// usable body.
				stream = new global::java.util.ArrayList();
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","<init>()");
					}
					// Tags the message with the inherited stream class constant so that shared
					// message code can tell which body kind it carries.
					messageClass = CLASS_STREAM;
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","<init>()");
					}
				}
	/// <summary>
	///********************
	///*  private methods *
	///******************** 
	/// </summary>
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					private void  parseStreamBody(String body)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",new Object[] {body});
					}
					// Splitting on both angle brackets turns markup into alternating tag and text
					// tokens, and StringTokenizer drops empty tokens. For example, "<stream><elt
					// dt='i4'>5</elt><elt/></stream>" gives stream, elt dt='i4', 5, /elt, elt/,
					// /stream, and "<elt></elt>" gives just elt then /elt.
					global::java.util.StringTokenizer tokens = new global::java.util.StringTokenizer(body,"<>");
					// The first token must be exactly the root name; anything else, including a
					// root tag with attributes, is rejected with JMSCMQ1048 before any value is
					// added.
					if( !tokens.nextToken().Equals(STREAM_BODY_NAME) )

					{
						global::javax.jms.JMSException e = (global::javax.jms.JMSException)(object) global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1048", null);
						if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",e,1);
						}
						throw e;
					}
					// Each loop pass consumes one element's tokens and leaves token on the next
					// element's opening tag, until the closing root token is reached.
					String token = tokens.nextToken();
					try {
						 // If the tokens run out before "/stream", nextToken raises
						 // NoSuchElementException, which is handled by the catch below.
						 while (!token.Equals("/stream"))
						{
							// The next token might be an element descriptor.
							bool terminator = token[token.Length - 1] == '/';
							// But it could be a null token...
							int msgUtilNull = token.IndexOf(" xsi:nil", StringComparison.Ordinal);
							// An element carrying xsi:nil becomes a null entry. A self-closing nil
							// tag consumes no more tokens, while an open one must be followed,
							// after at most one text token, by a closing tag.
							if(msgUtilNull != -1) {
								// This is a null token, so add a null object.
						if(!terminator) {
							// The next token after an open nil tag is either the closing tag or
							// some text; text is skipped by reading one token further.
							String token2 = tokens.nextToken();
							if(token2[0] != '/') {
								token2 = tokens.nextToken();
							}
							// If no closing tag appears after that one skipped text token, the
							// body is malformed and JMSCMQ1048 is thrown.
							if(token2[0] != '/') {
								global::javax.jms.JMSException e = (global::javax.jms.JMSException)(object) global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1048", null);
								if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
									global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",e,2);
								}
								throw e;
							}
						}
						// The null is stored whatever text the nil element held, so readObject
						// later returns null at this position.
						stream.add(null);
						token = tokens.nextToken();
						} else {
		
						// The type is everything after " dt=", quotes included, so "elt dt='i4'"
						// gives "'i4'". An element without a dt attribute is treated as "'string'"
						// in the same quoted form.
						int dtPos4 = token.IndexOf(" dt=", StringComparison.Ordinal);
						String dataType;
						if(dtPos4 != -1) {
							dataType = token.Substring(dtPos4 + 4);
						} else {
							dataType = "'string'";
						}
						// A self-closing tag such as "elt/" has no text token, so its value is
						// built from the empty string.
						if(terminator) {
		
							Object obj = null;
							obj = WMQMessageUtils.deformatElement(dataType, "");
							stream.add(obj);	
							token = tokens.nextToken();
							
						} else {
							// For an open tag, the next token is either the closing tag, meaning
							// empty content as in "<elt></elt>", or the element text.
							String token2 = tokens.nextToken();
							Object obj = null;
							if(token2[0] == '/') {
								obj = WMQMessageUtils.deformatElement(dataType, "");
									stream.add(obj);
							} else {
								
								// When text is present, the token after it must close the element.
								// The value is built only after this check, so a malformed element
								// adds nothing before the exception.
								String token3 = tokens.nextToken();
								if(token3[0] != '/') {
									global::javax.jms.JMSException e = (global::javax.jms.JMSException)(object) global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1048", null);
									if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
										global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",e,3);
									}
									throw e;
								} else {
									// In the example above, dataType "'i4'" and token2 "5" go to
									// deformatElement, and the object it returns is appended.
									obj = WMQMessageUtils.deformatElement(dataType, token2);
									stream.add(obj);
								}
								
							}
							// Moves past the closing tag to the next element's tag or to
							// "/stream".
							token = tokens.nextToken();
						}
					}
				    	}	/* END while */
					
					}
				     	catch (global::java.util.NoSuchElementException ex2) 
						{
				        			if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",ex2);
							}
				        			// A truncated body is reported as JMSCMQ0009, with the
				        			// tokenizer exception linked as its cause. Values appended
				        			// before the failure stay in the list, because nothing here
				        			// removes them.
				        			global::javax.jms.JMSException ex3 = (global::javax.jms.JMSException)(object) global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0009", null);
				        			ex3.setLinkedException(ex2);
				        			if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)",ex3,4);
							}
				        			throw ex3;
				        		}
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","parseStreamBody(String)");
					}
				}
	/// <summary>
	///*********************
	///*  public methods   *
	///********************* 
	/// </summary>
				// Return the payload for the message as a fully formed XML string.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public override byte[] _exportBody(int encoding, String characterSet)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","_exportBody(int,String)",new Object[] { 	global::java.lang.Integer.valueOf(encoding), characterSet});
					}
					// The whole document is built as one string and converted to bytes in a single
					// step at the end.
					global::java.lang.StringBuffer body = new global::java.lang.StringBuffer();
					// open the XML element
					body.append("<");
					body.append(STREAM_BODY_NAME);
					body.append(">");
					// Iterates the list in order, so exported elements follow write order; the
					// read cursor is neither used nor moved. formatElement appends each value's
					// "elt" element to the buffer.
					global::java.util.Iterator iterator = stream.iterator();
					while (iterator.hasNext()) {
						// Introduce any formatting needed for the payload fragments.
						Object elt = iterator.next();
						WMQMessageUtils.formatElement(STREAM_ELT_NAME, elt, body);
					}
					// close the XML element
					body.append("</");
					body.append(STREAM_BODY_NAME);
					body.append(">");
					// The finished text is encoded with characterSet. An empty list still exports
					// "<stream></stream>".
					byte[] destBuffer = WMQUtils.computeBytesFromText(body.toString(), characterSet);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","_exportBody(int,String)",destBuffer);
					}
					return destBuffer;
				}
				// parse the XML string from the provider body into the stream
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public override void  _importBody(byte[] input, int startIndex, int endIndex, int encoding, String cSet)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","_importBody(byte [ ],int,int,int,String)",new Object[] { input, global::java.lang.Integer.valueOf(startIndex), 	global::java.lang.Integer.valueOf(endIndex), 	global::java.lang.Integer.valueOf(encoding), cSet});
					}
					// The cursor is reset and the list cleared before parsing because
					// parseStreamBody only appends; without clearing, imported values would follow
					// the old ones.
					streamPos = 0;
					Thread.MemoryBarrier();
					stream.clear();
					// The slice of input given by startIndex and endIndex is decoded to text with
					// cSet before parsing.
					String body = WMQUtils.computeTextFromBytes(input, startIndex, endIndex, cSet);
					parseStreamBody(body);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","_importBody(byte [ ],int,int,int,String)");
					}
				}
				///* javax.jms.StreamMessage *******/

				///
				// Clears the message body and repositions the stream to the beginning.
				///
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					public override void  clearBody()
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","clearBody()");
					}
					// Uses the same order as import: cursor to zero, barrier, then empty the list.
					// After this, readObject throws until new values are written.
					streamPos = 0;
					Thread.MemoryBarrier();
					stream.clear();
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","clearBody()");
					}
				}
				// Reads a Java object from the stream message.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					public virtual Object readObject()
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","readObject()");
					}
					// A cursor at or past the list size means the body is exhausted. JMSCMQ0017 is
					// thrown and the cursor is left unchanged; for example, after two writes, the
					// third readObject throws.
					if(streamPos >= stream.size()) {
						global::javax.jms.JMSException e = (global::javax.jms.JMSException)(object) global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0017", null);
						if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","readObject()",e);
						}
						throw e;
					}
					// Returns the stored object itself, which may be null for nil elements or
					// writeObject(null). The cursor advances by one only when a value is returned.
					Object obj = stream.get(streamPos);
					streamPos++;
Thread.MemoryBarrier();
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","readObject()",obj);
					}
					return obj;
				}
				// Repositions the stream to the beginning.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					public virtual void  reset()
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","reset()");
					}
					// Only the cursor moves; the list is kept so every value can be read again
					// from the first.
					streamPos = 0;
					Thread.MemoryBarrier();
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","reset()");
					}
				}
				// This method backs up the "current position" of the stream.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					public virtual void  stepBack()
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","stepBack()");
					}
					// Stepping back is bounded at zero, so calls at the start do nothing. After a
					// readObject, stepBack makes the next readObject return that same value again.
					if(streamPos > 0) {
						streamPos--;
Thread.MemoryBarrier();
					}
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","stepBack()");
					}
				}
	/// <summary>
	///////////* javax.jms.StreamMessage writes *******/
	/// </summary>
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeBoolean(bool value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBoolean(boolean)",new Object[] { 		global::java.lang.Boolean.valueOf(value)});
					}
					// Each write appends a boxed value at the end of the list whatever the cursor
					// is, and does not move the cursor, so values can be written after some have
					// been read.
					stream.add(global::java.lang.Boolean.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBoolean(boolean)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeByte(byte value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeByte(byte)",new Object[] { 	global::java.lang.Byte.valueOf(value)});
					}
					// A single byte is stored as its own boxed element, separate from byte array
					// elements.
					stream.add(global::java.lang.Byte.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeByte(byte)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeBytes(byte[] value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBytes(byte [ ])",new Object[] { value});
					}
					// The whole array becomes a single element, so a reader gets back one byte
					// array rather than separate bytes.
					stream.add(value);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBytes(byte [ ])");
					}
				}

	/// <summary>
	/// copy the given part of the byte array into a new byte array
	/// add object into ArrayList
	/// </summary>
	/// <param name="value"></param>
	/// <param name="offset"></param>
	/// <param name="length"></param>
	/// <throws>  JMSException </throws>

	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeBytes(byte[] value, int offset, int length)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBytes(byte [ ],int,int)",new Object[] { value, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(length)});
					}
					// Copies exactly length bytes starting at offset into a new array, which
					// becomes one element. For example, a 10-byte value with offset 2 and length 3
					// stores the bytes at indexes 2, 3 and 4, and the stored element no longer
					// shares storage with value.
					byte[] newbytes = new byte[length];
		
					global::java.lang.System.arraycopy(value, offset, newbytes, 0, length);
					stream.add(newbytes);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeBytes(byte [ ],int,int)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeChar(char value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeChar(char)",new Object[] { 	global::java.lang.Character.valueOf(value)});
					}
					// The char is boxed as a Character so export and later reads see a character
					// element rather than a number.
					stream.add(global::java.lang.Character.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeChar(char)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeDouble(double value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeDouble(double)",new Object[] { 	global::java.lang.Double.valueOf(value)});
					}
					// A Double instance is created directly here, while other numeric writes go
					// through valueOf; both store one boxed value.
					stream.add(new global::java.lang.Double(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeDouble(double)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeFloat(float value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeFloat(float)",new Object[] { 	global::java.lang.Float.valueOf(value)});
					}
					stream.add(new global::java.lang.Float(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeFloat(float)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeInt(int value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeInt(int)",new Object[] { 	global::java.lang.Integer.valueOf(value)});
					}
					stream.add(global::java.lang.Integer.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeInt(int)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeLong(long value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeLong(long)",new Object[] { 	global::java.lang.Long.valueOf(value)});
					}
					stream.add(global::java.lang.Long.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeLong(long)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeObject(Object value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeObject(Object)",new Object[] { value});
					}
					// The value is appended without any type check, so any object, including null,
					// becomes an element. How it appears in the XML is left to formatElement at
					// export.
					stream.add(value);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeObject(Object)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeShort(short value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeShort(short)",new Object[] { 	global::java.lang.Short.valueOf(value)});
					}
					stream.add(global::java.lang.Short.valueOf(value));
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeShort(short)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual void  writeString(String value)
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.entry(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeString(String)",new Object[] { value});
					}
					// A null string is stored as a null element, the same way an imported nil
					// element is stored.
					stream.add(value);
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","writeString(String)");
					}
				}
	 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					public virtual global::java.util.ArrayList getStreamData()
				{
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.data(this,"com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","getStreamData()","getter",stream);
					}
					// Returns the list field itself, so changes made by the caller alter the
					// message body and what readObject and _exportBody see.
					return stream;
				}
				/// <summary>
				/// Runs once when the class is initialized and records sccsid to trace if tracing
				/// is on.
				/// </summary>
				static WMQStreamMessage() {
					if( global::com.ibm.msg.client.commonservices.trace.Trace.isOn ) {
						global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQStreamMessage","static","SCCS id",sccsid);
					}
				}
				/// <summary>
				/// Deserialization constructor that passes info and context to the base class and
				/// does nothing else.
				/// </summary>
				protected WMQStreamMessage(SerializationInfo info, StreamingContext context) : base(info, context){}

			}
			
}
