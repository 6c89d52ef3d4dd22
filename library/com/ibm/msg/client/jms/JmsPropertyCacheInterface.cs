/*
 * Declares a cache of values keyed by string. Callers can set, get and test one entry, copy all
 * entries into a map, and clear one entry or all of them. It extends nothing, so it is separate
 * from the Map-based property context even though both hold named values.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
namespace com.ibm.msg.client.jms
{
	public interface JmsPropertyCacheInterface
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsPropertyCacheInterface.java";
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsPropertyCacheInterface.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
		/// <summary>
		/// setCachedValue returns a bool, while the two clear methods return nothing.
		/// </summary>
		bool setCachedValue(string str, object obj);
		object getCachedValue(string str);
		bool containsCachedValue(string str);
		/// <summary>
		/// Returns void, so the entries reach the caller only through the Map passed in. The
		/// Signature attribute types that map as String keys to Object values.
		/// </summary>
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		void getCachedValueAll(Map map);
		void clearCachedValueAll();
		void clearCachedValue(string str);
	}
}
