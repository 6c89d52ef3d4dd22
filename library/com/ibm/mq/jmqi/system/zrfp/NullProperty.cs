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
    /// Reads and writes a null property: like the 8-bit integer layout but with no value byte, so
    /// only the copy options byte follows the name length.
    /// </summary>
    public sealed class NullProperty : zrfPROP
    {
        public static void TouchType()
        {
        }

        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpNull.java";

		//********** Sizes of fixed portions of structure ********************

		private static readonly int SIZEOF_SUPPORT = 4;
		private static readonly int SIZEOF_NAMELENGTH = 2;
		private static readonly int SIZEOF_COPYOPTIONS = 1;
		//document global variables
		private String name;

		static NullProperty()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpNull", "static", "SCCS id", sccsid1);
		}

		//constructor
		internal NullProperty(JmqiEnvironment env, JmqiDC dc)
		: base(env, dc, 9, 11)
		{
		} //end of constructor

						//paramNull
		internal override int read(byte [] buffer, int index,
									  bool shortFlag,
									  JmqiCodepage RFPCodepage,
									  JmqiTls tls
									 )           // throws JmqiException
	    {
			int shortStrings = shortFlag ? 1 : 0;

			if (Trace.isOn)
				Trace.entry(this,
						 "com.ibm.mq.jmqi.system.zrfp.zrfpNull", //filename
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

			// Check that this is the right type of PCF
		    if (temp_type != TYPE) {							//rfp type
				JmqiException jmqiex = new JmqiException(this.env,JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);	//MQRC_PCF_ERROR
	            if (Trace.isOn)
	  			  Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpNull", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiex);
		        throw jmqiex;
	        }  // end of (temp_type)
			flags = result[1];
			pos += 4;
			pos += SIZEOF_SUPPORT;

	       int nameLength = dc.readU16(buffer, pos, shortStrings != 0);
	       pos += SIZEOF_NAMELENGTH;

	       // Skips the copy options byte; there is no value byte to read before it.
	       pos += 1;


	       name = dc.readField(buffer, pos, nameLength, RFPCodepage, tls);
	       pos += nameLength;

	       // Padding comes from the fixed length plus the name length, as on write.
	       int propLength = FIXED_LENGTH + nameLength;

	       int paddingLength = dc.getPaddingLength(propLength);
	       pos += paddingLength;

			if (Trace.isOn)
				Trace.exit(this,
						   "com.ibm.mq.jmqi.system.zrfp.zrfpNull", //filename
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
    // Sets the Property name field.
    ///
    internal void setName(String newName)
    {
        this.name  = newName;
    }

	///
    // write zRFPNull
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
                   "com.ibm.mq.jmqi.system.zrfp.zrfpNull", //filename
                   "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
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

		// Convert the name into a couple of bytes that can easily
     	// be copied into the byte array
	    byte[] nameBytes = dc.getStrBytes(name, RFPCodepage);
	    int nameLength = nameBytes.Length;
		dc.writeU16(nameLength, buffer, pos, shortStrings != 0);
        pos += SIZEOF_NAMELENGTH;

        // Write out the copy options.
        Utils.writeU8(22, buffer,
                      pos, shortStrings!=0);
		pos += SIZEOF_COPYOPTIONS;

	    // Copying the name bytes into the correct location in the output buffer
	    Array.Copy(nameBytes, 0, buffer, pos, nameLength);
	    pos += nameLength;

		int propLength = FIXED_LENGTH + nameLength;
		int paddingLength = dc.getPaddingLength(propLength);

		for (int i = 0; i < paddingLength; i++)
		{
		  buffer[pos + i] = 0;
		}

		pos += paddingLength;

		// propLen is the name length only, as the property carries no value bytes.
		propLen = nameLength;

       if (Trace.isOn)
         Trace.exit(this,
                    "com.ibm.mq.jmqi.system.zrfp.zrfpNull", //filename
                    "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
                     Integer.valueOf(pos));

       // Returns the offset just past the padding, where the next property starts.
       return(pos);
   }   //write(byte i[],int offset)


  }

}
