/*
 * Exposes a payload held inside a Jgram container as typed fields: a long prefix at field 112, a
 * source cell name pair at 113 and 114, and a destination pair at 115 and 116. Every accessor
 * reads or writes straight through the inherited cursor, so values live in the underlying message
 * and the object keeps no copy. A cellule setter writes both names of its pair in one call, while
 * the getters read each name separately.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed class Ack : Payload, Envelop.Constants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;

        public long getAckPrefix()
        {
            return cursor.getLong(112);
        }


        public void setAckPrefix(long prefix)
        {
            cursor.setLong(112, prefix);
        }


        /// <summary>
        /// The first argument goes to field 113 and the second to 114, which getSrcCellFrom and
        /// getSrcCellTo read back respectively.
        /// </summary>
        public void setSrcCellule(string from, string to)
        {
            cursor.setString(113, from);
            cursor.setString(114, to);
        }


        public void setDstCellule(string from, string to)
        {
            cursor.setString(115, from);
            cursor.setString(116, to);
        }


        public string getSrcCellFrom()
        {
            return cursor.getString(113);
        }


        public string getSrcCellTo()
        {
            return cursor.getString(114);
        }


        public string getDstCellFrom()
        {
            return cursor.getString(115);
        }


        public string getDstCellTo()
        {
            return cursor.getString(116);
        }
        
        static Ack()
        {
            debug = new DebugObject("Ack");
        }
        
        internal Ack(int type, MessageDataHandle handle, object container) :
            base(type, handle, container)
        {
            // The cast's result is discarded, so the call only serves to reject a container that
            // is not a Jgram, and it runs after the base constructor has already stored it.
            global::IKVM.Runtime.ByteCodeHelper.DynamicCast(container, typeof(Ack).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    } // end of class Ack
} // end 'package com.ibm.disthub2.impl.formats.bridge'
