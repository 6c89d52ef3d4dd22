/*
 * Reads and writes two fields of a Payload through the inherited cursor: a byte code at key 44 and
 * a string subject at key 45. The internal constructor binds an instance to an offset in a
 * MessageDataHandle by handing its arguments to the base class.
 */
using System;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    sealed public class QopUpdate : Payload 
    {
    private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. "
            + "\nUS Government Users Restricted Rights - Use, duplication or disclosure "
            + "\nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] 
		private static DebugObject debug;
    
	
	
	public static QopUpdate create( String str, byte b) 
	{
throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	}
	//
	// constructors
	//
    
	internal QopUpdate( int _offset, MessageDataHandle _mdh, Object _o) : base( _offset,  _mdh,  _o)
	
	{
	}
    
	//
	// Methods
	//
    public  void setSubject(String str) 
	
	{
	cursor.setString( 45, str);
	}
    
	public  void setQopCode(byte b) 
	{
	// Widening the byte to int and casting it back leaves the same value, so 200 is stored as 200.
	int i = b;
	cursor.setByte( 44, (byte)i);
	}
    
	public  String getSubject() 
	
	{
		return cursor.getString( 45);
	}
    
	public  byte getQopCode() 
	
	{
		// Reads key 44, the key that setQopCode writes.
		return cursor.getByte(44);
	}
    
	static QopUpdate() 
	{
	// Runs once, before first use of the class, to create the debug object that all instances
	// share.
	debug = new DebugObject("QopUpdate");
	}
}
}
