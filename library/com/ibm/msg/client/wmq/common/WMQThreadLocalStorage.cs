/*
 * Holds per-thread scratch state for message handling on top of the JMQI per-thread component
 * storage. It keeps an RFH header object, reusable RFH and body byte buffers, and a ZRFP receive
 * helper as public fields that callers read and replace directly. The constructor preallocates
 * only the two buffers, at 512 and 1024 bytes; mqrfh and receiveZRFP start as null.
 */
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.common
{
	public class WMQThreadLocalStorage : global::com.ibm.mq.jmqi.system.JmqiComponentTls
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQThreadLocalStorage.java";
		/// <summary>
		/// Null until a caller assigns it, because the constructor sets neither this field nor
		/// receiveZRFP.
		/// </summary>
		public global::com.ibm.mq.jmqi.MQRFH mqrfh;
		public byte[] rfhBuffer;
		public byte[] bodyBuffer;
		public global::com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP receiveZRFP;

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 175, 232, 90, 176 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WMQThreadLocalStorage()
			: base()
		{
			rfhBuffer = new byte[512];
			bodyBuffer = new byte[1024];
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 134, 165, 103, 187 })]
		static WMQThreadLocalStorage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.WMQThreadLocalStorage", "static", "SCCS id", sccsid1);
		}
	}
}
