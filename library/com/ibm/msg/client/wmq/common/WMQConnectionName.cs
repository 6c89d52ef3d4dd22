using System.Runtime.Serialization;
using IKVM.Attributes;
using ikvm.@internal;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.common
{
	/// <summary>
	/// This class is used to hold information about a specific host
	/// and port, and is used to define where to attempt to connect
	/// to a queue manager.
	/// It is mainly for use as part of lists.
	/// </summary>
	[Implements(new string[]{"java.io.Serializable"})]
	[System.Serializable]
	public class WMQConnectionName : Object, java.io.Serializable.__Interface, ISerializable
	{
		/// <summary>
		/// sccsid2.
		/// </summary>
		internal const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQConnectionName.java";
		
		/// <summary>
		/// The copyright.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// The host for this entry.
		/// </summary>
		private string hostname;
		
		/// <summary>
		/// The port number for this entry.
		/// </summary>
		private int port;
		
		/// <summary>
		/// Create an object to hold a queue manager's connection information.
		/// </summary>
		/// <param name = "hostname">Hostname for the entry.</param>
		/// <param name = "port">Port number. This can be set to zero.</param>
        [LineNumberTable(new byte[] { 15, 104, 103, 191, 4, 108, 103, 103, 146 })]
		public WMQConnectionName(string hostname, int port)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "<init>(String,int)", new object[] { hostname, Integer.valueOf(port) });
			}
			// The hostname is stored trimmed, so " host " and "host" are stored the same way.
			this.hostname = String.instancehelper_trim(hostname);
			this.port = port;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "<init>(String,int)");
            }
		}

		/// <summary>
		/// Returns the hostname.
		/// </summary>
		/// <returns>The hostname.</returns>
        [LineNumberTable(new byte[] { 29, 103, 187 })]
		public virtual string getHostname()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "getHostname()", "getter", hostname);
            }
			return hostname;
		}
		
		
		/// <summary>
		/// Sets the hostname.
		/// </summary>
		/// <param name = "hostname">The hostname.</param>
        [LineNumberTable(new byte[] { 37, 103, 182, 118 })]
		public virtual void setHostname(string hostname)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "setHostname(String)", "setter", hostname);
			}
			// Unlike the constructor, this setter maps a null hostname to an empty string before
			// storing it.
			this.hostname = (hostname != null ) ? String.instancehelper_trim(hostname) : "";
		}
		
		
		/// <summary>
		/// Returns the port number.
		/// </summary>
		/// <returns>The port number.</returns>
        [LineNumberTable(new byte[] { 45, 103, 191, 1 })]
		public virtual int getPort()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "getPort()", "getter", Integer.valueOf(port));
            }
			return port;
		}
		
		
		/// <summary>
		/// Sets the port number.
		/// </summary>
		/// <param name = "port">The port number.</param>
        [LineNumberTable(new byte[] { 53, 103, 187, 103 })]
		public virtual void setPort(int port)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.WMQConnectionName", "setPort(int)", "setter", Integer.valueOf(port));
			}
			// The port is stored as given, with no range check. The constructor documents zero as
			// an allowed value.
			this.port = port;
		}


		[LineNumberTable(new byte[] { 159, 179, 103, 187 })]
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void va()
		{
		}

		static WMQConnectionName()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.WMQConnectionName", "static", "SCCS id", sccsid2);
            }
		}

		[LineNumberTable(112)]
		public override string toString()
		{
			// Renders host and port as "host(port)"; for example, host "qm1" with port 1414 gives
			// "qm1(1414)". The list's toString depends on this form.
			return hostname + "(" + port + ")";
        }

        [HideFromJava]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }
        
        [System.Security.SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // .NET serialization is routed through the IKVM Java serialization helpers, so the
            // saved fields follow Java serialization rules for this class.
            Serialization.writeObject(this, info);
        }

        [HideFromJava]
        protected WMQConnectionName(SerializationInfo info, StreamingContext context)
        {
            // This is the deserialization counterpart to GetObjectData. Fields are restored by the
            // helper, and the constructor's trimming and tracing are skipped.
            Serialization.readObject(this, info);
        }
    }
	
	/// <summary>
	/// This class is used to hold a list of WMQConnectionName entries.
	/// </summary>
	[System.Serializable]
    [Signature("Ljava/util/ArrayList<Lcom/ibm/msg/client/wmq/common/WMQConnectionName;>;")]
	public class WMQConnectionNameList : ArrayList
	{
		/// <summary>
		/// Declared to match the Java serialization identity of the list type. Changing it can
		/// break reading of lists serialized earlier.
		/// </summary>
		private const long serialVersionUID = -2884038860014130163L;
		
		/// <summary>
		/// sccsid2.
		/// </summary>
		internal const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQConnectionNameList.java";
		
		/// <summary>
		/// The copyright.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		

        [LineNumberTable(37)]
        public WMQConnectionNameList()
        {
        }
        

		[LineNumberTable(new byte[] { 159, 181, 103, 187 })]
		static WMQConnectionNameList()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.WMQConnectionNameList", "static", "SCCS id", sccsid2);
            }
		}
		

        [LineNumberTable(new byte[] { 13, 102, 103, 104, 108, 108, 104, 162, 104 })]
		public override string toString()
		{
			// Each entry adds a leading comma, and the first character is removed afterwards. For
			// example, two entries give "a(1),b(2)", and an empty list gives "".
			StringBuffer toReturn = new StringBuffer();
			Iterator i = iterator();
			while (i.hasNext())
			{
				// Every element must be a WMQConnectionName; any other element type makes this
				// cast throw.
				WMQConnectionName next = (WMQConnectionName)i.next();
				toReturn.append(",");
				toReturn.append(next);
			}
			if (toReturn.length() > 0)
			{
				// Removes only the comma that precedes the first entry. The length check keeps an
				// empty list from failing here.
				toReturn.deleteCharAt(0);
			}
			return toReturn.toString();
		}
        
		/// <summary>
		/// Passes the data to the base list's deserialization constructor so the stored entries are
		/// restored.
		/// </summary>
		[HideFromJava]
        protected WMQConnectionNameList(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
