/*
 * Maps a 140-byte structure over a caller-supplied buffer: a four-byte eyecatcher, a 32-bit
 * version at byte 4, 32-bit capability flags at byte 8, and a 128-byte area at byte 12. That area
 * holds either a 128-byte connection tag or a 24-byte connection ID. Because the tag and the ID
 * share the area, writing one overwrites the start of the other. initEyecatcher writes the
 * eyecatcher and clears the flags but leaves the version alone, so setVersion must be called
 * separately. Byte fields go in and out through caller-provided arrays rather than return values.
 */
namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpFAPMQCNO : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		new public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpFAPMQCNO.java";
		/// <summary>
		/// Four bytes copied to the start of the structure by initEyecatcher, assigned in the
		/// static constructor.
		/// </summary>
		internal static byte[] rfpFAPMQCNO_STRUC_ID;
		public const int rfpFAPMQCNO_VERSION_1 = 1;
		public const int rfpFAPMQCNO_VERSION_2 = 2;
		public const int rfpFAPMQCNO_CURRENT_VERSION = 2;
		/// <summary>
		/// Values for the capability-flags field. The flag accessors pass the int through without
		/// checking it against these values.
		/// </summary>
		public const int rfpCF_CAP_UNKNOWN = 0;
		public const int rfpCF_SPCAP_SUPPORTED = 1;
		public const int rfpCF_SPCAP_NOT_SUPPORTED = 2;
		private const int VERSION_OFFSET = 4;
		private const int CAPABILITY_FLAGS_OFFSET = 8;
		/// <summary>
		/// The connection tag and the connection ID both start at byte 12, and 12 + 128 gives the
		/// 140-byte total.
		/// </summary>
		private const int SIZE_TO_UNION = 12;
		private const int CONN_TAG_OFFSET = 12;
		private const int CONNECTION_ID_OFFSET = 12;
		private const int UNION_SIZE = 128;
		/// <summary>
		/// All three sizes are 140, so the version number does not change how many bytes the
		/// structure spans.
		/// </summary>
		public const int SIZE_CURRENT = 140;
		public const int SIZE_V1 = 140;
		public const int SIZE_V2 = 140;
		
		public static void PreloadType()
		{
		}
		
		public virtual void initEyecatcher()
		{
			System.Array.Copy(rfpFAPMQCNO_STRUC_ID, 0, buffer, offset, rfpFAPMQCNO_STRUC_ID.Length);
			// Clears the four capability-flag bytes at offset+8..offset+11, so flags left in a
			// reused buffer do not carry over.
			Int32Codec.clear(buffer, offset + 8, 4);
		}
		
		public virtual void setConnTag(byte[] connTag)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "setConnTag(byte [ ])", "setter", connTag);
			}
			// Copies exactly 128 bytes, replacing any connection ID. A shorter connTag makes
			// Array.Copy throw ArgumentException, and any bytes beyond 128 are ignored.
			System.Array.Copy(connTag, 0, buffer, offset + 12, 128);
		}
		
		public virtual void setVersion(int version, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "setVersion(int,boolean)", new object[]{java.lang.Integer.valueOf(version), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			Int32Codec.writeI32(version, buffer, offset + 4, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "setVersion(int,boolean)");
			}
		}
		
		public virtual void getConnectionId(byte[] connectionId)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getConnectionId(byte [ ])", new object[]{connectionId});
			}
			// Fills only the first 24 bytes of the caller's array. If a tag was written last,
			// these are the tag's first 24 bytes.
			System.Array.Copy(buffer, offset + 12, connectionId, 0, 24);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getConnectionId(byte [ ])");
			}
		}
		
		public virtual int getVersion(bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getVersion(boolean)", new object[]{java.lang.Boolean.valueOf(swap2 != 0)});
			}
			int result = Int32Codec.readI32(buffer, offset + 4, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getVersion(boolean)", java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		/// <summary>
		/// Unlike most accessors here, this one and setCapabilityFlags do no tracing.
		/// </summary>
		public virtual int getCapabilityFlags(bool swap)
		{
			int swap2 = swap ? 1 : 0;
			return Int32Codec.readI32(buffer, offset + 8, swap2 != 0);
		}
		
		public RfpFAPMQCNO(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}
		
		public virtual void setCapabilityFlags(int capabilityFlags, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			Int32Codec.writeI32(capabilityFlags, buffer, offset + 8, swap2 != 0);
		}
		
		public virtual void setConnectionId(byte[] connectionId)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "setConnectionId(byte [ ])", "setter", connectionId);
			}
			// Overwrites bytes 12–35 only. Bytes 36–139 keep any earlier connection tag, so
			// getConnTag afterwards returns the ID followed by the tail of the old tag.
			System.Array.Copy(connectionId, 0, buffer, offset + 12, 24);
		}
		
		public virtual void getConnTag(byte[] connTag)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getConnTag(byte [ ])", new object[]{connTag});
			}
			System.Array.Copy(buffer, offset + 12, connTag, 0, 128);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "getConnTag(byte [ ])");
			}
		}
		static RfpFAPMQCNO()
		{
			RfpStructure.EnsureStructureInitialized();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpFAPMQCNO", "static", "SCCS id", sccsid);
			}
			// Assigned after the base initialisation has run.
			rfpFAPMQCNO_STRUC_ID = new byte[]{70, 67, 78, 79};
		}
	}
}
