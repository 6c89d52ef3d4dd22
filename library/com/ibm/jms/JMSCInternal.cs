/*
 * Defines string constants named as keys for the body and header fields of a serialized message,
 * plus an identifier string that is written to trace when the class is initialized. The class is
 * sealed, has no instance state, and all its values are compile-time constants, so reading one
 * does not run the static constructor.
 */
using System;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.jms
{
	[Modifiers(IKVM.Attributes.Modifiers.Super)]
	sealed class JMSCInternal : java.lang.Object
	{
		/// <summary>
		/// Empty body, because the class holds no instance fields.
		/// </summary>
		[LineNumberTable(32), MethodImpl(MethodImplOptions.NoInlining)]
		internal JMSCInternal()
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSCInternal.java";
		
		// This file contains internal constants used in the product
		internal const string SERIALIZE_MESSAGE_MAP_DATA_KEY = "mapdata";
		
		internal const string SERIALIZE_MESSAGE_OBJECT_DATA_KEY = "messageBytes";
		
		internal const string SERIALIZE_MESSAGE_TEXT_DATA_KEY = "messageText";
		
		internal const string SERIALIZE_MESSAGE_STREAM_BUFFER_DATA_KEY = "dataWritten";
		
		internal const string SERIALIZE_MESSAGE_STREAM_STRING_DATA_KEY = "streamBody";
		
		internal const string SERIALIZE_MESSAGE_CORRELATION_ID_KEY = "correlationId";
		
		/// <summary>
		/// Kept apart from the correlation id key above, so both values can be stored side by side.
		/// </summary>
		internal const string SERIALIZE_MESSAGE_NATIVE_CORRELATION_ID_KEY = "nativeCorrelId";
		
		internal const string SERIALIZE_MESSAGE_DELIVERY_MODE_KEY = "deliveryMode";
		
		internal const string SERIALIZE_MESSAGE_EXPIRATION_KEY = "expiration";
		
		internal const string SERIALIZE_MESSAGE_TIME_TO_LIVE_KEY = "timeToLive";
		
		internal const string SERIALIZE_MESSAGE_PRIORITY_KEY = "priority";
		
		internal const string SERIALIZE_MESSAGE_REDELIVERED_KEY = "redelivered";
		
		internal const string SERIALIZE_MESSAGE_TIMESTAMP_KEY = "timestamp";
		
		internal const string SERIALIZE_MESSAGE_TYPE_KEY = "type";
		
		internal const string SERIALIZE_MESSAGE_DESTINATION_KEY = "destination";
		
		internal const string SERIALIZE_MESSAGE_REPLY_TO_KEY = "replyTo";
		
		internal const string SERIALIZE_MESSAGE_PROPERTIES_KEY = "properties";
		
		internal const string SERIALIZE_MESSAGE_ID_KEY = "messageId";
		
		internal const string SERIALIZE_MESSAGE_BYTE_DATA_KEY = "dataBuffer";
		
		/// <summary>
		/// Runs at most once, when the class is first initialized; reading a constant alone does
		/// not trigger it.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 176, 103, 155 })]
		static JMSCInternal()
		{
			// The guard skips the trace call entirely when tracing is off.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.jms.JMSCInternal", "static", "SCCS id", sccsid);
			}
		}
	}
}
