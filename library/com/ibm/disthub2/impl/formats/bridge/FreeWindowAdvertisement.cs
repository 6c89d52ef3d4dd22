using System;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Router-to-Client control message that is periodically sent by the Router 
    /// to update the start and available range in the router system cache.  The 
    /// client uses these values when reconnecting to the router.
    ///
    public sealed class FreeWindowAdvertisement : ControlMessageBody
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// These are the cursor field indexes for the cache start and the count available from that
	/// start.
	/// </summary>
	private const int STARTOFCACHE = 99;
	private const int AVAILABLEINCACHE = 100;

	private static DebugObject debug = new DebugObject("FreeWindowAdvertisement");

	///
	/// Constructor for FreeWindowAdvertisement control messages.
	///
	internal FreeWindowAdvertisement(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

	/// 
	/// Sets the start of cache in this FreeWindowAdvertisement.
	/// @param l start of cache.
	/// 
	public void setStart(long l)  
	{ 
	    this.cursor.setLong(STARTOFCACHE,l); 
	}

	/// 
	/// Sets the number available in cache in this FreeWindowAdvertisement.
	/// @param number available in cache.
	/// 
	public void setNumAvailable(long l)  
	{ 
	    this.cursor.setLong(AVAILABLEINCACHE,l); 
	}

	/// 
	/// Factory method for creating control message bodies of this type.
	/// 
	public static FreeWindowAdvertisement create()  
        { 
	    throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	} 

	/// 
	/// Gets the start of cache in this FreeWindowAdvertisement.
	/// @return start of cache.
	/// 
	public long getStart()  
	{ 
	    return this.cursor.getLong(STARTOFCACHE);
	} 

	/// 
	/// Gets the number available in cache.
	/// @return number available in cache.
	/// 
	public long getNumAvailable()  
	{ 
	    return this.cursor.getLong(AVAILABLEINCACHE);
	} 


       ///  
	/// Prepares a printable String form for the object.
	///  
        public override String toString()  
	{ 
	    // The result is printed as (start,available). For example, a start of 100 with 50
	    // available gives "(100,50)".
	    String s = "(";
	    s += cursor.getLong(STARTOFCACHE) + ",";
	    s += cursor.getLong(AVAILABLEINCACHE) + ")";
	    return s;
	}


    }
}
