/*
 * Control body that carries a table of multicast topics in field 103, one row per topic, laid out
 * as Envelop.Constants lists. setMulticastTopics stores the array and at once rebuilds the whole
 * table. The IPv6 flag must therefore be set by setIpv6Connection before that call, because the
 * group address of each row is chosen while the table is built.
 */
using IKVM.Attributes;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.multicast;
namespace com.ibm.disthub2.impl.formats.bridge
{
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
    
	private void rebuildP() 
	
	{
		MessageBodyHandle[] arr = new MessageBodyHandle[this.multicastTopics == null ? 0 : this.multicastTopics.Length];
		// Rows are built only when the first element is non-null; otherwise the table is set to an
		// array of the same length whose entries stay null.
		if (this.multicastTopics != null && this.multicastTopics.Length != 0 && this.multicastTopics[0] != null) 
		{
			for (int i = 0; i < arr.Length; i++) 
			{
			arr[i]=cursor.newTableRow( 103);
			arr[i].setString(1, multicastTopics[i].partitionLabel);
			arr[i].setString(0, multicastTopics[i].topic);
			// The IPv6 group address is used only on an IPv6 connection and only when the topic
			// has one; otherwise the IPv4 address fills field 2.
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
			arr[i].setByte(5, multicastTopics[i].qop);
			arr[i].setByteArray(6, multicastTopics[i].getKey());
			arr[i].setLong(7, multicastTopics[i].timeStamp);
			}
		}
		// Each call replaces the whole table in the message.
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
}
