// Stand-in for the Java class library (java.util.zip.ZipOutputStream): members as the converted code calls them.
using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
	// Writes a ZIP archive to a stream: putNextEntry() starts an entry, write() adds its bytes (deflated at the
	// level set), close() or finish() writes the central directory with the archive comment.
	public class ZipOutputStream : java.io.OutputStream
	{
		public const int STORED = ZipEntry.STORED, DEFLATED = ZipEntry.DEFLATED;

		private readonly java.io.OutputStream @out;
		private readonly ZipArchive archive;
		private Stream current;
		private int level = Deflater.DEFAULT_COMPRESSION, method = DEFLATED;
		private bool finished, closed;

		public ZipOutputStream(java.io.OutputStream @out)
		{
			this.@out = @out ?? throw new java.lang.NullPointerException();
			archive = new ZipArchive(new Sink(@out), ZipArchiveMode.Create, true, System.Text.Encoding.UTF8);
		}

		public virtual void setComment(string comment)
		{
			// The limit is checked on characters here, not on encoded bytes as in Java.
			if (comment != null && comment.Length > 0xFFFF) throw new java.lang.IllegalArgumentException("ZIP file comment too long.");
			archive.Comment = comment ?? "";
		}

		public virtual void setLevel(int level)
		{
			if ((level < 0 || level > 9) && level != Deflater.DEFAULT_COMPRESSION) throw new java.lang.IllegalArgumentException("invalid compression level");
			this.level = level;
		}

		public virtual void putNextEntry(ZipEntry e)
		{
			if (finished) throw new ZipException("ZipOutputStream finished");
			closeEntry();
			// A STORED entry without size or CRC is accepted here, whereas Java rejects it.
			int m = e.getMethod() >= 0 ? e.getMethod() : method;
			// Java levels 1 to 9 collapse onto three .NET levels.
			CompressionLevel cl = m == STORED || level == 0 ? CompressionLevel.NoCompression
				: level < 0 ? CompressionLevel.Optimal : level <= 3 ? CompressionLevel.Fastest : level <= 6 ? CompressionLevel.Optimal : CompressionLevel.SmallestSize;
			// A name already written is added again, whereas Java throws a ZipException for a
			// duplicate entry.
			ZipArchiveEntry entry = archive.CreateEntry(e.getName(), cl);
			entry.LastWriteTime = e.getTime() >= 0 ? System.DateTimeOffset.FromUnixTimeMilliseconds(e.getTime()) : System.DateTimeOffset.Now;
			if (e.getComment() != null) entry.Comment = e.getComment();
			current = entry.Open();
		}

		public virtual void closeEntry()
		{
			current?.Dispose();
			current = null;
		}

		public override void write(int b)
		{
			if (current == null) throw new ZipException("no current ZIP entry");
			current.WriteByte((byte)b);
		}

		public override void write(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off > b.Length - len) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return;
			if (current == null) throw new ZipException("no current ZIP entry");
			current.Write(b, off, len);
		}

		public override void flush()
		{
			current?.Flush();
			@out.flush();
		}

		public virtual void finish()
		{
			if (finished) return;
			closeEntry();
			archive.Dispose();
			finished = true;
		}

		public override void close()
		{
			if (closed) return;
			finish();
			@out.close();
			closed = true;
		}

		// The Java output stream as the .NET stream the archive writes to (write-only, not seekable).
		private sealed class Sink : Stream
		{
			private readonly java.io.OutputStream o;
			private long position;
			internal Sink(java.io.OutputStream o) { this.o = o; }
			public override bool CanRead => false;
			public override bool CanSeek => false;
			public override bool CanWrite => true;
			public override long Length => throw new System.NotSupportedException();
			public override long Position { get => position; set => throw new System.NotSupportedException(); }
			public override void Flush() => o.flush();
			public override int Read(byte[] buffer, int offset, int count) => throw new System.NotSupportedException();
			public override long Seek(long offset, SeekOrigin origin) => throw new System.NotSupportedException();
			public override void SetLength(long value) => throw new System.NotSupportedException();

			public override void Write(byte[] buffer, int offset, int count)
			{
				o.write(buffer, offset, count);
				position += count;
			}
		}
	}
}
