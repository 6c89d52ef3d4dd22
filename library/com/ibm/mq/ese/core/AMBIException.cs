namespace com.ibm.mq.ese.core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using IKVM.Attributes;
    using java.util;
    using com.ibm.mq.ese.nls;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// An exception for the AMBI layer.
    /// <para>
    /// The <code>AMBIException</code> may be used to chain a series of exceptions
    /// together as an Exception is thrown up the call stack. The
    /// <code>AMBIException</code> may contain a national language enabled message.
    /// </para>
    /// </summary>

    [Serializable]
    public class AMBIException : java.lang.Exception
	{
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        //--------------------------------------------------------------------------
        // SCCS string, use to track file versions.
        //--------------------------------------------------------------------------
        public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/AMBIException.java";

        private const long serialVersionUID = 2373693568822990241L;

        /// <summary>
        /// Exception details structure.
        ///  
        /// </summary>
        protected internal AMSExceptionDetails details;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Instantiate the AMBIException with a cause.
        /// </summary>
        [LineNumberTable(new byte[] { 13, 105, 117 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(Exception cause) : base(cause)
        {
            AMSExceptionDetails.EnsureInitialized();
            this.details = new AMSExceptionDetails(AmsErrorMessages.nl);
        }

        /// <summary>
        /// Instantiate the AMBIException with a main and secondary message and
        /// optionally a cause.
        /// </summary>
        /// <param name="msg"> The main message of the exception. 
        ///  </param>
        /// <param name="messageid"> The messageid for the secondary message.
        ///  </param>
        /// <param name="explanation"> The explanation for the secondary message.
        ///  </param>
        /// <param name="useraction"> The useraction for the secondary message.
        ///  </param>
        /// <param name="inserts">  HashMap of the inserts for the secondary message.
        /// </param>
        [LineNumberTable(new byte[] { 19, 105, 114 })]
        [Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(String msg, String messageid, String explanation, String useraction, HashMap inserts) : base(msg)
        {
            details = new AMSExceptionDetails(msg, messageid, explanation, useraction, inserts);
        }

        /// <summary>
        /// Instantiate the AMBIException with just a message id and the associated insert parameters.
        /// </summary>
        /// <param name="messageid"> The message id.
        ///  </param>
        /// <param name="inserts"> The parameters for the message.
        /// </param>
        [LineNumberTable(new byte[] { 25, 111, 109 })]
        [Signature("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(String messageid, HashMap inserts) : base(AMSExceptionDetails.getMsg(messageid, inserts))
        {
            details = new AMSExceptionDetails(messageid, inserts);
        }

        /// <summary>
        /// Instantiate the AMBIException with a message id, the associated insert parameters and exception cause.
        /// </summary>
        /// <param name="messageid"> The message id.
        ///  </param>
        /// <param name="inserts"> The parameters for the message.
        ///  </param>
        /// <param name="cause"> The exception that caused this instance to be created.
        /// </param>
        [LineNumberTable(new byte[] { 31, 112, 109 })]
        [Signature("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;Ljava/lang/Throwable;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(String messageid, HashMap inserts, Exception cause) : base(AMSExceptionDetails.getMsg(messageid, inserts), cause)
        {
            details = new AMSExceptionDetails(messageid, inserts);
        }

        /// <summary>
        /// Instantiate the AMBIException with just a message id.
        ///  
        /// </summary>
        [LineNumberTable(new byte[] { 37, 110, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(String messageid) : base(AMSExceptionDetails.getMsg(messageid))
        {
            details = new AMSExceptionDetails(messageid);
        }

        /// <summary>
        /// Instantiate the AMBIException with just a message id and the associated exception cause.
        /// </summary>
        /// <param name="messageid"> The message id.
        ///  </param>
        /// <param name="cause"> The exception that caused this instance to be created.
        /// </param>
        [LineNumberTable(new byte[] { 43, 111, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AMBIException(String messageid, Exception cause) : base(AMSExceptionDetails.getMsg(messageid), cause)
        {
            details = new AMSExceptionDetails(messageid);
        }

        /// <summary>
        /// {@inheritDoc}
        /// 
        /// Override toString in order to return the text of the exception details.
        /// </summary>
        [LineNumberTable(99)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String toString()
        {
            return details.toString();
        }

        [LineNumberTable(new byte[] { 159, 177, 103, 191, 1 })]
        static AMBIException()
        {
            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(typeof(AMBIException).FullName, "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// This deserialization constructor only restores the base exception state; nothing here
        /// sets details, so toString depends on details coming back by some other route.
        /// </summary>
        [HideFromJava]
		protected AMBIException(SerializationInfo a, StreamingContext b) : base(a, b)
		{
		}
	}

}
