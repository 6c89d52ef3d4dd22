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
    /// Reads and writes a group parent property: a 4-byte type/flags word, a 4-byte group length, a
    /// 2-byte name length, the name and padding, with no support or copy options fields.
    /// </summary>
    public sealed class zrfpParent : zrfPROP
    {
        public static void TouchType()
        {
        }

        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpParent.java";

		//********** Sizes of fixed portions of structure ********************

		private static readonly int SIZEOF_GROUPLENGTH = 4;
		private static readonly int SIZEOF_NAMELENGTH = 2;

		//document global variables
		private long groupLength;
		private String name;

		static zrfpParent()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpParent", "static", "SCCS id", sccsid1);
		}

		//constructor
		internal zrfpParent(JmqiEnvironment env, JmqiDC dc)
		: base(env, dc, 10, 10)
		{
		} //end of constructor


						//paramParent
		internal override int read(byte [] buffer, int index,
									  bool shortFlag,
									  JmqiCodepage RFPCodepage,
									  JmqiTls tls
									 )       // throws JmqiException
	    {
			int shortStrings = shortFlag ? 1 : 0;

			if (Trace.isOn)
				Trace.entry(this,
						   "com.ibm.mq.jmqi.system.zrfp.zrfpParent", //filename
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
	  			  Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpParent", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiex);
		        throw jmqiex;
		    }
			flags = result[1];
			pos += 4;

	       // Read as an unsigned 32-bit value into a long, so values above the int range keep
	       // their size.
	       groupLength = Utils.readU32(buffer, pos, shortStrings != 0);

	       pos += SIZEOF_GROUPLENGTH;

	       int nameLength = dc.readU16(buffer, pos, shortStrings != 0);
	       pos += SIZEOF_NAMELENGTH;
	       // The name follows the name length directly, as there is no copy options byte in this
	       // layout.
	       name = dc.readField(buffer, pos, nameLength, RFPCodepage, tls);
	       pos += nameLength;

	       // Padding comes from the fixed length plus the name length, as on write.
	       int propLength = FIXED_LENGTH + nameLength;
	       int paddingLength = dc.getPaddingLength(propLength);
	       pos += paddingLength;

			if (Trace.isOn)
				Trace.exit(this,
						   "com.ibm.mq.jmqi.system.zrfp.zrfpParent", //filename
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
    // Returns Property total length of the variable parameters
    ///
    internal long getGroupLength()
    {
        return(groupLength);
    }

    ///
    // Sets the Property name field.
    ///
    internal void setName(String newName)
    {
        this.name  = newName;
    }

    ///
    // Sets the Property groupLength field.
    ///
    internal void setGroupLength(long newGroupLength)
    {
        this.groupLength  = newGroupLength;
    }

	///
    // write zRFPParent
    ///
    internal override int write(byte [] buffer, int index,
    					bool shortFlag,
						JmqiCodepage RFPCodepage,
						JmqiTls tls
									 )     // throws JmqiException
   {
       int shortStrings = shortFlag ? 1 : 0;
	   if (Trace.isOn)
		Trace.entry(this,
			   	"com.ibm.mq.jmqi.system.zrfp.zrfpParent", //filename
				"write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
			    new Object[]{buffer, Integer.valueOf(index), Boolean.valueOf((shortStrings != 0)),
					 RFPCodepage,
					 tls
					});
		int pos = index;

		// Write out the type field of this structure
		Utils.writeU8U24(TYPE, flags, buffer, pos, shortStrings!=0);
		pos += 4;

		// Written where other property kinds put the support field, so the group length takes that
		// 4-byte slot.
		Utils.writeU32(groupLength, buffer, pos, shortStrings != 0);
		pos += 4;

		// Convert the name into a couple of bytes that can easily
     	// be copied into the byte array
	    byte[] nameBytes = dc.getStrBytes(name, RFPCodepage);
	    int nameLength = nameBytes.Length;

		dc.writeU16(nameLength, buffer, pos, shortStrings != 0);
        pos += SIZEOF_NAMELENGTH;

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

       // propLen is not set here, unlike the other property kinds.
       if (Trace.isOn)
         Trace.exit(this,
                    "com.ibm.mq.jmqi.system.zrfp.zrfpParent", //filename
                    "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", //method name
                     Integer.valueOf(pos));

       return(pos);
   }   //write(byte i[],int offset)


  }


}
