/*
 * Exposes a payload held inside a Jgram container as typed fields: a long release prefix at field
 * 117, a source cell name pair at 118 and 119, and a destination pair at 120 and 121. Every
 * accessor goes straight through the inherited cursor, so values live in the underlying message
 * and not in this object. Each cellule setter writes both names of its pair in one call, while the
 * getters read them one at a time.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed class ReleaseReply : Payload, Envelop.Constants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;

        public long getReleasePrefix()
        {
            return cursor.getLong(117);
        }


        public void setReleasePrefix(long prefix)
        {
            cursor.setLong(117, prefix);
        }


        /// <summary>
        /// The first argument goes to field 118 and the second to 119, which getSrcCellFrom and
        /// getSrcCellTo read back respectively.
        /// </summary>
        public void setSrcCellule(string from, string to)
        {
            cursor.setString(118, from);
            cursor.setString(119, to);
        }


        public void setDstCellule(string from, string to)
        {
            cursor.setString(120, from);
            cursor.setString(121, to);
        }


        public string getSrcCellFrom()
        {
            return cursor.getString(118);
        }


        public string getSrcCellTo()
        {
            return cursor.getString(119);
        }


        public string getDstCellFrom()
        {
            return cursor.getString(120);
        }


        public string getDstCellTo()
        {
            return cursor.getString(121);
        }
        
        static ReleaseReply()
        {
            debug = new DebugObject("ReleaseReply");
        }
        
        internal ReleaseReply(int type, MessageDataHandle handle, object container) :
            base(type, handle, container)
        {
            // The cast's result is discarded, so the call only serves to reject a container that
            // is not a Jgram.
            global::IKVM.Runtime.ByteCodeHelper.DynamicCast(container, typeof(ReleaseReply).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    } // end of class ReleaseReply
} // end 'package com.ibm.disthub2.impl.formats.bridge'
