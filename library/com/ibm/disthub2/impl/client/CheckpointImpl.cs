/*
 * Converts a subscription checkpoint (topic, selector and vector clock) and its increment form
 * (vector clock only) to and from byte arrays. Each create reads what the matching toByteArray
 * writes, in the same order: a UTF type tag, then any strings, then the clock's own encoding. A
 * wrong tag or any read error becomes an IOException carrying the same reason string. update folds
 * an increment into a checkpoint by passing each stamp pair of the increment's clock to the
 * checkpoint's clock.
 */
namespace com.ibm.disthub2.impl.client
{
	using System;

	public class CheckpointImpl : com.ibm.disthub2.client.Checkpoint
	{
		internal string topic = null;
		internal string selector = null;
		internal com.ibm.disthub2.impl.util.VectorClock vc;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {5, 103, 103, 135, 109, 182, 103, 136, 103, 136, 159, 7, 97})]
		public static com.ibm.disthub2.client.Checkpoint create(byte[] barr)
		{
			try
			{
				java.io.ByteArrayInputStream bais = new java.io.ByteArrayInputStream(barr);
				java.io.DataInputStream dis = new java.io.DataInputStream(bais);
				string ctype = dis.readUTF();
				// The tag must be the first value toByteArray writes. Increment bytes start with
				// "incCT" and are rejected here.
				if (!ctype.Equals("gCT"))
				{
					string msg1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(338437231, null);
					throw new java.io.IOException(msg1);
				}
				string t = dis.readUTF();
				// toByteArray writes "" for a null selector, so a round trip turns a null selector
				// into an empty string.
				string s = dis.readUTF();
				com.ibm.disthub2.impl.util.VectorClock vc = new com.ibm.disthub2.impl.util.VectorClock();
				// The clock is read last because toByteArray writes it after both strings.
				vc.read(dis);
				return new CheckpointImpl(t, s, vc);
			}
			catch (System.Exception)
			{
				// This catch also catches the tag-mismatch IOException thrown above. Every
				// failure, including a null array or truncated data, therefore reaches the caller
				// as one IOException with the same reason.
				string msg2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(338437231, null);
				throw new java.io.IOException(msg2);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {27, 232, 29, 103, 103, 231, 98, 103, 103, 103})]
		protected internal CheckpointImpl(string str1, string str2, com.ibm.disthub2.impl.util.VectorClock vc)
		{
			topic = str1;
			selector = str2;
			this.vc = vc;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {39, 102, 135, 107, 108, 104, 141, 140, 140, 103, 144, 161})]
		public override byte[] toByteArray()
		{
			try
			{
				java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
				java.io.DataOutputStream dos = new java.io.DataOutputStream(baos);
				dos.writeUTF("gCT");
				// Unlike the selector, the topic gets no substitute for null.
				dos.writeUTF(topic);
				if (selector == null)
				{
					dos.writeUTF("");
				}
				else
				{
					dos.writeUTF(selector);
				}
				vc.write(dos);
				return baos.toByteArray();
			}
			catch (java.io.IOException)
			{
			}
			// This is reached only when an IOException was caught, so callers can get null instead
			// of bytes.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {106, 103, 108, 104, 108, 159, 5})]
		public override void update(com.ibm.disthub2.client.Checkpoint.Increment ci)
		{
			// The cast requires an IncrementImpl, such as one from IncrementImpl.create. Any other
			// Increment implementation throws here.
			CheckpointImpl.IncrementImpl inc = (CheckpointImpl.IncrementImpl) ci;
			java.util.Enumeration e = inc.incVC.allElements();
			while (e.hasMoreElements())
			{
				com.ibm.disthub2.impl.util.StampPair pr = (com.ibm.disthub2.impl.util.StampPair) e.nextElement();
				// Each pid is boxed as a Long key. Entries in vc whose pids do not appear in the
				// increment are not touched by this loop.
				vc.set(new java.lang.Long(pr.pid), pr.stamp);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(166)]
		public override string toString()
		{
			// Null fields print as the text "null" instead of failing.
			return "topic=" + (topic ?? "null") + ",selector=" + (selector ?? "null") + "," + vc.toString();
		}

		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("CheckpointImpl.java")]
		public class IncrementImpl : com.ibm.disthub2.client.Checkpoint.Increment
		{
			/// <summary>
			/// Holds only the clock stamps that update copies into a full checkpoint.
			/// </summary>
			internal com.ibm.disthub2.impl.util.VectorClock incVC;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {67, 103, 135, 103, 109, 118, 102, 103, 159, 3, 97})]
			public static com.ibm.disthub2.client.Checkpoint.Increment create(byte[] barr)
			{
				try
				{
					java.io.ByteArrayInputStream bais = new java.io.ByteArrayInputStream(barr);
					java.io.DataInputStream dis = new java.io.DataInputStream(bais);
					string ctype = dis.readUTF();
					// The distinct tag keeps full checkpoint bytes from being read as an
					// increment.
					if (!ctype.Equals("incCT"))
					{
						string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(338437231, null);
						throw new java.io.IOException(msg);
					}
					com.ibm.disthub2.impl.util.VectorClock cvc = new com.ibm.disthub2.impl.util.VectorClock();
					cvc.read(dis);
					return new CheckpointImpl.IncrementImpl(cvc);
				}
				catch (System.Exception)
				{
					// As in CheckpointImpl.create, the tag mismatch and all read errors come out
					// as one IOException.
					string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(338437231, null);
					throw new java.io.IOException(msg);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {98, 104, 103})]
			protected internal IncrementImpl(com.ibm.disthub2.impl.util.VectorClock vc)
			{
				incVC = vc;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {84, 102, 103, 107, 140, 103, 144, 161})]
			public override byte[] toByteArray()
			{
				try
				{
					java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
					java.io.DataOutputStream dos = new java.io.DataOutputStream(baos);
					dos.writeUTF("incCT");
					// The increment layout is just the tag followed by the clock, with no topic or
					// selector.
					incVC.write(dos);
					return baos.toByteArray();
				}
				catch (java.io.IOException)
				{
				}
				return null;
			}
		}
	}
}
