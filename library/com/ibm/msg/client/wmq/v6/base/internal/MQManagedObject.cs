/*
 * Reads, changes and closes one messaging object that is reached through a connection handle
 * (hconn), an object handle (phobj) and a session object (osession). Each operation follows the
 * same steps. It first fetches the session from connectionReference if none is held yet. It then
 * checks `connected` and, for most calls, `resourceOpen`. Next it calls MQINQ, MQSET or MQCLOSE on
 * the session, which writes its outcome into the shared completionCode and reason holders. Any
 * result other than OK/NONE is passed to parentQmgr.errorOccurred and thrown as MQException. The
 * constructor leaves the object unconnected, so the connection fields must be set on the instance
 * before any session call can succeed.
 */
namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
/// <summary>
/// The constructor is protected internal, so instances come from derived types or from code in this
/// assembly.
/// </summary>
public class MQManagedObject: global::java.lang.Object
{
    internal const string copyright_notice = "Licensed Materials - Property of Northwind Systems 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Northwind Systems Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Northwind Systems Corp.";
    /// <summary>
    /// Shared factory for the Pint and Phobj holders. It is set once in the static constructor, and
    /// every instance constructor depends on it already being set.
    /// </summary>
    private static global::com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv;
    /// <summary>
    /// Character length of a description attribute; getDescription passes the same value, 64, as a
    /// literal.
    /// </summary>
    protected internal const int MQ_DESC_LENGTH = 64;
    protected internal const int MQCA_PROCESS_DESC = 2011;
    protected internal const int MQCA_Q_DESC = 2013;
    /// <summary>
    /// Same value as the default that the constructor stores in mqca_description.
    /// </summary>
    protected internal const int MQCA_Q_MGR_DESC = 2014;
    private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQManagedObject.java";
    public string alternateUserId;
    /// <summary>
    /// Passed unchanged to MQCLOSE by close(); it starts at 0.
    /// </summary>
    public int closeOptions;
    /// <summary>
    /// Output holder that every session call writes; its x value is compared with MQCC_OK after
    /// each call. All methods of the instance share this one holder, so each call overwrites the
    /// previous outcome.
    /// </summary>
    protected internal global::com.ibm.mq.jmqi.handles.Pint completionCode;
    /// <summary>
    /// Must be true for inquire, set, getString, setString or close to reach the session. close
    /// returns quietly when it is false; the others throw HCONN_ERROR.
    /// </summary>
    protected internal volatile bool connected;
    /// <summary>
    /// Used to find the session lazily while osession is still null; every operation checks this at
    /// its start.
    /// </summary>
    public global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager connectionReference;
    /// <summary>
    /// Connection handle passed as the first argument to every session call; the constructor leaves
    /// it null.
    /// </summary>
    protected internal volatile global::com.ibm.mq.jmqi.handles.Hconn hconn;
    [global::System.Obsolete]
    public bool isOpenFlag;
    /// <summary>
    /// Selector that getDescription reads. It defaults to 2014, the value of MQCA_Q_MGR_DESC.
    /// </summary>
    protected internal int mqca_description;
    public string name;
    public int openOptions;
    /// <summary>
    /// The value isOpen reports; close clears it. It is separate from resourceOpen, which is what
    /// actually gates the session calls.
    /// </summary>
    protected internal bool openStatus;
    /// <summary>
    /// Performs the MQINQ, MQSET and MQCLOSE calls. It stays null until it is filled from
    /// connectionReference at the start of an operation.
    /// </summary>
    protected internal volatile global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION osession;
    /// <summary>
    /// Receives errorOccurred for every failed session call, before the exception reaches the
    /// caller.
    /// </summary>
    internal volatile global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager parentQmgr;
    /// <summary>
    /// Object handle holder. inquire and set pass getHobj(), while MQCLOSE receives the holder
    /// itself.
    /// </summary>
    protected internal global::com.ibm.mq.jmqi.handles.Phobj phobj;
    protected internal string pszName;
    /// <summary>
    /// Second output holder for the session's reason code, shared across calls in the same way as
    /// completionCode.
    /// </summary>
    protected internal global::com.ibm.mq.jmqi.handles.Pint reason;
    /// <summary>
    /// Must be true for inquire, set and setString. close calls MQCLOSE only when it is true and
    /// clears it only on a clean OK/NONE result.
    /// </summary>
    protected internal volatile bool resourceOpen;

    /// <summary>
    /// Reads one character attribute through the single-selector MQINQ overload and returns the
    /// string the session produces, with length passed as the buffer size. Unlike inquire and
    /// setString, it tests only `connected` and the session before the call, not resourceOpen.
    /// Failures follow the shared pattern: the queue manager is notified, then the exception is
    /// thrown with the session's own codes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 213, 103, 255, 9, 70, 106, 104, 216, 148, 
            210, 103, 178, 199, 159, 16, 122, 127, 3, 238, 
            69, 103, 178, 167, 103, 177})]
    protected internal string getString(int aSelector, int length)
    {
        // Trace calls are guarded by Trace.isOn, so arguments are boxed and arrays built only when
        // tracing is enabled.
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getString(int,int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector), 
                        global::java.lang.Integer.valueOf(length)});
        }
        // Binds the session lazily from the connection reference. The barrier makes the new value
        // of the volatile field visible before it is used. If both fields are null, the check
        // below fails.
        if (osession == null && connectionReference != null) {
            osession = connectionReference.getSession();
            global::System.Threading.Thread.MemoryBarrier();
        }
        global::com.ibm.mq.MQException a;
        // A missing connection or session throws HCONN_ERROR with message key MQJI002 before the
        // session is touched.
        if (!connected || osession == null) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR, this, "MQJI002");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The trailing integer marks which throw site produced the exception in the trace:
                // 1 for the connection check, 2 for a session failure.
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getString(int,int)", a, 1);
            }
            throw a;
        }
        // The session writes the outcome into completionCode and reason, which are read
        // immediately after the call.
        string b = osession.MQINQ(hconn, phobj.getHobj(), aSelector, length, completionCode, reason);
        // Any non-clean result fails. For example, completion OK with a non-zero reason still
        // throws, because both parts must match OK/NONE.
        if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE) {
            a = new global::com.ibm.mq.MQException(completionCode.x, reason.x, this);
            // The owning queue manager is notified before the throw; parentQmgr must therefore be
            // set once a session call can fail.
            parentQmgr.errorOccurred(a);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getString(int,int)", a, 2);
            }
            throw a;
        }
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getString(int,int)", b);
        }
        return b;
    }

    /// <summary>
    /// Queries several attributes in one session call. selectors names the attributes, intAttrs
    /// receives integer values and charAttrs receives character data, as the session fills them.
    /// The checks run in a fixed order: connection, then open object, then a non-empty selector
    /// list. Each check failure throws its own message key, and no session call is made.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 28, 103, 223, 3, 106, 104, 248, 70, 116, 
            114, 103, 178, 167, 106, 114, 103, 178, 167, 103, 
            114, 103, 178, 167, 98, 99, 163, 98, 99, 163, 
            191, 20, 122, 159, 3, 142, 103, 178, 199, 103, 
            178})]
    public virtual void inquire(int[] selectors, int[] intAttrs, byte[] charAttrs)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", new global::System.Object[] {
                        selectors, 
                        intAttrs, 
                        charAttrs});
        }
        if (osession == null && connectionReference != null) {
            osession = connectionReference.getSession();
            global::System.Threading.Thread.MemoryBarrier();
        }
        global::com.ibm.mq.MQException a;
        // The connection check comes first, so an unconnected object reports HCONN_ERROR even if
        // it also has no open handle.
        if (!connected || osession == null) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR, this, "MQJI002");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", a, 1);
            }
            throw a;
        }
        // A closed object is rejected with HOBJ_ERROR and key MQJI016, so MQINQ is never handed a
        // closed handle.
        if (!resourceOpen) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HOBJ_ERROR, this, "MQJI016");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", a, 2);
            }
            throw a;
        }
        // A null or empty selector list is rejected with reason 2067 and key MQJI017 before any
        // session call.
        if (selectors == null || selectors.Length == 0) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2067, this, "MQJI017");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", a, 3);
            }
            throw a;
        }
        // Null output arrays are allowed and are sent with length 0. For example, getInt passes
        // charAttrs null, so the counts become int length 1 and char length 0.
        int b = 0;
        if (intAttrs != null) {
            b = intAttrs.Length;
        }
        int c = 0;
        if (charAttrs != null) {
            c = charAttrs.Length;
        }
        // The counts passed are taken from the arrays themselves, so callers size intAttrs and
        // charAttrs to fit the attributes they select.
        osession.MQINQ(hconn, phobj.getHobj(), selectors.Length, selectors, b, 
                       intAttrs, c, charAttrs, completionCode, reason);
        // Session failures carry the session's completion and reason codes and no message key.
        if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE) {
            global::com.ibm.mq.MQException d = new global::com.ibm.mq.MQException(completionCode.x, 
                                                                          reason.x, 
                                                                          this);
            parentQmgr.errorOccurred(d);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", d, 4);
            }
            throw d;
        }
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])");
        }
    }

    /// <summary>
    /// Changes one character attribute through the single-selector MQSET after checking the
    /// connection and the open state. aValue and length go to the session unchanged. It takes no
    /// lock, unlike set.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 27, 103, 255, 13, 69, 106, 104, 216, 148, 
            210, 103, 178, 199, 106, 114, 103, 178, 167, 159, 
            16, 122, 127, 3, 142, 103, 178, 167, 103, 178})]
    protected internal void setString(int aSelector, string aValue, int length)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setString(int,String,int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector), 
                        aValue, 
                        global::java.lang.Integer.valueOf(length)});
        }
        if (osession == null && connectionReference != null) {
            osession = connectionReference.getSession();
            global::System.Threading.Thread.MemoryBarrier();
        }
        global::com.ibm.mq.MQException a;
        if (!connected || osession == null) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR, this, "MQJI002");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setString(int,String,int)", a, 1);
            }
            throw a;
        }
        // Same open-object gate as inquire, with key MQJI016.
        if (!resourceOpen) {
            a = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HOBJ_ERROR, this, "MQJI016");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setString(int,String,int)", a, 2);
            }
            throw a;
        }
        // The outcome is written into the shared completionCode and reason holders and checked on
        // the next line.
        osession.MQSET(hconn, phobj.getHobj(), aSelector, aValue, length, 
                       completionCode, reason);
        if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE) {
            a = new global::com.ibm.mq.MQException(completionCode.x, reason.x, this);
            parentQmgr.errorOccurred(a);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setString(int,String,int)", a, 3);
            }
            throw a;
        }
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setString(int,String,int)");
        }
    }

    /// <summary>
    /// Bulk counterpart of inquire using MQSET. The checks and the session call run under a lock on
    /// this instance, so a set and a close on the same object never run at the same time. A session
    /// failure is recorded inside the lock and reported after it is released.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 138, 103, 223, 3, 130, 136, 106, 104, 216, 
            148, 114, 103, 178, 167, 138, 114, 103, 178, 167, 
            135, 114, 103, 178, 167, 98, 99, 163, 99, 99, 
            164, 191, 21, 122, 191, 3, 143, 99, 142, 103, 
            178, 199, 103, 176})]
    public virtual void @set(int[] selectors, int[] intAttrs, byte[] charAttrs)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])", new global::System.Object[] {
                        selectors, 
                        intAttrs, 
                        charAttrs});
        }
        // Holds an MQSET failure so that reporting and throwing can happen outside the lock.
        global::com.ibm.mq.MQException a = null;
        lock (this) {
            if (osession == null && connectionReference != null) {
                osession = connectionReference.getSession();
                global::System.Threading.Thread.MemoryBarrier();
            }
            // Check failures throw from inside the lock; the monitor is released as the exception
            // leaves the lock block.
            if (!connected || osession == null) {
                global::com.ibm.mq.MQException b = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR, 
                                                                              this, 
                                                                              "MQJI002");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])", b, 
                      1);
                }
                throw b;
            }
            if (!resourceOpen) {
                global::com.ibm.mq.MQException b = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_HOBJ_ERROR, 
                                                                              this, 
                                                                              "MQJI016");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])", b, 
                      2);
                }
                throw b;
            }
            if (selectors == null || selectors.Length == 0) {
                global::com.ibm.mq.MQException b = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2067, 
                                                                              this, 
                                                                              "MQJI017");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])", b, 
                      3);
                }
                throw b;
            }
            // As in inquire, a null array becomes a count of 0. For example, setInt sends int
            // count 1 and char count 0.
            int c = 0;
            if (intAttrs != null) {
                c = intAttrs.Length;
            }
            int d = 0;
            if (charAttrs != null) {
                d = charAttrs.Length;
            }
            osession.MQSET(hconn, phobj.getHobj(), selectors.Length, selectors, c, 
                           intAttrs, d, charAttrs, completionCode, reason);
            // The failure is recorded rather than thrown, so the monitor is left before the queue
            // manager is notified.
            if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE) {
                a = new global::com.ibm.mq.MQException(completionCode.x, 
                                                reason.x, this);
            }
        }
        // errorOccurred and the throw run after the lock on this object has been released.
        if (a != null) {
            parentQmgr.errorOccurred(a);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])", a, 
                  4);
            }
            throw a;
        }
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "set(int [ ],int [ ],byte [ ])");
        }
    }

    /// <summary>
    /// Puts every field into its unconnected default state: empty strings, no session or queue
    /// manager, resourceOpen and connected false, hconn null, and fresh Pint and Phobj holders from
    /// jmqiEnv. The runtime runs the static constructor before any instance is built, so jmqiEnv is
    /// already set here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            119, 232, 159, 187, 235, 73, 135, 240, 71, 231, 
            74, 167, 235, 70, 203, 232, 69, 135, 233, 69, 
            238, 72, 240, 73, 103, 144, 105, 105, 110, 112, 
            103, 146})]
    protected internal MQManagedObject() : base()
    {
        alternateUserId = "";
        closeOptions = 0;
        completionCode = jmqiEnv.newPint();
        connectionReference = null;
        isOpenFlag = false;
        // The default description selector equals MQCA_Q_MGR_DESC.
        mqca_description = 2014;
        name = "";
        openOptions = 32;
        openStatus = false;
        osession = null;
        parentQmgr = null;
        // Publishes the volatile fields written so far.
        global::System.Threading.Thread.MemoryBarrier();
        reason = jmqiEnv.newPint();
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "<init>()");
        }
        resourceOpen = false;
        connected = false;
        hconn = null;
        // Publishes the volatile resourceOpen, connected and hconn writes before the handle holder
        // is created.
        global::System.Threading.Thread.MemoryBarrier();
        phobj = jmqiEnv.newPhobj();
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "<init>()");
        }
    }

    /// <summary>
    /// Closes the object handle under the instance lock. If there is no connection or session, it
    /// returns without touching the open flags. If the handle is already closed, it skips MQCLOSE
    /// but still clears the flags. A failed MQCLOSE leaves resourceOpen true, so a later close
    /// attempts MQCLOSE again; the failure is reported and thrown after the lock is released.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 77, 103, 176, 98, 136, 106, 104, 216, 116, 
            103, 177, 171, 141, 191, 14, 122, 110, 130, 223, 
            3, 150, 99, 142, 103, 177, 199, 103, 135, 103, 
            145})]
    public virtual void close()
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "close()");
        }
        global::com.ibm.mq.MQException a = null;
        lock (this) {
            // Same lazy session lookup as the other operations, done inside the lock here.
            if (osession == null && connectionReference != null) {
                osession = connectionReference.getSession();
                global::System.Threading.Thread.MemoryBarrier();
            }
            // Closing an unconnected object is a silent no-op, unlike inquire and set, which
            // throw.
            if (!connected || osession == null) {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "close()", 1);
                }
                return;
            }
            if (resourceOpen) {
                // Passes the phobj holder and closeOptions, which is 0 unless changed.
                osession.MQCLOSE(hconn, phobj, closeOptions, completionCode, 
                                 reason);
                // Only a clean OK/NONE result marks the resource as closed.
                if (completionCode.x == MQC.MQCC_OK && reason.x == MQC.MQRC_NONE) {
                    resourceOpen = false;
                    global::System.Threading.Thread.MemoryBarrier();
                } else {
                    a = new global::com.ibm.mq.MQException(completionCode.x, reason.x, 
                                                    this);
                }
            }
        }
        if (a != null) {
            parentQmgr.errorOccurred(a);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "close()", a);
            }
            throw a;
        }
        // Reached after a successful MQCLOSE, or when resourceOpen was already false. The open
        // flags are cleared outside the lock.
        isOpenFlag = false;
        openStatus = false;
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "close()", 2);
        }
    }

    /// <summary>
    /// Public wrapper over getString that adds its own entry and exit trace; it has the same checks
    /// and exceptions.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 148, 103, 255, 9, 69, 137, 103, 177})]
    public string getAttributeString(int aSelector, int length)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getAttributeString(int,int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector), 
                        global::java.lang.Integer.valueOf(length)});
        }
        string a = getString(aSelector, length);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getAttributeString(int,int)", a);
        }
        return a;
    }

    /// <summary>
    /// Reads the attribute chosen by mqca_description with a buffer of MQ_DESC_LENGTH characters.
    /// With the default, the request is selector 2014 at length 64. Only a data trace of the result
    /// is written; there is no entry trace.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 172, 111, 103, 182})]
    public virtual string getDescription()
    {
        string a = getString(mqca_description, 64);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getDescription()", "getter", a);
        }
        return a;
    }

    /// <summary>
    /// Returns the connection handle as stored, which is null on a newly constructed object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 185, 103, 189})]
    public virtual global::com.ibm.mq.jmqi.handles.Hconn getHconn()
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getHconn()", "getter", hconn);
        }
        return hconn;
    }

    /// <summary>
    /// Queries one integer attribute by wrapping the selector in one-element arrays and calling
    /// inquire with no character buffer, so all of inquire's checks apply. For example, selector S
    /// becomes selectors {S}, int count 1 and char count 0, and b[0] holds the value the session
    /// wrote.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 193, 103, 223, 0, 103, 132, 103, 137, 103, 
            184})]
    protected internal int getInt(int aSelector)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getInt(int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector)});
        }
        int[] a = new int[1];
        a[0] = aSelector;
        int[] b = new int[1];
        // Calls the virtual inquire, so an override in a derived type would be used here.
        inquire(a, b, null);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "getInt(int)", global::java.lang.Integer.valueOf(b[0]));
        }
        return b[0];
    }

    /// <summary>
    /// Reports openStatus, not resourceOpen, which is what gates inquire and set.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 109, 103, 191, 1})]
    public virtual bool isOpen()
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "isOpen()", "getter", global::java.lang.Boolean.valueOf(openStatus));
        }
        return openStatus;
    }

    /// <summary>
    /// Public wrapper over setString that adds tracing; it has the same checks and exceptions.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 234, 103, 223, 13, 105, 103, 178})]
    public void setAttributeString(int aSelector, string aValue, int length)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setAttributeString(int,String,int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector), 
                        aValue, 
                        global::java.lang.Integer.valueOf(length)});
        }
        setString(aSelector, aValue, length);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setAttributeString(int,String,int)");
        }
    }

    /// <summary>
    /// Sets one integer attribute through set, using one-element arrays and no character buffer, so
    /// it runs under set's lock and error reporting. For example, selector S with value V becomes
    /// selectors {S} and intAttrs {V}, with char count 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 249, 103, 223, 9, 103, 132, 103, 100, 137, 
            103, 178})]
    protected internal void setInt(int aSelector, int aValue)
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setInt(int,int)", new global::System.Object[] {
                        global::java.lang.Integer.valueOf(aSelector), 
                        global::java.lang.Integer.valueOf(aValue)});
        }
        int[] a = new int[1];
        a[0] = aSelector;
        int[] b = new int[1];
        b[0] = aValue;
        // Calls the virtual set, so an override in a derived type would be used here.
        @set(a, b, null);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "setInt(int,int)");
        }
    }

    /// <summary>
    /// Runs once, before first use of the type. It traces the id string, then fetches the shared
    /// environment that every instance constructor needs for its holders.
    /// </summary>
    [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            18, 103, 249, 81})]
    static MQManagedObject()
    {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQManagedObject", "static", "SCCS id", sccsid);
        }
        jmqiEnv = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv();
    }
}
}
