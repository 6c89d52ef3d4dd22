/*
 * Gives typed access to two int fields of a Payload that lives in a MessageDataHandle. Each getter
 * and its setter go through the inherited cursor with the same fixed key, so a value written by a
 * setter is what its getter reads back.
 */
using System;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    sealed public class ConnFail : Payload 
    {
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	/// <summary>
	/// Shared by every instance; it is assigned once, in the static constructor.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	
	
	public static ConnFail create() 
	{
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// constructors
	//
    
	internal ConnFail( int _offset, MessageDataHandle _mdh, Object _o) : base( _offset,  _mdh,  _o)
	
	{
	}
    
	//
	// Methods
	//
    public  int getCode() 
	
	{
		// Keys 40 and 41 are fixed. A changed key must also be changed in the matching setter, or
		// reads will miss writes.
		return cursor.getInt( 40);
	}
    
	public  void setCode(int i) 
	
	{
	cursor.setInt( 40, i);
	}
    
	public  int getVersion() 
	
	{
		return cursor.getInt( 41);
	}
    
	public  void setVersion(int i) 
	
	{
	cursor.setInt( 41, i);
	}
    
	static ConnFail() 
	{
	debug = new DebugObject("ConnFail");
	}
}
}
