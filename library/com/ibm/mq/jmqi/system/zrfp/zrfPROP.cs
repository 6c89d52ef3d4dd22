/*
 * Base for property records. It holds the record's type code, its fixed byte length, its 24-bit
 * flags, the length from the last write and the dc helper. Subclasses override read and write; the
 * base versions change nothing and return 0.
 */
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	public class zrfPROP:JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfPROP.java";
		/// <summary>
		/// Compared with the first byte of a record on read and written there on write.
		/// </summary>
		protected internal int TYPE;
		/// <summary>
		/// Size of a record apart from its name and padding; subclasses add the name length to it
		/// before asking dc for padding.
		/// </summary>
		protected internal int FIXED_LENGTH;
		/// <summary>
		/// The 1-byte type and 3-byte flags form the first 4-byte word, the layout used by
		/// Utils.readU8U24 and writeU8U24.
		/// </summary>
		protected internal const int SIZEOF_TYPE = 1;
		protected internal const int SIZEOF_FLAGS = 3;
		protected internal int flags;
		/// <summary>
		/// Stays 0 until a subclass's write sets it.
		/// </summary>
		protected internal int propLen;
		protected internal JmqiDC dc;

		public static void InitZrfProp()
		{
		}
		
		
		[IKVM.Attributes.Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		virtual internal int read(byte[] buffer, int pos, bool swap, JmqiCodepage codepage, JmqiTls tls)
		{
			return 0;
		}
		
		
		[IKVM.Attributes.Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		virtual internal int write(byte[] buffer, int pos, bool swap, JmqiCodepage codepage, JmqiTls tls)
		{
			return 0;
		}
		
		
		virtual internal int getPropLen()
		{
			return this.propLen;
		}
		
		virtual internal void  setFlags(int param)
		{
			this.flags = param;
		}
		
		
		/// <summary>
		/// flags and propLen start at 0; type and fixedLength come from the subclass.
		/// </summary>
		internal zrfPROP(JmqiEnvironment env, JmqiDC dc, int type, int fixedLength):base(env)
		{
			this.flags = 0;
			this.propLen = 0;
			this.TYPE = type;
			this.FIXED_LENGTH = fixedLength;
			this.dc = dc;
		}
		
		virtual internal int getFlags()
		{
			return this.flags;
		}
		
		static zrfPROP()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfPROP", "static", "SCCS id", sccsid);
			}
		}
	}
}
