using System;
using IKVM.Attributes;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.multicast;
namespace com.ibm.disthub2.impl.formats.bridge
{
    /// <summary>
    /// Message body for a publish status reply; its only field is the status int at cursor field
    /// 64.
    /// </summary>
    [Implements(new string[] {"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
    sealed public class PublishReply : ControlMessageBody, Envelop.Constants
    {
		
		//
		// constructors
		//
    
	internal PublishReply( int _offset, MessageDataHandle _mdh, SingleHopControl _shc) : base( _offset,  _mdh,  _shc)
	
	{
	}
    
	
	public static PublishReply create() 
	{
// Every create() in these files throws instead of building a message, so instances come only from
// the internal constructors over an existing MessageDataHandle.
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// Methods
	//
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	public  int getStatus() 
	
	{
		return cursor.getInt( 64);
	}
    
	public  void setStatus(int i) 
	
	{
	cursor.setInt( 64, i);
	}
    
	static PublishReply() 
	{
	debug = new DebugObject("PublishReply");
	}
}
    
    /// <summary>
    /// Control body naming a target and a pubend with a start and end stamp; fields 91 to 94 are
    /// written only through the setters below.
    /// </summary>
    sealed public class Gap : ControlMessageBody 
    {
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	
	
	public static Gap create(int i, long l1, long l2, long l3) 
	{
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// constructors
	//
    
	internal Gap( int _offset, MessageDataHandle _mdh, SingleHopControl _shc) : base( _offset,  _mdh,  _shc)
	
	{
	}
    
	//
	// Methods
	//
    public  void setTargetId(int i) 
	
	{
	cursor.setInt( 91, i);
	}
    
	public  void setPubend(long l) 
	
	{
	cursor.setLong( 92, l);
	}
    
	public  void setStartstamp(long l) 
	
	{
	cursor.setLong( 93, l);
	}
    
	public  void setEndstamp(long l) 
	
	{
	cursor.setLong( 94, l);
	}
    
	public  int getTargetId() 
	
	{
		return cursor.getInt( 91);
	}
    
	public  long getPubend() 
	
	{
		return cursor.getLong( 92);
	}
    
	public  long getStartstamp() 
	
	{
		return cursor.getLong( 93);
	}
    
	public  long getEndstamp() 
	
	{
		return cursor.getLong( 94);
	}
    
	static Gap() 
	{
	debug = new DebugObject("Gap");
	}
	}
    
    /// <summary>
    /// Carries the multicast topic table in cursor table 103, one row per topic, with IPv6 group
    /// addresses chosen per connection.
    /// </summary>
    sealed public class MulticastTopicsUpdate : ControlMessageBody 
    {
	//
	// Fields
	//
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	/// <summary>
	/// Starts false on every instance; call setIpv6Connection before setMulticastTopics, because
	/// the rows are only built when the topics are set.
	/// </summary>
	private bool ipv6;
	private MulticastTopic[] multicastTopics;
	//
	// constructors
	//
    
	internal MulticastTopicsUpdate( int _offset, MessageDataHandle _mdh, SingleHopControl _shc) : base( _offset,  _mdh,  _shc)
	
	{
	this.ipv6=false;
	}
    
	//
	// Methods
	//
    public bool ipv6Connection() 
	
	{
		return this.ipv6;
	}
    
	/// <summary>
	/// Rewrites table 103 in full from multicastTopics; a null array, an empty array or a null
	/// first entry all store an empty table.
	/// </summary>
	private void rebuildP() 
	
	{
		MessageBodyHandle[] arr = new MessageBodyHandle[this.multicastTopics == null ? 0 : this.multicastTopics.Length];
		// Only the first entry is checked for null, so a later null entry throws partway through
		// the loop.
		if (this.multicastTopics != null && this.multicastTopics.Length != 0 && this.multicastTopics[0] != null) 
		{
			for (int i = 0; i < arr.Length; i++) 
			{
			arr[i]=cursor.newTableRow( 103);
			arr[i].setString(1, multicastTopics[i].partitionLabel);
			arr[i].setString(0, multicastTopics[i].topic);
			// Falls back to the IPv4 groupAddress when the connection is not IPv6 or the topic has
			// no IPv6 address, so column 2 always gets a string field.
			if (ipv6Connection() && multicastTopics[i].groupAddressIpv6 != null) 
		{
			arr[i].setString(2, multicastTopics[i].groupAddressIpv6);
			} 
		else 
		{
			arr[i].setString(2, multicastTopics[i].groupAddress);
			}
			arr[i].setBoolean(3, multicastTopics[i].enabled);
			arr[i].setBoolean(4, multicastTopics[i].reliable);
			// qop is narrowed to a byte, so only its low eight bits go into column 5.
			arr[i].setByte(5, (byte)multicastTopics[i].qop);
			arr[i].setByteArray(6, multicastTopics[i].getKey());
			arr[i].setLong(7, multicastTopics[i].timeStamp);
			}
		}
		cursor.setTable( 103, arr);
		}
    
	public static MulticastTopicsUpdate create() 
	{
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
    
	public void setIpv6Connection() 
	
	{
	this.ipv6=true;
	}
    
	/// <summary>
	/// Keeps a reference to the caller's array and rebuilds the table at once; later changes to the
	/// array are not seen until this is called again.
	/// </summary>
	public void setMulticastTopics(MulticastTopic[] mtarr) 
	
	{
		this.multicastTopics = mtarr;
rebuildP();
	}
    
	static MulticastTopicsUpdate() 
	{
	debug = new DebugObject("MulticastTopicsUpdate");
	}
}
    
    /// <summary>
    /// Payload reporting a version that was not understood, held in cursor field 0.
    /// </summary>
    sealed public class NotUnderstood : Payload 
    {
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	
	
	public static NotUnderstood create() 
	{
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// constructors
	//
    
	internal NotUnderstood( int _offset, MessageDataHandle _mdh, Object _o) : base( _offset,  _mdh,  _o)
	
	{
	}
    
	//
	// Methods
	//
    public  int getVersion() 
	
	{
		return cursor.getInt( 0);
	}
    
	public  void setVersion(int i) 
	
	{
	cursor.setInt( 0, i);
	}
    
	static NotUnderstood() 
	{
	debug = new DebugObject("NotUnderstood");
	}
}
    
    /// <summary>
    /// Connection grant payload holding server, connection and client numbers plus an optional
    /// client and publisher id pair.
    /// </summary>
    [Implements(new string[] {"com.ibm.disthub2.spi.ServerLogConstants", "com.ibm.disthub2.spi.ServerExceptionConstants"})]
    sealed public class ConnGrant : Payload, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ServerExceptionConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants 
    {
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	public static ConnGrant create( int i1, int i2, int i3, String str1, String str2) 
	{
		if (ConnGrant.debug.debugIt(32)) 
	{
		ConnGrant.debug.debug(-165922073994779L, "create"); 
	}
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// constructors
	//
    
	internal ConnGrant( int _offset, MessageDataHandle _mdh, Object _o) : base( _offset,  _mdh,  _o)
	
	{
	}
    
	//
	// Methods
	//
    public  void setServer(int i) 
	
	{
	cursor.setInt( 35, i);
	}
    
	public  void setConnection(int i) 
	
	{
	cursor.setInt( 36, i);
	}
    
	public  void setClient(int i) 
	
	{
	cursor.setInt( 37, i);
	}
    
	public  void setCPId(String str1, String str2) 
	{
		if (ConnGrant.debug.debugIt(32)) 
	{
		ConnGrant.debug.debug(-165922073994779L, "setCPId"); 
	}
	// Choice 159 set to 1 marks that the id pair is present; the getters return null for any other
	// choice value, so set it before relying on fields 38 and 39.
	this.cursor.setChoice( 159, 1);
	this.cursor.setString( 38, str1);
	this.cursor.setString( 39, str2);
		if (ConnGrant.debug.debugIt(64)) 
	{
		ConnGrant.debug.debug(-142394261359015L, "setCPId");
	}
	}
    
	public  int getServer() 
	
	{
		return cursor.getInt( 35);
	}
    
	public  int getConnection() 
	
	{
		return cursor.getInt( 36);
	}
    
	public  int getClient() 
	
	{
		return cursor.getInt( 37);
	}
    
	// Returns null unless setCPId has selected choice 1, even if field 38 holds data.
	public  String getClientId() 
	{
		if (this.cursor.getChoice( 159) != 1) 
	{
		return null;
		 
	}
		return cursor.getString( 38);
	}
    
	// Same choice 159 check as getClientId, so both ids are either present together or both null.
	public  String getPublisherId() 
	{
		if (this.cursor.getChoice( 159) != 1) 
	{
		return null;
		 
	}
		return cursor.getString( 39);
	}
    
	static ConnGrant() 
	{
	debug = new DebugObject("ConnGrant");
	}
	}
}
