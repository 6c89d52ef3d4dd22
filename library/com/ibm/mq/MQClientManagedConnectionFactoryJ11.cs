/*
 * Holds the settings for a client connection (queue manager name, host, port, channel and CCSID)
 * and turns them, together with a ClientConnectionRequestInfo, into a property Hashtable from
 * which a managed connection is built. The constructor reads host, port, channel and CCSID from a
 * connection-properties Hashtable through MQEnvironment and stores them through the setters.
 * _createManagedConnection then reads them back through the getters when it fills the table.
 * matchManagedConnections scans a Vector of existing managed connections and returns the first one
 * that accepts the request. equals and hashCode compare factories by class and by the five
 * settings, and the Java serialization hooks refuse to write or read an instance.
 */
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.resource;
using javax.resource.spi;

namespace com.ibm.mq
{
  /// <summary>
  /// Marked as implementing the Java-side factory interface so that callers typed against
  /// MQManagedConnectionFactory can use it.
  /// </summary>
  [Implements(new string[] {"com.ibm.mq.MQManagedConnectionFactory"})]
  [System.Serializable]
  internal class MQClientManagedConnectionFactoryJ11 : com.ibm.mq.jmqi.JmqiObject, MQManagedConnectionFactory, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, ISerializable
  {
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQClientManagedConnectionFactoryJ11.java";
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    // Fixed stream identifier for Java serialization, kept even though writeObject and readObject
    // below refuse to serialize.
    internal const long serialVersionUID = -1400003784925523083L;
    // Queue manager name passed as the first argument to every managed connection this factory
    // creates; it is not copied into the property Hashtable.
    private string fieldQMGR;
    // Host name, kept trimmed by setServerName; the constructor substitutes "localhost" when the
    // properties have no hostname.
    private string fieldServerName;
    // Starts at 1414 in the constructor, but is overwritten at once by whatever
    // MQEnvironment.getIntegerProperty returns for "port".
    private int fieldPortNumber;
    private string fieldChannel;
    // Starts at 819, then is overwritten from the "CCSID" property in the same way as the port.
    private int fieldCCSID;
    // Handed to each new managed connection through setLogWriter; null means no writer is passed
    // on.
    internal PrintWriter logWriter;
    [System.Runtime.CompilerServices.SpecialName]
    public static void av()
    {
    }

    [LineNumberTable(new byte[] {98, 103, 182, 135})]
    public virtual void setQMGR(string str)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setQMGR(String)", "setter", str);
      // Stored as given, without trimming; equals compares it with twoStringsEqual, so a null name
      // matches another null name.
      this.fieldQMGR = str;
    }

    [LineNumberTable(new byte[] {126, 103, 182, 140})]
    public virtual void setServerName(string str)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setServerName(String)", "setter", str);
      // Trimming means " host " and "host" give the same stored value, so two factories built from
      // either string compare as equal.
      this.fieldServerName = String.instancehelper_trim(str);
    }

    [LineNumberTable(new byte[] {160, 90, 103, 187, 135})]
    public virtual void setPortNumber(int num)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setPortNumber(int)", "setter", Integer.valueOf(num));
      // Any int is accepted here; no range check is done on the port.
      this.fieldPortNumber = num;
    }

    [LineNumberTable(new byte[] {160, 118, 103, 182, 135})]
    public virtual void setChannel(string str)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setChannel(String)", "setter", str);
      // Stored as given; equals compares it with String.equals, so the two channel values must
      // match exactly, case included.
      this.fieldChannel = str;
    }

    [LineNumberTable(new byte[] {160, 146, 103, 187, 135})]
    public virtual void setCCSID(int num)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setCCSID(int)", "setter", Integer.valueOf(num));
      // Stored without validation; it is copied into the "CCSID" entry of each connection's
      // property table.
      this.fieldCCSID = num;
    }

    [LineNumberTable(new byte[] {160, 76, 103, 187})]
    public virtual string getServerName()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getServerName()", "getter", fieldServerName);
      return this.fieldServerName;
    }

    [LineNumberTable(new byte[] {160, 104, 103, 191, 1})]
    public virtual int getPortNumber()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getPortNumber()", "getter", Integer.valueOf(this.fieldPortNumber));
      return this.fieldPortNumber;
    }

    [LineNumberTable(new byte[] {160, 132, 103, 187})]
    public virtual string getChannel()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getChannel()", "getter", fieldChannel);
      return this.fieldChannel;
    }

    [LineNumberTable(new byte[] {160, 160, 103, 191, 1})]
    public virtual int getCCSID()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getCCSID()", "getter", Integer.valueOf(this.fieldCCSID));
      return this.fieldCCSID;
    }

    // Shared worker for connection creation. It checks that cri is a ClientConnectionRequestInfo,
    // builds a fresh Hashtable from this factory's settings plus the request's optional fields,
    // and constructs an MQManagedConnectionJ11 when isXa is true or an MQManagedConnection
    // otherwise. An MQException raised during construction is converted to a ResourceException
    // through ReasonCodeInfo.
    [LineNumberTable(new byte[] {159, 49, 98, 103, byte.MaxValue, 4, 69, 104, 107, 135, 103, 210, 167, 167, 103, 114, 115, 120, 115, 152, 104, 179, 104, 179, 120, 120, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 179, 104, 243, 81, 104, 211, 104, 243, 86, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 237, 71, 104, 179, 104, 115, 130, 173, 104, 115, 130, 173, 104, 115, 130, 173, 104, 248, 69, 99, 118, 130, 150, byte.MaxValue, 2, 77, 226, 53, 98, 103, 178, 105, 103, 179, 168, 103, 178})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    internal virtual MQManagedConnectionJ11 _createManagedConnection(ConnectionRequestInfo cri, bool isXa)
    {
      // The flag is held as an int (1 or 0) and tested as num != 0 both in the trace call and in
      // the branch below.
      int num = isXa ? 1 : 0;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", new object[2]
        {
           cri,
           Boolean.valueOf(num != 0)
        });
      // Any other request type, including null, is rejected before any table is built, with the
      // message text looked up under MQJI039.
      if (!(cri is ClientConnectionRequestInfo))
      {
        string nlsMsg = MQException.getNLSMsg("MQJI039");
        ResourceException resourceException = new ResourceException(nlsMsg);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", resourceException, 1);
        throw resourceException;
      }
      ClientConnectionRequestInfo connectionRequestInfo = (ClientConnectionRequestInfo) cri;
      // A new table is built on every call, so connections never share or alter each other's
      // properties.
      Hashtable hashtable = new Hashtable();
      // Fixed transport value; the five values that follow come from this factory's fields, not
      // from the request.
      hashtable.put("transport", "MQSeries Client");
      hashtable.put("hostname", this.getServerName());
      hashtable.put("port", Integer.valueOf(this.getPortNumber()));
      hashtable.put("channel", this.getChannel());
      hashtable.put("CCSID", Integer.valueOf(this.getCCSID()));
      // Optional request fields are added only when non-null (or, for the booleans, only when
      // true), so a missing value leaves its key absent from the table.
      if (connectionRequestInfo.appName != null)
        hashtable.put("APPNAME", connectionRequestInfo.appName);
      if (connectionRequestInfo.ccdtUrl != null)
        hashtable.put("CCDT URL", connectionRequestInfo.ccdtUrl);
      // connectOptions and sharingConversations are always added as Integers, even when zero.
      hashtable.put("connectOptions", Integer.valueOf(connectionRequestInfo.connectOptions));
      hashtable.put("sharingConversations", Integer.valueOf(connectionRequestInfo.sharingConversations));
      if (connectionRequestInfo.securityExit != null)
        hashtable.put("channelSecurityExit", connectionRequestInfo.securityExit);
      else
        hashtable.remove("channelSecurityExit");
      if (connectionRequestInfo.securityExitUserData != null)
        hashtable.put("channelSecurityExitUserData", connectionRequestInfo.securityExitUserData);
      else
        hashtable.remove("channelSecurityExitUserData");
      if (connectionRequestInfo.sendExit != null)
        hashtable.put("channelSendExit", connectionRequestInfo.sendExit);
      else
        hashtable.remove("channelSendExit");
      if (connectionRequestInfo.sendExitUserData != null)
        hashtable.put("channelSendExitUserData", connectionRequestInfo.sendExitUserData);
      else
        hashtable.remove("channelSendExitUserData");
      if (connectionRequestInfo.receiveExit != null)
        hashtable.put("channelReceiveExit", connectionRequestInfo.receiveExit);
      else
        hashtable.remove("channelReceiveExit");
      if (connectionRequestInfo.receiveExitUserData != null)
        hashtable.put("channelReceiveExitUserData", connectionRequestInfo.receiveExitUserData);
      else
        hashtable.remove("channelReceiveExitUserData");
      if (connectionRequestInfo.exitClasspath != null)
        hashtable.put("exitClasspath", connectionRequestInfo.exitClasspath);
      else
        hashtable.remove("exitClasspath");
      // User name and password are copied only when present; with neither set, the table carries
      // no credentials.
      if (connectionRequestInfo.userName != null)
        hashtable.put("userID", connectionRequestInfo.userName);
      if (connectionRequestInfo.password != null)
        hashtable.put("password", connectionRequestInfo.password);
      // XAReq comes from the request's own xaRequired flag, separately from the isXa argument that
      // picks the connection class.
      if (connectionRequestInfo.xaRequired)
        hashtable.put("XAReq", Boolean.valueOf(true));
      if (connectionRequestInfo.useQmCcsid)
        hashtable.put("Use QM CCSID", Boolean.valueOf(true));
      if (connectionRequestInfo.sslCipherSuite != null)
        hashtable.put("SSL Cipher Suite", connectionRequestInfo.sslCipherSuite);
      else
        hashtable.remove("SSL Cipher Suite");
      if (connectionRequestInfo.sslPeername != null)
        hashtable.put("SSL Peer Name", connectionRequestInfo.sslPeername);
      else
        hashtable.remove("SSL Peer Name");
      if (connectionRequestInfo.sslCertStores != null)
        hashtable.put("SSL CertStores", connectionRequestInfo.sslCertStores);
      else
        hashtable.remove("SSL CertStores");
      if (connectionRequestInfo.sslSocketFactory != null)
        hashtable.put("SSL Socket Factory", connectionRequestInfo.sslSocketFactory);
      else
        hashtable.remove("SSL Socket Factory");
      if (connectionRequestInfo.sslResetCount != null)
        hashtable.put("KeyResetCount", connectionRequestInfo.sslResetCount);
      else
        hashtable.remove("KeyResetCount");
      if (connectionRequestInfo.sslFipsRequired != null)
        hashtable.put("SSL Fips Required", connectionRequestInfo.sslFipsRequired);
      else
        hashtable.remove("SSL Fips Required");
      // The local address is added only when present; unlike the neighbouring fields it has no
      // else branch.
      if (connectionRequestInfo.localAddress != null)
        hashtable.put("Local Address Property", connectionRequestInfo.localAddress);
      if (connectionRequestInfo.hdrCompList != null)
        hashtable.put("Header Compression Property", connectionRequestInfo.hdrCompList);
      else
        hashtable.remove("Header Compression Property");
      if (connectionRequestInfo.msgCompList != null)
        hashtable.put("Message Compression Property", connectionRequestInfo.msgCompList);
      else
        hashtable.remove("Message Compression Property");
      if (connectionRequestInfo.connTag != null)
        hashtable.put("ConnTag Property", connectionRequestInfo.connTag);
      else
        hashtable.remove("ConnTag Property");
      // JMQI FLAGS is added only for a non-zero value; with 0 the key stays absent.
      if (connectionRequestInfo.jmqiFlags != 0)
        hashtable.put("JMQI FLAGS", Integer.valueOf(connectionRequestInfo.jmqiFlags));
      MQManagedConnectionJ11 managedConnectionJ11;
      try
      {
        // isXa picks which connection class to build; both receive the same queue manager name,
        // table, request and this factory.
        if (num != 0)
        {
          MQManagedConnectionJ11.cg();
          managedConnectionJ11 = new MQManagedConnectionJ11(this.fieldQMGR, hashtable, cri, this);
        }
        else
        {
          MQManagedConnection.cf();
          managedConnectionJ11 = new MQManagedConnection(this.fieldQMGR, hashtable, cri, this);
        }
        // The log writer is passed on only after construction succeeds; if the constructor throws,
        // no writer is set.
        managedConnectionJ11.setLogWriter(this.logWriter);
      }
      catch (MQException mqEx)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", mqEx);
        // The MQException is mapped to a ResourceException by ReasonCodeInfo, so callers see only
        // the resource exception type declared on this method.
        ResourceException resourceException = ReasonCodeInfo.getResourceException(mqEx);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", resourceException, 2);
        throw resourceException;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "_createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)", managedConnectionJ11);
      return managedConnectionJ11;
    }

    // Null-aware string comparison: two nulls give true, exactly one null gives false, and
    // otherwise String.equals decides. For example, (null, null) gives true, (null, "QM1") gives
    // false, and ("QM1", "QM1") gives true.
    [LineNumberTable(new byte[] {162, 187, 103, 221, 102, 98, 98, 102, 98, 130, 136, 103, 181})]
    internal static bool twoStringsEqual(string str1, string str2)
    {
      if (Trace.isOn)
        Trace.entry("com.ibm.mq.MQClientManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", new object[2]
        {
           str1,
           str2
        });
      bool flag;
      if (str1 == null && str2 == null)
        flag = true;
      else if (str1 == null || str2 == null)
        flag = false;
      else
        flag = String.instancehelper_equals(str1, str2);
      if (Trace.isOn)
        Trace.exit("com.ibm.mq.MQClientManagedConnectionFactoryJ11", "twoStringsEqual(String,String)", Boolean.valueOf(flag));
      return flag;
    }

    // Base is built with the environment from MQSESSION.getJmqiEnv(). The fields get defaults
    // first, and are then replaced in order through the setters, so each stored value also goes
    // through the setter's trace and, for the host name, its trimming.
    [LineNumberTable(new byte[] {65, 237, 42, 107, 107, 107, 107, 171, 231, 80, 103, 190, 199, 108, 113, 113, 113, 145, 103, 178})]
    internal MQClientManagedConnectionFactoryJ11(string str, Hashtable connectionProperties)
      : base(MQSESSION.getJmqiEnv())
    {
      this.fieldQMGR = "";
      this.fieldServerName = "";
      this.fieldPortNumber = 1414;
      this.fieldChannel = "";
      this.fieldCCSID = 819;
      this.logWriter = null;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "<init>(String,Hashtable)", new object[2]
        {
           str,
           connectionProperties
        });
      // The queue manager name comes straight from the str argument, not from the properties
      // table.
      this.setQMGR((string) (object) str);
      string stringProperty = MQEnvironment.getStringProperty("hostname", connectionProperties);
      // A missing hostname becomes "localhost" before setServerName trims it, so the trim is never
      // given null from this path.
      this.setServerName(stringProperty == null ? "localhost" : (string) (object) stringProperty);
      // Port and CCSID come from MQEnvironment.getIntegerProperty, so the 1414 and 819 set above
      // survive only if that call returns them.
      this.setPortNumber(MQEnvironment.getIntegerProperty("port", connectionProperties));
      this.setChannel((string) (object) MQEnvironment.getStringProperty("channel", connectionProperties));
      this.setCCSID(MQEnvironment.getIntegerProperty("CCSID", connectionProperties));
      // With tracing off, the constructor returns here without an exit record.
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "<init>(String,Hashtable)");
    }

    [LineNumberTable(new byte[] {112, 103, 187})]
    public virtual string getQMGR()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getQMGR()", "getter", fieldQMGR);
      return this.fieldQMGR;
    }

    // Stores the writer that _createManagedConnection hands to every connection created
    // afterwards; connections that already exist keep the writer they were given.
    [LineNumberTable(new byte[] {160, 175, 103, 182, 135})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual void setLogWriter(PrintWriter writer)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "setLogWriter(java.io.PrintWriter)", "setter", writer);
      this.logWriter = writer;
    }

    [LineNumberTable(new byte[] {160, 190, 103, 187})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual PrintWriter getLogWriter()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "getLogWriter()", "getter", logWriter);
      return this.logWriter;
    }

    // Always throws NotSupportedException (message key MQCCF_NOT_SUPPURTED) after the entry trace;
    // this factory does not create connection factories.
    [LineNumberTable(new byte[] {160, 208, 103, 218, 144, 103, 177})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual object createConnectionFactory(MQConnectionManager cxManager)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createConnectionFactory(MQConnectionManager)", new object[1]
        {
           cxManager
        });
      // The exception is built and traced before it is thrown, so the trace shows the same object
      // the caller receives.
      NotSupportedException notSupportedException = new NotSupportedException(MQException.getNLSMsg("MQCCF_NOT_SUPPURTED"));
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createConnectionFactory(MQConnectionManager)", notSupportedException);
      throw notSupportedException;
    }

    [LineNumberTable(new byte[] {160, 230, 103, 208, 144, 103, 177})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual object createConnectionFactory()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createConnectionFactory()");
      NotSupportedException notSupportedException = new NotSupportedException(MQException.getNLSMsg("MQCCF_NOT_SUPPURTED"));
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createConnectionFactory()", notSupportedException);
      throw notSupportedException;
    }

    // Delegates to _createManagedConnection with isXa set to true, so this public path always
    // builds an MQManagedConnectionJ11.
    [LineNumberTable(new byte[] {162, 0, 103, 186, 137, 103, 177})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual MQManagedConnectionJ11 createManagedConnection(ConnectionRequestInfo cri)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createManagedConnection(ConnectionRequestInfo)", new object[1]
        {
           cri
        });
      MQManagedConnectionJ11 managedConnection = this._createManagedConnection(cri, true);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "createManagedConnection(ConnectionRequestInfo)", managedConnection);
      return managedConnection;
    }

    // Walks connectionSet in order and returns the first element whose isSuitable(cri, this) is
    // true, or null when none is. Requests that are not a BindingsConnectionRequestInfo are
    // rejected with a ResourceException before the scan starts.
    [LineNumberTable(new byte[] {162, 26, 103, 222, 130, 168, 144, 103, 177, 167, 103, 145, 108, 106, byte.MaxValue, 15, 81, 229, 50, 98, 103, 243, 76, 229, 58, 98, 103, 243, 69, 133, 103, 99, 117, 130, 209, 103, 177})]
    [ThrowsAttribute(new string[] {"javax.resource.ResourceException"})]
    public virtual MQManagedConnectionJ11 matchManagedConnections(Vector connectionSet, ConnectionRequestInfo cri)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", new object[2]
        {
           connectionSet,
           cri
        });
      MQManagedConnectionJ11 managedConnection = null;
      // A null cri also fails this check, so it throws instead of scanning.
      if (!(cri is BindingsConnectionRequestInfo))
      {
        ResourceException resourceException = new ResourceException(MQException.getNLSMsg("MQINVCRF_OBJECT"));
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", resourceException);
        throw resourceException;
      }
      Enumeration enumerator = connectionSet.elements();
      // The loop stops at the first match, so later suitable connections are never checked and the
      // earliest one in the Vector wins.
      while (enumerator.hasMoreElements() && managedConnection == null)
      {
        try
        {
          // Elements that are not MQManagedConnectionJ11 raise ClassCastException here; the catch
          // below traces it and moves on to the next element.
          MQManagedConnectionJ11 nextElement = (MQManagedConnectionJ11) enumerator.nextElement();
          if (nextElement.isSuitable(cri, this))
            managedConnection = nextElement;
        }
        catch (System.Exception ex)
        {
          // The .NET exception is mapped back to its Java type so that the two Java cases, a bad
          // cast or a null element, can be told apart.
          ClassCastException castEx = ByteCodeHelper.MapException<ClassCastException>(ex, ByteCodeHelper.MapFlags.None);
          if (castEx != null)
          {
            if (Trace.isOn)
              Trace.catchBlock(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", castEx, 1);
          }
          else
          {
            NullPointerException nullEx = ByteCodeHelper.MapException<NullPointerException>(ex, ByteCodeHelper.MapFlags.None);
            // Any exception other than a cast or null-pointer failure is rethrown unchanged and
            // ends the scan.
            if (nullEx == null)
              throw;
            if (Trace.isOn)
              Trace.catchBlock(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", nullEx, 2);
          }
        }
      }
      // The match outcome is traced separately from the exit record, with a text message for each
      // case.
      if (Trace.isOn)
      {
        if (managedConnection == null)
          Trace.data(this, "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", "No suitable MQManagedConnection found", "");
        else
          Trace.data(this, "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", "Suitable MQManagedConnection found: ", managedConnection);
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "matchManagedConnections(Vector,javax.resource.spi.ConnectionRequestInfo)", managedConnection);
      return managedConnection;
    }

    // Returns the hash of the class object, so every instance of this class gets the same hash;
    // this stays consistent with equals, which compares only instances of the exact same class.
    [LineNumberTable(new byte[] {162, 102, 140})]
    public override int hashCode()
    {
      // Unequal factories may share this hash, so hash-based collections fall back on equals to
      // tell them apart.
      return Object.instancehelper_hashCode(Object.instancehelper_getClass(this));
    }

    [LineNumberTable(new byte[] {162, 118, 132, 162, 99, 162, 115, 162, 167, 159, 54, 162})]
    public override bool equals(object obj)
    {
      if (this == obj)
        return true;
      if (obj == null)
        return false;
      // Exact class match is required, so an instance of a subclass never equals an instance of
      // this class.
      if (!Object.instancehelper_equals(Object.instancehelper_getClass(obj), Object.instancehelper_getClass(this)))
        return false;
      MQClientManagedConnectionFactoryJ11 connectionFactoryJ11 = (MQClientManagedConnectionFactoryJ11) obj;
      // All five settings must match. QMGR uses the null-aware twoStringsEqual, while server name
      // and channel use String.equals on this instance's values. The CCSID comparison is joined
      // with a bitwise &, so it is always evaluated. For example, two factories that differ only
      // in CCSID, 819 against 1208, give 1 & 0, which is false.
      return ((!MQClientManagedConnectionFactoryJ11.twoStringsEqual(this.fieldQMGR, connectionFactoryJ11.fieldQMGR) || !String.instancehelper_equals(this.fieldServerName, connectionFactoryJ11.fieldServerName) || this.fieldPortNumber != connectionFactoryJ11.fieldPortNumber ? 0 : (String.instancehelper_equals(this.fieldChannel, connectionFactoryJ11.fieldChannel) ? 1 : 0)) & (this.fieldCCSID != connectionFactoryJ11.fieldCCSID ? 0 : 1)) != 0;
    }

    [LineNumberTable(new byte[] {162, 151, 103, 176, 135, 103, 145, 151, 97, 103, 177, 103, 103, 178})]
    public override object clone()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "clone()");
      try
      {
        // Shallow copy from the base clone; the clone shares the same logWriter object.
        object clone = base.clone();
        if (Trace.isOn)
          Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "clone()", clone);
        return clone;
      }
      catch (CloneNotSupportedException cloneNotSupportedException)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "clone()", cloneNotSupportedException);
        // The CloneNotSupportedException is turned into an IllegalAccessError, so callers do not
        // have to handle a checked exception.
        IllegalAccessError illegalAccessError = new IllegalAccessError();
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "clone()", illegalAccessError);
        throw illegalAccessError;
      }
    }

    // The Java serialization hook always throws NotSerializableException, so an instance cannot be
    // written to an ObjectOutputStream.
    [LineNumberTable(new byte[] {162, 213, 103, 186, 134, 103, 177})]
    [ThrowsAttribute(new string[] {"java.io.IOException"})]
    private void writeObject(ObjectOutputStream stream)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "writeObject(java.io.ObjectOutputStream)", new object[1]
        {
           stream
        });
      NotSerializableException serializableException = new NotSerializableException();
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "writeObject(java.io.ObjectOutputStream)", serializableException);
      throw serializableException;
    }

    // Deserialization is refused the same way: reading an instance from an ObjectInputStream
    // always throws NotSerializableException.
    [LineNumberTable(new byte[] {162, 231, 103, 186, 134, 103, 177})]
    [ThrowsAttribute(new string[] {"java.io.IOException", "java.lang.ClassNotFoundException"})]
    private void readObject(ObjectInputStream stream)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "readObject(java.io.ObjectInputStream)", new object[1]
        {
           stream
        });
      NotSerializableException serializableException = new NotSerializableException();
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactoryJ11", "readObject(java.io.ObjectInputStream)", serializableException);
      throw serializableException;
    }

    // The static constructor only records the identifier string in the trace, and only when
    // tracing is on at class load.
    [LineNumberTable(new byte[] {18, 103, 187})]
    static MQClientManagedConnectionFactoryJ11()
    {
      if (!Trace.isOn)
        return;
      Trace.data("com.ibm.mq.MQClientManagedConnectionFactoryJ11", "static", "SCCS id", sccsid);
    }

    // .NET serialization entry point; it delegates to Serialization.writeObject.
    [System.Security.SecurityCritical]
    [HideFromJava]
    protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      Serialization.writeObject(this, info);
    }

    // .NET deserialization constructor; it fills the instance through Serialization.readObject
    // instead of running the normal constructor's defaults.
    [HideFromJava]
    protected MQClientManagedConnectionFactoryJ11(SerializationInfo info, StreamingContext context)
    {
      Serialization.readObject(this, info);
    }

    // The explicit interface member forwards to the protected virtual GetObjectData, so subclasses
    // can override that one method.
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      this.GetObjectData(info, context);
    }
  }
}
