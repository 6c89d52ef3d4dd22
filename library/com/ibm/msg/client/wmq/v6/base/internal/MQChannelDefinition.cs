//   Encapsulates JMQI channel definition structure covering client and server

using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using com.ibm.mq.exits;
	using com.ibm.mq.jmqi;
	using com.ibm.msg.client.wmq.v6.@base.@internal;
	using com.ibm.msg.client.wmq.v6.@base.properties;
	using com.ibm.msg.client.commonservices.j2se;
	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.msg.client.commonservices.utils;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using java.io;
	using java.util;

	/// <summary>
	/// Holds client channel settings and copies them into an MQCD whose version is the lowest that
	/// can carry them.
	/// </summary>
	public class MQChannelDefinition : JmqiObject
	{
		/// <summary>
		/// Finds the lowest structure version whose fields can hold the current settings. The
		/// checks run in rising order of version, so each later hit can only raise the result, and
		/// the final value is the highest that any set field needs. For example a 13-character
		/// remoteUserId gives 6, and adding sslPeerName "CN=x" then gives 7. A sharingConversations
		/// of 0 gives 9 whatever else is set. With nothing set the result is 2; channelName, the
		/// user data fields and maxMessageLength never change it.
		/// </summary>
		[LineNumberTable(new byte[] {160, 78, 103, 176, 162, 119, 130, 119, 
        194, 118, 130, 118, 130, 118, 194, 118, 130, 118, 
        194, 105, 163, 103, 182}), MethodImpl(MethodImplOptions.NoInlining)]
		private int calcMinimumVersion()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "calcMinimumVersion()");
			}
			int version = 2;
			// Values of up to 12 characters fit version 2.
			if (remoteUserId != null && remoteUserId.Length > 12)
			{
				version = 6;
			}
			if (remotePassword != null && remotePassword.Length > 12)
			{
				version = 6;
			}
			// For the next three fields an empty string counts as unset, the same as null, and
			// leaves the version alone.
			if (localAddress != null && localAddress.Length > 0)
			{
				version = 7;
			}
			if (sslCipherSpec != null && sslCipherSpec.Length > 0)
			{
				version = 7;
			}
			if (sslPeerName != null && sslPeerName.Length > 0)
			{
				version = 7;
			}
			// Only the size is tested. A list holding only non-Integer entries still raises the
			// version to 8, and its entries are then sent as zeros.
			if (hdrCompList != null && hdrCompList.size() > 0)
			{
				version = 8;
			}
			if (msgCompList != null && msgCompList.size() > 0)
			{
				version = 8;
			}
            // Any explicit value, including 0, needs version 9; only -1 means unset.
            if (sharingConversations != SHARING_CONVERSATIONS_NOT_SET)
			{
				version = 9;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "calcMinimumVersion()", java.lang.Integer.valueOf(version));
			}
			return version;
		}

		/// <summary>
		/// Starts as an unset definition: no compression lists, no cipher spec and sharing
		/// conversations unset. The other fields keep their defaults of null strings and zero ints
		/// until callers assign the public fields before asking for the structure.
		/// </summary>
		[LineNumberTable(new byte[] {125, 237, 159, 172, 231, 72, 240, 79, 
        231, 108, 231, 78, 199, 103, 176, 103, 146}), MethodImpl(MethodImplOptions.NoInlining)]
		public MQChannelDefinition() : base(MQSESSION.getJmqiEnv())
		{
            hdrCompList = null;
            // One MQCD is made per definition and reused; each getJMQIStructure call overwrites
            // it.
            jmqiStructure = MQSESSION.getJmqiEnv().newMQCD();
            msgCompList = null;
            sharingConversations = SHARING_CONVERSATIONS_NOT_SET;
            sslCipherSpec = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "<init>()");
			}
		}

		/// <summary>
		/// Copies the public settings into the one held MQCD and returns that same object on each
		/// call, so a caller keeping an earlier result sees the values of later calls. Strings are
		/// passed as held, null included. Apart from the version, only the list and sharing steps
		/// below change a value on the way in.
		/// </summary>
		[LineNumberTable(new byte[] {160, 133, 103, 176, 113, 113, 113, 113, 
        113, 113, 113, 113, 113, 177, 113, 113, 177, 103, 
        102, 108, 103, 98, 104, 104, 105, 111, 130, 132, 
        100, 98, 108, 130, 172, 104, 103, 110, 105, 99, 
        105, 105, 105, 113, 130, 134, 102, 98, 109, 130, 
        204, 105, 177, 103, 182}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MQCD getJMQIStructure()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "getJMQIStructure()");
			}
			// The version is set first, from the current field values, so it matches the fields
			// written next.
			jmqiStructure.setVersion(calcMinimumVersion());
			jmqiStructure.setChannelName(channelName);
			jmqiStructure.setQMgrName(queueManagerName);
			jmqiStructure.setMaxMsgLength(maxMessageLength);
			jmqiStructure.setConnectionName(connectionName);
			jmqiStructure.setRemoteUserIdentifier(remoteUserId);
			jmqiStructure.setRemotePassword(remotePassword);
			jmqiStructure.setSslPeerName(sslPeerName);
			jmqiStructure.setLocalAddress(localAddress);
			jmqiStructure.setSslCipherSpec(sslCipherSpec);
			jmqiStructure.setSecurityUserData(securityUserData);
			jmqiStructure.setSendUserData(sendUserData);
			jmqiStructure.setReceiveUserData(receiveUserData);
			// The list is converted to an int array in iteration order; non-Integer entries become
			// 0. An empty list gives an empty array, while a null list gives null.
			Collection collection = hdrCompList;
			if (collection != null)
			{
				// The array is sized from size() before iterating, and each slot is filled in
				// iterator order. For example a list [1, "x", 8] yields {1, 0, 8}.
				int[] anint = new int[collection.size()];
				Iterator iterator = collection.iterator();
				for (int i = 0; iterator.hasNext(); i++)
				{
					object obj2 = iterator.next();
					if (obj2 is java.lang.Integer)
					{
						anint[i] = ((java.lang.Integer)obj2).intValue();
						continue;
					}
					anint[i] = 0;
				}

				jmqiStructure.setHdrCompList(anint);
			}
			else
			{
				jmqiStructure.setHdrCompList(null);
			}
            
			// Message compression gets the same conversion as header compression. The two lists
			// are handled independently, so either may be null while the other is not.
			Collection collection1 = msgCompList;
			if (collection1 != null)
			{
				int[] anint1 = new int[collection1.size()];
				Iterator iterator1 = collection1.iterator();
				for (int j = 0; iterator1.hasNext(); j++)
				{
					object obj1 = iterator1.next();
					if (obj1 is java.lang.Integer)
					{
						anint1[j] = ((java.lang.Integer)obj1).intValue();
						continue;
					}
					anint1[j] = 0;
				}

				jmqiStructure.setMsgCompList(anint1);
			}
			else
			{
				jmqiStructure.setMsgCompList(null);
			}
            // When unset, the structure's existing value is left as it is rather than set to -1.
            if (sharingConversations != SHARING_CONVERSATIONS_NOT_SET)
            {
                jmqiStructure.setSharingConversations(sharingConversations);
            }
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "getJMQIStructure()", jmqiStructure);
			}
			return jmqiStructure;
		}

		/// <summary>
		/// Only traces the source identifier; the class has no other static state to set up.
		/// </summary>
		[LineNumberTable(new byte[] { 9, 103, 187 }), HideFromJava]
		static MQChannelDefinition()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQChannelDefinition", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQChannelDefinition.java");
				return;
			}
		}

        /// <summary>
        /// Same text that the static constructor traces.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQChannelDefinition.java";
        /// <summary>
        /// Marker for "not set"; calcMinimumVersion and getJMQIStructure both test for it.
        /// </summary>
        private const int SHARING_CONVERSATIONS_NOT_SET = -1;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public string channelName;
        public string connectionName;
        public java.util.Collection hdrCompList;
        private MQCD jmqiStructure;
        public string localAddress;
        /// <summary>
        /// Copied into the structure as is; zero stays zero, and it has no part in choosing the
        /// version.
        /// </summary>
        public int maxMessageLength;
        public java.util.Collection msgCompList;
        public int port;
        public string queueManagerName;
        public string receiveUserData;
        public string remotePassword;
        /// <summary>
        /// A value longer than 12 characters lifts the structure to version 6; remotePassword
        /// follows the same rule.
        /// </summary>
        public string remoteUserId;
        public string securityUserData;
        public string sendUserData;
        /// <summary>
        /// Callers must set this explicitly to request a value, since the constructor leaves it at
        /// the unset marker.
        /// </summary>
        public int sharingConversations;
        public string sslPeerName;
        public string sslCipherSpec;
	}

}
