/*
 * Declares character-set conversion operations: one works on an AMBIHeader and returns nothing,
 * the other takes a byte array with three integers and returns a byte array; both declare
 * CcsidException.
 */
namespace com.ibm.mq.ese.conv
{
	public interface CcsidConverter
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/conv/CcsidConverter.java";

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.conv.CcsidException" })]
		void convertHeader(com.ibm.mq.ese.core.AMBIHeader ambih);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.conv.CcsidException" })]
		byte[] convert(byte[] barr, int i1, int i2, int i3);
	}
}
