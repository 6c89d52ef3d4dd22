/*
 * Wraps one System.Exception, or null, in a JmqiObject built on the session's JMQI environment. It
 * does no other work than hold the exception.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using java.lang;

namespace com.ibm.mq
{
	/*
	 * This class implements Pthrowable.
	 */
    [SourceFile("Pthrowable.java")]
    public sealed class Pthrowable : JmqiObject
    {
        /*
         * Change descriptor when file is updated
         */
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/Pthrowable.java";


        /*
         * Change copyright notice when file is updated.
         */
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// The field is public and writable, so holders can read or replace the wrapped exception
        /// directly.
        /// </summary>
        public System.Exception e;


        /// <summary>
        /// Stores the given exception as it is; a null argument leaves the field null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pthrowable(System.Exception t)
            : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
            {
               Trace.entry(this, "com.ibm.mq.Pthrowable", "<init>(Throwable)", new object[] { t });
            }
            e = t;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.Pthrowable", "<init>(Throwable)");
            }
        }

        /// <summary>
        /// Builds a wrapper whose field stays null until something assigns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pthrowable()
            : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
            {
               Trace.entry(this, "com.ibm.mq.Pthrowable", "<init>()");
            }
            e = null;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.Pthrowable", "<init>()");
            }
        }

        /// <summary>
        /// Traces the SCCS id once, when the class is first used, and only if tracing is on.
        /// </summary>
        static Pthrowable()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.Pthrowable", "static", "SCCS id", sccsid);
            }
        }

    }
}
