/*
 * Holds the string keys for the messages of the JMSCS group, and traces an identifying string when
 * the class loads. Every key is a string constant. The class has no instance state, and its public
 * constructor and static hook have empty bodies.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.commonservices
{
	[SourceFile("JMSCS_Messages.java")]
	public class JMSCS_Messages : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ReservedInit()
		{
		}

		/// <summary>
		/// Has nothing to set, since every member of the class is a constant.
		/// </summary>
		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JMSCS_Messages()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			174,
			103,
			187
		})]
		static JMSCS_Messages()
		{
			// Traced only if tracing is on when the class is first loaded.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.JMSCS_Messages", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/JMSCS_Messages.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/JMSCS_Messages.java";

		/// <summary>
		/// Prefix of the keys from PROPERTIES_FILE_IOEXCEPTION through
		/// CSI_COMMAND_OBJECT_INVALID_STATE; each of these is the prefix plus a four-digit sequence
		/// number, so PROPERTIES_FILE_IOEXCEPTION is JMSCS followed by 0001.
		/// </summary>
		public const string NAMESPACE = "JMSCS";

		public const string PROPERTIES_FILE_IOEXCEPTION = "JMSCS0001";

		public const string CSI_UNINITIALIZED_EXCEPTION = "JMSCS0002";

		public const string CSI_COMPONENT_NOT_FOUND = "JMSCS0003";

		public const string MPI_COMPONENT_NOT_FOUND = "JMSCS0004";

		public const string COMPONENT_NOT_FOUND = "JMSCS0005";

		public const string INTERNAL_ERROR = "JMSCS0006";

		public const string EXPLANATION = "JMSCS0007";

		public const string ACTION = "JMSCS0008";

		public const string SECURITY_EXCEPTION = "JMSCS0009";

		public const string COMPONENT_FAILURE = "JMSCS0010";

		/// <summary>
		/// EX_MESSAGE through EX_LINKED are consecutive keys, 0011 to 0014 after the prefix.
		/// </summary>
		public const string EX_MESSAGE = "JMSCS0011";

		public const string EX_CLASS = "JMSCS0012";

		public const string EX_STACK = "JMSCS0013";

		public const string EX_LINKED = "JMSCS0014";

		public const string CSI_COMMAND_OBJECT_INVALID_STATE = "JMSCS0015";

		public const string CSI_COMMAND_MANAGER_EXCEPTION = "JMSC0016";
	}
}
