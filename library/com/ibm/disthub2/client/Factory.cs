namespace com.ibm.disthub2.client
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using IKVM.Runtime;

	/// <summary> Factory used to create Connection, Topic and Message objects supported
	/// in a client.
	/// </summary>
	public class Factory
	{
		/// <summary>
		/// This text is never read inside this class; it exists only as an embedded notice.
		/// </summary>
		private const string copyright = "Licensed Material - Property of IBM \n"
			 + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n"
			 + "US Government Users Restricted Rights - Use, duplication or disclosure \n"
			 + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string TCP_SOCKET = "tcp";
		public const string HTTP_SOCKET = "http";
		public const string PROXY_SOCKET = "connect-via-proxy";
		
		/// <summary>
		/// Filled in lazily by every entry point below on first use, without locking. Two threads
		/// calling at once may both look the class up, and the later store simply overwrites the
		/// earlier one.
		/// </summary>
		internal static global::java.lang.Class baseConfigClass;
		
		[SpecialName]
		private static global::ikvm.@internal.CallerID callerID;
		
		[LineNumberTable(113), MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Class classForName(string name)
		{
			try
			{
				return global::java.lang.Class.forName(name, getCallerID());
			}
			catch (global::java.lang.ClassNotFoundException e)
			{
				throw new global::java.lang.NoClassDefFoundError(e.getMessage());
			}
		}
		
		[LineNumberTable(92), MethodImpl(MethodImplOptions.NoInlining)]
		private Factory()
		{
			
		}
		
		/// <summary> Set the value of the named property.
		/// </summary>
		[LineNumberTable(new byte[] {63, 127, 4, 105}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void setParameter(string str1, string str2)
		{
			// Runs initialize with the BaseConfig class before touching BaseConfig; every entry
			// point in this class except the lookup helpers does the same first.
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			com.ibm.disthub2.impl.client.BaseConfig.setParameter(str1, str2);
		}
		
		/// <summary> Set parameters from an applet.
		/// The parameters are specified in the usual way:  via a set of
		/// name-value pairs in the HTML applet tag.
		/// </summary>
		/// <param name="a">   the applet
		/// </param>
		[LineNumberTable(new byte[] {89, 127, 7}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.IllegalArgumentException", "java.lang.IllegalStateException" })]
		public static void setParameters(java.applet.Applet a)
		{
			// Passing the applet lets initialize take the name-value pairs from the applet tag
			// instead of from one explicit pair.
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"), a);
		}
		
		[LineNumberTable(new byte[] {
				103, 127, 4, 104
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setTranslator(com.ibm.disthub2.spi.ClientTranslate ct)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			com.ibm.disthub2.spi.ExceptionBuilder.setTranslator(ct);
		}
		
		[LineNumberTable(new byte[] {
				119, 105, 139, 127, 4, 109
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setLogRecorder(com.ibm.disthub2.spi.LogRecorder lr)
		{
			// The log recorder can be set only once; a second call throws IllegalStateException,
			// even with the same recorder. A null argument leaves the field null, so a later call
			// still succeeds. The check runs before initialize, so a rejected call initializes
			// nothing.
			if (com.ibm.disthub2.impl.client.ClientServices.logRecorder != null)
			{
				throw new global::java.lang.IllegalStateException();
			}
			
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			com.ibm.disthub2.impl.client.ClientServices.logRecorder = lr;
			// Makes the new recorder visible to other threads that read logRecorder.
			global::System.Threading.Thread.MemoryBarrier();
		}
		
		
		/// <summary> Creates a Topic Object.
		/// 
		/// <p>
		/// 
		/// An object returned by this method may be used to receive message
		/// from a publisher and may be used to publish data
		/// to a subscriber.
		/// 
		/// </summary>
		/// <param name="str">    topic name
		/// </param>
		[LineNumberTable(new byte[] {
				160, 75, 127, 4
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static Topic createTopic(string str)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			return new com.ibm.disthub2.impl.client.TopicImpl(str);
		}
		
		/// <summary> Creates a Connector Object.
		/// 
		/// An object returned by this method may be used to receive messages
		/// from a topic.
		/// 
		/// </summary>
		/// <param name="str1">    name of the host.
		/// </param>
		/// <param name="str2">    name of the servlet.
		/// </param>
		/// <param name="i">       the port to connect to the host.
		/// </param>
		/// <param name="str3">    userid for connecting to the host.
		/// </param>
		/// <param name="str4">    password for connecting to the host.
		/// </param>
		/// <param name="l">       Listener object to receive message.
		/// </param>
		
		[LineNumberTable(new byte[] {
				160, 108, 127, 4
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public static Connector  createConnector(string str1, string str2, int i, string str3, string str4, Listener l)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			// tx runs after initialize and before the connector is built, in every createConnector
			// overload.
			com.ibm.disthub2.impl.client.ConnectorImpl.tx();
			// All connectors made here share the single configuration returned by getBaseConfig.
			return new com.ibm.disthub2.impl.client.ConnectorImpl(str1, str2, i, str3, str4, l, true, com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig());
		}
		
		/// <summary> Creates a Connector Object.
		/// 
		/// An object returned by this method may be used to receive messages
		/// from a topic.
		/// 
		/// </summary>
		/// <param name="str1">    name of the host.
		/// </param>
		/// <param name="str2">    name of the servlet.
		/// </param>
		/// <param name="i">       the port to connect to the host.
		/// </param>
		/// <param name="p">       the principal object.
		/// </param>
		/// <param name="l">       Listener object to receive message.
		/// </param>
		
		[LineNumberTable(new byte[] {
				160, 139, 127, 4
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public static Connector  createConnector(string str1, string str2, int i, com.ibm.disthub2.spi.Principal p, Listener l)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			com.ibm.disthub2.impl.client.ConnectorImpl.tx();
			return new com.ibm.disthub2.impl.client.ConnectorImpl(str1, str2, i, p, l, true, com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig());
		}
		
		
		/// <summary> Creates a Connector Object with a SubscriptionListener
		/// 
		/// <p>
		/// 
		/// An object returned by this method may be used to receive messages
		/// from a topic.
		/// 
		/// </summary>
		/// <param name="str1">    name of the host.
		/// </param>
		/// <param name="str2">    name of the servlet.
		/// </param>
		/// <param name="i">       the port to connect to the host.
		/// </param>
		/// <param name="str3">    userid for connecting to the server.
		/// </param>
		/// <param name="str4">    password for connecting to the server.
		/// </param>
		/// <param name="sl">      SubscriptionListener object to receive the approval messages.
		/// </param>
		
		[LineNumberTable(new byte[] {
				160, 172, 127, 4
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public static Connector  createConnector(string str1, string str2, int i, string str3, string str4, SubscriptionListener sl)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			com.ibm.disthub2.impl.client.ConnectorImpl.tx();
			return new com.ibm.disthub2.impl.client.ConnectorImpl(str1, str2, i, str3, str4, sl, true, com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig());
		}
		
		
		/// <summary> Creates a Message Object.
		/// </summary>
		[LineNumberTable(new byte[] {
				160, 187, 127, 4
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static Message createMessage(Topic t)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((baseConfigClass != null)?baseConfigClass:baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
			// The topic must be a TopicImpl, such as one from createTopic; any other Topic
			// implementation fails the cast. Null passes the cast unchanged.
			com.ibm.disthub2.impl.client.MessageImpl.ud();
			return new com.ibm.disthub2.impl.client.MessageImpl((com.ibm.disthub2.impl.client.TopicImpl) (object) t);
		}
		
		[SpecialName]
		private static global::ikvm.@internal.CallerID getCallerID()
		{
			// Created on first use without locking; concurrent first calls may each create one,
			// and the last store wins.
			if (callerID == null)
			{
				callerID = new FactoryCallerID();
			}
			return callerID;
		}
		
		/// <summary>
		/// Identifies this class as the caller when classForName resolves a class by name.
		/// </summary>
		private sealed class FactoryCallerID : global::ikvm.@internal.CallerID
		{
			internal FactoryCallerID()
			{
			}
		}
	}
}
