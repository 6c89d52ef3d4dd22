// Stand-in for the Java class library (java.nio.charset.CharsetDecoder): bytes to chars through a System.Text.Decoder, with Java's error actions.
namespace java.nio.charset
{
	public class CharsetDecoder : java.lang.Object
	{
		private readonly Charset cs;
		private CodingErrorAction malformedAction = CodingErrorAction.REPORT;
		private CodingErrorAction unmappableAction = CodingErrorAction.REPORT;
		private string replacementChars = "\uFFFD";
		private System.Text.Decoder decoder;

		internal CharsetDecoder(Charset cs) { this.cs = cs; }

		public Charset charset() => cs;

		public CharsetDecoder onUnmappableCharacter(CodingErrorAction action)
		{
			unmappableAction = action ?? throw new java.lang.IllegalArgumentException("Null action");
			decoder = null;
			return this;
		}

		public CharsetDecoder onMalformedInput(CodingErrorAction action)
		{
			malformedAction = action ?? throw new java.lang.IllegalArgumentException("Null action");
			decoder = null;
			return this;
		}

		public CharsetDecoder replaceWith(string newReplacement)
		{
			// Java also throws IllegalArgumentException when the replacement is longer than the
			// charset's maximum chars per byte; this stub checks only for null or empty.
			if (string.IsNullOrEmpty(newReplacement)) throw new java.lang.IllegalArgumentException("Empty replacement");
			replacementChars = newReplacement;
			decoder = null;
			return this;
		}

		public CharsetDecoder reset()
		{
			decoder?.Reset();
			return this;
		}

		private System.Text.Decoder Decoder()
		{
			if (decoder != null) return decoder;
			// .NET does not tell malformed from unmappable input: single-byte code pages can only have unmappable bytes.
			var action = cs.encoding.IsSingleByte ? unmappableAction : malformedAction;
			var enc = (System.Text.Encoding)cs.encoding.Clone();
			enc.DecoderFallback = action == CodingErrorAction.REPORT ? new System.Text.DecoderExceptionFallback()
				: new System.Text.DecoderReplacementFallback(action == CodingErrorAction.REPLACE ? replacementChars : "");
			return decoder = enc.GetDecoder();
		}

		public CoderResult decode(java.nio.ByteBuffer @in, java.nio.CharBuffer @out, bool endOfInput)
		{
			var d = Decoder();
			int inPos = @in.position(), inRem = @in.remaining();
			int outPos = @out.position(), outRem = @out.remaining();
			if (@out.isReadOnly()) throw new java.nio.ReadOnlyBufferException();
			try
			{
				if (inRem > 0 && outRem == 0) return CoderResult.OVERFLOW;
				d.Convert(@in.hb, @in.offset + inPos, inRem, @out.hb, @out.offset + outPos, outRem, endOfInput, out int used, out int made, out bool completed);
				@in.position(inPos + used);
				@out.position(outPos + made);
				return used < inRem || !completed && endOfInput ? CoderResult.OVERFLOW : CoderResult.UNDERFLOW;
			}
			catch (System.ArgumentException ex) when (!(ex is System.Text.DecoderFallbackException))
			{
				return CoderResult.OVERFLOW;
			}
			catch (System.Text.DecoderFallbackException)
			{
				// Redo byte by byte to find where the bad sequence starts.
				d.Reset();
				int made = 0;
				for (int i = 0; i < inRem; i++)
				{
					try
					{
						var tmp = new char[8];
						int n = d.GetChars(@in.hb, @in.offset + inPos + i, 1, tmp, 0, endOfInput && i == inRem - 1);
						if (made + n > outRem)
						{
							d.Reset();
							@in.position(inPos + i);
							@out.position(outPos + made);
							return CoderResult.OVERFLOW;
						}
						System.Array.Copy(tmp, 0, @out.hb, @out.offset + outPos + made, n);
						made += n;
					}
					catch (System.Text.DecoderFallbackException e)
					{
						int bad = System.Math.Max(1, e.BytesUnknown?.Length ?? 1);
						d.Reset();
						@in.position(inPos + i + 1 - bad);
						@out.position(outPos + made);
						return cs.encoding.IsSingleByte ? CoderResult.unmappableForLength(bad) : CoderResult.malformedForLength(bad);
					}
				}
				@in.position(inPos + inRem);
				@out.position(outPos + made);
				return CoderResult.UNDERFLOW;
			}
		}

		public java.nio.CharBuffer decode(java.nio.ByteBuffer @in)
		{
			reset();
			// Java's decode(ByteBuffer) enlarges its buffer and retries on OVERFLOW; this stub
			// allocates once, and since OVERFLOW is not an error, it returns whatever fitted.
			var @out = java.nio.CharBuffer.allocate(cs.encoding.GetMaxCharCount(System.Math.Max(1, @in.remaining())));
			var cr = decode(@in, @out, true);
			if (cr.isError()) cr.throwException();
			@out.flip();
			return @out;
		}
	}
}
