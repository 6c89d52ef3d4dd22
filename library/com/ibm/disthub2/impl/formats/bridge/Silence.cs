/*
 * Exposes a payload held inside a Jgram container as typed fields, read and written through the
 * inherited cursor. Lprefix sits at field 131 and Fprefix at 132. The start and end stamps use 133
 * and 134, a force flag uses 135, and a source cell name pair uses 136 and 137. Each getter reads
 * the same field number its setter writes, so values live in the underlying message rather than in
 * the object.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class Silence : Payload, Envelop.Constants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;

        public long getEndstamp()
        {
            return cursor.getLong(134);
        }


        public long getStartstamp()
        {
            return cursor.getLong(133);
        }


        /// <summary>
        /// The field numbers run opposite to the method order here: Fprefix is 132 and Lprefix is
        /// 131, and each setter below uses the same number as its getter.
        /// </summary>
        public long getFprefix()
        {
            return cursor.getLong(132);
        }


        public long getLprefix()
        {
            return cursor.getLong(131);
        }


        public void setStartstamp(long stamp)
        {
            cursor.setLong(133, stamp);
        }


        public void setEndstamp(long stamp)
        {
            cursor.setLong(134, stamp);
        }


        public void setFprefix(long prefix)
        {
            cursor.setLong(132, prefix);
        }


        public void setLprefix(long prefix)
        {
            cursor.setLong(131, prefix);
        }


        /// <summary>
        /// The flag is stored as a boolean at field 135 and read back by getForce.
        /// </summary>
        public void setForce(bool force)
        {
			bool value = force;
			cursor.setBoolean(135, value);
        }


        public void setSrcCellule(string from, string to)
        {
            cursor.setString(136, from);
            cursor.setString(137, to);
        }


        public string getSrcCellFrom()
        {
            return cursor.getString(136);
        }


        public string getSrcCellTo()
        {
            return cursor.getString(137);
        }


        public bool getForce()
        {
            return cursor.getBoolean(135);
        }
        
        static Silence()
        {
            debug = new DebugObject("Silence");
        }
        
        internal Silence(int type, MessageDataHandle handle, object container) :
            base(type, handle, container)
        {
            // The cast's result is discarded, so the call only serves to reject a container that
            // is not a Jgram.
            global::IKVM.Runtime.ByteCodeHelper.DynamicCast(container, typeof(Silence).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    } // end of class Silence
} // end 'package com.ibm.disthub2.impl.formats.bridge'
