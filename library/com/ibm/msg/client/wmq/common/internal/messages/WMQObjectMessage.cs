/*
 * A message whose body is an already serialized object held as raw bytes. The body lives in
 * objBytes, with dataStart and dataEnd as a window onto it. The pair 0 and -1 means the whole
 * array is the body as it stands. Importing, clearing and setting the body all reset the window to
 * that pair. Exporting turns any other window into a fresh array through
 * WMQUtils.computeNewBytesFromBytes before returning it. getSerializedObject returns objBytes
 * directly when the window is the default and otherwise goes through export. The class also
 * satisfies java.util.Map by routing equals and hashCode to the java.lang.Object helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using global::IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.based.@internal;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6;
namespace com.ibm.msg.client.wmq.common.@internal.messages
{
    [ImplementsAttribute("com.ibm.msg.client.provider.ProviderObjectMessage")]
    [Serializable]
    public class WMQObjectMessage : WMQMessage, ProviderObjectMessage, java.io.Serializable.__Interface, java.util.Map
    {
internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
private const long serialVersionUID = 8504626642994004178L;
public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQObjectMessage.java";
/// <summary>
/// The body bytes, or null when no body has been set or it has been cleared.
/// </summary>
private byte[] objBytes;
private int dataStart;
/// <summary>
/// Together with dataStart, -1 here marks objBytes as the complete body rather than a sub-range of
/// it.
/// </summary>
private int dataEnd;
[LineNumberTable(new byte[] {31, 232, 48, 231, 69, 231, 69, 231, 71, 103, 208, 139, 103, 178})]
public WMQObjectMessage()
: base() 
{
    // Starts with no body and the default window, so a fresh message exports null.
    objBytes = null;
    dataStart = 0;
    dataEnd = -1;
    if (Trace.isOn)
    {
        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "<init>()");
    }
    ((WMQMessageHeader)this).messageClass = CLASS_OBJECT;
    if (!Trace.isOn)
    {
        return;
    }
    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "<init>()");
}

[LineNumberTable(new byte[] {159, 133, 101, 103, 187})]
static WMQObjectMessage()
{
	com.ibm.msg.client.wmq.common.@internal.messages.WMQMessage.ensureStaticInit();
	if (Trace.isOn)
	{
		Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "static", "SCCS id", sccsid);
	}
}

[ThrowsAttribute(typeof(JMSException))]
[LineNumberTable(new byte[] {57, 103, 223, 4, 177, 125, 103, 135, 103, 182})]
public override byte[] _exportBody(int encoding, string characterSet)
{
    if (Trace.isOn)
    {
        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "_exportBody(int,String)", new object[] { java.lang.Integer.valueOf(encoding), characterSet });
    }
    // A non-default window is compacted once. For example, a window of 4 and 10 over a larger
    // array becomes a new array built from that range. The markers then reset, so later exports
    // return the same array without rebuilding it.
    if (dataStart != 0 || dataEnd != -1)
    {
        // encoding and characterSet play no part in the body bytes; they are only traced.
        objBytes = WMQUtils.computeNewBytesFromBytes(objBytes, dataStart, dataEnd);
        dataStart = 0;
        dataEnd = -1;
    }
    if (Trace.isOn)
    {
        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "_exportBody(int,String)", objBytes);
    }
    return objBytes;
}

[ThrowsAttribute(typeof(JMSException))]
[LineNumberTable(new byte[] {91, 103, 255, 28, 72, 110, 103, 135, 103, 182})]
public override void _importBody(byte[] input, int startIndex, int endIndex, int encoding, string cSet)
{
    if (Trace.isOn)
    {
        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "_importBody(byte [ ],int,int,int,String)", new object[] { input, java.lang.Integer.valueOf(startIndex), java.lang.Integer.valueOf(endIndex), java.lang.Integer.valueOf(encoding), cSet });
    }
    // The body is taken from the startIndex to endIndex range of the input. The result becomes the
    // whole body, so the window goes back to the default.
    objBytes = WMQUtils.computeNewBytesFromBytes(input, startIndex, endIndex);
    dataStart = 0;
    dataEnd = -1;
    if (Trace.isOn)
    {
        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "_importBody(byte [ ],int,int,int,String)");
    }
}

[ThrowsAttribute(typeof(JMSException))]
[LineNumberTable(new byte[] {117, 103, 208, 103, 103, 135, 103, 178})]
public override void clearBody()
{
    if (Trace.isOn)
    {
        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "clearBody()");
    }
    // Dropping the array and resetting the window makes the next export return null.
    objBytes = null;
    dataStart = 0;
    dataEnd = -1;
    if (!Trace.isOn)
    {
        return;
    }
    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "clearBody()");
}

[ThrowsAttribute(typeof(JMSException))]
[LineNumberTable(new byte[] {160, 75, 103, 240, 70, 145, 103, 183, 237, 77, 103, 208, 229, 59, 103, 208, 226, 50, 109, 103, 178, 198, 103, 208, 227, 59, 226, 69})]
public virtual byte[] getSerializedObject()
{
    if (Trace.isOn)
    {
        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "getSerializedObject()");
    }
    try
    {
        // The default window means objBytes already is the body, so no export is needed.
        if (dataStart == 0 && dataEnd == -1)
        {
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "getSerializedObject()", objBytes, 1);
            }
            return objBytes;
        }
        // With a custom window, export builds the compacted array and resets the window. The
        // arguments here do not affect the bytes.
        byte[] result = _exportBody(0, "");
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "getSerializedObject()", result, 2);
        }
        return result;
    }
    finally
    {
        // Runs after either return path, so the trace shows the finally record following the
        // matching exit record.
        if (Trace.isOn)
        {
            Trace.finallyBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "getSerializedObject()");
        }
    }
}

[ThrowsAttribute(typeof(JMSException))]
[LineNumberTable(new byte[] {160, 115, 103, 214, 103, 103, 135})]
public virtual void setSerializedObject(byte[] objectBytes)
{
    if (Trace.isOn)
    {
        Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQObjectMessage", "setSerializedObject(byte [ ])", "setter", objectBytes);
    }
    // Keeps the caller's array reference itself, so later writes by the caller to that array
    // change this message's body.
    objBytes = objectBytes;
    dataStart = 0;
    dataEnd = -1;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[SpecialName]
public static void ensureStaticInit()
{
}

[HideFromJava]
public static implicit operator java.io.Serializable(WMQObjectMessage value)
{
    // Lets the message be passed wherever a java.io.Serializable is expected.
    return java.io.Serializable.Cast(value);
}

[HideFromJava]
bool java.util.Map.equals(object A_1)
{
    // Map's equals resolves to the java.lang.Object helper for this instance.
    return java.lang.Object.instancehelper_equals(this, A_1);
}

[HideFromJava]
int java.util.Map.hashCode()
{
    // Map's hashCode likewise uses the java.lang.Object helper, keeping it consistent with equals
    // above.
    return java.lang.Object.instancehelper_hashCode(this);
}

[HideFromJava]
protected WMQObjectMessage(SerializationInfo A_0, StreamingContext A_1)
: base(A_0, A_1) 
{
}
}

}
