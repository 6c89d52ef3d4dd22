using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.commonservices
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// A Common Services for Java Platform Exception for exceptions that have been thrown.
	/// 
	/// <p>
	/// Common Services can't use or build on existing exceptions because building
	/// any exceptions known by the java platform calls Common
	/// Services to look in the classpath and load a language pack to find
	/// the message text that belongs with the exception numbers.  The Common
	/// Services needs to be able to throw exceptions that don't invoke Common Services immediately 
	/// (i.e. can't use any of the Java API Runtime Exceptions).
	/// </p>
	/// </summary>
	[Serializable]
	public class CSIException : java.lang.Exception
	{
		/// <summary>
		/// Class copyright
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Source code id </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/CSIException.java";

		/// <summary>
		/// Keeps the serialized form of this exception compatible between builds; changing this
		/// value breaks deserializing instances stored or sent earlier.
		/// </summary>
		private const long serialVersionUID = 19998754325995L;

        /// <summary>
        /// Constructs a CSIException with a message.
        /// 
        /// <p>
        /// The message should contain the destination file name (if applicable), the problem, and if applicable, a suggested
        /// solution for the user.
        /// </p>
        /// </summary>
        /// <param name="text"> message that describes the exception </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public CSIException(string text) : base(text)
		{

			// The entry and exit trace calls come after the base constructor has already run, so
			// the message and cause are set before anything is traced.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.CSIException", "<init>(String)", new object[] {text});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.CSIException", "<init>(String)");
			}
		}

        /// <summary>
        /// Constructs a CSIException with a message and a cause.
        /// 
        /// <p>
        /// The message should contain the destination file name (if applicable), the problem, and if applicable, a suggested
        /// solution for the user.
        /// </p>
        /// </summary>
        /// <param name="text"> message that describes the exception </param>
        /// <param name="cause">   the cause of the exception </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public CSIException(string text, Exception cause) : base(text, cause)
		{

			// The cause is passed to the base constructor, so it stays attached to the exception
			// and reaches any handler that inspects the chain of causes.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.CSIException", "<init>(String,Throwable)", new object[] {text, cause});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.CSIException", "<init>(String,Throwable)");
			}
		}

		/// <summary>
		/// Trace the Source Code Control System version id.
		/// </summary>
		static CSIException()
		{
			// Logs the source id once, when the class is first used, and only if tracing is
			// enabled at that time.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.CSIException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Called from subclasses' static initializers so that this class is initialized first.
		/// </summary>
		internal static void ClearState()
		{
		}

        /// <summary>
        /// Protected constructor used while deserializing an object.
        /// </summary>
        /// <param name="info">
        ///            the serialization info. </param>
        /// <param name="context">
        ///            the streaming context. </param>
        protected CSIException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
