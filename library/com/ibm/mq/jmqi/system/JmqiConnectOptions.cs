/*
 * Holds the settings for one connection as a mutable set of fields: ccdtUrl, TLS socket factory,
 * CRL cert stores, credentials, exits, reconnection state and a few numeric levels. Callers fill
 * it through the setters and read it back through the getters. When Trace.isOn is true, each
 * accessor writes a Trace.data record, or entry and exit records for the platform pair and
 * getWASLocalUOWID, and password values are masked in those records. The constructor sets sentinel
 * defaults (-1 for unknown numbers, 1800 for reconnectionTimeout). One value, the WAS local UOW
 * id, is not stored: it is pulled from a caller-supplied adapter each time it is asked for.
 */
using IKVM.Attributes;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.net;
using java.util;

namespace com.ibm.mq.jmqi.system
{
/// <summary>
/// A plain option holder with no locking and no cross-field validation: every setter overwrites one
/// field and none of them checks its argument. The constructor is protected internal, so only code
/// in the same assembly or a subclass can create instances, and each must pass a JmqiEnvironment to
/// the base JmqiObject.
/// </summary>
public class JmqiConnectOptions : JmqiObject
{
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiConnectOptions.java";
    /// <summary>
    /// Bit value 16 is meant to be OR'd into flags; this class never tests it itself and only
    /// stores and returns the combined flags value.
    /// </summary>
    public const int TRUST_SOCKET_FACTORY = 16;
    /// <summary>
    /// Bit value 64, also stored only as part of flags; together with TRUST_SOCKET_FACTORY it gives
    /// flags 16 | 64 = 80 when both are set.
    /// </summary>
    public const int OVERRIDE_CCDT_SHARECNV = 64;
    /// <summary>
    /// Bit set of options such as TRUST_SOCKET_FACTORY and OVERRIDE_CCDT_SHARECNV; setFlags
    /// replaces the whole value, so adding one bit means writing getFlags() | 64 back.
    /// </summary>
    private int flags;
    private URL ccdtUrl;
    private javax.net.ssl.SSLSocketFactory sslSocketFactory;
    private Collection crlCertStores;
    /// <summary>
    /// Stays at the -1 sentinel until setQueueManagerCCSID is called, so -1 reads as "not known
    /// yet".
    /// </summary>
    private int queueManagerCCSID;
    private string userIdentifier;
    private string password;
    /// <summary>
    /// Both cmdLevel and platform start at -1 in the constructor and are not otherwise derived.
    /// </summary>
    private int cmdLevel;
    private int platform;
    /// <summary>
    /// Both sharingConversations and fapLevel start at 0 and are overwritten only by their setters.
    /// </summary>
    private int sharingConversations;
    private int fapLevel;
    /// <summary>
    /// Starts at 1800; setReconnectionTimeout accepts any int, including zero or negative values,
    /// without a range check.
    /// </summary>
    private int reconnectionTimeout;
    /// <summary>
    /// Stored by reference: setReconnectionId and getReconnectionId hand the same array back and
    /// forth, so later changes to the caller's array show through here.
    /// </summary>
    private byte[] reconnectionId;
    private string reconnectionQmId;
    /// <summary>
    /// Queried lazily: getWASLocalUOWID calls this adapter on every read, so the value follows the
    /// adapter's current state rather than a copy taken when it was set.
    /// </summary>
    private JmqiConnectOptions.JmqiOptionAdapter wasLocalUOWIDAdapter;
    private bool wasReconnectQmgr;
    private string applicationName;
    /// <summary>
    /// The three exit fields are typed object and stored as given, with no type check; each has a
    /// matching user-data string.
    /// </summary>
    private object securityExit;
    private string securityExitUserData;
    private object sendExits;
    private string sendExitsUserData;
    private object receiveExits;
    private string receiveExitsUserData;
    private string exitClassPath;

    [LineNumberTable(new byte[] {
        162, 79, 103, 144, 104, 140, 103, 183, 162, 99,
        103, 183
    })]
    public virtual long getWASLocalUOWID( )
    {
        // Two exit points carry trace ids 1 and 2, so a trace shows whether the value came from
        // the adapter or from the default.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getWASLocalUOWID()");
        long a;
        if (this.wasLocalUOWIDAdapter != null)
        {
            a = this.wasLocalUOWIDAdapter.getLongOption();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getWASLocalUOWID()", Long.valueOf(a), 1);
            return a;
        }
        // With no adapter registered the result is -1; an adapter that itself returns -1 gives the
        // same result, so the two cases cannot be told apart here.
        a = -1L;
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getWASLocalUOWID()", Long.valueOf(a), 2);
        return a;
    }

    [LineNumberTable(new byte[] {
        160, 107, 103, 187
    })]
    public virtual URL getCcdtUrl( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getCcdtUrl()", "getter", ccdtUrl);
        return this.ccdtUrl;
    }

    [LineNumberTable(new byte[] {
        160, 243, 103, 187
    })]
    public virtual string getUserIdentifier( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getUserIdentifier()", "getter", userIdentifier);
        return this.userIdentifier;
    }

    [LineNumberTable(new byte[] {
        160, 212, 103, 191, 11
    })]
    public virtual string getPassword( )
    {
        // A non-null password is traced as asterisks and a null one as null, so the trace shows
        // whether a password is set without showing its text.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getPassword()", "getter", this.password != null ? "********" : this.password);
        return this.password;
    }

    [LineNumberTable(new byte[] {
        75, 103, 191, 1
    })]
    public virtual int getFlags( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getFlags()", "getter", Integer.valueOf(this.flags));
        return this.flags;
    }

    [LineNumberTable(new byte[] {
        160, 131, 103, 187
    })]
    public virtual javax.net.ssl.SSLSocketFactory getSslSocketFactory( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSslSocketFactory()", "getter", sslSocketFactory);
        return this.sslSocketFactory;
    }

    [LineNumberTable(new byte[] {
        160, 155, 103, 187
    })]
    public virtual Collection getCrlCertStores( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getCrlCertStores()", "getter", crlCertStores);
        return this.crlCertStores;
    }

    [LineNumberTable(new byte[] {
        161, 41, 103, 187
    })]
    public virtual object getSecurityExit( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSecurityExit()", "getter", this.securityExit);
        return this.securityExit;
    }

    [LineNumberTable(new byte[] {
        161, 115, 103, 187
    })]
    public virtual string getSecurityExitUserData( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSecurityExitUserData()", "getter", securityExitUserData);
        return this.securityExitUserData;
    }

    [LineNumberTable(new byte[] {
        161, 67, 103, 187
    })]
    public virtual object getSendExits( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSendExits()", "getter", this.sendExits);
        return this.sendExits;
    }

    [LineNumberTable(new byte[] {
        161, 137, 103, 187
    })]
    public virtual string getSendExitsUserData( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSendExitsUserData()", "getter", sendExitsUserData);
        return this.sendExitsUserData;
    }

    [LineNumberTable(new byte[] {
        161, 15, 103, 187
    })]
    public virtual object getReceiveExits( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getReceiveExits()", "getter", this.receiveExits);
        return this.receiveExits;
    }

    [LineNumberTable(new byte[] {
        161, 93, 103, 187
    })]
    public virtual string getReceiveExitsUserData( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getReceiveExitsUserData()", "getter", receiveExitsUserData);
        return this.receiveExitsUserData;
    }

    [LineNumberTable(new byte[] {
        161, 240, 103, 187
    })]
    public virtual string getExitClassPath( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getExitClassPath()", "getter", exitClassPath);
        return this.exitClassPath;
    }

    [LineNumberTable(new byte[] {
        160, 184, 103, 191, 1
    })]
    public virtual int getQueueManagerCCSID( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getQueueManagerCCSID()", "getter", Integer.valueOf(this.queueManagerCCSID));
        return this.queueManagerCCSID;
    }

    [LineNumberTable(new byte[] {
        161, 207, 103, 191, 1
    })]
    public virtual int getFapLevel( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getFapLevel()", "getter", Integer.valueOf(this.fapLevel));
        return this.fapLevel;
    }

    [LineNumberTable(new byte[] {
        161, 185, 103, 191, 1
    })]
    public virtual int getSharingConversations( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getSharingConversations()", "getter", Integer.valueOf(this.sharingConversations));
        return this.sharingConversations;
    }

    [LineNumberTable(new byte[] {
        161, 218, 103, 187, 103
    })]
    public virtual void setFapLevel( int fapLevel )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setFapLevel(int)", "setter", Integer.valueOf(fapLevel));
        this.fapLevel = fapLevel;
    }

    [LineNumberTable(new byte[] {
        162, 32, 103, 187
    })]
    public virtual byte[] getReconnectionId( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getReconnectionId()", "getter", reconnectionId);
        return this.reconnectionId;
    }

    [LineNumberTable(new byte[] {
        162, 56, 103, 187
    })]
    public virtual string getReconnectionQmId( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getReconnectionQmId()", "getter", reconnectionQmId);
        return this.reconnectionQmId;
    }

    [LineNumberTable(new byte[] {
        162, 115, 103, 191, 1
    })]
    public virtual bool isWasReconnectQmgr( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "isWasReconnectQmgr()", "getter", java.lang.Boolean.valueOf(this.wasReconnectQmgr));
        return this.wasReconnectQmgr;
    }

    [LineNumberTable(new byte[] {
        162, 138, 103, 187
    })]
    public virtual string getApplicationName( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getApplicationName()", "getter", applicationName);
        return this.applicationName;
    }

    [LineNumberTable(new byte[] {
        162, 8, 103, 191, 1
    })]
    public virtual int getReconnectionTimeout( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getReconnectionTimeout()", "getter", Integer.valueOf(this.reconnectionTimeout));
        return this.reconnectionTimeout;
    }

    [LineNumberTable(new byte[] {
        162, 21, 103, 182, 103
    })]
    public virtual void setReconnectionId( byte[] rcnId )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setReconnectionId(byte [ ])", "setter", rcnId);
        this.reconnectionId = rcnId;
    }

    [LineNumberTable(new byte[] {
        162, 45, 103, 182, 103
    })]
    public virtual void setReconnectionQmId( string rcnQmId )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setReconnectionQmId(String)", "setter", rcnQmId);
        this.reconnectionQmId = rcnQmId;
    }

    [LineNumberTable(new byte[] {
        86, 103, 187, 103
    })]
    public virtual void setFlags( int flags )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setFlags(int)", "setter", Integer.valueOf(flags));
        this.flags = flags;
    }

    [LineNumberTable(new byte[] {
        97, 103, 191, 1
    })]
    public virtual int getCmdLevel( )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getCmdLevel()", "getter", Integer.valueOf(this.cmdLevel));
        return this.cmdLevel;
    }

    [LineNumberTable(new byte[] {
        109, 103, 187, 135
    })]
    public virtual void setCmdLevel( int cmdLevel )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setCmdLevel(int)", "setter", Integer.valueOf(cmdLevel));
        this.cmdLevel = cmdLevel;
    }

    [LineNumberTable(new byte[] {
        121, 103, 144, 103, 187
    })]
    public virtual int getPlatform( )
    {
        // Unlike most getters, which write a single Trace.data record, getPlatform and setPlatform
        // write entry and exit records.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getPlatform()");
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "getPlatform()", Integer.valueOf(this.platform));
        return this.platform;
    }

    [LineNumberTable(new byte[] {
        160, 72, 103, 191, 0, 135, 103, 146
    })]
    public virtual void setPlatform( int platform )
    {
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setPlatform(int)", new object[1]
            {
                 Integer.valueOf(platform)
            });
        // The exit record is written only after the field is assigned, so a trace with an entry
        // but no exit points to a failure inside the setter.
        this.platform = platform;
        if (!Trace.isOn)
            return;
        Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setPlatform(int)");
    }

    [LineNumberTable(new byte[] {
        160, 91, 233, 159, 126, 103, 103, 103, 103, 103,
        103, 103, 103, 103, 135, 139, 135, 135, 135, 231, 72, 103,
        167, 103, 231, 70, 103, 231, 69, 231, 160, 87, 103, 186,
        103, 146
    })]
    protected internal JmqiConnectOptions( JmqiEnvironment env )
      : base(env)
    {
        // The base constructor runs before these assignments, so any code it runs sees the fields
        // at their C# defaults (0, null, false) rather than at the values set here.
        this.ccdtUrl = null;
        this.sslSocketFactory = null;
        this.crlCertStores = null;
        // -1 marks queueManagerCCSID, cmdLevel and platform as not yet known; sharingConversations
        // and fapLevel use 0 instead.
        this.queueManagerCCSID = -1;
        this.userIdentifier = null;
        this.password = null;
        this.cmdLevel = -1;
        this.platform = -1;
        this.sharingConversations = 0;
        this.fapLevel = 0;
        // Default reconnection timeout of 1800, used unless setReconnectionTimeout is called.
        this.reconnectionTimeout = 1800;
        this.reconnectionId = null;
        this.reconnectionQmId = null;
        // With no adapter, getWASLocalUOWID returns -1 until setWASLocalUOWID supplies one.
        this.wasLocalUOWIDAdapter = null;
        this.wasReconnectQmgr = false;
        this.securityExit = null;
        this.securityExitUserData = null;
        this.sendExits = null;
        this.sendExitsUserData = null;
        this.receiveExits = null;
        this.receiveExitsUserData = null;
        this.exitClassPath = null;
        // The entry record is written after the defaults are assigned, so anything traced from
        // this object already sees them.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "<init>(JmqiEnvironment)", new object[1]
            {
                 env
            });
        if (!Trace.isOn)
            return;
        Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "<init>(JmqiEnvironment)");
    }

    [LineNumberTable(new byte[] {
        160, 119, 103, 182, 135
    })]
    public virtual void setCcdtUrl( URL url )
    {
        // The URL is stored as given; a null argument puts ccdtUrl back to its constructor
        // default.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setCcdtUrl(URL)", "setter", url);
        this.ccdtUrl = url;
    }

    [LineNumberTable(new byte[] {
        160, 143, 103, 182, 135
    })]
    public virtual void setSslSocketFactory( javax.net.ssl.SSLSocketFactory sslSocketFactory )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSslSocketFactory(SSLSocketFactory)", "setter", sslSocketFactory);
        // Stored as given; TRUST_SOCKET_FACTORY in flags is a separate setting and is not set or
        // cleared here.
        this.sslSocketFactory = sslSocketFactory;
    }

    [LineNumberTable(new byte[] {
        160, 167, 103, 182, 135
    })]
    public virtual void setCrlCertStores( Collection crlCertStores )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setCrlCertStores(Collection<?>)", "setter", crlCertStores);
        // Holds whatever Collection the caller passes, by reference; the element type is not
        // checked.
        this.crlCertStores = crlCertStores;
    }

    [LineNumberTable(new byte[] {
        160, 198, 103, 187, 135
    })]
    public virtual void setQueueManagerCCSID( int ccsid )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setQueueManagerCCSID(int)", "setter", Integer.valueOf(ccsid));
        // Passing -1 puts the CCSID back to the constructor's "unknown" sentinel.
        this.queueManagerCCSID = ccsid;
    }

    [LineNumberTable(new byte[] {
        160, 227, 103, 191, 1, 135
    })]
    public virtual void setPassword( string password )
    {
        // Same masking as getPassword: any non-null value, even an empty string, is traced as
        // asterisks.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setPassword(String)", "setter", password != null ? "********" : password);
        this.password = password;
    }

    [LineNumberTable(new byte[] {
        161, 3, 103, 182, 135
    })]
    public virtual void setUserIdentifier( string userIdentifier )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setUserIdentifier(String)", "setter", userIdentifier);
        this.userIdentifier = userIdentifier;
    }

    [LineNumberTable(new byte[] {
        161, 29, 103, 182, 135
    })]
    public virtual void setReceiveExits( object receiveExits )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setReceiveExits(Object)", "setter", receiveExits);
        this.receiveExits = receiveExits;
    }

    [LineNumberTable(new byte[] {
        161, 55, 103, 182, 135
    })]
    public virtual void setSecurityExit( object securityExit )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSecurityExit(Object)", "setter", securityExit);
        this.securityExit = securityExit;
    }

    [LineNumberTable(new byte[] {
        161, 81, 103, 182, 135
    })]
    public virtual void setSendExits( object sendExits )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSendExits(Object)", "setter", sendExits);
        this.sendExits = sendExits;
    }

    [LineNumberTable(new byte[] {
        161, 104, 103, 182, 103
    })]
    public virtual void setReceiveExitsUserData( string receiveExitsUserData )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setReceiveExitsUserData(String)", "setter", receiveExitsUserData);
        this.receiveExitsUserData = receiveExitsUserData;
    }

    [LineNumberTable(new byte[] {
        161, 126, 103, 182, 103
    })]
    public virtual void setSecurityExitUserData( string securityExitUserData )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSecurityExitUserData(String)", "setter", securityExitUserData);
        this.securityExitUserData = securityExitUserData;
    }

    [LineNumberTable(new byte[] {
        161, 148, 103, 182, 103
    })]
    public virtual void setSendExitsUserData( string sendExitsUserData )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSendExitsUserData(String)", "setter", sendExitsUserData);
        this.sendExitsUserData = sendExitsUserData;
    }

    [LineNumberTable(new byte[] {
        161, 161, 102, 119, 119, 119, 119, 124, 124, 119,
        119, 119, 124, 119, 124, 119, 124, 119, 124
    })]
    public override string ToString( )
    {
        // Builds a one-line diagnostic string; object fields are appended with Java
        // StringBuilder.append, which writes the text null for a null reference.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.append("ApplicationName:").append(this.applicationName);
        stringBuilder.append("ccdtUrl:").append(ccdtUrl);
        stringBuilder.append(" sslSocketFactory:").append(sslSocketFactory);
        stringBuilder.append(" queueManagerCCSID:").append(this.queueManagerCCSID);
        // userIdentifier, password and the three exit user-data strings go through JmqiTools
        // helpers rather than being appended raw, while the other fields are appended directly.
        stringBuilder.append(" userIdentifier:").append(JmqiTools.safeString(this.userIdentifier));
        stringBuilder.append(" password:").append(JmqiTools.tracePassword(this.password));
        stringBuilder.append(" cmdLevel:").append(this.cmdLevel);
        stringBuilder.append(" platform:").append(this.platform);
        stringBuilder.append(" securityExit:").append(securityExit);
        stringBuilder.append(" securityExitUserData:").append(JmqiTools.safeString(this.securityExitUserData));
        stringBuilder.append(" sendExits:").append(sendExits);
        stringBuilder.append(" sendExitsUserData:").append(JmqiTools.safeString(this.sendExitsUserData));
        stringBuilder.append(" sendExits:").append(sendExits);
        stringBuilder.append(" sendExitsUserData:").append(JmqiTools.safeString(this.sendExitsUserData));
        stringBuilder.append(" receiveExits:").append(receiveExits);
        stringBuilder.append(" receiveExitsUserData:").append(JmqiTools.safeString(this.receiveExitsUserData));
        return stringBuilder.ToString();
    }

    [LineNumberTable(new byte[] {
        161, 196, 103, 187, 103
    })]
    public virtual void setSharingConversations( int sharingConversations )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setSharingConversations(int)", "setter", Integer.valueOf(sharingConversations));
        // No range check: 0, the constructor default, and negative values are stored as given.
        this.sharingConversations = sharingConversations;
    }

    [LineNumberTable(new byte[] {
        161, 229, 103, 182, 103
    })]
    public virtual void setExitClassPath( string exitClassPath )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setExitClassPath(String)", "setter", exitClassPath);
        // Stored as a single string; this class does not split it or check it.
        this.exitClassPath = exitClassPath;
    }

    [LineNumberTable(new byte[] {
        161, 253, 103, 187, 103
    })]
    public virtual void setReconnectionTimeout( int timeout )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setReconnectionTimeout(int)", "setter", Integer.valueOf(timeout));
        // The value is stored in whatever unit callers use; this class does no conversion.
        this.reconnectionTimeout = timeout;
    }

    [LineNumberTable(new byte[] {
        162, 68, 103, 182, 103
    })]
    public virtual void setWASLocalUOWID( JmqiConnectOptions.JmqiOptionAdapter uowIDAdapter )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setWASLocalUOWID(JmqiOptionAdapter)", "setter", uowIDAdapter);
        // Passing null removes the adapter, so later getWASLocalUOWID calls fall back to returning
        // -1.
        this.wasLocalUOWIDAdapter = uowIDAdapter;
    }

    [LineNumberTable(new byte[] {
        158, 216, 130, 103, 187, 103
    })]
    public virtual void setWasReconnectQmgr( bool wasReconnectQmgr )
    {
        bool flag = wasReconnectQmgr;
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setWasReconnectQmgr(boolean)", "setter", java.lang.Boolean.valueOf(flag));
        // Only stored and returned by isWasReconnectQmgr; no other member of this class reads it.
        this.wasReconnectQmgr = flag;
    }

    [LineNumberTable(new byte[] {
        162, 127, 103, 182, 103
    })]
    public virtual void setApplicationName( string applicationName )
    {
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.system.JmqiConnectOptions", "setApplicationName(String)", "setter", applicationName);
        // The application name is the first item ToString writes.
        this.applicationName = applicationName;
    }

    [LineNumberTable(new byte[] {
        159, 182, 103, 187
    })]
    static JmqiConnectOptions( )
    {
        // Runs once when the type is first initialized, and records the sccsid string only if
        // tracing is already on at that moment.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.system.JmqiConnectOptions", "static", "SCCS id", sccsid);
    }

    /// <summary>
    /// A one-method callback through which the WAS local UOW id is supplied on demand;
    /// setWASLocalUOWID registers an instance and getWASLocalUOWID calls it on every read.
    /// </summary>
    [IKVM.Attributes.InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract)]
    [SourceFile("JmqiConnectOptions.java")]
    public interface JmqiOptionAdapter
    {
        /// <summary>
        /// The result is returned unchanged by getWASLocalUOWID, with no check or caching.
        /// </summary>
        long getLongOption();
    }
}
}
