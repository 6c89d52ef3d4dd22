using System;
using IKVM.Attributes;

using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;
using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;


namespace com.ibm.mq.jmqi.system.zrfp
{
    /// <summary>
    /// Reads and writes one 8-bit integer property: a 4-byte type/flags word, a 4-byte support
    /// field, a 2-byte name length, the value byte, a copy options byte, then the name and zero
    /// padding.
    /// </summary>
    public sealed class Int8Property : zrfPROP
    {
        public static void TouchType()
        {
        }

        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpInt8.java";

		//********** Sizes of fixed portions of structure ********************

		private const  int SIZEOF_SUPPORT = 4;
		private const  int SIZEOF_NAMELENGTH = 2;
		private const  int SIZEOF_VALUE = 1;
		private const  int SIZEOF_COPYOPTIONS = 1;
		//document global variables
		private String name;
		private byte value;
		//end of document global variables definition

		static Int8Property()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpInt8", "static", "SCCS id", sccsid1);
		}

		//constructor
		internal Int8Property(JmqiEnvironment env, JmqiDC dc)
		: base(env, dc, 3, 12)
		{
		} //end of constructor

						//paramInt8
		internal override int read(byte [] buffer, int index,
									  bool shortFlag,
									  JmqiCodepage RFPCodepage,
									  JmqiTls tls
									 )           // throws JmqiException
	    {
			int shortStrings = shortFlag ? 1 : 0;

		if (Trace.isOn)
			 Trace.entry(this,
						 "com.ibm.mq.jmqi.system.zrfp.zrfpInt8", //filename
						 "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
						 new Object[] {buffer,
								 Integer.valueOf(index) ,
								 Boolean.valueOf(shortStrings != 0),
								 RFPCodepage,
								 tls
						              });
		int pos = index;


		// The first word packs an 8-bit type and 24-bit flags; result[0] is the type and result[1]
		// the flags.
		int[] result = Utils.readU8U24(buffer, pos, shortStrings != 0);
		int temp_type = result[0];

		// Check that this is the right type of PCF
		if (temp_type != TYPE) {							//rfp type
			JmqiException jmqiex = new JmqiException(this.env,JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);	//MQRC_PCF_ERROR
	      if (Trace.isOn)
	  			Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpInt8", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiex);
		    throw jmqiex;
	    }  // end of (temp_type)
		flags = result[1];
		pos += 4;
		// The support field is skipped on read; write always puts 1 here.
		pos += SIZEOF_SUPPORT;

	   int nameLength = dc.readU16(buffer, pos, shortStrings != 0);
	   pos += SIZEOF_NAMELENGTH;

	   // C Struct MQRFH continues with this 1 byte value
	   value = buffer[pos];
	   pos += 1;

	   // Skip the copy options byte
	   pos += 1;

	   name = dc.readField(buffer, pos, nameLength, RFPCodepage, tls);
	   pos += nameLength;

	   // Padding is worked out from the fixed length plus the name length, the same sum write
	   // uses, so read and write stay aligned to the same boundary.
	   int propLength = FIXED_LENGTH + nameLength;

	   int paddingLength = dc.getPaddingLength(propLength);
	   pos += paddingLength;

			if (Trace.isOn)
				Trace.exit(this,
						   "com.ibm.mq.jmqi.system.zrfp.zrfpInt8", //filename
						   "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
						    Integer.valueOf(pos));

			return pos;
	} //eo read



    ///
    // Returns Property Name.
    ///
    internal String getName()
    {
        return(name);
    }

    ///
    // Returns Property value.
    ///
    internal byte getValue()
    {
        return(value);
    }

    ///
    // Sets the Property fields.
    ///
    internal void setNameValue(String NewName, byte NewValue)
    {
        this.name  = NewName;
        this.value = NewValue;
    }

    ///
    // write zRFPInt8
    ///
    internal override int write(byte [] buffer, int index,
    				bool shortFlag,
					JmqiCodepage RFPCodepage,
					JmqiTls tls
									 )  // throws JmqiException
   {
      int shortStrings = shortFlag ? 1 : 0;
     if (Trace.isOn)
       Trace.entry(this,
                   "com.ibm.mq.jmqi.system.zrfp.zrfpInt8", //filename
                   "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
                   new Object[]{buffer, Integer.valueOf(index), Boolean.valueOf((shortStrings != 0)),
					 RFPCodepage,
					 tls
					});
   // Fields must go out in the same order read expects them; each pos step matches a field width
   // on the read side.
   int pos = index;

   // Write out the type field of this structure
	Utils.writeU8U24(TYPE, flags, buffer, pos, shortStrings!=0);
	pos += 4;

	dc.writeI32(1, buffer, pos, shortStrings != 0);
    pos += 4;

    // Convert the name into a couple of bytes that can easily
    // be copied into the byte array
    byte[] nameBytes = dc.getStrBytes(name, RFPCodepage);
    int nameLength = nameBytes.Length;

    dc.writeU16(nameLength, buffer, pos, shortStrings != 0);
    pos += SIZEOF_NAMELENGTH;

    // C Struct MQRFH continues with this 1 byte value
    buffer[pos] = value;
    pos += 1;

    // Write out the copy options.
    Utils.writeU8(22, buffer, pos, shortStrings!=0);
    pos += SIZEOF_COPYOPTIONS;

    // Copying the name bytes into the correct location in the output buffer
    Array.Copy(nameBytes, 0, buffer, pos, nameLength);
    pos += nameLength;

    int propLength = FIXED_LENGTH + nameLength;
    int paddingLength = dc.getPaddingLength(propLength);

    // Padding bytes are zeroed explicitly because the buffer may hold leftover data.
    for (int i = 0; i < paddingLength; i++)
    {
      buffer[pos + i] = 0;
    }

    pos += paddingLength;

    // propLen counts the name bytes plus the single value byte, not the fixed header or padding.
    propLen = nameLength + 1;

   if (Trace.isOn)
     Trace.exit(this,
                "com.ibm.mq.jmqi.system.zrfp.zrfpInt8", //filename
                "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
                 Integer.valueOf(pos));

   // Returns the offset just past the padding, where the next property starts.
   return(pos);
  }   //write(byte i[],int offset)

  }


}
