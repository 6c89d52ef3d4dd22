using System;
using System.Runtime.CompilerServices;
using java;
using javax.jms;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary> A class to hold information on Strings that are translated
	/// for an application's locale. It allows for the conversion
	/// of a WMQ native key to a key to be used in this MQ JMS
	/// provider. It also allows for the retrieval of the error
	/// message texts based on the MQ JMS provider message keys.
	/// </summary>
	public class MQJMSStringResources:java.lang.Object, com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources
	{
		
		internal const System.String copyright_notice = "Licensed Materials - Property of Example Corp 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
		
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQJMSStringResources.java";
		
		/// <summary> A HashMap which is indexed by the native WMQ native key value (class java/lang/Integer) to return a string of the
		/// form MQJMSnnnn.
		/// </summary>
        [Signature("Ljava/util/HashMap<Ljava/lang/Integer;Ljava/lang/String;>;")]
        private static java.util.HashMap keyConvert;
		
		/// <summary> The provider-specific JMS property names that are allowed on this type of connection.
		/// </summary>
		[Signature("Ljava/util/Hashtable<Ljava/lang/String;Ljava/lang/String;>;")]
		private static java.util.Hashtable JMS_IBM_props;
		
        /// <summary>
        /// This method has an empty body and does nothing when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void amo()
        {
        }

        static MQJMSStringResources()
        {
            // This runs before the tables are built, so the SCCS id is traced even if table
            // construction later fails.
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "static", "SCCS id", sccsid);
            }

            // Both tables are reset here before being rebuilt below, so they are null only while
            // this static constructor is running.
            keyConvert = null;
            JMS_IBM_props = null;

            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "static()");
            }

            // Built once in the static constructor and only read afterwards, so lookups need no
            // locking. Thirty-four entries go in; the capacity of 35 is only a sizing hint, and
            // the map grows if entries are added.
            keyConvert = new java.util.HashMap(35);
			
			// This is where the table gets built to convert error keys from the native
			//  environment to the key used for the JMS codes
            keyConvert.put(java.lang.Integer.valueOf(3), "MQJMS0003");
            keyConvert.put(java.lang.Integer.valueOf(5), "MQJMS0005");
            keyConvert.put(java.lang.Integer.valueOf(6), "MQJMS0006");
            keyConvert.put(java.lang.Integer.valueOf(7), "MQJMS0007");
            keyConvert.put(java.lang.Integer.valueOf(8), "MQJMS0008");
            keyConvert.put(java.lang.Integer.valueOf(9), "MQJMS0009");

            keyConvert.put(java.lang.Integer.valueOf(1000), "MQJMS1000");
            // From 1001 the codes are not offset by a fixed amount: 1001 maps to MQJMS1016, 1020
            // to MQJMS1058, 1021 to MQJMS1066 and 1022 back to MQJMS1059. Look each key up here
            // rather than deriving it arithmetically.
            keyConvert.put(java.lang.Integer.valueOf(1001), "MQJMS1016");
            keyConvert.put(java.lang.Integer.valueOf(1002), "MQJMS1028");
            keyConvert.put(java.lang.Integer.valueOf(1003), "MQJMS1029");
            keyConvert.put(java.lang.Integer.valueOf(1004), "MQJMS1030");
            keyConvert.put(java.lang.Integer.valueOf(1005), "MQJMS1031");
            keyConvert.put(java.lang.Integer.valueOf(1006), "MQJMS1044");
            keyConvert.put(java.lang.Integer.valueOf(1007), "MQJMS1045");
            keyConvert.put(java.lang.Integer.valueOf(1008), "MQJMS1046");
            keyConvert.put(java.lang.Integer.valueOf(1009), "MQJMS1047");
            keyConvert.put(java.lang.Integer.valueOf(1010), "MQJMS1048");
            keyConvert.put(java.lang.Integer.valueOf(1011), "MQJMS1049");
            keyConvert.put(java.lang.Integer.valueOf(1012), "MQJMS1050");
            keyConvert.put(java.lang.Integer.valueOf(1013), "MQJMS1051");
            keyConvert.put(java.lang.Integer.valueOf(1014), "MQJMS1052");
            keyConvert.put(java.lang.Integer.valueOf(1015), "MQJMS1053");
            keyConvert.put(java.lang.Integer.valueOf(1016), "MQJMS1054");
            keyConvert.put(java.lang.Integer.valueOf(1017), "MQJMS1055");
            keyConvert.put(java.lang.Integer.valueOf(1018), "MQJMS1056");
            keyConvert.put(java.lang.Integer.valueOf(1019), "MQJMS1057");
            keyConvert.put(java.lang.Integer.valueOf(1020), "MQJMS1058");
            keyConvert.put(java.lang.Integer.valueOf(1021), "MQJMS1066");
            keyConvert.put(java.lang.Integer.valueOf(1022), "MQJMS1059");
            keyConvert.put(java.lang.Integer.valueOf(1023), "MQJMS1060");
            keyConvert.put(java.lang.Integer.valueOf(1024), "MQJMS1061");
            keyConvert.put(java.lang.Integer.valueOf(1025), "MQJMS1062");
            keyConvert.put(java.lang.Integer.valueOf(1026), "MQJMS1063");
            keyConvert.put(java.lang.Integer.valueOf(1027), "MQJMS1064");
            // 1028 maps back into the low range as MQJMS1006, so the target keys are not in
            // ascending order.
            keyConvert.put(java.lang.Integer.valueOf(1028), "MQJMS1006"); 

            // Only the keys matter; every value is an empty string, so callers test membership
            // with containsKey rather than reading values.
            JMS_IBM_props = new java.util.Hashtable(20);
			
			// JMS_IBM property names
			JMS_IBM_props.put("JMS_IBM_Format", "");
            JMS_IBM_props.put("JMS_IBM_MsgType", "");
            JMS_IBM_props.put("JMS_IBM_Feedback", "");
            JMS_IBM_props.put("JMS_IBM_PutApplType", "");
            JMS_IBM_props.put("JMS_IBM_Report_Exception", "");
            JMS_IBM_props.put("JMS_IBM_Report_Expiration", "");
            JMS_IBM_props.put("JMS_IBM_Report_COA", "");
            JMS_IBM_props.put("JMS_IBM_Report_COD", "");
            JMS_IBM_props.put("JMS_IBM_Report_PAN", "");
            JMS_IBM_props.put("JMS_IBM_Report_NAN", "");
            JMS_IBM_props.put("JMS_IBM_Report_Pass_Msg_ID", "");
            JMS_IBM_props.put("JMS_IBM_Report_Pass_Correl_ID", "");
            JMS_IBM_props.put("JMS_IBM_Encoding", "");
            JMS_IBM_props.put("JMS_IBM_Character_Set", "");
            JMS_IBM_props.put("JMS_IBM_Report_Discard_Msg", "");
            JMS_IBM_props.put("JMS_IBM_Last_Msg_In_Group", "");
			JMS_IBM_props.put("JMS_IBM_PutDate", "");
			JMS_IBM_props.put("JMS_IBM_PutTime", "");
			JMS_IBM_props.put("JMS_IBM_ArmCorrelator", "");
			JMS_IBM_props.put("JMS_IBM_RMCorrelator", "");

            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "static()");
            }
        }


        /// <summary> Create an instance of this class
        /// 
        /// </summary>

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQJMSStringResources():base() {
      if (Trace.isOn)
      {
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "<init>()");
      }

      if (Trace.isOn)
      {
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "<init>()");
      }
    }

    /// <summary> Return the key in the form MQJMSnnnn for the native key,
    /// or MQJMS1016 when the native key is not mapped.
    /// </summary>
    /// <param name="key">The native key to convert
    ///
    /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getNativeKey(int key)
			{
      if (Trace.isOn)
      {
          Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getNativeKey(int)", new object[]{java.lang.Integer.valueOf(key)});
      }
			// A null from the map is the only signal of an unmapped code; the map never holds null
			// values, so any code outside 3, 5-9 and 1000-1028 (including 0, negatives and 4)
			// falls through to the default below.
			System.String keyValue = (System.String) keyConvert.get(java.lang.Integer.valueOf(key));
			// Unmapped codes fall back to MQJMS1016, the same key native code 1001 maps to, so
			// callers never receive a null key and the catalogue lookups below always get a key
			// string.
			if (keyValue == null)
				keyValue = "MQJMS1016";
      if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getNativeKey(int)", keyValue);
      }

      return keyValue;
    }


    /// <summary> Return the error message with specified key</summary>
    ///
    /// <param name="key">The key into the mappings
    ///
    /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getErrorMessage(int key) 
		{
      if (Trace.isOn)
      {
    	  Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int)", new object[]{java.lang.Integer.valueOf(key)});
      }

			// The numeric code is first turned into an MQJMS key and then resolved by the
			// catalogue. An unknown code therefore yields the MQJMS1016 text, not a failure.
			System.String rc =
				ConfigEnvironment.getErrorMessage((getNativeKey(key)));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int)", rc);
			}
			
			return rc;
    }


    /// <summary> Return the error message with specified key and insert value </summary>
    /// <param name="key">    The key into the mappings</param>
    /// <param name="insert">The object to insert in the placeholder of this message
    ///
    /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getErrorMessage(int key, object insert) 
		{
      if (Trace.isOn)
      {
          Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int,Object)", new object[]{java.lang.Integer.valueOf(key), insert});
      }
			// The insert is passed through unchanged, so a null insert reaches the catalogue as
			// null.
			System.String rc =
				ConfigEnvironment.getErrorMessage((getNativeKey(key)), insert);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int,Object)", rc);
			}
			return rc;
    }


    /// <summary> Return the error message with specified key and insert values </summary>
    /// <param name="key">    The key into the mappings</param>
    /// <param name="insert1">The first object to insert in the placeholders of this message</param>
    /// <param name="insert2">The second object to insert in the placeholders of this message
    ///
    /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getErrorMessage(int key, object insert1, object insert2) 
		{
      if (Trace.isOn)
      {
          Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int,Object,Object)", new object[]{java.lang.Integer.valueOf(key), insert1, insert2});
      }

		// The inserts are passed in order: insert1 fills the first placeholder and insert2 the
		// second.
		System.String rc =
				ConfigEnvironment.getErrorMessage((getNativeKey(key)), insert1, insert2);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getErrorMessage(int,Object,Object)", rc);
			}
			return rc;
    }



    /// <summary> Return a Hashtable containing allowable property names that
    /// are specific to this type of connection.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("()Ljava/util/Hashtable<Ljava/lang/String;Ljava/lang/String;>;")]
    public virtual java.util.Hashtable getJMS_IBM_names()
        {
          if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getJMS_IBM_names()", "getter", JMS_IBM_props);
            }

            // The shared static table itself is returned, not a copy, so a caller that changes it
            // changes the allowed names for every instance.
            return JMS_IBM_props;
        }


        
    /// <summary> Return message with specified key
    /// 
    /// </summary>
    /// <param name="key">The key into the mappings
    /// 
    /// </param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual System.String getMessage(int key) 
	{
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int)", new object[]{java.lang.Integer.valueOf(key)});
        }

			// This goes through the same key conversion as getErrorMessage but reads the general
			// message catalogue instead of the error texts, with the same fallback to MQJMS1016
			// for unmapped codes.
			System.String rc =
				ConfigEnvironment.getMessage((getNativeKey(key)));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int)", rc);
			}
			return rc;
    }

    /// <summary> Return message with specified key and a single inserted object
    /// 
    /// </summary>
    /// <param name="key">The key into the mappings</param>
    /// <param name="insert">The object to insert into the placeholder in the message
    ///
    /// </param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual System.String getMessage(int key, object insert) 
	{
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int,Object)", new object[]{java.lang.Integer.valueOf(key), insert});
        }
			System.String rc =
				ConfigEnvironment.getMessage((getNativeKey(key)), insert);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int,Object)", rc);
			}
			return rc;
    }

    /// <summary> Return message with specified key and inserted objects
    /// 
    /// </summary>
    /// <param name="key">The key into the mappings</param>
    /// <param name="insert1">The first object to insert into the placeholders in the message</param>
    /// <param name="insert2">The second object to insert into the placeholders in the message
    ///
    /// </param>

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual System.String getMessage(int key, object insert1, object insert2) 
	{
      if (Trace.isOn)
      {
          Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int,Object,Object)", new object[]{java.lang.Integer.valueOf(key), insert1, insert2});
      }
			// Both inserts are handed to the catalogue lookup unchanged and in the order received.
			System.String rc =
				ConfigEnvironment.getMessage((getNativeKey(key)), insert1, insert2);


			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSStringResources", "getMessage(int,Object,Object)", rc);
			}
			return rc;
    }
  }
}
