/*
 * Reads and writes four fields of a control message body through the inherited cursor: an int
 * target id at field 95, and longs at 96, 97 and 98 for the pubend, start stamp and end stamp.
 * Each getter addresses the same field number as its setter, so a value set here is what the
 * matching getter returns from the underlying message, and nothing is cached in the object. Unlike
 * the payload classes in this package, it is built from a SingleHopControl and makes no container
 * type check.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class AppSilence : ControlMessageBody
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;
        
        static AppSilence()
        {
            debug = new DebugObject("AppSilence");
        }
        
        internal AppSilence(int type, MessageDataHandle handle, SingleHopControl control) :
            base(type, handle, control)
        {
        }


        public void setTargetId(int targetId)
        {
            cursor.setInt(95, targetId);
        }


        public void setPubend(long pubend)
        {
            cursor.setLong(96, pubend);
        }


        public void setStartstamp(long stamp)
        {
            cursor.setLong(97, stamp);
        }


        public void setEndstamp(long stamp)
        {
            cursor.setLong(98, stamp);
        }


        public int getTargetId()
        {
            return cursor.getInt(95);
        }


        public long getPubend()
        {
            return cursor.getLong(96);
        }


        public long getStartstamp()
        {
            return cursor.getLong(97);
        }


        public long getEndstamp()
        {
            return cursor.getLong(98);
        }
    } // end of class AppSilence
} // end 'package com.ibm.disthub2.impl.formats.bridge'
