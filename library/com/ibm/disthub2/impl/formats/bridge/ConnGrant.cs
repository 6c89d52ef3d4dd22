/*
 * Holds server, connection and client numbers as ints in fields 35 to 37 of the cursor's message.
 * It also holds a pair of client and publisher id strings in fields 38 and 39, which count only
 * while variant 159 is case 1. setCPId writes the variant before the strings, and the id getters
 * return null unless the variant reads 1. Before each trace call, the shared DebugObject is
 * checked against level 32 or 64.
 */
using System;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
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
	// Selecting case 1 is what lets getClientId and getPublisherId return the two strings.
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
    
	public  String getClientId() 
	{
		// Any case other than 1 yields null without reading field 38, whatever that field holds.
		if (this.cursor.getChoice( 159) != 1) 
	{
		return null;
		 
	}
		return cursor.getString( 38);
	}
    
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
	// The static constructor creates debug before any create or setCPId call can test it.
	debug = new DebugObject("ConnGrant");
	}
	}
}
