/*
 * Holds a fixed table from RMM message ids to DistHub log constants, filled once in the static
 * constructor and only read afterwards. rmmMsgIdToDistHubLogConstant looks an id up and returns
 * the stored long, or -1 when the id is absent. RMMLogListener treats -1 as no mapping and skips
 * DistHub logging for that event.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast
{
	sealed internal class RMMToDistHubMessageMap : global::java.lang.Object
	{
		
		/// <summary>
		/// Keys are int message ids and values are boxed java.lang.Long objects, which are
		/// unwrapped on lookup.
		/// </summary>
		private static global::com.ibm.disthub2.impl.util.LongHashTable rmmMsgMap;
		
		/// <summary>
		/// An unknown id does not throw: a null lookup result leaves the default -1 in place. For
		/// example, id 200 yields its stored constant, while id 401 or 414 is never inserted and
		/// yields -1.
		/// </summary>
		internal static long rmmMsgIdToDistHubLogConstant(int a)
		{
			long l = - 1;
			object o = global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.get(a);
			if (o != null)
			{
				l = ((global::java.lang.Long) o).longValue();
			}
			return l;
		}
		
		internal RMMToDistHubMessageMap()
		{
		}
		
		/// <summary>
		/// Fills the table before first use with ids 200 and 400 through 419, leaving out 401 and
		/// 414. A new RMM id gets a DistHub mapping only through another put here.
		/// </summary>
		static RMMToDistHubMessageMap()
		{
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap = new global::com.ibm.disthub2.impl.util.LongHashTable();
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(200, new global::java.lang.Long(2334943794690829L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(400, new global::java.lang.Long(2308758158581548L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(402, new global::java.lang.Long(2305194709790034L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(403, new global::java.lang.Long(2292369615570551L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(404, new global::java.lang.Long(2310225280488257L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(405, new global::java.lang.Long(2300095124396990L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(406, new global::java.lang.Long(2311626914737891L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(407, new global::java.lang.Long(2297752267649092L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(408, new global::java.lang.Long(2296733767387169L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(409, new global::java.lang.Long(2303877074430890L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(410, new global::java.lang.Long(2289061512926162L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(411, new global::java.lang.Long(2302512977605165L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(412, new global::java.lang.Long(2299288162915372L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(413, new global::java.lang.Long(2308738514714688L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(415, new global::java.lang.Long(2316027047501600L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(416, new global::java.lang.Long(2318782398047272L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(417, new global::java.lang.Long(2306030027493983L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(418, new global::java.lang.Long(2287845542367571L));
			global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgMap.put(419, new global::java.lang.Long(2321948288617492L));
		}
	}
}
