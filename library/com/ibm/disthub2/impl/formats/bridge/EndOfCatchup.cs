/*
 * Keeps a target id at field 89 and a table of pubends at field 90 in a control message body, with
 * each table row holding its long in column 0. Two writers share that table: setPubend replaces it
 * with a single row, and setPubends builds one row per element of an object array. getPubends
 * copies column 0 of every row back into a long array, and toString prints the target id followed
 * by those values.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.client;
namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class EndOfCatchup : ControlMessageBody
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        private static readonly DebugObject debug;


        public void setTargetId(int targetId)
        {
            cursor.setInt(89, targetId);
        }


        public void setPubend(long pubend)
        {
            com.ibm.disthub2.client.MessageBodyHandle[] tableRowHandle1 = new com.ibm.disthub2.client.MessageBodyHandle[1];
			tableRowHandle1[0] = this.cursor.newTableRow(90);
			tableRowHandle1[0].setLong(0, pubend);
			this.cursor.setTable(90, tableRowHandle1);
        }


        public long[] getPubends()
        {
			MessageBodyHandle[] mbh = cursor.getTable(90);
			long[] pe = new long[mbh.Length];
			for (int x = 0; x < mbh.Length; x++)
				pe[x] = mbh[x].getLong(0);
			return pe;
        }


        public int getTargetId()
        {
            return cursor.getInt(89);
        }


        /// <summary>
        /// Only the first count elements are used, so count must not exceed pubends.Length. Each
        /// element must be a boxed java.lang.Long; for any other element Assert.failure is called
        /// before the cast.
        /// </summary>
        public void setPubends(object[] pubends, int count)
        {
            MessageBodyHandle[] mbh = new MessageBodyHandle[count];
			for (int x = 0; x < count; x++)
			{
				mbh[x] = cursor.newTableRow(90);
				if (!(pubends[x] is global::java.lang.Long))
					Assert.failure(
						"Trying to use a non-Long for pubend id");
				mbh[x].setLong(0, ((global::java.lang.Long)pubends[x]).longValue());
			}
			cursor.setTable(90, mbh);
        }


        public override string toString()
        {
            // For target 7 with pubends 3 and 5 this yields "7,(3,5,)", with a comma after every
            // pubend.
            string str = cursor.getInt(89) + ",(";
			long[] pe = getPubends();
			for (int x = 0; x < pe.Length; x++)
				str = str + pe[x] + ",";
			str = str + ")";
			return str;
        }
        
        static EndOfCatchup()
        {
            debug = new DebugObject("EndOfCatchup"); 
        }
        
        internal EndOfCatchup(int type, MessageDataHandle handle, SingleHopControl control) :
            base(type, handle, control)
        {
        }
    } // end of class EndOfCatchup
} // end 'package com.ibm.disthub2.impl.formats.bridge'
