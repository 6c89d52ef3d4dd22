using System;
using System.Runtime.CompilerServices;
using java.lang;
using javax.jms;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.jms
{
	
	/// <summary>
	/// This class implements the javax.jms.TextMessage interface.
	/// </summary>
	[System.Serializable]
	public class TextMessageImpl:MessageImpl, javax.jms.TextMessage, com.ibm.disthub2.spi.ClientExceptionConstants
	{
		// The copyright notice
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// setup the debug component
		private static DebugObject debug = new DebugObject("TextMessageImpl");
		
		// constructor - this is the constructor used for a createTextMessage()
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextMessageImpl():base()
		{
			// Used for createTextMessage(). The body starts as null, so getText returns null until
			// setText is called.
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "TextMessageImpl");
			
			// set the text to null
			setTextBody(null);
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "TextMessageImpl");
		}
		
		/// <summary> Method setText - Sets the string containing this message's data.
		/// 
		/// </summary>
		/// <param name="str">string - the String data to set.
		/// 
		/// </param>
		/// <exception cref="MessageNotWriteableException">
		/// - if the message is in read-only mode.
		/// </exception>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setText(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "setText", str);
			
			// The check comes before setTextBody, so a rejected call leaves the existing body
			// untouched. readOnly is set by the constructor for received messages and cleared only
			// by clearBody.
			if (readOnly)
			{
				System.String errorStr = ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new javax.jms.MessageNotWriteableException(errorStr);
			}
			// set the text
			setTextBody(str);
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "setText");
		}
		
		/// <summary> Method TextMessageImpl 
		/// This is the constructor that is used by the client library to
		/// built a message to be delivered to a consumer.
		/// 
		/// </summary>
		/// <param name="mh">The message handle to attach to the message.
		/// 
		/// </param>
		/// <param name="ci">The connection that created the message.
		/// 
		/// </param>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextMessageImpl(MessageHandle mh, ConnectionImpl ci):base(mh, ci)
		{
			// Messages built for delivery to a consumer start read-only, so an application must
			// call clearBody before setText will accept new text.
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "TextMessageImpl", mh);
			
			// set the message as readonly
			readOnly = true;
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "TextMessageImpl");
		}
		
		/// <summary> Method getText - Gets the string containing this message's data.
		/// 
		/// </summary>
		/// <returns> String - the contents of the message body.
		/// 
		/// </returns>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getText()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "getText");
			
			// Reading is allowed in either mode; readOnly only guards setText.
			System.String textBody = getTextBody();
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "getText", textBody);
			
			return textBody;
		}
		
		/// <summary> Method clearBody
		/// This method clears the body of the message. All of the data is reset to
		/// null or falsy.
		/// 
		/// </summary>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  clearBody()
		{
			// Clearing the flag is what lets a received message be filled again. The body is reset
			// to null in the same call, so old text cannot be read back once writing is allowed
			// again.
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "clearBody");
			
			// make this message settable again
			readOnly = false;
			// clear the textBody
			setTextBody(null);
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "clearBody");
		}
		
		/// <summary>
		/// Deserialization constructor; it adds nothing beyond the base constructor.
		/// </summary>
		protected TextMessageImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
