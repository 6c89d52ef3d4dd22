/*
 * Declares the XA calls made against a connection, together with the flag and result constants
 * whose names match the XA standard. Each call takes an Hconn first and two ints last, and returns
 * an int. Of the constants, zero means success, positive codes cover read-only, heuristic and
 * rollback outcomes, and the XAER codes are negative errors. The nested __Fields class repeats
 * every constant for .NET code.
 */
namespace com.ibm.mq.jmqi
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[global::IKVM.Attributes.SourceFileAttribute("JmqiXA.java")]
	public interface JmqiXA
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiXA.java"
			;
		
		/// <summary>
		/// XIDDATASIZE (128) equals MAXGTRIDSIZE plus MAXBQUALSIZE, 64 + 64, so the two parts at
		/// their largest exactly fill the data area.
		/// </summary>
		public const int XIDDATASIZE = 128;
		
		public const int MAXGTRIDSIZE = 64;
		
		public const int MAXBQUALSIZE = 64;
		
		public const int RMNAMESZ = 32;
		
		public const int MAXINFOSIZE = 256;
		
		/// <summary>
		/// TMNOFLAGS is zero, while TMREGISTER, TMNOMIGRATE and TMUSEASYNC take the low bits 1, 2
		/// and 4.
		/// </summary>
		public const int TMNOFLAGS = 0;
		
		public const int TMREGISTER = 1;
		
		public const int TMNOMIGRATE = 2;
		
		public const int TMUSEASYNC = 4;
		
		/// <summary>
		/// Each remaining TM flag is one bit, running from bit 31 down to bit 20, so flags combine
		/// with OR. TMASYNC is bit 31, which is why it is negative as a signed int. For example,
		/// TMSTARTRSCAN | TMENDRSCAN = 16777216 + 8388608 = 25165824.
		/// </summary>
		public const int TMASYNC = -2147483648;
		
		public const int TMONEPHASE = 1073741824;
		
		public const int TMFAIL = 536870912;
		
		public const int TMNOWAIT = 268435456;
		
		public const int TMRESUME = 134217728;
		
		public const int TMSUCCESS = 67108864;
		
		public const int TMSUSPEND = 33554432;
		
		public const int TMSTARTRSCAN = 16777216;
		
		public const int TMENDRSCAN = 8388608;
		
		public const int TMMULTIPLE = 4194304;
		
		public const int TMJOIN = 2097152;
		
		public const int TMMIGRATE = 1048576;
		
		/// <summary>
		/// TM_ and TMER_ codes form a separate code space from the XA_ and XAER_ codes: TMER_INVAL
		/// is -2, just as XAER_ASYNC is. A result must therefore be read against the set that
		/// belongs to the call that produced it.
		/// </summary>
		public const int TM_JOIN = 2;
		
		public const int TM_RESUME = 1;
		
		public const int TM_OK = 0;
		
		public const int TMER_TMERR = -1;
		
		public const int TMER_INVAL = -2;
		
		public const int TMER_PROTO = -3;
		
		/// <summary>
		/// Rollback codes fill 100 to 107, and XA_RBEND equals XA_RBTRANSIENT. A range test
		/// XA_RBBASE &lt;= rc &amp;&amp; rc &lt;= XA_RBEND therefore covers every rollback reason,
		/// for example 106, XA_RBTIMEOUT.
		/// </summary>
		public const int XA_RBBASE = 100;
		
		public const int XA_RBROLLBACK = 100;
		
		public const int XA_RBCOMMFAIL = 101;
		
		public const int XA_RBDEADLOCK = 102;
		
		public const int XA_RBINTEGRITY = 103;
		
		public const int XA_RBOTHER = 104;
		
		public const int XA_RBPROTO = 105;
		
		public const int XA_RBTIMEOUT = 106;
		
		public const int XA_RBTRANSIENT = 107;
		
		public const int XA_RBEND = 107;
		
		/// <summary>
		/// The positive non-rollback codes run from 3 (XA_RDONLY) to 9 (XA_NOMIGRATE); no code here
		/// has the value 1 or 2.
		/// </summary>
		public const int XA_NOMIGRATE = 9;
		
		public const int XA_HEURHAZ = 8;
		
		public const int XA_HEURCOM = 7;
		
		public const int XA_HEURRB = 6;
		
		public const int XA_HEURMIX = 5;
		
		public const int XA_RETRY = 4;
		
		public const int XA_RDONLY = 3;
		
		public const int XA_OK = 0;
		
		/// <summary>
		/// The XAER codes step down from -2 to -9, one apart, and do not overlap the XA_ codes.
		/// </summary>
		public const int XAER_ASYNC = -2;
		
		public const int XAER_RMERR = -3;
		
		public const int XAER_NOTA = -4;
		
		public const int XAER_INVAL = -5;
		
		public const int XAER_PROTO = -6;
		
		public const int XAER_RMFAIL = -7;
		
		public const int XAER_DUPID = -8;
		
		public const int XAER_OUTSIDE = -9;
		
		/// <summary>
		/// xa_close, xa_open and xa_open_tm take a String between the handle and the two ints.
		/// </summary>
		int xa_close(com.ibm.mq.jmqi.handles.Hconn h, global::System.String str, int i1, int i2);
		
		/// <summary>
		/// xa_commit, xa_end, xa_forget, xa_prepare, xa_rollback and xa_start all share the shape
		/// Hconn, Xid, int, int.
		/// </summary>
		int xa_commit(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		
		/// <summary>
		/// xa_complete takes two Pint arguments where the other calls take an Xid.
		/// </summary>
		int xa_complete(com.ibm.mq.jmqi.handles.Hconn h, com.ibm.mq.jmqi.handles.Pint p1, com.ibm.mq.jmqi.handles.Pint p2, int 
			i1, int i2);
		
		int xa_end(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		
		int xa_forget(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		
		int xa_open(com.ibm.mq.jmqi.handles.Hconn h, global::System.String str, int i1, int i2);
		
		int xa_open_tm(com.ibm.mq.jmqi.handles.Hconn h, global::System.String str, int i1, int i2);
		
		int xa_prepare(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		
		/// <summary>
		/// xa_recover takes an array of Xid rather than a single one; the scan flags TMSTARTRSCAN
		/// and TMENDRSCAN belong to this call in XA.
		/// </summary>
		int xa_recover(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid[] xarr, int i1, int i2);
		
		int xa_rollback(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		
		int xa_start(com.ibm.mq.jmqi.handles.Hconn h, javax.transaction.xa.Xid x, int i1, int i2);
		/// <summary>
		/// Mirrors every constant above for .NET code, hidden from Java; keep each value equal to
		/// its interface twin.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiXA.java";
			public const int XIDDATASIZE = 128;
			public const int MAXGTRIDSIZE = 64;
			public const int MAXBQUALSIZE = 64;
			public const int RMNAMESZ = 32;
			public const int MAXINFOSIZE = 256;
			public const int TMNOFLAGS = 0;
			public const int TMREGISTER = 1;
			public const int TMNOMIGRATE = 2;
			public const int TMUSEASYNC = 4;
			public const int TMASYNC = -2147483648;
			public const int TMONEPHASE = 1073741824;
			public const int TMFAIL = 536870912;
			public const int TMNOWAIT = 268435456;
			public const int TMRESUME = 134217728;
			public const int TMSUCCESS = 67108864;
			public const int TMSUSPEND = 33554432;
			public const int TMSTARTRSCAN = 16777216;
			public const int TMENDRSCAN = 8388608;
			public const int TMMULTIPLE = 4194304;
			public const int TMJOIN = 2097152;
			public const int TMMIGRATE = 1048576;
			public const int TM_JOIN = 2;
			public const int TM_RESUME = 1;
			public const int TM_OK = 0;
			public const int TMER_TMERR = -1;
			public const int TMER_INVAL = -2;
			public const int TMER_PROTO = -3;
			public const int XA_RBBASE = 100;
			public const int XA_RBROLLBACK = 100;
			public const int XA_RBCOMMFAIL = 101;
			public const int XA_RBDEADLOCK = 102;
			public const int XA_RBINTEGRITY = 103;
			public const int XA_RBOTHER = 104;
			public const int XA_RBPROTO = 105;
			public const int XA_RBTIMEOUT = 106;
			public const int XA_RBTRANSIENT = 107;
			public const int XA_RBEND = 107;
			public const int XA_NOMIGRATE = 9;
			public const int XA_HEURHAZ = 8;
			public const int XA_HEURCOM = 7;
			public const int XA_HEURRB = 6;
			public const int XA_HEURMIX = 5;
			public const int XA_RETRY = 4;
			public const int XA_RDONLY = 3;
			public const int XA_OK = 0;
			public const int XAER_ASYNC = -2;
			public const int XAER_RMERR = -3;
			public const int XAER_NOTA = -4;
			public const int XAER_INVAL = -5;
			public const int XAER_PROTO = -6;
			public const int XAER_RMFAIL = -7;
			public const int XAER_DUPID = -8;
			public const int XAER_OUTSIDE = -9;
		}
	}
}
