/*
 * Serializes and parses a fixed-layout control-options structure made of a four-character
 * structure id, three 32-bit integers (version, options, wait interval) and a trailing
 * pointer-sized slot. The constructor sets defaults, the getters and setters change version and
 * options, and getRequiredBufferSize sizes the buffer before writeToBuffer fills it.
 * readFromBuffer only checks the structure id and steps past the rest, so it leaves the object's
 * fields as they were. Version 1 is the only version that can be sized.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.constants;
namespace com.ibm.mq.jmqi
{
	public class MQCTLO : AbstractMqiStructure
	{
		internal const	string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid	= "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCTLO.java";
		/// <summary>
		/// Byte widths of the leading fields; together they make up the 16 fixed bytes counted in
		/// getSizeV1.
		/// </summary>
		private const	int SIZEOF_STRUCID = 4;
		private const	int SIZEOF_VERSION = 4;
		private const	int SIZEOF_OPTIONS = 4;
		private const	int SIZEOF_WAIT_INTERVAL = 4;
		private	int version;
		private	int options;
		/// <summary>
		/// No setter for this field is shown, so it keeps the constructor default unless changed
		/// through the base class.
		/// </summary>
		private	int waitInterval;
		/// <summary>
		/// Runs once, when the type is first used, and records the sccsid only when tracing is on.
		/// </summary>
		static MQCTLO()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQCTLO", "static", "SCCS id", sccsid);
		}
		/// <summary>
		/// Defaults are version 1, no options and an unlimited wait interval.
		/// </summary>
		protected internal MQCTLO(JmqiEnvironment env):base(env)
		{
			version = MQConstants.MQCTLO_VERSION_1;
			options = MQConstants.MQCTLO_NONE;
			waitInterval = MQConstants.MQWI_UNLIMITED;
			if (Trace.isOn)
				Trace.entry(this,"com.ibm.mq.jmqi.MQCTLO", "<init>(JmqiEnvironment)",  new object[]{env} );
			if (Trace.isOn)
				Trace.exit(this,"com.ibm.mq.jmqi.MQCTLO", "<init>(JmqiEnvironment)" );
		}
		/// <summary>
		/// Gives 16 fixed bytes plus one pointer slot, so a pointer size of 8 gives 24 bytes and a
		/// pointer size of 4 gives 20.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 16 + ptrSize;
		}
		/// <summary>
		/// Any version other than version 1 throws a failed JmqiException with reason code 2445
		/// instead of returning a size.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int size;
			switch (version)
			{
				case MQConstants.MQCTLO_VERSION_1: 
					size = getSizeV1(ptrSize);
					break;
				default: 
					throw new JmqiException(env,JmqiException.NO_AMQ_MESSAGE,null,com.ibm.mq.constants.CMQC.MQCC_FAILED,2445,null);
				
			}
			return size;
		}
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// Options are decoded into flag names only while tracing, so untraced calls skip
				// that cost.
				string str = MQConstants.decodeOptions(options, "MQCTLO_.*");
				Trace.data(this,"com.ibm.mq.jmqi.MQCTLO", "getOptions()", "getter",  java.lang.String.format("%d (0x%x) - %s", new object[]{java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), str}) );
			}
			return options;
		}
		public virtual void  setOptions(int options)
		{
			if (Trace.isOn)
			{
				string str = MQConstants.decodeOptions(options, "MQCTLO_.*");
				Trace.data(this,"com.ibm.mq.jmqi.MQCTLO", "setOptions(int)", "setter",  java.lang.String.format("%d (0x%x) - %s", new object[]{java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), str}) );
			}
			this.options = options;
		}
		public override int getVersion()
		{
			if (Trace.isOn)
				Trace.data(this,"com.ibm.mq.jmqi.MQCTLO", "getVersion()", "getter", version);
			return version;
		}
		public override void  setVersion(int version)
		{
			if (Trace.isOn)
				Trace.data(this,"com.ibm.mq.jmqi.MQCTLO", "setVersion(int)", "setter", version);
			this.version = version;
		}
		/// <summary>
		/// Depends on the current version, so after setVersion with an unsupported value this call
		/// throws.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return getSize(env, version, ptrSize);
		}
		/// <summary>
		/// Writes the fields in layout order starting at posP and returns the position just past
		/// the structure, which is posP plus getSizeV1(ptrSize).
		/// </summary>
		public override int  writeToBuffer(byte[] buffer, int posP, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this,"com.ibm.mq.jmqi.MQCTLO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",  new object[]{buffer, posP, ptrSize, swap, cp, tls} );
			int pos = posP;
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			dc.writeMQField(MQConstants.MQCTLO_STRUC_ID, buffer, pos, 4, cp, tls);
			pos += 4;
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;
			dc.writeI32(options, buffer, pos, swap );
			pos += 4;
			dc.writeI32(waitInterval, buffer, pos, swap);
			pos += 4;
			// The pointer-sized slot is filled with zeros rather than taken from any field.
			dc.clear(buffer, pos, ptrSize);
			pos += ptrSize;
			if (Trace.isOn)
				Trace.exit(this,"com.ibm.mq.jmqi.MQCTLO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",  pos );
			return pos;
		}
		/// <summary>
		/// Throws the same reason-2445 exception when the first four characters are not the
		/// expected structure id, and otherwise returns the same end position that writeToBuffer
		/// would.
		/// </summary>
		public override int  readFromBuffer(byte[] buffer, int posP, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCTLO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, posP, ptrSize, swap, cp, tls });
			int pos = posP;
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			//StrucId 
			string c = dc.readMQField(buffer,pos, 4, cp, tls);
			if (!c.Equals(MQConstants.MQCTLO_STRUC_ID))
			{
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2445, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.MQCTLO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", je);
				throw je;
			}
			pos +=  SIZEOF_STRUCID;
			// Skip reading fields, we are not interested in them all,
			// since the user has provided them within the API, can just
			// move us over the fields being written, but not read-in
			pos +=  12 + ptrSize;
			if (Trace.isOn)
				Trace.exit(this,"com.ibm.mq.jmqi.MQCTLO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos );
			return pos;
		}
		/// <summary>
		/// Adds the raw options value followed by its decoded flag names, so trace output shows
		/// both forms.
		/// </summary>
		public override void  addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("Options", options);
			string str = MQConstants.decodeOptions(options, "MQCTLO_.*");
			fmt.add("option flags", str);
			fmt.add("WaitInterval", waitInterval);
		}
	}
}
