/*
 * Wraps a lower-level messaging interface object (jMQI) so that each queue-manager call first
 * checks its arguments, converts the caller's descriptor and option objects into their lower-level
 * structures, and makes the call. It then copies results back into the caller's objects and hands
 * the completion and reason codes to errorOccured. Results travel back through mutable holders
 * (Pint, Phobj, Phconn) rather than return values. A null buffer, descriptor or options object is
 * therefore reported by setting CompCode to failed with a reason code, not by throwing. Static
 * helpers pick the session kind, connection factory and request info from a transport string and
 * the current platform, and supply platform-dependent defaults. Most methods trace entry and exit
 * only while tracing is switched on.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq
{
    public sealed partial class MQSESSION : com.ibm.mq.jmqi.JmqiObject
    {
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQSESSION.java";
        /// <summary>
        /// Set by getSession to the managed connection whose properties (thread affinity, thread
        /// access, transport, hostname) decided what kind of session this is.
        /// </summary>
        protected internal com.ibm.mq.MQManagedConnectionJ11 mqManCon;
        /// <summary>
        /// getCharEncoding returns the literal 1, which is the same value as this constant.
        /// </summary>
        protected internal const int ENC_ASCII = 1;
        protected internal const int ENC_EBCDIC = 2;
        /// <summary>
        /// Starts as false and changes only through setAuthenticateBindings;
        /// getAuthenticateBindings reads it back unchanged.
        /// </summary>
        protected internal bool authenticateBindings;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// The interface every wrapper here forwards to. MQCONNX_j and honourRRS cast it to JmqiSP,
        /// so for those two methods it has to be a JmqiSP instance or the cast throws.
        /// </summary>
        private com.ibm.mq.jmqi.JmqiMQ jMQI;
        /// <summary>
        /// Size of the space-filled charInitArray. The static constructor and setStringToLength use
        /// the literal 100 rather than this name, so all three have to stay equal if the size is
        /// ever changed.
        /// </summary>
        private const int CHARINITARRAYSIZE = 100;
        /// <summary>
        /// Holds 100 space characters, filled once by the static constructor. setStringToLength
        /// copies runs of up to 100 characters from it to build padding, so its contents must stay
        /// all spaces.
        /// </summary>
        private static char[] charInitArray;

        /// <summary>
        /// Returns the environment held statically by MQCommonServices, not anything stored on a
        /// session, so it can be called before any MQSESSION exists.
        /// </summary>
        public static com.ibm.mq.jmqi.JmqiEnvironment getJmqiEnv()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQSESSION", "getJmqiEnv()", "getter", @internal.MQCommonServices.jmqiEnv);
            return com.ibm.mq.@internal.MQCommonServices.jmqiEnv;
        }
        
        /// <summary>
        /// Forwards the status request unchanged to jMQI, which fills sts, CompCode and Reason;
        /// errorOccured then reacts to whatever reason came back.
        /// </summary>
        protected internal void MQSTAT(com.ibm.mq.jmqi.handles.Hconn a_hconn, int type, com.ibm.mq.jmqi.MQSTS sts, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQSTAT(Hconn,int,MQSTS,Pint,Pint)", new object[5]
                {
                     a_hconn,
                     java.lang.Integer.valueOf(type),
                     sts,
                     CompCode,
                     Reason
                });
            this.jMQI.MQSTAT(a_hconn, type, sts, CompCode, Reason);
            // errorOccured runs after the call so that it sees the codes the call just wrote; it
            // wraps the Hconn in a holder only if it may need to disconnect.
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            // The early return skips only the exit trace; the call's results are already in
            // CompCode and Reason by this point.
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQSTAT(Hconn,int,MQSTS,Pint,Pint)");
        }
        
        /// <summary>
        /// The exception comes from the shared static environment, so it is whatever that
        /// environment recorded last; nothing here ties it to a call made on this session.
        /// </summary>
        protected internal com.ibm.mq.jmqi.JmqiException getLastJmqiException()
        {
            com.ibm.mq.jmqi.JmqiException jmqiException = com.ibm.mq.@internal.MQCommonServices.jmqiEnv.getLastException();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSESSION", "getLastJmqiException()", "getter", jmqiException);
            return jmqiException;
        }
        
        /// <summary>
        /// Selector-based inquiry. selectors_0 names numAttribs attributes, integer results go into
        /// intAttrs and character results into charAttrs. The counts, cursor and arrays pass
        /// straight to jMQI with no size checks here.
        /// </summary>
        public void MQINQ(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, int numAttribs, int[] selectors_0, int num, int[] intAttrs, int a_cursor, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[10]
                {
                     a_hconn,
                     a_hobj,
                     java.lang.Integer.valueOf(numAttribs),
                     selectors_0,
                     java.lang.Integer.valueOf(num),
                     intAttrs,
                     java.lang.Integer.valueOf(a_cursor),
                     charAttrs,
                     CompCode,
                     Reason
                });
            this.jMQI.MQINQ(a_hconn, a_hobj, numAttribs, selectors_0, num, intAttrs, a_cursor, charAttrs, CompCode, Reason);
            // As in every array-based wrapper, errorOccured sees the codes only after jMQI has
            // written them, which is how reason 2162 leads to a disconnect.
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)");
        }
        
        /// <summary>
        /// Counterpart of the array-based MQINQ: the same selector, integer and character arrays
        /// are supplied as input values and forwarded to jMQI without checking, after which
        /// errorOccured inspects the codes.
        /// </summary>
        public void MQSET(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, int numAttribs, int[] selectors_0, int num, int[] intAttrs, int a_cursor, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[10]
                {
                     a_hconn,
                     a_hobj,
                     java.lang.Integer.valueOf(numAttribs),
                     selectors_0,
                     java.lang.Integer.valueOf(num),
                     intAttrs,
                     java.lang.Integer.valueOf(a_cursor),
                     charAttrs,
                     CompCode,
                     Reason
                });
            this.jMQI.MQSET(a_hconn, a_hobj, numAttribs, selectors_0, num, intAttrs, a_cursor, charAttrs, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)");
        }
        
        /// <summary>
        /// Takes a Phobj holder rather than an Hobj, and passes that holder through unchanged, so
        /// whatever jMQI writes into it during the close reaches the caller's holder.
        /// </summary>
        public void MQCLOSE(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Phobj a_hobj, int options, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQCLOSE(Hconn,Phobj,int,Pint,Pint)", new object[5]
                {
                     a_hconn,
                     a_hobj,
                     java.lang.Integer.valueOf(options),
                     CompCode,
                     Reason
                });
            this.jMQI.MQCLOSE(a_hconn, a_hobj, options, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQCLOSE(Hconn,Phobj,int,Pint,Pint)");
        }
        
        /// <summary>
        /// Always returns 1 (ENC_ASCII). Unlike getDefaultCCSID and getProductPrefix, it does not
        /// look at the platform.
        /// </summary>
        protected internal int getCharEncoding()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSESSION", "getCharEncoding()", "getter", java.lang.Integer.valueOf(1));
            return 1;
        }
        
        protected internal string MQINQ(com.ibm.mq.jmqi.handles.Hconn hConn, com.ibm.mq.jmqi.handles.Hobj hObj, int Cmd, int BufferLength, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", new object[6]
                {
                     hConn,
                     hObj,
                     java.lang.Integer.valueOf(Cmd),
                     java.lang.Integer.valueOf(BufferLength),
                     CompCode,
                     Reason
                });
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", "STRANGE: 390/400 version of MQINQ called on client", "");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", null);
            return null;
        }
        
        protected internal void MQSET(com.ibm.mq.jmqi.handles.Hconn hConn, com.ibm.mq.jmqi.handles.Hobj hObj, int Cmd, string Buffer, int BufferLength, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)", new object[7]
                {
                     hConn,
                     hObj,
                     java.lang.Integer.valueOf(Cmd),
                     Buffer,
                     java.lang.Integer.valueOf(BufferLength),
                     CompCode,
                     Reason
                });
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)", "STRANGE: 390/400 version of MQSET called on client", "");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)");
        }
        
        /// <summary>
        /// Hands out the same jMQI instance this session forwards to. Calls made directly on it
        /// bypass the null checks, option adjustments and errorOccured handling of the wrappers
        /// here.
        /// </summary>
        protected internal com.ibm.mq.jmqi.JmqiMQ getJmqi()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSESSION", "getJmqi()", "getter", jMQI);
            return this.jMQI;
        }
        
        /// <summary>
        /// Builds a new calendar on every call: fixed to GMT on the z-series platform, otherwise in
        /// the process's default time zone. Because each caller gets its own instance, changes one
        /// caller makes do not affect others.
        /// </summary>
        protected internal static java.util.GregorianCalendar getInquireCalendar()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getInquireCalendar()");
            java.util.GregorianCalendar gregorianCalendar;
            // The platform is checked on every call, not cached, matching backoutOnImplicitDisc,
            // getDefaultCCSID and getProductPrefix.
            if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES)
            {
                gregorianCalendar = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getInquireCalendar()", gregorianCalendar, 1);
                return gregorianCalendar;
            }
            gregorianCalendar = new java.util.GregorianCalendar();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getInquireCalendar()", gregorianCalendar, 2);
            return gregorianCalendar;
        }
        
        /// <summary>
        /// Opens an object described by od. The open handle is written by jMQI into the a_hobj
        /// holder, and fields the open fills in are copied back into od.
        /// </summary>
        public void MQOPEN(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.MQOD od, int options, com.ibm.mq.jmqi.handles.Phobj a_hobj, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", new object[6]
                {
                     a_hconn,
                     od,
                     java.lang.Integer.valueOf(options),
                     a_hobj,
                     CompCode,
                     Reason
                });
            // A null descriptor fails with reason 2044 before jMQI is reached. errorOccured is not
            // called on this path, so no disconnect can follow from it.
            if (od == null)
            {
                Reason.x = 2044;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", 1);
            }
            else
            {
                // The three steps run in a fixed order: convert the descriptor, open with that
                // structure, then copy it back with updateFromJMQIStructure. Copying back any
                // earlier would miss what the open wrote.
                com.ibm.mq.jmqi.MQOD jmqiStructure = od.getJMQIStructure();
                this.jMQI.MQOPEN(a_hconn, jmqiStructure, options, a_hobj, CompCode, Reason);
                od.updateFromJMQIStructure();
                this.errorOccured(a_hconn, CompCode.x, Reason.x);
                if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    return;
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", 2);
            }
        }
        
        /// <summary>
        /// Puts one message using a separate descriptor. It checks buffer, then put options, then
        /// descriptor; adds an implicit no-syncpoint bit when no syncpoint choice is set; and
        /// copies descriptor and options back after the put.
        /// </summary>
        public void MQPUT(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, com.ibm.mq.MQMD md, com.ibm.mq.MQPutMessageOptions pmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[8]
                {
                     a_hconn,
                     a_hobj,
                     md,
                     pmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     CompCode,
                     Reason
                });
            // The checks run in order and the first failure wins. For example, with both buffer
            // and pmo null, the reason is 2004, not MQRC_PMO_ERROR.
            if (buffer == null)
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
            }
            else if (pmo == null)
            {
                Reason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
            }
            else
            {
                com.ibm.mq.jmqi.MQPMO jmqiStructure = pmo.getJMQIStructure();
                // options keeps the caller's original value. It is put back after the put so that
                // the bit added below never shows up in the caller's options object.
                int options = jmqiStructure.getOptions();
                // If neither bit in mask 6 is set, bit 4 is added, which the trace text calls an
                // implicit no-syncpoint. For example, options 0 is sent as 4, while options 2 is
                // sent unchanged because 2 & 6 is 2.
                if ((options & 6) == 0)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", "No SyncPoint action specified- implicit MQPMO_NO_SYNCPOINT...", "");
                    jmqiStructure.setOptions(options | 4);
                }
                // The descriptor is checked only after the options structure may have been given
                // the implicit bit.
                if (md == null)
                {
                    Reason.x = com.ibm.mq.MQException.MQRC_MD_ERROR;
                    CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
                }
                else
                {
                    // The descriptor structure is built, and later updated, with the original
                    // options value, not with the value that carries the implicit bit.
                    com.ibm.mq.jmqi.MQMD jmqiStructure1 = md.getJMQIStructure(options);
                    this.jMQI.MQPUT(a_hconn, a_hobj, jmqiStructure1, jmqiStructure, bufferLength, buffer, CompCode, Reason);
                    md.updateFromJMQIStructure(options);
                    // Restoring the options before pmo.updateFromJMQIStructure matters: the update
                    // reads this structure, and without the restore it would carry the added bit
                    // into the caller's object.
                    jmqiStructure.setOptions(options);
                    pmo.updateFromJMQIStructure();
                    this.errorOccured(a_hconn, CompCode.x, Reason.x);
                    if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        return;
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
                }
            }
        }
        
        /// <summary>
        /// Picks the kind of session from the managed connection's properties and the platform:
        /// first the bindings path, then the second kind, otherwise an exception. The connection is
        /// stored on the new session in the usual cases.
        /// </summary>
        internal static com.ibm.mq.MQSESSION getSession(com.ibm.mq.MQManagedConnectionJ11 mqMCSession)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getSession(MQManagedConnectionJ11)", new object[1]
                {
                     mqMCSession
                });
            com.ibm.mq.MQSESSION mqsession = null;
            int authenticateFlag = 0;
            // Thread affinity counts as on only when the property is present and true; a missing
            // property counts as off.
            java.lang.Boolean affinityProperty = (java.lang.Boolean)mqMCSession.getProperty("Thread affinity");
            int threadAffinity = 0;
            if (affinityProperty != null && affinityProperty.booleanValue())
                threadAffinity = 1;
            string threadAccess = mqMCSession.getStringProperty("Thread access");
            string transport = mqMCSession.getStringProperty("transport");
            // The hostname defaults to an empty string when the property is absent, so a missing
            // hostname counts as empty in the test below.
            string hostname = mqMCSession.getStringProperty("hostname", "");
            // The bindings path is taken for the bindings transport string, or for the plain
            // transport string with an empty hostname. For example, the plain transport with no
            // hostname gets a bindings session, while the plain transport with a hostname falls
            // through to the next test.
            if (java.lang.String.instancehelper_equals(transport, "MQSeries Bindings") || java.lang.String.instancehelper_equals(transport, "MQSeries") && java.lang.String.instancehelper_equals(hostname, ""))
            {
                mqsession = new com.ibm.mq.MQSESSION(0, threadAffinity != 0, threadAccess);
                if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES && authenticateFlag != 0)
                {
                    mqsession.setAuthenticateBindings(true);
                }
                else
                {
                    mqsession.mqManCon = mqMCSession;
                }
            }
            // Reached only if no bindings session was made. Off the z-series platform, any
            // transport, even an unrecognized one, gets a session of the second kind. On z-series
            // only the client transport does, and only when
            // MQEnvironment.forceAllowClientConnection returns true.
            if (mqsession == null && (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES || java.lang.String.instancehelper_equals(transport, "MQSeries Client") && com.ibm.mq.MQEnvironment.forceAllowClientConnection()))
            {
                mqsession = new com.ibm.mq.MQSESSION(2, threadAffinity != 0, threadAccess);
                mqsession.mqManCon = mqMCSession;
            }
            // When neither test applies, the method throws an MQException with a failed completion
            // code and reason 2298 instead of returning null.
            if (mqsession == null)
            {
                com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2298, "static method in MQSESSION");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQSESSION", "getSession(MQManagedConnectionJ11)", mqException);
                throw mqException;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getSession(MQManagedConnectionJ11)", mqsession);
            return mqsession;
        }
        
        /// <summary>
        /// Connects through JmqiSP, then optionally authenticates the user id from cnnxo, then
        /// checks the command level. If a later step fails it disconnects, and it leaves the
        /// failing step's codes in CompCode and Reason for the caller.
        /// </summary>
        public void MQCONNX_j(string qmName, com.ibm.mq.jmqi.system.JmqiConnectOptions cnnxo, com.ibm.mq.MQConnectionOptions mqcno, com.ibm.mq.jmqi.handles.Phconn hConn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", new object[6]
                {
                     qmName,
                     cnnxo,
                     mqcno,
                     hConn,
                     CompCode,
                     Reason
                });
            // A null mqcno fails with reason 2139 before any connect attempt, and errorOccured is
            // not called on this path.
            if (mqcno == null)
            {
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                Reason.x = 2139;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", 1);
            }
            else
            {
                // jmqiConnect and checkCmdLevel are only on JmqiSP, so the shared jMQI field is
                // cast here; a jMQI of another type would make this cast throw.
                com.ibm.mq.jmqi.system.JmqiSP jmqi = (com.ibm.mq.jmqi.system.JmqiSP)this.jMQI;
                jmqi.jmqiConnect(qmName, cnnxo, mqcno.getJMQIStructure(), null, hConn, CompCode, Reason);
                // Authentication runs only if the connect succeeded or warned, and only for a user
                // id that is non-blank after trimming. The untrimmed id is the one sent. For
                // example, "   " is skipped, while " app " is sent as " app ".
                if (CompCode.x == com.ibm.mq.constants.CMQC.MQCC_WARNING || CompCode.x == com.ibm.mq.MQException.MQCC_OK)
                {
                    string userIdentifier1 = cnnxo.getUserIdentifier();
                    if (userIdentifier1 != null)
                    {
                        string userIdentifier2 = java.lang.String.instancehelper_trim(userIdentifier1);
                        if (!java.lang.String.instancehelper_equals((object) "", userIdentifier2))
                        {
                            com.ibm.mq.jmqi.handles.Hconn hconn = hConn.getHconn();
                            string password = cnnxo.getPassword();
                            this.jMQI.authenticate(hconn, userIdentifier1, password, CompCode, Reason);
                            // On a failed authentication the connection is dropped using fresh
                            // Pints, so CompCode and Reason keep the authentication failure rather
                            // than the disconnect's result.
                            if (CompCode.x != com.ibm.mq.MQException.MQCC_OK)
                            {
                                com.ibm.mq.jmqi.handles.Pint pint1 = this.env.newPint();
                                com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint();
                                this.jMQI.MQDISC(hConn, pint1, pint2);
                            }
                        }
                    }
                }
                // Checked again because authentication may have turned a success into a failure;
                // the command-level check runs only while the connection is still usable.
                if (CompCode.x == com.ibm.mq.constants.CMQC.MQCC_WARNING || CompCode.x == com.ibm.mq.MQException.MQCC_OK)
                {
                    try
                    {
                        com.ibm.mq.jmqi.handles.Hconn hconn = hConn.getHconn();
                        jmqi.checkCmdLevel(hconn);
                    }
                    catch (com.ibm.mq.jmqi.JmqiException ex)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", ex);
                        // The disconnect writes into CompCode and Reason, so the exception's codes
                        // are copied in afterwards. That way the command-level failure is what the
                        // caller sees.
                        this.jMQI.MQDISC(hConn, CompCode, Reason);
                        CompCode.x = ex.getCompCode();
                        Reason.x = ex.getReason();
                    }
                }
                // Uses the Phconn overload directly, since hConn is already a holder; a 2162
                // reason here leads to a further disconnect of that holder.
                this.errorOccured(hConn, CompCode.x, Reason.x);
                if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    return;
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", 2);
            }
        }
        
        /// <summary>
        /// Forwards the disconnect with the caller's holder and codes. If the reason returned is
        /// 2162, errorOccured issues a second disconnect on the same holder, with its results
        /// discarded.
        /// </summary>
        public void MQDISC(com.ibm.mq.jmqi.handles.Phconn a_hconn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQDISC(Phconn,Pint,Pint)", new object[3]
                {
                     a_hconn,
                     CompCode,
                     Reason
                });
            this.jMQI.MQDISC(a_hconn, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQDISC(Phconn,Pint,Pint)");
        }
        
        /// <summary>
        /// Forwards the backout to jMQI and passes its codes on to errorOccured, like the other
        /// single-call wrappers.
        /// </summary>
        public void MQBACK(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQBACK(Hconn,Pint,Pint)", new object[3]
                {
                     a_hconn,
                     CompCode,
                     Reason
                });
            this.jMQI.MQBACK(a_hconn, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQBACK(Hconn,Pint,Pint)");
        }
        
        /// <summary>
        /// Returns false on the z-series platform and true elsewhere; the answer depends on the
        /// platform alone, not on any connection or option.
        /// </summary>
        protected internal static bool backoutOnImplicitDisc()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "backoutOnImplicitDisc()");
            if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "backoutOnImplicitDisc()", java.lang.Boolean.valueOf(false), 1);
                return false;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "backoutOnImplicitDisc()", java.lang.Boolean.valueOf(true), 2);
            return true;
        }

        /// <summary>
        /// Returns a string of exactly length characters. An input of that length comes back as is,
        /// a longer one is cut to its first length characters, a shorter one is padded on the right
        /// with spaces, and null becomes length spaces.
        /// </summary>
        public static string setStringToLength(string theString, int length)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "setStringToLength(String,int)", new object[2]
                {
                     theString,
                     java.lang.Integer.valueOf(length)
                });
            string str = null;
            // An exact-length input is returned as the same instance, without building a new
            // string.
            if (theString != null && java.lang.String.instancehelper_length(theString) == length)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "setStringToLength(String,int)", (object) theString, 1);
                return theString;
            }
            if (theString == null)
            {
                // Up to 100 spaces can come from charInitArray in a single copy; for example,
                // length 8 gives eight spaces.
                if (length <= 100)
                {
                    str = new string(com.ibm.mq.MQSESSION.charInitArray, 0, length);
                }
                else
                {
                    java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(length);
                    // Longer runs are built from 100-space chunks plus a remainder. For example,
                    // length 250 appends 100, then 100, then 50.
                    for (int remaining = length; remaining > 0; remaining -= 100)
                    {
                        if (remaining > 100)
                            stringBuffer.append(com.ibm.mq.MQSESSION.charInitArray);
                        else
                            stringBuffer.append(com.ibm.mq.MQSESSION.charInitArray, 0, remaining);
                    }
                    str = stringBuffer.toString();
                }
            }
            else if (java.lang.String.instancehelper_length(theString) > length)
            {
                try
                {
                    // For example, "ABCDEF" with length 4 gives "ABCD". If substring throws, the
                    // exception is only traced, and str stays null and is returned.
                    str = java.lang.String.instancehelper_substring(theString, 0, length);
                }
                catch (java.lang.StringIndexOutOfBoundsException ex)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.mq.MQSESSION", "setStringToLength(String,int)", ex);
                }
            }
            else
            {
                // The padding needed is length minus the current length, added in chunks of at
                // most 100. For example, "AB" with length 5 gets 3 spaces, giving "AB   ".
                java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(theString);
                stringBuffer.ensureCapacity(length);
                for (int remaining = length - java.lang.String.instancehelper_length(theString); remaining > 0; remaining -= 100)
                {
                    if (remaining > 100)
                        stringBuffer.append(com.ibm.mq.MQSESSION.charInitArray);
                    else
                        stringBuffer.append(com.ibm.mq.MQSESSION.charInitArray, 0, remaining);
                }
                str = stringBuffer.toString();
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "setStringToLength(String,int)", (object) str, 2);
            return str;
        }

        /// <summary>
        /// Stores the flag as given; nothing else in this class reads it except
        /// getAuthenticateBindings.
        /// </summary>
        public void setAuthenticateBindings(bool flag)
        {
            int flag1 = flag ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSESSION", "setAuthenticateBindings(boolean)", "setter", java.lang.Boolean.valueOf(flag1 != 0));
            this.authenticateBindings = flag1 != 0;
        }
        
        protected internal bool authenticate(com.ibm.mq.jmqi.handles.Hconn a_hconn, string userId, string password, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            // In the entry trace, a non-null password is replaced by asterisks so that the
            // password text is not written to the trace; a null password is traced as null.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "authenticate(Hconn,String,String,Pint,Pint)", new object[5]
                {
                     a_hconn,
                     userId,
                     password != null ? "********" : password,
                     CompCode,
                     Reason
                });
            CompCode.x = com.ibm.mq.MQException.MQCC_OK;
            Reason.x = com.ibm.mq.MQException.MQRC_NONE;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "authenticate(Hconn,String,String,Pint,Pint)", java.lang.Boolean.valueOf(true));
            return true;
        }
        
        /// <summary>
        /// Picks the value from the platform alone: 500 on z-series and 819 on every other
        /// platform.
        /// </summary>
        protected internal static int getDefaultCCSID()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getDefaultCCSID()");
            if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getDefaultCCSID()", java.lang.Integer.valueOf(500), 1);
                return 500;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getDefaultCCSID()", java.lang.Integer.valueOf(819), 2);
            return 819;
        }
        
        /// <summary>
        /// Returns "CSQ" on z-series and "AMQ" elsewhere; like getDefaultCCSID, it consults nothing
        /// but the platform.
        /// </summary>
        protected internal static string getProductPrefix()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getProductPrefix()");
            if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getProductPrefix()", (object) "CSQ", 1);
                return "CSQ";
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getProductPrefix()", (object) "AMQ", 2);
            return "AMQ";
        }
        
        /// <summary>
        /// Like the MQMD overload of MQPUT, but the message object supplies its own structure.
        /// There is no separate descriptor check, and only the put options are copied back after
        /// the call.
        /// </summary>
        public void MQPUT(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, com.ibm.mq.MQMsg2 msg, com.ibm.mq.MQPutMessageOptions pmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[8]
                {
                     a_hconn,
                     a_hobj,
                     msg,
                     pmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     CompCode,
                     Reason
                });
            if (buffer == null)
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
            }
            else if (pmo == null)
            {
                Reason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
            }
            else
            {
                com.ibm.mq.jmqi.MQPMO jmqiStructure = pmo.getJMQIStructure();
                int options = jmqiStructure.getOptions();
                // Same rule as the other puts: options with neither bit of mask 6 set get bit 4
                // added for the call only. For example, 0 becomes 4, while 2 stays 2.
                if ((options & 6) == 0)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", "No SyncPoint action specified- implicit MQPMO_NO_SYNCPOINT...", "");
                    jmqiStructure.setOptions(options | 4);
                }
                this.jMQI.MQPUT(a_hconn, a_hobj, msg.getJMQIStructure(), jmqiStructure, bufferLength, buffer, CompCode, Reason);
                // The original options go back into the structure before pmo is updated from it,
                // so the implicit bit never reaches the caller's put options.
                jmqiStructure.setOptions(options);
                pmo.updateFromJMQIStructure();
                this.errorOccured(a_hconn, CompCode.x, Reason.x);
                if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    return;
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
            }
        }
        
        /// <summary>
        /// Returns true for any handle, null included, without calling jMQI.
        /// </summary>
        public bool distributionListCapable(com.ibm.mq.jmqi.handles.Hconn hConn)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "distributionListCapable(Hconn)", new object[1]
                {
                     hConn
                });
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "distributionListCapable(Hconn)", java.lang.Boolean.valueOf(true));
            return true;
        }
        
        /// <summary>
        /// Forwards the commit to jMQI and passes the resulting codes to errorOccured.
        /// </summary>
        public void MQCMIT(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQCMIT(Hconn,Pint,Pint)", new object[3]
                {
                     a_hconn,
                     CompCode,
                     Reason
                });
            this.jMQI.MQCMIT(a_hconn, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQCMIT(Hconn,Pint,Pint)");
        }
        
        public void MQBEGIN(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQBEGIN(Hconn,Pint,Pint)", new object[3]
                {
                     a_hconn,
                     CompCode,
                     Reason
                });
            // Passes null for the begin-options argument, so no begin options can be supplied
            // through this wrapper.
            this.jMQI.MQBEGIN(a_hconn, null, CompCode, Reason);
            this.errorOccured(a_hconn, CompCode.x, Reason.x);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQBEGIN(Hconn,Pint,Pint)");
        }
        
        /// <summary>
        /// Opens, puts and closes in one call using the message object's own structure. It checks
        /// buffer (2004), then descriptor (2044), then put options (MQRC_PMO_ERROR), stopping at
        /// the first failure.
        /// </summary>
        public void MQPUT1(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.MQOD od, com.ibm.mq.MQMsg2 msg, com.ibm.mq.MQPutMessageOptions pmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[8]
                {
                     a_hconn,
                     od,
                     msg,
                     pmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     CompCode,
                     Reason
                });
            if (buffer == null)
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
            }
            else if (od == null)
            {
                Reason.x = 2044;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
            }
            else
            {
                // The descriptor is converted before the put-options check, so a null pmo fails
                // only after this conversion has been done.
                com.ibm.mq.jmqi.MQOD jmqiStructure1 = od.getJMQIStructure();
                if (pmo == null)
                {
                    Reason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
                    CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
                }
                else
                {
                    com.ibm.mq.jmqi.MQPMO jmqiStructure2 = pmo.getJMQIStructure();
                    int options = jmqiStructure2.getOptions();
                    if ((options & 6) == 0)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", "No SyncPoint action specified- implicit MQPMO_NO_SYNCPOINT...", "");
                        jmqiStructure2.setOptions(options | 4);
                    }
                    this.jMQI.MQPUT1(a_hconn, jmqiStructure1, msg.getJMQIStructure(), jmqiStructure2, bufferLength, buffer, CompCode, Reason);
                    // Put options are restored before both copy-backs; pmo and od are then updated
                    // so that results written by the put reach the caller's objects.
                    jmqiStructure2.setOptions(options);
                    pmo.updateFromJMQIStructure();
                    od.updateFromJMQIStructure();
                    this.errorOccured(a_hconn, CompCode.x, Reason.x);
                    if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        return;
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
                }
            }
        }
        
        /// <summary>
        /// Delegates to JmqiSP.honourRRS with the caller's codes. Unlike the other wrappers, it
        /// does not pass the result to errorOccured, so reason 2162 causes no disconnect here.
        /// </summary>
        internal void honourRRS(com.ibm.mq.jmqi.handles.Hconn hConn, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "honourRRS(Hconn,Pint,Pint)", new object[3]
                {
                     hConn,
                     CompCode,
                     Reason
                });
            ((com.ibm.mq.jmqi.system.JmqiSP)this.jMQI).honourRRS(hConn, CompCode, Reason);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "honourRRS(Hconn,Pint,Pint)");
        }
        
        /// <summary>
        /// The transport string and c11 together pick one of four factory classes: bindings or
        /// client, each in a plain or J11 form. Any other transport throws with reason 2012.
        /// </summary>
        internal static com.ibm.mq.MQManagedConnectionFactory getMQManagedConnectionFactory(string trans, string jndi, java.util.Hashtable props, bool c11)
        {
            int isJ11 = c11 ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", new object[4]
                {
                     trans,
                     jndi,
                     props,
                     java.lang.Boolean.valueOf(isJ11 != 0)
                });
            // Only exact string matches count; a transport that differs in case or spacing falls
            // to the exception branch.
            if (java.lang.String.instancehelper_equals(trans, "MQSeries Bindings"))
            {
                if (isJ11 != 0)
                {
                    com.ibm.mq.MQBindingsManagedConnectionFactoryJ11 connectionFactoryJ11 = new com.ibm.mq.MQBindingsManagedConnectionFactoryJ11(jndi, props);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", connectionFactoryJ11, 1);
                    return connectionFactoryJ11;
                }
                com.ibm.mq.MQBindingsManagedConnectionFactory connectionFactory = new com.ibm.mq.MQBindingsManagedConnectionFactory(jndi, props);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", connectionFactory, 2);
                return connectionFactory;
            }
            else if (java.lang.String.instancehelper_equals(trans, "MQSeries Client"))
            {
                if (isJ11 != 0)
                {
                    com.ibm.mq.MQClientManagedConnectionFactoryJ11 connectionFactoryJ11 = new com.ibm.mq.MQClientManagedConnectionFactoryJ11(jndi, props);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", connectionFactoryJ11, 3);
                    return connectionFactoryJ11;
                }
                com.ibm.mq.MQClientManagedConnectionFactory connectionFactory = new com.ibm.mq.MQClientManagedConnectionFactory(jndi, props);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", connectionFactory, 4);
                return connectionFactory;
            }
            else
            {
                com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2012, "static method in MQSESSION");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable,boolean)", mqException);
                throw mqException;
            }
        }
        
        /// <summary>
        /// The bindings transport always gets bindings request info built from cfProps. The client
        /// transport gets client request info, which also takes url, but only off z-series or when
        /// forceAllowClientConnection returns true.
        /// </summary>
        internal static javax.resource.spi.ConnectionRequestInfo getConnectionRequestInfo(string trans, java.util.Hashtable cfProps, java.net.URL url)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "getConnectionRequestInfo(String,Hashtable,URL)", new object[3]
                {
                     trans,
                     cfProps,
                     url
                });
            if (java.lang.String.instancehelper_equals(trans, "MQSeries Bindings"))
            {
                com.ibm.mq.BindingsConnectionRequestInfo connectionRequestInfo = new com.ibm.mq.BindingsConnectionRequestInfo(cfProps);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getConnectionRequestInfo(String,Hashtable,URL)", connectionRequestInfo, 1);
                return connectionRequestInfo;
            }
            if (java.lang.String.instancehelper_equals(trans, "MQSeries Client") && (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES || com.ibm.mq.MQEnvironment.forceAllowClientConnection()))
            {
                com.ibm.mq.ClientConnectionRequestInfo connectionRequestInfo = new com.ibm.mq.ClientConnectionRequestInfo(cfProps, url);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "getConnectionRequestInfo(String,Hashtable,URL)", connectionRequestInfo, 2);
                return connectionRequestInfo;
            }
            // Reached for any other transport, or for the client transport on z-series without
            // forced permission; both cases throw with reason 2012.
            com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2012, "static method in MQSESSION");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQSESSION", "getConnectionRequestInfo(String,Hashtable,URL)", mqException);
            throw mqException;
        }

        /// <summary>
        /// A null handle is ignored. Otherwise the handle is wrapped in a new Phconn so that the
        /// holder-based overload can disconnect it; the caller's own holders play no part in this.
        /// </summary>
        private void errorOccured(com.ibm.mq.jmqi.handles.Hconn a_hconn, int CompCode, int Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "errorOccured(Hconn,int,int)", new object[3]
                {
                     a_hconn,
                     java.lang.Integer.valueOf(CompCode),
                     java.lang.Integer.valueOf(Reason)
                });
            if (a_hconn != null)
            {
                com.ibm.mq.jmqi.handles.Phconn phconn = this.env.newPhconn();
                phconn.setHconn(a_hconn);
                this.errorOccured(phconn, CompCode, Reason);
            }
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "errorOccured(Hconn,int,int)");
        }
        
        /// <summary>
        /// Only reason 2162 triggers any action: the connection is disconnected using fresh Pints,
        /// so the caller's CompCode and Reason keep 2162 rather than the disconnect's outcome.
        /// Every other code, failures included, passes through with no action.
        /// </summary>
        private void errorOccured(com.ibm.mq.jmqi.handles.Phconn a_hconn, int CompCode, int Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "errorOccured(Phconn,int,int)", new object[3]
                {
                     a_hconn,
                     java.lang.Integer.valueOf(CompCode),
                     java.lang.Integer.valueOf(Reason)
                });
            if (Reason == 2162)
            {
                com.ibm.mq.jmqi.handles.Pint pint1 = this.env.newPint();
                com.ibm.mq.jmqi.handles.Pint pint2 = this.env.newPint();
                this.jMQI.MQDISC(a_hconn, pint1, pint2);
            }
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "errorOccured(Phconn,int,int)");
        }
        
        public bool getAuthenticateBindings()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSESSION", "getAuthenticateBindings()", "getter", java.lang.Boolean.valueOf(this.authenticateBindings));
            return this.authenticateBindings;
        }
        
        /// <summary>
        /// Gets a message into buffer using a separate descriptor. It checks buffer (2004), then
        /// get options (2186), then descriptor (MQRC_MD_ERROR), in that order.
        /// </summary>
        public void MQGET(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, com.ibm.mq.MQMD md, com.ibm.mq.MQGetMessageOptions gmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[9]
                {
                     a_hconn,
                     a_hobj,
                     md,
                     gmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     dataLength,
                     CompCode,
                     Reason
                });
            if (buffer != null)
            {
                if (gmo != null)
                {
                    com.ibm.mq.jmqi.MQGMO jmqiStructure = gmo.getJMQIStructure();
                    if (md != null)
                    {
                        // Unlike the put wrappers and the MQMsg2 get, no implicit no-syncpoint bit
                        // is added here, and the descriptor is built and updated with 0 instead of
                        // the options value.
                        com.ibm.mq.jmqi.MQMD MD = md.getJMQIStructure(0);
                        this.jMQI.MQGET(a_hconn, a_hobj, MD, jmqiStructure, bufferLength, buffer, dataLength, CompCode, Reason);
                        // The get options are updated before the descriptor, and both are updated
                        // after the call so that what the get wrote reaches the caller's objects.
                        gmo.updateFromJMQIStructure();
                        md.updateFromJMQIStructure(0);
                        this.errorOccured(a_hconn, CompCode.x, Reason.x);
                        if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            return;
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 4);
                    }
                    else
                    {
                        Reason.x = com.ibm.mq.MQException.MQRC_MD_ERROR;
                        CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 3);
                    }
                }
                else
                {
                    Reason.x = 2186;
                    CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 2);
                }
            }
            else
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 1);
            }
        }
        
        /// <summary>
        /// Gets a message into buffer using the message object's own structure. It checks buffer
        /// and get options as the MQMD overload does, with no separate descriptor check.
        /// </summary>
        public void MQGET(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.jmqi.handles.Hobj a_hobj, com.ibm.mq.MQMsg2 msg, com.ibm.mq.MQGetMessageOptions gmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[9]
                {
                     a_hconn,
                     a_hobj,
                     msg,
                     gmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     dataLength,
                     CompCode,
                     Reason
                });
            if (buffer != null)
            {
                if (gmo != null)
                {
                    com.ibm.mq.jmqi.MQGMO jmqiStructure = gmo.getJMQIStructure();
                    int options = jmqiStructure.getOptions();
                    // Mask 4102 is wider than the put wrappers' 6. If none of its bits is set, bit
                    // 4 is added for the call, which the trace calls an implicit no-syncpoint. For
                    // example, 0 becomes 4, while 2 and 4096 are each left as they are.
                    if ((options & 4102) == 0)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", "No SyncPoint action specified- implicit MQGMO_NO_SYNCPOINT...", "");
                        jmqiStructure.setOptions((options | 4));
                    }
                    this.jMQI.MQGET(a_hconn, a_hobj, msg.getJMQIStructure(), jmqiStructure, bufferLength, buffer, dataLength, CompCode, Reason);
                    // Restoring the original options before gmo.updateFromJMQIStructure keeps the
                    // implicit bit out of the caller's get options.
                    jmqiStructure.setOptions(options);
                    gmo.updateFromJMQIStructure();
                    this.errorOccured(a_hconn, CompCode.x, Reason.x);
                    if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        return;
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 3);
                }
                else
                {
                    Reason.x = 2186;
                    CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 2);
                }
            }
            else
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 1);
            }
        }
        
        /// <summary>
        /// Single-call open-put-close with a separate descriptor. It checks buffer, then object
        /// descriptor, then put options, then message descriptor. It copies the message descriptor,
        /// put options and object descriptor back after the call, in that order.
        /// </summary>
        public void MQPUT1(com.ibm.mq.jmqi.handles.Hconn a_hconn, com.ibm.mq.MQOD od, com.ibm.mq.MQMD md, com.ibm.mq.MQPutMessageOptions pmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[8]
                {
                     a_hconn,
                     od,
                     md,
                     pmo,
                     java.lang.Integer.valueOf(bufferLength),
                     buffer,
                     CompCode,
                     Reason
                });
            if (buffer == null)
            {
                Reason.x = 2004;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
            }
            else if (od == null)
            {
                Reason.x = 2044;
                CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
            }
            else
            {
                com.ibm.mq.jmqi.MQOD jmqiStructure1 = od.getJMQIStructure();
                if (pmo == null)
                {
                    Reason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
                    CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
                }
                else
                {
                    com.ibm.mq.jmqi.MQPMO jmqiStructure2 = pmo.getJMQIStructure();
                    int options = jmqiStructure2.getOptions();
                    // For example, options 0 is sent as 4, while options 2 is sent as given
                    // because 2 & 6 is 2.
                    if ((options & 6) == 0)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", "No SyncPoint action specified- implicit MQPMO_NO_SYNCPOINT...", "");
                        jmqiStructure2.setOptions(options | 4);
                    }
                    if (md == null)
                    {
                        Reason.x = com.ibm.mq.MQException.MQRC_MD_ERROR;
                        CompCode.x = com.ibm.mq.MQException.MQCC_FAILED;
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
                    }
                    else
                    {
                        // As in MQPUT, the message descriptor is built and updated with the
                        // original options value, not the one that may carry the implicit bit.
                        com.ibm.mq.jmqi.MQMD jmqiStructure3 = md.getJMQIStructure(options);
                        this.jMQI.MQPUT1(a_hconn, jmqiStructure1, jmqiStructure3, jmqiStructure2, bufferLength, buffer, CompCode, Reason);
                        md.updateFromJMQIStructure(options);
                        // Options are restored before pmo is updated from the structure, so the
                        // caller's put options do not gain the implicit bit.
                        jmqiStructure2.setOptions(options);
                        pmo.updateFromJMQIStructure();
                        od.updateFromJMQIStructure();
                        this.errorOccured(a_hconn, CompCode.x, Reason.x);
                        if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            return;
                        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 5);
                    }
                }
            }
        }
        
        public void honourRRSInternal(int trantype, com.ibm.mq.jmqi.handles.Pint CompCode, com.ibm.mq.jmqi.handles.Pint Reason)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "honourRRSInternal(int,Pint,Pint)", new object[3]
                {
                     java.lang.Integer.valueOf(trantype),
                     CompCode,
                     Reason
                });
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "honourRRSInternal(int,Pint,Pint)", "WARNING: honourRRSInternal called", "");
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "honourRRSInternal(int,Pint,Pint)");
        }
        
        /// <summary>
        /// Accepts only null or "MULTI_THREAD", both of which keep the default. "SINGLE_THREAD" and
        /// any other string throw an MQException with reason 2012, after a trace note saying which
        /// case applied.
        /// </summary>
        protected internal void setThreadAccess(string threadAccess, java.lang.Boolean isMTS)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "setThreadAccess(String,Boolean)", new object[2]
                {
                     threadAccess,
                     isMTS
                });
            // A null threadAccess, as happens when getSession finds no such property, is treated
            // the same as an explicit multi-thread request.
            if (threadAccess == null || java.lang.String.instancehelper_equals(threadAccess, "MULTI_THREAD"))
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setThreadAccess(String,Boolean)", "Default multi-thread access will be used.", "");
            }
            else if (java.lang.String.instancehelper_equals(threadAccess, "SINGLE_THREAD"))
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setThreadAccess(String,Boolean)", "Single thread access mode not supported.", "");
                com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2012, this);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSESSION", "setThreadAccess(String,Boolean)", mqException, 1);
                throw mqException;
            }
            else
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setThreadAccess(String,Boolean)", "Unknown thread access mode specified", "");
                com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2012, this);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSESSION", "setThreadAccess(String,Boolean)", mqException, 2);
                throw mqException;
            }
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "setThreadAccess(String,Boolean)");
        }
        
        /// <summary>
        /// Runs once before the class is first used. It traces sccsid when tracing is on, then
        /// fills charInitArray with 100 spaces, which setStringToLength needs for all of its
        /// padding and null-input results.
        /// </summary>
        static MQSESSION()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQSESSION", "static", "SCCS id", sccsid);
            com.ibm.mq.MQSESSION.charInitArray = null;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQSESSION", "static()");
            com.ibm.mq.MQSESSION.charInitArray = new char[100];
            for (int index = 0; index < 100; ++index)
                com.ibm.mq.MQSESSION.charInitArray[index] = ' ';
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQSESSION", "static()");
        }
    }
}
