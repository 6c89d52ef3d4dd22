using System;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Fixed-size 12-byte option record: a 4-byte structure id, then a 32-bit version and a 32-bit
	/// options word. Both fields start at their defaults, and only version 1 has a known layout.
	/// </summary>
	public class MQBMHO : AbstractMqiStructure 
	{
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQBMHO.java";
		// various private constants
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		/// <summary>
		/// Sent as the version field on the wire and used to choose the layout size. It is never
		/// checked here, so a value other than version 1 fails only when a size is asked for.
		/// </summary>
		private int Bmho_version;
		private int options;
		static MQBMHO()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQBMHO", "static", "SCCS id", sccsid);
		}
		/// <summary>
		/// Constructor - provide access to environment used to communicate with the queue manager
		/// </summary>
		/// <param name="env">JmqiEnvironment to provide conversion services</param>
		/// <exception cref="JmqiException"></exception>
		protected internal MQBMHO(JmqiEnvironment env)
			: base(env)
		{
		  string METHOD_NAME = "<init>(JmqiEnvironment)";
		if(Trace.isOn)
		{
		Trace.entry(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME,env);}
		  // The defaults are version 1 and the delete-properties option, so a caller that never
		  // sets options still sends that flag.
		  this.Bmho_version = CMQC.MQBMHO_VERSION_1;
		  this.options = MQConstants.MQBMHO_DELETE_PROPERTIES;
		if(Trace.isOn)
		{
		Trace.exit(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME);}
		}
		/// <summary>
		/// Get the size of the structure at the specified version
		/// </summary>
		/// <param name="sizeofNativePointer"> The size of native pointers to be used during structure creation</param>
		/// <returns>The calculated size of the structure</returns>
		public static int getSizeV1(int sizeofNativePointer)
		{
		  // Pointer size plays no part in the sum because every field is fixed-width: 4 + 4 + 4 =
		  // 12 bytes.
		  int size = 0;
		  size += MQBMHO.SIZEOF_STRUCID;
		  size += MQBMHO.SIZEOF_VERSION;
		  size += MQBMHO.SIZEOF_OPTIONS;
		  // No C fields of variable length (like Strings) were found on the input, so no extra length is calculated.
		  return size;
		}
		/// <summary>
		/// Get the size of the structure for the specified version
		/// </summary>
		/// <param name="version">The version number of the structure</param>
		/// <param name="sizeofNativePointer">The size of native pointers to be used during structure creation</param>
		/// <returns>The calculated size of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
		{
		  // Version 1 is the only case. Any other version, including zero or a negative one,
		  // throws instead of guessing a size.
		  switch (version)
		  {
		    case MQConstants.MQBMHO_VERSION_1:
		    {
		      return getSizeV1(sizeofNativePointer);
		    }
		    default:
		    {
		      // The reason code here matches the one thrown by readFromBuffer when the structure
		      // id does not match.
		      JmqiException jmo = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,null,com.ibm.mq.constants.CMQC.MQCC_FAILED,2489,null);
		      throw jmo;
		    }
		  }
		}
		/// <summary>
		/// Get the current value of the version field
		/// </summary>
		/// <returns>The version number</returns>
		public override int getVersion()
		{
		  string METHOD_NAME = "getVersion()";
		  if (Trace.isOn)
		    Trace.data(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME, "getter", java.lang.Integer.valueOf(this.Bmho_version));
		  return this.Bmho_version;
		}
		/// <summary>
		/// Set the version field
		/// </summary>
		/// <param name="version">The version number to set</param>
		public override void setVersion(int version)
		{
		  string METHOD_NAME = "setVersion(int)";
		  if (Trace.isOn)
		    Trace.data(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME, "setter", java.lang.Integer.valueOf(version));
		  this.Bmho_version = version;
		}
		/// <summary>
		/// Returns the value of the 'options' field - see specific documentation for details.
		/// </summary>
		/// <seealso cref="setOptions(int)">
		/// </seealso>
		public virtual int getOptions()
		{
		  string METHOD_NAME = "getOptions()";
		  if (Trace.isOn)
		  {
		    // The flags are decoded only when tracing is on, so the getter does no string work in
		    // normal use.
		    string s = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQBMHO_.*");
		    Trace.data(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME, "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(this.options), java.lang.Integer.valueOf(this.options), s }));
		  }
		  return this.options;
		}
		/// <summary>
		/// Set the value of the 'options' field - see specific documentation for details.
		/// </summary>
		/// <param name="options">The value to set in the 'options' field.</param>
		/// <seealso cref="getOptions()">
		/// </seealso>
		/// <see cref="MQConstants">
		/// </see>
		public virtual void setOptions(int options)
		{
		  string METHOD_NAME = "setOptions(int)";
		  if (Trace.isOn)
		  {
		    string s = com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQBMHO_.*");
		    Trace.data(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME, "setter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), s }));
		  }
		  // The value is stored as given, with no check against the known option bits. Unknown
		  // bits are written as-is and show up in the trace only through decodeOptions.
		  this.options = options;
		}
		/// <summary>
		/// Get the size of the structure for the current version
		/// </summary>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="cp">the current codepage (not currently used)</param>
		/// <returns>The calculated size of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
		  // This throws when the version has been set to anything other than version 1, so callers
		  // sizing a buffer find out before writing.
		  return getSize(env, this.Bmho_version, ptrSize);
		}
		/// <summary>
		/// Write the structure into the given buffer
		/// </summary>
		/// <param name="buffer"> The byte array into which the structure is written</param>
		/// <param name="offset"> The point in the array at which writing starts</param>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="swap"> Should integers within the structure be swapped when written</param>
		/// <param name="cp">the current codepage, as communicated by the server</param>
		/// <param name="tls">Thread local storage - used to cache buffers that can be re-used</param>
		/// <returns>The offset at the end of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
		  string METHOD_NAME = "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
		  // This is the same value as swap; the copy is what is traced and passed to each integer
		  // write.
		  bool swap2 = (swap != false);
		  if (Trace.isOn)
		    Trace.entry(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME,buffer,java.lang.Integer.valueOf(offset),java.lang.Integer.valueOf(ptrSize),java.lang.Boolean.valueOf(swap2),cp,tls);
		  // The field order below must match getSizeV1 and readFromBuffer. The caller must supply
		  // at least 12 bytes from offset.
		  int location = offset;
		  JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
		  // StrucId
		  dc.writeMQField(MQConstants.MQBMHO_STRUC_ID, buffer, location, SIZEOF_STRUCID, cp, tls);
		  location += SIZEOF_STRUCID;
		  // Version
		  dc.writeI32(this.Bmho_version, buffer, location, swap2);
		  location += SIZEOF_VERSION;
		  // Options
		  dc.writeI32(this.options, buffer, location, swap2);
		  location += SIZEOF_OPTIONS;
		  if (Trace.isOn)
		    Trace.exit(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME,java.lang.Integer.valueOf(location));
		  // Returns offset + 12, so the caller can write the next structure straight after this
		  // one.
		  return location;
		}
		/// <summary>
		/// Read the structure from the given buffer
		/// </summary>
		/// <param name="buffer"> The byte array into which the structure is written</param>
		/// <param name="offset"> The point in the array at which reading starts</param>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="swap"> Should integers within the structure be swapped when read</param>
		/// <param name="cp">the current codepage, as communicated by the server</param>
		/// <param name="tls">Thread local storage - used to cache buffers that can be re-used</param>
		/// <returns>The offset at the end of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
		  string METHOD_NAME = "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
		  bool swap2 = (swap != false);
		  if (Trace.isOn)
		    Trace.entry(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME,buffer,java.lang.Integer.valueOf(offset),java.lang.Integer.valueOf(ptrSize),java.lang.Boolean.valueOf(swap2),cp,tls);
		  int location = offset;
		  // The environment must be a JmqiSystemEnvironment, or this cast throws.
		  JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
		  // StrucId
		  System.String struc_id = dc.readMQField(buffer, location, SIZEOF_STRUCID, cp, tls);
		    // A mismatched id means the bytes at offset are not this structure, so reading stops
		    // before anything is skipped.
		    if (!struc_id.Equals(MQConstants.MQBMHO_STRUC_ID))
		    {
		      JmqiException jmqi_ex = new JmqiException(env,JmqiException.NO_AMQ_MESSAGE,null,com.ibm.mq.constants.CMQC.MQCC_FAILED,2489,null);
		      if (Trace.isOn)
		        Trace.throwing(this,"com.ibm.mq.jmqi.MQBMHO", METHOD_NAME, jmqi_ex);
		      throw jmqi_ex;
		    }
		  location += SIZEOF_STRUCID;
		    {
		      location += SIZEOF_VERSION;
		      location += SIZEOF_OPTIONS;
		    }
		  if (Trace.isOn)
		    Trace.exit(this,"com.ibm.mq.jmqi.MQBMHO",METHOD_NAME,java.lang.Integer.valueOf(location));
		  return location;
		}
		/// <summary>
		/// Adds the fields of the structure to the formatter
		/// </summary>
		/// <param name="fmt">The formatter</param>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
		  fmt.add("Version", this.Bmho_version);
		  fmt.add("Options", this.options);
		  // Alongside the raw integer, the names of the set flags help when reading a trace.
		  string options_flags = MQConstants.decodeOptions(this.options, "MQBMHO_.*");
		  fmt.add("option flags", options_flags);
		}
	}
}
