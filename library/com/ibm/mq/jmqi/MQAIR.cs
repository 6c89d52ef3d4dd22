using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;
namespace com.ibm.mq.jmqi {

    /// <summary>
    /// Holds the authentication information record that is written to and read from the fixed
    /// binary layout. Fixed fields come first, then alignment padding, then a variable area that
    /// holds only the LDAP user name, located by an offset and length stored inside the fixed part.
    /// </summary>
    public class MQAIR : AbstractMqiStructure
    {
        internal const String copyright_notice =
            "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const String sccsid =
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQAIR.java";

        // ----------------------------------------------------------------------
        // Instance variables
        // ----------------------------------------------------------------------

        private int version = 1;
        private int authInfoType = 1;
        private String authInfoConnName = "";
        /// <summary>
        /// Null here means there is no user name. readFromBuffer also sets null when the stored
        /// offset is not positive.
        /// </summary>
        private String ldapUserName = null;
        private String ldapPassword = "";
        private String ocspResponderURL = "";

        // ----------------------------------------------------------------------
        // Internal variables
        // ----------------------------------------------------------------------

        private const int SIZEOF_STRUC_ID = 4;
        private const int SIZEOF_VERSION = 4;
        private const int SIZEOF_AUTH_INFO_TYPE = 4;
        private const int SIZEOF_AUTH_INFO_CONN_NAME = 264;
        private const int SIZEOF_LDAP_USER_NAME_OFFSET = 4;
        private const int SIZEOF_LDAP_USER_NAME_LENGTH = 4;
        private const int SIZEOF_LDAP_PASSWORD = 32;
        private const int SIZEOF_OCSP_RESPONDER_URL = 256;
        /// <summary>
        /// Encoded user name bytes saved by getRequiredBufferSize so that the next writeToBuffer
        /// need not encode them again. writeToBuffer clears this after one use, so any later write
        /// encodes the name afresh.
        /// </summary>
        private byte[] ldapUserName_cachedBytes = null;

        static MQAIR()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.MQAIR", "static", "SCCS id", sccsid);
            }
        }

        // ----------------------------------------------------------------------
        // Constructors
        // ----------------------------------------------------------------------

        /**
         * Constructor.
         *
         * @param env      The JmqiEnvironment object.
         */
        protected internal MQAIR( JmqiEnvironment env): base(env){
    	    if (Trace.isOn)
    	    {
    		Trace.entry(this, "com.ibm.mq.jmqi.MQAIR", "<init>(JmqiEnvironment)",
    		    env);
    	    }

    	    if (Trace.isOn)
    	    {
    		Trace.exit(this, "com.ibm.mq.jmqi.MQAIR", "<init>(JmqiEnvironment)");
    	    }
        }

        /// <summary>
        /// Sums the version 1 fixed fields, including the padding before the pointer, but leaves
        /// out the trailing padding. Without padding the total is 312 + ptrSize bytes: 4+4+4+264,
        /// then ptrSize, then 4+4+32.
        /// </summary>
        private static int getFieldSizeV1(int ptrSize)
        {
    	    int result = 0;

    	    // strucId
    	    result += SIZEOF_STRUC_ID;
    	    // version
    	    result += SIZEOF_VERSION;
    	    // authInfoType
    	    result += SIZEOF_AUTH_INFO_TYPE;
    	    // authInfoConnName
    	    result += SIZEOF_AUTH_INFO_CONN_NAME;
    	    // Padding after authInfoConnName
    	    result += JmqiTools.padding(ptrSize, 0, 4, 12);
    	    // Pointer to the LDAP user name
    	    result += ptrSize;
    	    // LdapUserOffset
    	    result += SIZEOF_LDAP_USER_NAME_OFFSET;
    	    // LdapUserLength
    	    result += SIZEOF_LDAP_USER_NAME_LENGTH;
    	    // Ldap password
    	    result += SIZEOF_LDAP_PASSWORD;

    	    return result;
        }

        /// <summary>
        /// Version 2 is the version 1 field block plus the 256-byte responder URL, so without
        /// padding it is 568 + ptrSize bytes. The trailing padding is added only after the URL,
        /// never between the two blocks.
        /// </summary>
        private static int getFieldSizeV2(int ptrSize)
        {
    	    int result = getFieldSizeV1(ptrSize);
    
    	    // Ocsp responder url
    	    result += SIZEOF_OCSP_RESPONDER_URL;

    	    return result;
        }

        /**
         * Gets the size of an <CODE>MQAIR</CODE> structure.
         *
         * @param ptrSize    Pointer size.
         * @param version    The version of the MQAIR structure for which the size is to be found
         * @return The structure's size.
         */
        public static int getSize(JmqiEnvironment env, int version, int ptrSize){
    	    int sizeOfStructure;
    	    switch (version) {
    	    case 1:
    		sizeOfStructure = getSizeV1(ptrSize);
    		break;
    	    case 2:
    		sizeOfStructure = getSizeV2(ptrSize);
    		break;
    	    default:
    		//not an MQAIR structure
    		JmqiException e = new JmqiException(env,
    		    JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED,
    		    2385, null);
    		throw e;
    	    }
    	    
    	    return sizeOfStructure;
        }
        
        /**
         * Gets the size of a version 1 <CODE>MQAIR</CODE> structure.
         *
         * @param ptrSize    Pointer size.
         * @return The structure's size.
         */
            public static int getSizeV1(int ptrSize){
    	    int result = getFieldSizeV1(ptrSize);
    	    // Trailing padding
    	    result += JmqiTools.padding(ptrSize, 0, 0, 8);

    	    return result;
        }
    
        /**
         * Gets the size of a version 2 <CODE>MQAIR</CODE> structure.
         *
         * @param ptrSize    Pointer size.
         * @return The structure's size.
         */
        public static int getSizeV2(int ptrSize){
    	    int result = getFieldSizeV2(ptrSize);
    
    	    // Trailing padding
    	    result += JmqiTools.padding(ptrSize, 0, 0, 8);

    	    return result;
        }

        // ----------------------------------------------------------------------
        // Setters
        // ----------------------------------------------------------------------

        /**
         * Set the structure version.
         *
         * @param  version    The structure version.
         */
        public override void setVersion(int version)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "setVersion(int)",
    		    "setter", Integer.valueOf(version));
    	    }
    	    this.version = version;
        }

        /**
         * Set the type of authentication information being passed in the data
         * block.
         *
         * @param  authInfoType    The type of authentication information being
         *                         passed in the data block.
         */
        public virtual void setAuthInfoType(int authInfoType)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "setAuthInfoType(int)",
    		    "setter", Integer.valueOf(authInfoType));
    	    }
    	    this.authInfoType = authInfoType;
        }

        /**
         * Set the <CODE>LDAP</CODE> server connection information for name
         * resolution.
         *
         * @param  authInfoConnName    The <CODE>LDAP</CODE> server connection
    	     *                             information for name resolution.
         */
        public virtual void setAuthInfoConnName(String authInfoConnName)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR",
    		    "setAuthInfoConnName(String)", "setter", authInfoConnName);
    	    }
    	    this.authInfoConnName = authInfoConnName;
        }

        /**
         * Set the name by which the client or queue manager user is identified
    	     * to the <CODE>LDAP</CODE> server that contains the Certificate Revocation
    	     * List.
         *
         * @param  ldapUserName    The name by which the client or queue manager
    	     *                         user is identified to the <CODE>LDAP</CODE>
    	     *                         server that contains the Certificate
    	     *                         Revocation List.
         */
        public virtual void setLdapUserName(String ldapUserName)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "setLdapUserName(String)",
    		    "setter", ldapUserName);
    	    }
    	    this.ldapUserName = ldapUserName;
        }

        /**
         * Set the password by which the client or queue manager user is
         * identified to the <CODE>LDAP</CODE> server that contains the
         * Certificate Revocation List.
    	 *
    	 * @param   ldapPassword    The password by which the client or
    	 *                          queue manager user is identified to
    	 *                          the <CODE>LDAP</CODE> server that
    	 *                          contains the Certificate Revocation
    	 *                          List.
    	 */
    	public virtual void setLdapPassword(String ldapPassword)
    	{
    		if (Trace.isOn)
    		{
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "setLdapPassword(String)",
    		    "setter", ldapPassword!=null?"********":ldapPassword);
    	    }
    	    this.ldapPassword = ldapPassword;
        }

        /**
         * Set the network address, in URL format, of the server running an
         * OCSP responder.
         *
         * <P>(OCSP = Online Certificate Status Protocol.)
    	 *
    	 * @param   ocspResponderURL    The network address, in URL format,
    	 *                              of the server running an OCSP
    	 *                              responder.
    	 */
    	public virtual void setOcspResponderURL(String ocspResponderURL)
    	{
    		if (Trace.isOn)
            {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR",
    		    "setOcspResponderURL(String)", "setter", ocspResponderURL);
            }
    	    this.ocspResponderURL = ocspResponderURL;
        }

        // ----------------------------------------------------------------------
        // Getters
        // ----------------------------------------------------------------------

        /**
    	     * Get the structure version.
    	     *
        * @return The structure version supplied.
        */
        public override int getVersion()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getVersion()", "getter",
    		    Integer.valueOf(version));
    	    }
    	    return version;
        }

        /**
         * Gets the type of authentication information being passed in the data
         * block.
    	 *
    	 * @return  The type of authentication information being passed in
    	 *          the data block.
         */
        public virtual int getAuthInfoType()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getAuthInfoType()",
    		    "getter", Integer.valueOf(authInfoType));
    	    }
    	    return authInfoType;
        }

        /**
         * Gets the <CODE>LDAP</CODE> server connection information for name
    	 * resolution.
    	 *
         * @return  The <CODE>LDAP</CODE> server connection information for
         *          name resolution.
         */
        public virtual String getAuthInfoConnName()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getAuthInfoConnName()",
    		    "getter", authInfoConnName);
    	    }
    	    return authInfoConnName;
        }

        /**
    	     * Gets the name by which the client or queue manager user is identified
         * to the <CODE>LDAP</CODE> server that contains the Certificate
         * Revocation List.
         *
         * @return The name by which the client or queue manager user is
    	     *         identified to the <CODE>LDAP</CODE> server that contains
    	     *         the Certificate Revocation List.
         */
        public virtual String getLdapUserName()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getLdapUserName()",
    		    "getter", ldapUserName);
    	    }
    	    return ldapUserName;
        }

        /**
         * Gets the password by which the client or queue manager user is
         * identified to the <CODE>LDAP</CODE> server that contains the
         * Certificate Revocation List.
         *
         * @return The password by which the client or queue manager user is
         *         identified to the <CODE>LDAP</CODE> server that contains the
         *         Certificate Revocation List.
         */
        public virtual String getLdapPassword()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getLdapPassword()",
    		    "getter", ldapPassword!=null?"********":ldapPassword);
    	    }
    	    return ldapPassword;
        }

        /**
         * Gets the network address, in URL format, of the server running an OCSP
         * responder.
         *
         * @return    The network address, in URL format, of the server running an
         *            OCSP responder.
         */
        public virtual String getOcspResponderURL()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getOcspResponderURL()",
    		    "getter", ocspResponderURL);
    	    }
    	    return ocspResponderURL;
        }

        // ----------------------------------------------------------------------
        // Operations overriding AbstractMqiStructure
        // ----------------------------------------------------------------------

        /**
         * Return the current version of this <CODE>MQAIR</CODE>.
         *
         * @return  The current version.
         */
        public override int getCurrentVersion()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getCurrentVersion()",
    		    "getter", Integer.valueOf(2));
    	    }
    	    // This is the highest layout version this class knows, not the version currently set
    	    // on the instance.
    	    return 2;
        }

        /**
         * Get the size of this <CODE>MQAIR</CODE> given the pointer size.
         *
         * @param  ptrSize    The pointer size.
         * @return            The size of this <CODE>MQAIR</CODE>.
         */
        public override int getSize(int ptrSize)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.entry(this, "com.ibm.mq.jmqi.MQAIR", "getSize(int)",
    		    Integer.valueOf(ptrSize));
    	    }
    
    	    // The size is computed from the instance's current version, so it throws for any
    	    // version other than 1 or 2.
    	    int result = getSize(env, version, ptrSize);
    	    
    	    if (Trace.isOn)
    	    {
    		Trace.exit(this, "com.ibm.mq.jmqi.MQAIR", "getSize(int)",
    		    Integer.valueOf(result));
    	    }
    	    return result;
        }

        /**
         * Get the required buffer size given the pointer size and target code
         * page.
         *
         * @param  ptrSize    The pointer size.
         * @param  cp         The target code page.
         * @return            The size required in a <CODE>byte</CODE> array to
         *                    write the whole of this <CODE>MQAIR</CODE>.
         * @exception JmqiException
         *                    In the event of an error.
         */
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
    	    // Structure itself.
    	    int result = getSize(env, version, ptrSize);
    
    	    JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
    
    	    // Cache the ldap user bytes so that writeToBuffer can reuse them.
    	    ldapUserName_cachedBytes = ( dc.getStrBytes(ldapUserName, cp) );
    	    result += ldapUserName_cachedBytes.Length;
    	    
    	    return result;
        }

        /**
         * Clones this <CODE>MQAIR</CODE>.
         *
         * @return The cloned <CODE>MQAIR</CODE>.
         * @exception CloneNotSupportedException
         *                In the event of an error.
         */
        public override Object clone()
        {
    	    if (Trace.isOn)
    	    {
    		Trace.entry(this, "com.ibm.mq.jmqi.MQAIR", "clone()");
    	    }
    	    
    	    // The field values are copied with the setters after the base clone.
    	    Object result = base.clone();
    	    MQAIR air = (MQAIR)result;
            
    	    air.setVersion(version);
    	    air.setAuthInfoType(authInfoType);
    	    air.setAuthInfoConnName(authInfoConnName);
    	    air.setLdapUserName(ldapUserName);
    	    air.setLdapPassword(ldapPassword);
    	    air.setOcspResponderURL(ocspResponderURL);
    	    
    	    if (Trace.isOn)
    	    {
    		Trace.exit(this, "com.ibm.mq.jmqi.MQAIR", "clone()", result);
    	    }
    	    return result;
        }

        /**
         * Hash code method.
         *
         * @return Hash code representing this object.
         */
        public override int hashCode()
        {
            int res = 0;

        	// A null string adds 0 to the hash. This matches equals, which treats two null fields
        	// as equal.
        	res += 31 * version;
        	res += 37 * authInfoType;
        	res += 41 * (authInfoConnName==null?0:java.lang.String.instancehelper_hashCode(authInfoConnName));
	        res += 43 * (ldapUserName==null?0:java.lang.String.instancehelper_hashCode(ldapUserName));
	        res += 47 * (ldapPassword==null?0:java.lang.String.instancehelper_hashCode(ldapPassword));
	        res += 53 * (ocspResponderURL==null?0:java.lang.String.instancehelper_hashCode(ocspResponderURL));

	        return res;
        }

        /**
    	     * Equals method.
         *
    	     * @param object The object to which this object's equality is to be compared.
         */
        public override bool equals(Object @object)
        {
        	// Two records are equal when every field matches, and two null fields count as equal.
        	// The password is part of the comparison.
        	bool result = true;
        	
        	if(@object == null)
        	{
        		result = false;
        	}
        	else if (@object is MQAIR)
        	{
                MQAIR air = (MQAIR) @object;

                result = (result && this.version == air.getVersion());                
                result = (result && this.authInfoType == air.getAuthInfoType());                
                if (authInfoConnName == null)
                {
                    result = (result && air.getAuthInfoConnName() == null);                
                }
                else
                {
                    result = (result && this.authInfoConnName.Equals(air.getAuthInfoConnName()));
                }
                if (ldapUserName== null)
                {
                    result = (result && air.getLdapUserName() == null);
                }
                else
                {
                    result = (result && this.ldapUserName.Equals(air.getLdapUserName()));
                }
                if (ldapPassword==null)
                {
                    result = (result && air.getLdapPassword() == null);
                }
                else
                {
                    result = (result && this.ldapPassword.Equals(air.getLdapPassword()));
                }
                if (ocspResponderURL == null)
                {
                    result = (result && air.getOcspResponderURL() == null);		
                }
                else
                {
                    result = (result && this.ocspResponderURL.Equals(air.getOcspResponderURL()));
                }
            }
            else
            {
                result = false;
            }
              
            return result;
        }

        /**
         * Write the <CODE>MQAIR</CODE> structure into a byte array as
         * it would appear if passed to the MQI. All of the information required to
         * construct the structure, such as the pointer size and code page must be
         * supplied to this method. Tracing is supported.
         * <p>
    	 * The arguments to this method are identical to the corresponding ones in
         * method <CODE>readFromBuffer()</CODE>. If you cannot tell from context,
    	 * see <CODE>readFromBuffer()</CODE> for further information.
         *
    	 * @param buffer     The byte buffer.
         * @param offset     Start position within the byte buffer.
         * @param ptrSize    Pointer size.
         * @param swap       True if byteswapping required
         * @param cp         Target code page.
         * @param tls        The thread-local storage.
         *
         * @return The end of the <CODE>MQAIR</CODE> in the output buffer.
         * @exception JmqiException In the event of an error.
         */
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize,
    	    bool swap, JmqiCodepage cp, JmqiTls tls)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.entry(this, "com.ibm.mq.jmqi.MQAIR",
    		    "writeToBuffer(byte [ ],int,int,boolean,"
    		    + "JmqiCodepage,JmqiTls)", new Object[]{buffer,
    		    Integer.valueOf(offset), Integer.valueOf(ptrSize),
    		    Boolean.valueOf(swap), cp, tls});
    	    }
    
    	    int newOffset = offset;
    
    	    JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
    
    	    // ----------------------
    	    // Writing the structure
    	    // ----------------------
    
    	    // strucId
    	    dc.writeMQField("AIR ", buffer, newOffset, SIZEOF_STRUC_ID, cp, tls);
    	    newOffset += SIZEOF_STRUC_ID;
    	    
    	    // version
    	    dc.writeI32(version, buffer, newOffset, swap);
    	    newOffset += SIZEOF_VERSION;
    	    
    	    // authInfoType
    	    dc.writeI32(authInfoType, buffer, newOffset, swap);
    	    newOffset += SIZEOF_AUTH_INFO_TYPE;
    	    
    	    // authInfoConnName
    	    dc.writeField(authInfoConnName, buffer, newOffset,
    		SIZEOF_AUTH_INFO_CONN_NAME, cp, tls);
    	    newOffset += SIZEOF_AUTH_INFO_CONN_NAME;
    	    
    	    // Align fields.
    	    int padding = JmqiTools.padding(ptrSize, 0, 4, 12);
    	    dc.clear(buffer, newOffset, padding);
    	    newOffset += padding;
    
    	    // Pointer to the ldap user name is left clear
    	    dc.clear(buffer, newOffset, ptrSize);
    	    newOffset += ptrSize;
    
    	    // Leave a gap for the offset/length and sort out later.
    	    int ldapUserLengthOffset = newOffset;
    	    int ldapUserLengthOffset_notused = newOffset + SIZEOF_LDAP_USER_NAME_OFFSET;
    	    newOffset += SIZEOF_LDAP_USER_NAME_OFFSET;
    	    newOffset += SIZEOF_LDAP_USER_NAME_LENGTH;
    
    	    // LDAP Password
    	    dc.writeField(ldapPassword, buffer, newOffset, SIZEOF_LDAP_PASSWORD, cp, tls);
    	    newOffset += SIZEOF_LDAP_PASSWORD;
    
    	    // Version 1 - add padding and end
    	    if (version == 1)
    	    {
    		// Align fields.
    		padding = JmqiTools.padding(ptrSize, 0, 0, 8);
    		dc.clear(buffer, newOffset, padding);
    		newOffset += padding;
    	        }
    	        else if (version >= 2)
    	        {
    		 // Ocsp Responder URL starts here.
    		 dc.writeField(ocspResponderURL, buffer, newOffset, SIZEOF_OCSP_RESPONDER_URL, cp, tls);
    		 newOffset += SIZEOF_OCSP_RESPONDER_URL;
    		
    		if (version == 2) {
    		    // Align fields.
    		    padding = JmqiTools.padding(ptrSize, 0, 0, 8);
    		    dc.clear(buffer, newOffset, padding);
    		    newOffset += padding;
        }
    		
    	    }

    	    // The variable string area with the ldapUserName in it.
    	    if (ldapUserName != null) {
        
    		// Set the offset and length now.
    		byte[] ba;
    		if (ldapUserName_cachedBytes != null)
    		{
    		    // Reuses the bytes cached by getRequiredBufferSize, then drops them so that a
    		    // second write does not reuse them.
    		    ba = ldapUserName_cachedBytes;
    		    ldapUserName_cachedBytes = null;
    		}
    		else
    		{
    		    ba = dc.getStrBytes(ldapUserName, cp);
    		}
    		// The offset is stored relative to the start of this structure, not the whole buffer.
    		// For example, if the structure starts at 100 and the fixed part ends at 420, the
    		// value stored is 320.
    		dc.writeI32(newOffset - offset, buffer, ldapUserLengthOffset, swap);
    		dc.writeI32(ba.Length, buffer, ldapUserLengthOffset_notused, swap);

    		// The name is copied with no terminator or padding, so the returned end position is
    		// exactly the fixed size plus the name length.
    		Array.Copy(ba, 0, buffer, newOffset, ba.Length);
    		newOffset += ba.Length;
    	    }
    	    else
    	    {
    		ldapUserName_cachedBytes = null;
    		dc.writeI32(0, buffer, ldapUserLengthOffset, swap);
    		dc.writeI32(0, buffer, ldapUserLengthOffset_notused, swap);
    	    }

    	    if (Trace.isOn)
    	    {
    		Trace.exit(this, "com.ibm.mq.jmqi.MQAIR",
    		    "writeToBuffer(byte [ ],int,int,boolean,"
    		    + "JmqiCodepage,JmqiTls)", Integer.valueOf(newOffset));
    	    }
    	    // Returns the position just after the user name, which is the end of the whole record.
    	    return newOffset;
        }

        /**
         * Read the <CODE>MQAIR</CODE> structure from a byte array as it
         * would appear if passed to the MQI.
    	     *
    	     * @param  buffer     The byte buffer.
    	     * @param  offset     Start position within the byte buffer.
    	     * @param  ptrSize    Pointer size.
    	     * @param  swap       True if byteswapping required.
    	     * @param  cp         Source code page.
    	     * @param  tls        The thread-local storage.
    	     * @return The end of the <CODE>MQAIR</CODE> in the input buffer.
    	     * @exception JmqiException In the event of an error.
    	     */
        public override int readFromBuffer(byte[] buffer, int offset,
    	     int ptrSize, bool swap, JmqiCodepage cp,
    	     JmqiTls tls)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.entry(this, "com.ibm.mq.jmqi.MQAIR",
    		    "readFromBuffer(byte [ ],int,int,boolean,"
    		    + "JmqiCodepage,JmqiTls)", new Object[]{buffer,
    		    Integer.valueOf(offset), Integer.valueOf(ptrSize), 
    		    Boolean.valueOf(swap), cp, tls});
    	    }
    
    	    int newOffset = offset;
    
    	    JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
    
    	    // ----------------------
    	    // Reading the structure
    	    // ----------------------
    	    
    	    // strucId
    	    String tempStrucId = dc.readMQField(buffer, newOffset, SIZEOF_STRUC_ID, cp, tls);
    	    // Any other id means the bytes do not hold this structure. A JmqiException with reason
    	    // 2385 is thrown before any field is changed.
    	    if (!tempStrucId.Equals("AIR "))
    	    {
    		//not a MQAIR structure
    		JmqiException e = new JmqiException(env,
    		    JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED,
    		    2385, null);
    		if (Trace.isOn)
    		{
    		    Trace.throwing(this, "com.ibm.mq.jmqi.MQAIR",
    			"readFromBuffer(byte [ ],int,int,boolean,"
    			+ "JmqiCodepage,JmqiTls)", 
    			e);
    		}
    		throw e;
    	    }
    
    	    newOffset += SIZEOF_STRUC_ID;
    
    	    // version
    	    version = dc.readI32(buffer, newOffset, swap);

    	    newOffset += SIZEOF_VERSION;
    
    	    // authInfoType
    	    authInfoType = dc.readI32(buffer, newOffset, swap);
    	    newOffset += SIZEOF_AUTH_INFO_TYPE;
    	    
    	    // authInfoConnName
    	    authInfoConnName = dc.readField(buffer, newOffset,
    		SIZEOF_AUTH_INFO_CONN_NAME, cp, tls);
    	    newOffset += SIZEOF_AUTH_INFO_CONN_NAME;
    
    	    // Align fields.
    	    int padding = JmqiTools.padding(ptrSize, 0, 4, 12);
    	    // This must equal the padding applied by writeToBuffer at the same place for the same
    	    // pointer size.
    	    newOffset += padding;
    
    	    // Skip the pointer to the ldap user name.
    	    newOffset += ptrSize;

    	    // The stored offset is only checked for being positive. The name is then read from the
    	    // current position, right after the fixed part and its padding, and not from the
    	    // stored offset.
    	    int ldapUserOffset = dc.readI32(buffer, newOffset, swap);
    	    newOffset += SIZEOF_LDAP_USER_NAME_OFFSET;

    	    int ldapUserLength = dc.readI32(buffer, newOffset, swap);
    	    newOffset += SIZEOF_LDAP_USER_NAME_LENGTH;
    	    
    	    ldapPassword = dc.readField(buffer, newOffset, SIZEOF_LDAP_PASSWORD, cp, tls);
    	    newOffset += SIZEOF_LDAP_PASSWORD;
    	    
    	    // The branches here mirror writeToBuffer, so a record written at a given version reads
    	    // back the same fields.
    	    if (version == 1)
    	    {
    		padding = JmqiTools.padding(ptrSize, 0, 0, 8);
    		newOffset += padding;
    	    }
    	    else if (version >= 2)
    	    {
    		//For Version2 or above
    		ocspResponderURL = dc.readField(buffer, newOffset, SIZEOF_OCSP_RESPONDER_URL, cp, tls);
    		newOffset += SIZEOF_OCSP_RESPONDER_URL;
    			
    		// Trailing padding is skipped only for exactly version 2. For higher versions the name
    		// is read directly after the URL.
    		if (version == 2) {
    	    	    // Align fields.
    		    padding = JmqiTools.padding(ptrSize, 0, 0, 8);
    		    newOffset += padding;
        		}
    	    }
    	    	
    	    // A stored offset of zero or less means no user name, and the field becomes null
    	    // instead of an empty string.
    	    if (ldapUserOffset > 0) {
        
    		ldapUserName = dc.readField(buffer, newOffset, ldapUserLength, cp, tls);
    		newOffset += ldapUserLength;
    	        } else {
    		ldapUserName = null;
    	    }

    	    if (Trace.isOn)
    	    {
    		Trace.exit(this, "com.ibm.mq.jmqi.MQAIR",
    		    "readFromBuffer(byte [ ],int,int,boolean,"
    		    + "JmqiCodepage,JmqiTls)", Integer.valueOf(newOffset));
    	    }
    	    return newOffset;
        }

        /**
         * Add the fields within this <CODE>MQAIR</CODE> into the given formatter in
         * order for tracing.
         *
         * @param  fmt    The structure formatter.
         */
        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
    	    fmt.add("version", version);
    	    fmt.add("authInfoType", authInfoType);
    	    fmt.add("authInfoConnName", authInfoConnName);
    	    fmt.add("ldapUserName", ldapUserName);
    	    // The password is masked here too, so formatted trace output never shows it.
    	    fmt.add("ldapPassword", ldapPassword!=null?"********":ldapPassword);
    	    fmt.add("ocspResponderURL", ocspResponderURL);
        }

        //---------------------------------------
        // Deprecated methods
        //---------------------------------------

        /**
         * Gets the <CODE>LDAP</CODE> server connection information for name
    	 * resolution.
    	 *
    	 * @return  The <CODE>LDAP</CODE> server connection information for
    	 *          name resolution.
    	 *          
         *  @deprecated
                Kept for backwards compatibility. Please use getAuthInfoConnName
         */
        [Obsolete]
        public virtual String getAuthInfoConname()
        {
    	    // Delegates to getAuthInfoConnName, so both getters return the same value.
    	    String result = this.getAuthInfoConnName();
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getAuthInfoConname()",
    		    "getter", result);
    	    }
    	    return result;
        }

        /**
         * Set the <CODE>LDAP</CODE> server connection information for name
    	 * resolution.
    	 *
    	 * @param  authInfoConname    The <CODE>LDAP</CODE> server connection
    	 *                            information for name resolution.
         *  @deprecated
                Kept for backwards compatibility. Please use setAuthInfoConnName
         */
        [Obsolete]
        public virtual void setAuthInfoConname(String authInfoConname)
        {
    	    if (Trace.isOn)
    	    {
    		Trace.data(this, "com.ibm.mq.jmqi.MQAIR",
    		    "setAuthInfoConname(String)", "setter", authInfoConname);
    	    }
    	    // Delegates to setAuthInfoConnName, so the value is traced twice.
    	    this.setAuthInfoConnName(authInfoConname);
        }

	/**
	 * Gets the network address, in URL format, of the server running an OCSP
	 * responder.
	 *
	 * @return	The network address, in URL format, of the server running an
	 *		OCSP responder.
	 *  @deprecated
                Kept for backwards compatibility. Please use getOcspResponderURL
	 */
	[Obsolete]
	public virtual String getOcspResponderUrl()
	{
		String result = this.getOcspResponderURL();
		if (Trace.isOn)
		{
		Trace.data(this, "com.ibm.mq.jmqi.MQAIR", "getOcspResponderUrl()",
		    "getter", result);
	    }
	    return result;
	}

	/**
	 * Set the network address, in URL format, of the server running an
	 * OCSP responder.
	 *
	 * <P>(OCSP = Online Certificate Status Protocol.)
	 *
	 * @param	ocspResponderUrl    The network address, in URL format,
	 *					of the server running an OCSP
	 *					responder.
	 *  @deprecated
                Kept for backwards compatibility. Please use setOcspResponderURL 
	 */
	[Obsolete]
	public virtual void setOcspResponderUrl(String ocspResponderUrl)
	{
		if (Trace.isOn)
		{
		Trace.data(this, "com.ibm.mq.jmqi.MQAIR",
		    "setOcspResponderUrl(String)", "setter", ocspResponderUrl);
	    }
	    // Delegates to setOcspResponderURL, so both spellings set the same field.
	    this.setOcspResponderURL(ocspResponderUrl);
	}
    }
} // end of namespace com.ibm.mq.jmqi
