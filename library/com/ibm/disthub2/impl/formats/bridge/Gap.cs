/*
 * Control body that records a target id as an int, plus three longs: a pubend and the start and
 * end stamps of a range, in fields 91 to 94 of the cursor's message. Each setter writes, and its
 * matching getter reads, the same field number directly, so changing one number means changing
 * both.
 */
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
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
	// debug is built once for the type, before any instance is used.
	debug = new DebugObject("Gap");
	}
	}
}
