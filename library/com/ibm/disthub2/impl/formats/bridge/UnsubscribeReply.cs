/*
 * Stores and reads one int status on an unsubscribe reply control message, guarded by a choice
 * field in the inherited cursor.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	using System.Runtime.CompilerServices;

	public sealed class UnsubscribeReply : ControlMessageBody
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		static UnsubscribeReply() {
			ControlMessageBody.jq();
			debug = new com.ibm.disthub2.impl.client.DebugObject("UnsubscribeReply");
		}
		
		public static void  kx()
		{}
		
		internal UnsubscribeReply(int id, com.ibm.disthub2.impl.formats.MessageDataHandle msgdata, SingleHopControl msg) : base(id, msgdata, msg)
		{
		}
		
		public void  setStatus(int i)
		{
			// Selects the present choice first so that getStatus will read the status.
			cursor.setChoice(171, 1);
			cursor.setInt(63, i);
		}
		
		public int getStatus()
		{
			// Returns 0 when no status was ever set, so an explicit status of 0 reads the same as
			// none.
			if (cursor.getChoice(171) == 0)
			{
				return 0;
			}
			return cursor.getInt(63);
		}
	}
}
