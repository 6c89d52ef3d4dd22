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
    /// Reads and writes a string property: type/flags, support, a 4-byte value length, a 2-byte
    /// name length, copy options, name, value, one terminator byte, then padding.
    /// </summary>
    public sealed class zrfpString : zrfPROP
    {
        public static void TouchType()
        {
        }

        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpString.java";

		//********** Sizes of fixed portions of structure ********************
		private static readonly int SIZEOF_SUPPORT = 4;
		private static readonly int SIZEOF_VALUELENGTH = 4;
		private static readonly int SIZEOF_NAMELENGTH = 2;
		private static readonly int SIZEOF_COPYOPTIONS = 1;

		//document global variables
		private String name;
		private String value;

		static zrfpString()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpString", "static", "SCCS id", sccsid1);
		}

		//constructor
		internal zrfpString(JmqiEnvironment env, JmqiDC dc)
		: base(env, dc, 0, 15)
		{

		} //end of constructor

						//parmString
		internal override int read(byte [] buffer, int index,
									  bool shortFlag,
									  JmqiCodepage RFPCodepage,
									  JmqiTls tls
									 )   // throws JmqiException
	    {
			int shortStrings = shortFlag ? 1 : 0;

			if (Trace.isOn)
 			   Trace.entry(this,
						 "com.ibm.mq.jmqi.system.zrfp.zrfpString", //filename
						 "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
						 new Object[] {buffer,
								 Integer.valueOf(index) ,
								 Boolean.valueOf(shortStrings != 0),
								 RFPCodepage,
								 tls
						               });
			int pos = index;

			int[] result = Utils.readU8U24(buffer, pos, shortStrings != 0);
			int temp_type = result[0];
			// Flags are taken before the type check because the check itself reads them.
			flags = result[1];

			// Check that this is the right type of PCF
	  		if (temp_type != TYPE && !this.isAsStringFlagEnabled())
	  		{							//rfp type
				JmqiException jmqiex = new JmqiException(this.env,JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);	//MQRC_PCF_ERROR
				if (Trace.isOn)
		  			Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpString", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiex);
			    throw jmqiex;
			}
			pos += 4;
			pos += SIZEOF_SUPPORT;

		    // The value length comes before the name length in the header, but the name bytes come
		    // before the value bytes in the body.
		    int valueLength = dc.readI32(buffer, pos, shortStrings != 0);
	        pos += SIZEOF_VALUELENGTH;

		    int nameLength = dc.readU16(buffer, pos, shortStrings != 0);

	        pos += SIZEOF_NAMELENGTH;

	        // Skip the copy options byte
	        pos += 1;

		    name = dc.readField(buffer, pos, nameLength, RFPCodepage, tls);
		    pos += nameLength;

			value = dc.readField(buffer, pos, valueLength, RFPCodepage, tls);
		    pos += valueLength;

			// There is a null terminator after the value field which needs to be accounted for
		    pos += 1;

		    // The extra 1 is the terminator byte; e.g. fixed length 15, name 4 and value 6 give 26
		    // before padding.
		    int propLength = FIXED_LENGTH + nameLength + valueLength + 1;

		    int paddingLength = dc.getPaddingLength(propLength);
		    pos += paddingLength;

			if (Trace.isOn)
				Trace.exit(this,
						   "com.ibm.mq.jmqi.system.zrfp.zrfpString", //filename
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
    internal String getValue()
    {
        return(value);
    }

    ///
    // Sets the Property fields.
    ///
    internal void setNameValue(String newName, String newValue)
    {
        this.name  = newName;
        this.value = newValue;
    }

    /// <summary>
    /// True when the lowest flag bit is set.
    /// </summary>
    bool isAsStringFlagEnabled()
    {
    	bool isEnabled =((flags & 1) == 1)?true:false;
      	return isEnabled;
    }


    ///
    // write zRFPString
    ///
    internal override int write(byte [] buffer, int index,
    					bool shortFlag,
						JmqiCodepage RFPCodepage,
						JmqiTls tls
									 )   // throws JmqiException
   {
       int shortStrings = shortFlag ? 1 : 0;
	   if (Trace.isOn)
		Trace.entry(this,
				   			"com.ibm.mq.jmqi.system.zrfp.zrfpString", 	//filename
							"write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", 	//method name
							new Object[]{buffer, Integer.valueOf(index), Boolean.valueOf((shortStrings != 0)),
					 RFPCodepage,
					 tls
					});
	  		int pos = index;

		// Write out the type field of this structure
		Utils.writeU8U24(TYPE, flags, buffer, pos, shortStrings!=0);
		pos += 4;

		// The support field is always written as 1.
		dc.writeI32(1, buffer, pos, shortStrings != 0);
       pos += 4;

		// Convert the value into a couple of bytes that can easily
     	// be copied into the byte array
	    byte[] valueBytes = dc.getStrBytes(value, RFPCodepage);
	    int valueLength = valueBytes.Length;
	    dc.writeI32(valueLength, buffer, pos, shortStrings != 0);
       	pos += 4;

		// Convert the name into a couple of bytes that can easily
     	// be copied into the byte array
	    byte[] nameBytes = dc.getStrBytes(name, RFPCodepage);
	    int nameLength = nameBytes.Length;

		dc.writeU16(nameLength, buffer, pos, shortStrings != 0);
        pos += SIZEOF_NAMELENGTH;

		// Write out the copy options.
        Utils.writeU8(22,
                      buffer, pos, shortStrings!=0);
		pos += SIZEOF_COPYOPTIONS;

		// Copying the name/value bytes into the correct location in the output buffer
		Array.Copy(nameBytes, 0, buffer, pos, nameLength);
		pos += nameLength;
		Array.Copy(valueBytes, 0, buffer, pos, valueLength);
		pos += valueLength;
		// Terminator byte after the value; read skips it and counts it in the padding sum.
		buffer[pos] = 0;
		pos += 1;
		int propLength = FIXED_LENGTH + nameLength + valueLength + 1;
		int paddingLength = dc.getPaddingLength(propLength);

		for (int i = 0; i < paddingLength; i++)
		{
		  buffer[pos + i] = 0;
		}

		pos += paddingLength;

		// propLen counts name and value bytes but not the terminator or padding.
		propLen = nameLength + valueLength;

       if (Trace.isOn)
         Trace.exit(this,
                    "com.ibm.mq.jmqi.system.zrfp.zrfpString", //filename
                    "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
                     Integer.valueOf(pos));

       return(pos);
   }   //write(byte i[],int offset)

  }




}
