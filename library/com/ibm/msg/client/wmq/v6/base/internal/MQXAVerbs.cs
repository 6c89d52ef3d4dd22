/*
 * Declares the XA verbs as methods that each return an int. Open and close take a string, recover
 * takes an Xid array, and the rest each act on one Xid; every method also takes two int arguments.
 */
namespace com.ibm.msg.client.wmq.v6.@base.@internal {
	using Xid = javax.transaction.xa.Xid;

	public interface MQXAVerbs {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		int XACLOSE(string str, int i1, int i2);

		int XACOMMIT(Xid x, int i1, int i2);

		int XAEND(Xid x, int i1, int i2);

		int XAFORGET(Xid x, int i1, int i2);

		int XAOPEN(string str, int i1, int i2);

		int XAPREPARE(Xid x, int i1, int i2);

		int XARECOVER(Xid[] xarr, int i1, int i2);

		int XAROLLBACK(Xid x, int i1, int i2);

		int XASTART(Xid x, int i1, int i2);
	}

}
