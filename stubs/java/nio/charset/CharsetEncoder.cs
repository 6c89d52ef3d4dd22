// Stand-in for the Java class library (java.nio.charset.CharsetEncoder): chars to bytes through a System.Text.Encoder, with Java's error actions.
namespace java.nio.charset
{
	public class CharsetEncoder : java.lang.Object
	{
		private readonly Charset cs;
		private CodingErrorAction unmappableAction = CodingErrorAction.REPORT;
		private byte[] replacementBytes;
		private System.Text.Encoder encoder;

		internal CharsetEncoder(Charset cs)
		{
			this.cs = cs;
			replacementBytes = cs.encoding.GetBytes("?");
		}

		private System.Text.Encoder Encoder()
		{
			if (encoder != null) return encoder;
			var enc = (System.Text.Encoding)cs.encoding.Clone();
			// Lone surrogates go through this same fallback, so malformed input follows the
			// unmappable action here, whereas Java keeps a separate malformed-input action.
			enc.EncoderFallback = unmappableAction == CodingErrorAction.REPORT ? new System.Text.EncoderExceptionFallback()
				: new System.Text.EncoderReplacementFallback(unmappableAction == CodingErrorAction.REPLACE ? cs.encoding.GetString(replacementBytes) : "");
			return encoder = enc.GetEncoder();
		}

		public CoderResult encode(java.nio.CharBuffer @in, java.nio.ByteBuffer @out, bool endOfInput)
		{
			var e = Encoder();
			int inPos = @in.position(), inRem = @in.remaining();
			int outPos = @out.position(), outRem = @out.remaining();
			if (@out.isReadOnly()) throw new java.nio.ReadOnlyBufferException();
			try
			{
				if (inRem > 0 && outRem == 0) return CoderResult.OVERFLOW;
				e.Convert(@in.hb, @in.offset + inPos, inRem, @out.hb, @out.offset + outPos, outRem, endOfInput, out int used, out int made, out bool completed);
				@in.position(inPos + used);
				@out.position(outPos + made);
				return used < inRem || !completed && endOfInput ? CoderResult.OVERFLOW : CoderResult.UNDERFLOW;
			}
			catch (System.ArgumentException ex) when (!(ex is System.Text.EncoderFallbackException))
			{
				return CoderResult.OVERFLOW;
			}
			catch (System.Text.EncoderFallbackException)
			{
				e.Reset();
				int made = 0;
				var tmp = new byte[16];
				for (int i = 0; i < inRem; i++)
				{
					try
					{
						int n = e.GetBytes(@in.hb, @in.offset + inPos + i, 1, tmp, 0, endOfInput && i == inRem - 1);
						if (made + n > outRem)
						{
							e.Reset();
							@in.position(inPos + i);
							@out.position(outPos + made);
							return CoderResult.OVERFLOW;
						}
						System.Array.Copy(tmp, 0, @out.hb, @out.offset + outPos + made, n);
						made += n;
					}
					catch (System.Text.EncoderFallbackException ex)
					{
						int bad = ex.CharUnknownLow != '\0' ? 2 : 1;
						e.Reset();
						@in.position(inPos + i + 1 - bad);
						@out.position(outPos + made);
						return System.Char.IsSurrogate(ex.CharUnknown) && ex.CharUnknownLow == '\0' ? CoderResult.malformedForLength(1) : CoderResult.unmappableForLength(bad);
					}
				}
				@in.position(inPos + inRem);
				@out.position(outPos + made);
				return CoderResult.UNDERFLOW;
			}
		}
	}
}
