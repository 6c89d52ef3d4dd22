/*
 * Sorts WebSphere MQ reason codes into a broad category and a resource-exception class, and wraps
 * an MQException in the matching javax.resource exception. Both lookups read one static byte table
 * indexed by reason code minus 2001, where each entry packs the category in its high four bits and
 * the exception class in its low four bits. getResourceException calls getResourceExceptionClass
 * and switches on the result, so the table and the case numbers must stay in step.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using javax.resource;
using javax.resource.spi;

namespace com.ibm.mq
{
	internal sealed class ReasonCodeInfo : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/ReasonCodeInfo.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Exception-class codes kept in the low four bits of a table entry; 10 to 14 are not
		/// named, and 15 means the code is outside the table or marked unknown.
		/// </summary>
		public const int REC_RESOURCE = 0;

		public const int REC_APPSERVERINTERNAL = 1;

		public const int REC_COMM = 2;

		public const int REC_EISSYSTEM = 3;

		public const int REC_ILLEGALSTATE = 4;

		public const int REC_LOCALTRANSACTION = 5;

		public const int REC_NOTSUPPORTED = 6;

		public const int REC_RESOURCEADAPTERINTERNAL = 7;

		public const int REC_RESOURCEALLOCATION = 8;

		public const int REC_SECURITY = 9;

		public const int REC_UNKNOWN = 15;

		/// <summary>
		/// Category codes kept in the high four bits of a table entry, where 15 again means
		/// unknown.
		/// </summary>
		public const int RCC_NORMAL = 0;

		public const int RCC_USAGE = 1;

		public const int RCC_CONFIGURATION = 2;

		public const int RCC_SYSTEM = 3;

		public const int RCC_ADAPTER = 4;

		public const int RCC_RESOURCE_SHORTAGE = 5;

		public const int RCC_UNKNOWN = 15;

		private const byte RESOURCE = 0;

		private const byte COMM = 2;

		private const byte EIS = 3;

		private const byte NOTSUPP = 6;

		private const byte ADAPINT = 7;

		private const byte ALLOC = 8;

		private const byte SECURITY = 9;

		/// <summary>
		/// These are the category codes already shifted left by RCC_SHIFT, so USAGE is 1 &lt;&lt; 4
		/// = 16, and an entry is a category constant ORed with a class constant.
		/// </summary>
		private const byte NORM = 0;

		private const byte USAGE = 16;

		private const byte CONFIG = 32;

		private const byte SYSTEM = 48;

		private const byte ADAPTER = 64;

		private const byte SHORT = 80;

		/// <summary>
		/// The masks split a table entry: entry &amp; 240 then &gt;&gt; 4 gives the category, and
		/// entry &amp; 15 gives the class.
		/// </summary>
		private const byte REC_MASK = 15;

		private const int REC_SHIFT = 0;

		private const byte RCC_MASK = 240;

		private const int RCC_SHIFT = 4;

		/// <summary>
		/// An entry of 255 sets all eight bits, so both lookups return 15, the unknown value.
		/// </summary>
		private const byte UNKNOWN_REASON_CODE = 255;

		private const int MINIMUM_REASON_CODE = 2001;

		private const int MAXIMUM_REASON_CODE = 2362;

		/// <summary>
		/// Filled once by the static constructor and only read after that; entry i describes reason
		/// code 2001 + i.
		/// </summary>
		private static byte[] table;

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void fk()
		{
		}

		/// <summary>
		/// Every result carries the MQ message, the reason code in decimal as its error code, and
		/// the original MQException as its linked exception.
		/// </summary>
		public static ResourceException getResourceException(MQException mQException)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.ReasonCodeInfo", "getResourceException(MQException)", new object[]
				{
					mQException
				});
			}
			string message = mQException.getMessage();
			int reasonCode = mQException.reasonCode;
			int resourceExceptionClass = ReasonCodeInfo.getResourceExceptionClass(reasonCode);
			ResourceException resourceException;
			// Class 0 and the unknown class 15 both fall back to the plain ResourceException type.
			switch (resourceExceptionClass)
			{
			case 0:
			case 15:
				resourceException = new ResourceException(message, "" + reasonCode);
				break;
			case 1:
				resourceException = new ApplicationServerInternalException(message, "" + reasonCode);
				break;
			case 2:
				resourceException = new CommException(message, "" + reasonCode);
				break;
			case 3:
				resourceException = new EISSystemException(message, "" + reasonCode);
				break;
			case 4:
				resourceException = new javax.resource.spi.IllegalStateException(message, "" + reasonCode);
				break;
			case 5:
				resourceException = new LocalTransactionException(message, "" + reasonCode);
				break;
			case 6:
				resourceException = new javax.resource.NotSupportedException(message, "" + reasonCode);
				break;
			case 7:
				resourceException = new ResourceAdapterInternalException(message, "" + reasonCode);
				break;
			case 8:
				resourceException = new ResourceAllocationException(message, "" + reasonCode);
				break;
			case 9:
				resourceException = new javax.resource.spi.SecurityException(message, "" + reasonCode);
				break;
			// Reached only for classes 10 to 14, because the mask limits the class to 0 to 15.
			default:
				resourceException = new ResourceAdapterInternalException(message, "" + reasonCode);
				break;
			}
			// Linking the MQException keeps its reason code and stack available to callers that
			// only see the resource exception.
			resourceException.setLinkedException(mQException);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ReasonCodeInfo", "getResourceException(MQException)", resourceException);
			}
			return resourceException;
		}

		public static int getReasonCodeCategory(int reasonCode)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.ReasonCodeInfo", "getReasonCodeCategory(int)", new object[]
				{
					Integer.valueOf(reasonCode)
				});
			}
			int num;
			// The upper bound is inclusive, so codes 2001 to 2362 are looked up.
			if (reasonCode >= 2001 && reasonCode <= 2362)
			{
				// The sbyte cast makes entries of 128 or more negative, but the mask below keeps
				// only bits from the low byte, so the result is the same as with the unsigned
				// byte.
				num = (sbyte)ReasonCodeInfo.table[reasonCode - 2001];
			}
			else
			{
				// Using -1 sets every bit, so a code outside 2001 to 2362 gets category 15 the
				// same way as a table entry of 255.
				num = -1;
			}
			// For example, -1 & 240 is 240, and 240 >> 4 is 15, RCC_UNKNOWN.
			num = (num & 240) >> 4;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ReasonCodeInfo", "getReasonCodeCategory(int)", Integer.valueOf(num));
			}
			return num;
		}

		public static int getResourceExceptionClass(int reasonCode)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.ReasonCodeInfo", "getResourceExceptionClass(int)", new object[]
				{
					Integer.valueOf(reasonCode)
				});
			}
			int num;
			if (reasonCode >= 2001 && reasonCode <= 2362)
			{
				num = (sbyte)ReasonCodeInfo.table[reasonCode - 2001];
			}
			else
			{
				num = -1;
			}
			// The shift by zero mirrors the category lookup; -1 & 15 gives 15, REC_UNKNOWN, for
			// codes outside the table.
			num = (num & 15) >> 0;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.ReasonCodeInfo", "getResourceExceptionClass(int)", Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Instances hold no state of their own; the base constructor takes the environment that
		/// MQSESSION returns.
		/// </summary>
		public ReasonCodeInfo() : base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ReasonCodeInfo", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ReasonCodeInfo", "<init>()");
			}
		}

		static ReasonCodeInfo()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ReasonCodeInfo", "static", "SCCS id", ReasonCodeInfo.sccsid);
			}
			// The table must cover every index from 0 to 2362 - 2001 = 361, or a code near the top
			// of the range would index past its end.
			ReasonCodeInfo.table = new byte[]
			{
				32, 0, 0, 71, 71, 16, 16, 16, 50, 16, 16, 0, 16, 16, 255, 32, 88, 71, 71, 16,
				16, 16, 16, 80, 88, 22, 16, 255, 16, 32, 32, 255, 0, 0, 41, 16, 16, 16, 16, 16,
				0, 0, 16, 71, 16, 16, 16, 16, 16, 16, 32, 32, 80, 255, 16, 88, 16, 19, 51, 255,
				16, 16, 51, 255, 71, 16, 16, 16, 16, 0, 88, 22, 255, 255, 16, 16, 16, 16, 0, 16,
				255, 32, 255, 255, 32, 71, 32, 255, 255, 16, 32, 32, 16, 16, 16, 16, 16, 16, 71, 16,
				51, 88, 71, 16, 32, 16, 71, 71, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16,
				16, 16, 16, 16, 71, 71, 88, 16, 55, 55, 55, 55, 55, 71, 16, 16, 16, 55, 71, 55,
				16, 16, 32, 32, 32, 32, 255, 16, 16, 16, 255, 71, 71, 71, 71, 71, 71, 16, 71, 32,
				51, 51, 32, 255, 255, 255, 255, 255, 255, 255, 255, 255, 22, 255, 255, 255, 255, 255, 255, 255,
				255, 48, 48, 32, 16, 22, 71, 16, 32, 16, 16, 88, 35, 16, 51, 32, 32, 32, 32, 255,
				16, 51, 51, 51, 255, 22, 22, 51, 16, 255, 255, 255, 255, 255, 255, 51, 41, 32, 71, 16,
				255, 51, 51, 51, 51, 51, 51, 255, 255, 255, 255, 16, 51, 51, 16, 16, 16, 16, 16, 255,
				16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 255, 16, 16, 16, 16, 16, 16,
				16, 16, 51, 51, 16, 32, 32, 32, 51, 32, 16, 16, 51, 16, 255, 255, 66, 66, 51, 71,
				71, 51, 51, 51, 32, 48, 48, 32, 48, 32, 0, 32, 32, 32, 51, 51, 16, 51, 51, 51,
				16, 16, 16, 16, 16, 16, 71, 16, 16, 71, 0, 16, 16, 16, 16, 16, 16, 16, 71, 71,
				16, 35, 71, 16, 16, 16, 71, 16, 16, 71, 16, 16, 16, 16, 16, 16, 16, 16, 16, 71,
				71, 51, 35, 0, 51, 3, 3, 41, 35, 35, 16, 16, 16, 48, 16, 16, 48, 16, 0, 16,
				71, 51, 51, 51
			};
		}
	}
}
