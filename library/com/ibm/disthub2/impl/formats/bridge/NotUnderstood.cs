/*
 * Payload that holds one int, a version, in field 0 of the cursor's message. getVersion and
 * setVersion read and write that field directly, and the static constructor sets up the type's
 * DebugObject.
 */
using System;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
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
}
