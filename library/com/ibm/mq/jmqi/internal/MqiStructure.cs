/*
 * Defines what a structure must provide in order to be written to and read from byte arrays. It
 * must report buffer sizes for a given int and codepage, and offer paired read and write methods,
 * one pair taking JmqiTls and one taking JmqiMQ. It also needs a trace writer, version accessors
 * and a multi-line text form. The sizing, reading and writing members all declare JmqiException.
 */
namespace com.ibm.mq.jmqi.@internal
{
	[global::IKVM.Attributes.SourceFileAttribute("MqiStructure.java")]
	public interface MqiStructure
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/MqiStructure.java"
			;
		/// <summary>
		/// readFromBuffer and writeToBuffer share one argument order: byte[], int, int, bool,
		/// JmqiCodepage, then JmqiTls or JmqiMQ. Each returns an int.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int readFromBuffer(byte[] barr, int i1, int i2, bool b, com.ibm.mq.jmqi.system.JmqiCodepage jc, com.ibm.mq.jmqi.system.JmqiTls jt);
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int writeToBuffer(byte[] barr, int i1, int i2, bool b, com.ibm.mq.jmqi.system.JmqiCodepage jc, com.ibm.mq.jmqi.system.JmqiTls jt);
		
		/// <summary>
		/// getRequiredBufferSize, getRequiredInputBufferSize and getMaximumRequiredBufferSize each
		/// take an int and a JmqiCodepage, so every size query depends on the codepage passed.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getRequiredBufferSize(int i, com.ibm.mq.jmqi.system.JmqiCodepage jc);
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getRequiredInputBufferSize(int i, com.ibm.mq.jmqi.system.JmqiCodepage jc);
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getMaximumRequiredBufferSize(int i, com.ibm.mq.jmqi.system.JmqiCodepage jc);
		/// <summary>
		/// writeToTraceBuffer uses the same arguments as the JmqiTls write overload but is a
		/// separate method.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int writeToTraceBuffer(byte[] barr, int i1, int i2, bool b, com.ibm.mq.jmqi.system.JmqiCodepage jc, com.ibm.mq.jmqi.system.JmqiTls jt);
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int writeToBuffer(byte[] barr, int i1, int i2, bool b, com.ibm.mq.jmqi.system.JmqiCodepage jc, JmqiMQ jmq);
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int readFromBuffer(byte[] barr, int i1, int i2, bool b, com.ibm.mq.jmqi.system.JmqiCodepage jc, JmqiMQ jmq);
		
		global::System.String toStringMultiLine();
		
		void  addFieldsToFormatter(JmqiStructureFormatter jsf);
		
		/// <summary>
		/// setVersion, getVersion, getFirstVersion and getCurrentVersion all work with an int
		/// version; getSize also takes an int and declares JmqiException.
		/// </summary>
		void  setVersion(int i);
		
		int getVersion();
		
		int getFirstVersion();
		
		int getCurrentVersion();
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getSize(int i);
		void  setupForTest(int i);
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/MqiStructure.java";
		}
	}
}
