using System;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.formats.bridge
{
    ///
    /// A Client-to-Router control message that requests that the Router remove
    /// a subscription previously established by a SubscribeReq control message.
    ///
    public sealed class UnsubscribeReq : ControlMessageBody
    {

	private const String copyright =
	    "Licensed Material - Property of IBM \n" +
	    "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + 
	    "US Government Users Restricted Rights - Use, duplication or disclosure \n" +
	    "restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// These are the cursor field indexes for the id, mode and durable name. SUBSC_CHOICE decides
	/// whether mode and name are present.
	/// </summary>
	private const int ID = 60;
	private const int MODE = 61;
	private const int NAME = 62;
	private const int SUBSC_CHOICE = 170;
	private const int SUBSC_NOT_SELECTED = 0;

	private static DebugObject debug = new DebugObject("UnsubscribeReq");

	///
	/// Constructor for UnsubscribeReq control messages.
	///
	internal UnsubscribeReq(int fc, MessageDataHandle mdh, SingleHopControl x) : base(fc, mdh, x) {}

        ///
        /// Constructor to adapt old style subscribe id's to new style way of doing things.
        ///
        private UnsubscribeReq(SubscribeId subId) : this(-1, null, null)
        {
            // The body shares the SubscribeId's normal message, and topicCompatible sends the id
            // accessors to that object.
            msg = new SingleHopControl(this, subId.getNormalMessage());
            topicCompatible = subId;
        }

	/// 
	/// Factory method for creating control message bodies of this type.
	/// 
	public static ControlMessageBody create(String s)  
        { 
	    if (s == null) {
	        throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
	    }
	    SubscribeId sr = SubscribeId.create(s);
	    return new UnsubscribeReq(sr); 
	} 

	/// 
	/// Gets the id of this UnsubscribeReq.
	/// @return a unique id for this UnsubscribeReq.
	/// 
	public int getId()  
	{ 
            // A wrapped SubscribeId owns the id, so reads and writes go to it and never to the
            // cursor.
            if (this.topicCompatible != null)
            {
                return ((SubscribeId)topicCompatible).getId();
            }
	    return this.cursor.getInt(ID);
	} 

	/// 
	/// Sets the id of this UnsubscribeReq.
	/// @param i id of this UnsubscribeReq.
	/// 
	public void setId(int i)  
	{ 
            if (this.topicCompatible != null)
            {
                ((SubscribeId)topicCompatible).setId(i);
            } else {
	        this.cursor.setInt(ID,i); 
	    }
	}

	/// 
	/// Gets the mode of this UnsubscribeReq.
	/// @return mode of this UnsubscribeReq.
	/// 
	public int getMode()  
	{ 
            // A return of -1 means there is no mode. Either the body wraps a SubscribeId, which
            // has no mode, or the subscription choice is not selected.
            if (this.topicCompatible != null)
            {
                return -1;
            }
            if (this.cursor.getChoice(SUBSC_CHOICE) == SUBSC_NOT_SELECTED)
            {
                return -1;
            }
	    return this.cursor.getInt(MODE);
	} 

	/// 
	/// Gets the durable subscription name of this UnsubscribeReq.
	/// @return durabale subscription name.
	/// 
	public String getName()  
	{ 
            // A null return means there is no durable name, under the same two conditions that
            // make getMode return -1.
            if (this.topicCompatible != null)
            {
                return null;
            }
            if (this.cursor.getChoice(SUBSC_CHOICE) == SUBSC_NOT_SELECTED)
            {
                return null;
            }
	    return this.cursor.getString(NAME);
	} 

    }
}
