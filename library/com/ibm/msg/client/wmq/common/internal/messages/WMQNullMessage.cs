/*
 * A message type whose body carries no data. Exporting the body yields null and importing ignores
 * its input, so only what the WMQMessage base holds describes the message. The static constructor
 * runs the base class's static setup first, then traces the source identifier when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using global::IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6;
namespace com.ibm.msg.client.wmq.common.@internal.messages
{
    [Serializable]
    public class WMQNullMessage : WMQMessage
    {
internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
private const long serialVersionUID = -432180110949376183L;
private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQNullMessage.java";
[LineNumberTable(33)]
public WMQNullMessage()
: base() 
{
}

[LineNumberTable(new byte[] {159, 134, 165, 103, 187})]
static WMQNullMessage()
{
	// The base type's static setup has to be in place before this class's trace call, so it is
	// forced first.
	com.ibm.msg.client.wmq.common.@internal.messages.WMQMessage.ensureStaticInit();
	if (Trace.isOn)
	{
		Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQNullMessage", "static", "SCCS id", sccsid);
	}
}

/// <summary>
/// Goes straight to the base constructor because this class declares no instance fields to restore.
/// </summary>
[HideFromJava]
protected WMQNullMessage(SerializationInfo A_0, StreamingContext A_1)
: base(A_0, A_1) 
{
}

[ThrowsAttribute(typeof(JMSException))]
public override byte[] _exportBody(int encoding, string characterSet)
{
	// Null comes back for every encoding and character set, because there is no body to render.
	return null;
}

/// <summary>
/// The array, range, encoding and character set are all ignored, so importing leaves the message as
/// it was.
/// </summary>
[ThrowsAttribute(typeof(JMSException))]
public override void _importBody(byte[] wireformat, int startIndex, int endIndex, int encoding, string charSet)
{
}

/// <summary>
/// The body is empty, but calling this static method makes the runtime run the static constructor
/// above first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[SpecialName]
public static void ensureStaticInit()
{
}
}

}
