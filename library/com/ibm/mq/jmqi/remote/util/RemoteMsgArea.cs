/*
 * Declares a message area contract that, unlike the byte-array buffer interface, hands out a
 * java.nio ByteBuffer and, instead of separate position counters, exposes only its capacity as an
 * int. A use count and a free operation complete it, and each member declares JmqiException
 * through the Throws attribute.
 */
using java.nio;

namespace com.ibm.mq.jmqi.remote.util
{
	public interface RemoteMsgArea
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteMsgArea.java";

		/// <summary>
		/// Same signature as addUseCount on RemoteCommsBuffer, so a holder of either kind can raise
		/// the count in the same way.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		void addUseCount(int increment);

		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		void free();

		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		ByteBuffer getBuffer();

		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		int getCapacity();

		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteMsgArea.java";
		}
	}
}
