/*
 * Exposes a payload held inside a Jgram container as typed fields that can only be read here:
 * Lprefix at field 107's neighbour 106, Fprefix at 107, start and end stamps at 108 and 109, and a
 * source cell name pair at 110 and 111. Each getter reads straight through the inherited cursor,
 * so it returns whatever the underlying message holds.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed class PreValue : Payload, Envelop.Constants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        public long getEndstamp()
        {
            return cursor.getLong(109);
        }


        public long getStartstamp()
        {
            return cursor.getLong(108);
        }


        public string getSrcCellFrom()
        {
            return cursor.getString(110);
        }


        public string getSrcCellTo()
        {
            return cursor.getString(111);
        }


        public long getFprefix()
        {
            return cursor.getLong(107);
        }


        public long getLprefix()
        {
            return cursor.getLong(106);
        }
        
        internal PreValue(int type, MessageDataHandle handle, object container) :
            base(type, handle, container)
        {
            // The cast's result is discarded, so the call only serves to reject a container that
            // is not a Jgram.
            global::IKVM.Runtime.ByteCodeHelper.DynamicCast(container, typeof(PreValue).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    } // end of class PreValue
} // end 'package com.ibm.disthub2.impl.formats.bridge'
