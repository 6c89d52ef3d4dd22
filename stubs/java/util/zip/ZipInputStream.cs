// Stand-in for the Java class library (java.util.zip.ZipInputStream): members as the converted code calls them.
using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
	// Reads the entries of a ZIP archive from a stream one after another: getNextEntry() positions at the next
	// entry, read() returns its uncompressed bytes. The archive is read from the underlying stream at the first call.
	public class ZipInputStream : java.io.InputStream
	{
		private java.io.InputStream @in;
		private ZipArchive archive;
		private int next;
		private Stream current;
		private bool closed;

		public ZipInputStream(java.io.InputStream @in)
		{
			this.@in = @in ?? throw new java.lang.NullPointerException("in is null");
		}

		private void Open()
		{
			if (closed) throw new java.io.IOException("Stream closed");
			if (archive != null) return;
			var buf = new MemoryStream();
			byte[] b = new byte[8192];
			int n;
			while ((n = @in.read(b, 0, b.Length)) > 0) buf.Write(b, 0, n);
			buf.Position = 0;
			try { archive = new ZipArchive(buf, ZipArchiveMode.Read); }
			catch (InvalidDataException e) { throw new java.io.IOException(e.Message); }
		}

		public virtual ZipEntry getNextEntry()
		{
			Open();
			closeEntry();
			if (next >= archive.Entries.Count) return null;
			ZipArchiveEntry e = archive.Entries[next++];
			var z = new ZipEntry(e.FullName);
			z.setTime(e.LastWriteTime.ToUnixTimeMilliseconds());
			z.setSize(e.Length);
			z.setCompressedSize(e.CompressedLength);
			z.setCrc(e.Crc32);
			z.setComment(e.Comment);
			current = e.Open();
			return z;
		}

		public virtual void closeEntry()
		{
			current?.Dispose();
			current = null;
		}

		public override int read()
		{
			byte[] b = new byte[1];
			return read(b, 0, 1) <= 0 ? -1 : b[0];
		}

		public override int read(byte[] b, int off, int len)
		{
			if (closed) throw new java.io.IOException("Stream closed");
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			if (current == null) return -1;
			int total = 0;
			while (total < len)
			{
				int n;
				try { n = current.Read(b, off + total, len - total); }
				catch (InvalidDataException e) { throw new ZipException(e.Message); }
				if (n <= 0) break;
				total += n;
			}
			return total == 0 ? -1 : total;
		}

		public override int available() => current == null ? 0 : 1;

		public override void close()
		{
			if (closed) return;
			closeEntry();
			archive?.Dispose();
			@in.close();
			closed = true;
		}
	}
}
