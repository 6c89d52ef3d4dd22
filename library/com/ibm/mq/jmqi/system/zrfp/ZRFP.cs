/*
 * Holds a FixedHeader and one object for each property kind: Boolean, byte array, 32- and 64-bit
 * float, 8-, 16-, 32- and 64-bit integer, null, parent and string. The constructor builds all of
 * them with the same environment and with the dc helper taken from that environment, so they share
 * one conversion setup. It also stores the thread-local tls it is given. None of the code here
 * reads or writes a buffer.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	public class ZRFP:JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/ZRFP.java";
		protected internal JmqiTls tls;
		protected internal JmqiDC dc;
		protected internal FixedHeader fixedPart;
		protected internal zrfpBoolean booleanNode;
		protected internal zrfpByteArray byteArrayNode;
		protected internal Float32Property float32Node;
		protected internal zrfpFloat64 float64Node;
		protected internal Int8Property int8Node;
		protected internal zrfpInt16 int16Node;
		protected internal zrfpInt32 int32Node;
		protected internal zrfpInt64 int64Node;
		protected internal NullProperty nullNode;
		protected internal zrfpParent parentNode;
		protected internal zrfpString stringNode;
		
		/// <summary>
		/// Empty; calling it makes the runtime run the static constructor if that has not run yet.
		/// </summary>
		public static void  InitZrfp()
		{
		}

		/// <summary>
		/// env must be a JmqiSystemEnvironment; the cast below throws InvalidCastException for any
		/// other type before any field is set.
		/// </summary>
		public ZRFP(JmqiEnvironment env, JmqiTls jmqiTls): base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ZRFP", "<init>(JmqiEnvironment,JmqiTls)", new object[]{env, jmqiTls});
			}
			
			JmqiSystemEnvironment sysEnv = (JmqiSystemEnvironment)env;
			// dc is fetched before the nodes are built because every node constructor receives it.
			dc = sysEnv.getDC();
			tls = jmqiTls;
			
			fixedPart = new FixedHeader(env, dc);
			booleanNode = new zrfpBoolean(env, dc);
			byteArrayNode = new zrfpByteArray(env, dc);
			float32Node = new Float32Property(env, dc);
			float64Node = new zrfpFloat64(env, dc);
			int8Node = new Int8Property(env, dc);
			int16Node = new zrfpInt16(env, dc);
			int32Node = new zrfpInt32(env, dc);
			int64Node = new zrfpInt64(env, dc);
			nullNode = new NullProperty(env, dc);
			parentNode = new zrfpParent(env, dc);
			stringNode = new zrfpString(env, dc);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ZRFP", "<init>(JmqiEnvironment,JmqiTls)");
			}
		}
		
		
		/// <summary>
		/// Runs once before first use and writes the sccsid to the trace when tracing is on.
		/// </summary>
		static ZRFP()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.ZRFP", "static", "SCCS id", sccsid);
			}
		}
	}
}
