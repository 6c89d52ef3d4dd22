using System;
namespace com.ibm.disthub2.impl.gd
{
	using Jgram = com.ibm.disthub2.impl.formats.bridge.Jgram;
	using Nack = com.ibm.disthub2.impl.formats.bridge.Nack;
	using MPScratchPad = com.ibm.disthub2.impl.server.MPScratchPad;
	using SSConnection = com.ibm.disthub2.impl.multi.server.SSConnection;

	/// <summary>
	/// The broker-to-broker side of the stream graph: the messages it sends to the neighbouring
	/// cellules and those it takes from them. They travel in Jgrams over the broker connections,
	/// classes of the broker that this client does not hold; as in the message bodies' own create
	/// methods, reaching them reports the class as missing.
	/// </summary>
	public partial class StreamGraph
	{
		/// <summary>
		/// Asks every neighbour for the ticks l1 to l2 when neither the parent stream nor a vouched
		/// stream could (sendNack); s1 and s2 are the path and the cellule the request came for.
		/// </summary>
		private void floodNack(long l1, long l2, bool isCs, bool curiousD, short s1, short s2, MPScratchPad mpsp)
		{
			Nack n = Nack.create();
			n.setStartstamp(l1);
			n.setEndstamp(l2);
			n.setIsCs(isCs);
			n.setCuriousD(curiousD);
			Jgram j = (Jgram) n.getJgram();
		}

		/// <summary>Sends the acknowledged prefix l of this stream to the parent over conn.</summary>
		public virtual void sendAckMsg(object targetClu, long l, object conn)
		{
			SSConnection c = (SSConnection) conn;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>Sends the released prefix l of this stream to the parent over conn.</summary>
		public virtual void sendReleaseReplyMsg(object targetClu, long l, object conn)
		{
			SSConnection c = (SSConnection) conn;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>Whether the broker connection conn to the parent is up.</summary>
		public virtual bool isConnectionUp(object conn)
		{
			SSConnection c = (SSConnection) conn;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.multi.server.SSConnection");
		}

		/// <summary>Sends the prevalue range ki from cellule s1 to cellule s2.</summary>
		public virtual void sendPreValueMsg(KnIncrement ki, short s1, short s2, bool resendFirst, bool force, object mpsp)
		{
			MPScratchPad msp = (MPScratchPad) mpsp;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>A prevalue message j that came in on conn (null: from this broker).</summary>
		public void processPreValueMsg(Jgram j, MPScratchPad mpsp, SSConnection conn)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>An ack-expected message j that came in on conn (null: from this broker).</summary>
		public void processAckExpectedMsg(Jgram j, MPScratchPad mpsp, SSConnection conn)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>A release-expected message j that came in on conn (null: from this broker).</summary>
		public void processReleaseExpectedMsg(Jgram j, MPScratchPad mpsp, SSConnection conn)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>A silence message j that came in on conn (null: from this broker).</summary>
		public void processSilenceMsg(Jgram j, MPScratchPad mpsp, SSConnection conn)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
	}
}
