/*
 * Reads and writes one int status field of a ControlMessageBody through the inherited cursor at
 * key 64. The constructor passes its offset, MessageDataHandle and SingleHopControl unchanged to
 * the base class.
 */
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    /// <summary>
    /// The attribute records the Envelop constants interface by name, and the class implements it.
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
		// Uses the same key as setStatus, so after setStatus(3) this returns 3 on that instance.
		return cursor.getInt( 64);
	}
    
	public  void setStatus(int i) 
	
	{
	cursor.setInt( 64, i);
	}
    
	static PublishReply() 
	{
	// Runs once, before first use of the class, to create the shared debug object.
	debug = new DebugObject("PublishReply");
	}
}
}
