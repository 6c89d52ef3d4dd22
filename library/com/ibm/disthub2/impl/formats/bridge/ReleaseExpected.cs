/*
 * Exposes a payload held inside a Jgram container with a long stamp at field 141 and a source cell
 * name pair at fields 142 and 143. Values pass straight through the inherited cursor, so a setter
 * writes into the underlying message and the matching getter reads it back. setSrcCellule writes
 * both names in one call. The debug object is created once per class, in the static constructor.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed class ReleaseExpected : Payload, Envelop.Constants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;

        public long getStamp()
        {
            return cursor.getLong(141);
        }


        public void setStamp(long stamp)
        {
            cursor.setLong(141, stamp);
        }


        public void setSrcCellule(string from, string to)
        {
            cursor.setString(142, from);
            cursor.setString(143, to);
        }


        public string getSrcCellFrom()
        {
            return cursor.getString(142);
        }


        public string getSrcCellTo()
        {
            return cursor.getString(143);
        }
        
        static ReleaseExpected()
        {
            debug = new DebugObject("Release");
        }
        
        internal ReleaseExpected(int type, MessageDataHandle handle, object container) :
            base(type, handle, container)
        {
            // The cast's result is discarded, so the call only serves to reject a container that
            // is not a Jgram.
            global::IKVM.Runtime.ByteCodeHelper.DynamicCast(container, typeof(ReleaseExpected).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    } // end of class ReleaseExpected
} // end 'package com.ibm.disthub2.impl.formats.bridge'
