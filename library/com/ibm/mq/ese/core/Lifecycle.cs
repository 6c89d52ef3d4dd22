/*
 * Declares two parameterless operations, init and cleanUp, each declaring AMBIException; the
 * interface holds no state and its code fixes no order of calls between them.
 */
namespace com.ibm.mq.ese.core
{
	public interface Lifecycle
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/Lifecycle.java";

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		void init();

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		void cleanUp();
	}
}
