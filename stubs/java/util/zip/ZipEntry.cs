// Stand-in for the Java class library (java.util.zip.ZipEntry): members as the converted code calls them.
namespace java.util.zip
{
	public class ZipEntry : java.lang.Object, java.lang.Cloneable.__Interface
	{
		public const int STORED = 0, DEFLATED = 8;

		private readonly string name;
		private long time = -1, size = -1, csize = -1, crc = -1;
		private int method = -1;
		private string comment;
		private byte[] extra;

		public ZipEntry(string name)
		{
			if (name == null) throw new java.lang.NullPointerException("name");
			if (name.Length > 0xFFFF) throw new java.lang.IllegalArgumentException("entry name too long");
			this.name = name;
		}

		public ZipEntry(ZipEntry e) : this(e.name)
		{
			time = e.time; size = e.size; csize = e.csize; crc = e.crc; method = e.method; comment = e.comment; extra = e.extra;
		}

		public virtual string getName() => name;
		public virtual long getTime() => time;
		public virtual void setTime(long time) { this.time = time; }
		public virtual void setSize(long size) { if (size < 0) throw new java.lang.IllegalArgumentException("invalid entry size"); this.size = size; }
		public virtual void setCompressedSize(long csize) { this.csize = csize; }
		/// <summary>
		/// Any value is kept here, whereas Java rejects a CRC outside 0 to 0xFFFFFFFF.
		/// </summary>
		public virtual void setCrc(long crc) { this.crc = crc; }
		public virtual int getMethod() => method;
		public virtual string getComment() => comment;
		public virtual void setComment(string comment) { this.comment = comment; }

		public override string toString() => name;
		public override int hashCode() => name.GetHashCode();
		/// <summary>
		/// The copy shares the extra array, whereas Java's clone copies it.
		/// </summary>
		public override object clone() => new ZipEntry(this);
	}
}
