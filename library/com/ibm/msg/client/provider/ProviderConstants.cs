/*
 * Defines shared keys and codes for provider settings: four string keys whose values equal their
 * own names, and four integer codes for the kind of destination. Every constant appears twice. One
 * copy sits in the nested __Fields class, the other on the interface with a JavaDeclaration
 * attribute giving the matching Java field, and the two copies must agree.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderConstants")]
		public interface ProviderConstants
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConstants.java";
				
				/// <summary>
				/// Also mirrors the eight setting constants below, not just the notice and
				/// identification strings.
				/// </summary>
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConstants.java";
						/// <summary>
						/// Each key string is spelled exactly as its constant name, so a key
						/// written out as text compares equal to the constant.
						/// </summary>
						public const System.String PROVIDER_BATCH_SIZE = "PROVIDER_BATCH_SIZE";
						public const System.String PROVIDER_SYNC_CONSUMER_SUPPORTED = "PROVIDER_SYNC_CONSUMER_SUPPORTED";
						public const System.String PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES = "PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES";
						public const System.String PROVIDER_DESTINATION_TYPE = "PROVIDER_DESTINATION_TYPE";
						/// <summary>
						/// Queue, topic and managed queue take the positive codes 1, 2 and 3.
						/// </summary>
						public const int PROVIDER_DESTINATION_TYPE_QUEUE = 1;
						public const int PROVIDER_DESTINATION_TYPE_TOPIC = 2;
						public const int PROVIDER_DESTINATION_TYPE_MANAGED_QUEUE = 3;
						/// <summary>
						/// Unknown is -1, outside the positive range, so a test such as code &gt; 0
						/// separates the known kinds from it.
						/// </summary>
						public const int PROVIDER_DESTINATION_TYPE_UNKNOWN = - 1;
				}
				
				/// <summary>
				/// The attribute text repeats the Java field declaration; its literal matches the
				/// C# value on the next line.
				/// </summary>
				[JavaDeclaration("public static final java.lang.String PROVIDER_BATCH_SIZE = \"PROVIDER_BATCH_SIZE\"")]
				public const System.String PROVIDER_BATCH_SIZE = "PROVIDER_BATCH_SIZE";
				
				[JavaDeclaration("public static final java.lang.String PROVIDER_SYNC_CONSUMER_SUPPORTED = \"PROVIDER_SYNC_CONSUMER_SUPPORTED\"")]
				public const System.String PROVIDER_SYNC_CONSUMER_SUPPORTED = "PROVIDER_SYNC_CONSUMER_SUPPORTED";
				
				[JavaDeclaration("public static final java.lang.String PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES = \"PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES\"")]
				public const System.String PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES = "PROVIDER_CONSUMER_CACHE_ASYNC_MESSAGES";
				
				[JavaDeclaration("public static final java.lang.String PROVIDER_DESTINATION_TYPE = \"PROVIDER_DESTINATION_TYPE\"")]
				public const System.String PROVIDER_DESTINATION_TYPE = "PROVIDER_DESTINATION_TYPE";
				
				/// <summary>
				/// Because these are const ints, a switch over them compiles to fixed case values,
				/// and callers embed 1, 2, 3 and -1 directly.
				/// </summary>
				[JavaDeclaration("public static final int PROVIDER_DESTINATION_TYPE_QUEUE = 1")]
				public const int PROVIDER_DESTINATION_TYPE_QUEUE = 1;
				
				[JavaDeclaration("public static final int PROVIDER_DESTINATION_TYPE_TOPIC = 2")]
				public const int PROVIDER_DESTINATION_TYPE_TOPIC = 2;
				
				[JavaDeclaration("public static final int PROVIDER_DESTINATION_TYPE_MANAGED_QUEUE = 3")]
				public const int PROVIDER_DESTINATION_TYPE_MANAGED_QUEUE = 3;
				
				[JavaDeclaration("public static final int PROVIDER_DESTINATION_TYPE_UNKNOWN = -1")]
				public const int PROVIDER_DESTINATION_TYPE_UNKNOWN = - 1;
		}
}
