using System;

namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// The base of every node of a parsed selector: Identifier, Literal and Operator. type holds
	/// the node's type code (-6 boolean, -5 string, -4 int, -3 long, -2 float, -1 double,
	/// 0 unknown, 1 numeric, 2 invalid, 3 row, 4 list), numIds the number of identifiers below it,
	/// and uniqueId the id it got when it was interned (0 when not shared).
	/// </summary>
	public abstract class Selector : java.lang.Object
	{
		/// <summary>
		/// The table in which equal subexpressions are shared.
		/// </summary>
		public interface InternTable
		{
			object get(object key);

			object put(object key, object value);

			object remove(object key);

			int getNextUniqueId();
		}

		public int type;
		public int numIds;
		public int uniqueId;
		internal int refCount;

		protected Selector()
		{
		}

		/// <summary>
		/// The number of bytes that encode writes for this node and everything below it.
		/// </summary>
		internal abstract int length();

		/// <summary>
		/// Writes this node at pos and returns the number of bytes written.
		/// </summary>
		internal abstract int encode(byte[] buf, int pos);

		/// <summary>
		/// Reads the node that starts at pos: tag 0 is an identifier, a negative tag a literal,
		/// tag 4 a LIKE operator, and any other tag an operator code.
		/// </summary>
		internal static Selector decodeSubtree(byte[] buf, int pos)
		{
			int tag = (sbyte)buf[pos];
			if (tag == 0)
			{
				return new Identifier(buf, pos);
			}
			if (tag < 0)
			{
				return new Literal(buf, pos);
			}
			if (tag == 4)
			{
				return new LikeOperator(buf, pos);
			}
			return new Operator(buf, pos);
		}

		public virtual bool mayBeBoolean()
		{
			return type == -6 || type == 0;
		}

		public virtual bool mayBeNumeric()
		{
			return (type <= -1 && type >= -4) || type == 1 || type == 0;
		}

		public virtual bool mayBeString()
		{
			return type == -5 || type == 0;
		}

		public virtual bool mayBeList()
		{
			return type == 4 || type == 0;
		}

		/// <summary>
		/// Returns the shared copy of an equal selector from the table, counting one more user of
		/// it, or enters this one with a new unique id.
		/// </summary>
		public virtual Selector intern(Selector.InternTable sit)
		{
			Selector s = (Selector)sit.get(this);
			if (s != null)
			{
				s.refCount++;
				return s;
			}
			this.uniqueId = sit.getNextUniqueId();
			this.refCount = 1;
			sit.put(this, this);
			return this;
		}

		/// <summary>
		/// Counts one user less; the last one takes the selector out of the table.
		/// </summary>
		public virtual void unintern(Selector.InternTable sit)
		{
			this.refCount--;
			if (this.refCount <= 0)
			{
				sit.remove(this);
				this.refCount = 0;
			}
		}

		/// <summary>
		/// Nodes are equal at this level when they have the same type; subclasses compare the
		/// rest.
		/// </summary>
		public override bool equals(object obj)
		{
			return obj is Selector && ((Selector)obj).type == this.type;
		}

		public override int hashCode()
		{
			return this.type;
		}
	}
}
