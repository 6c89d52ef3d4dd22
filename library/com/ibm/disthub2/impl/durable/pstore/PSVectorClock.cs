/*
 * Keeps clock tick values in a SQL table through a JDBC connection, one row per pubend_id holding
 * its clock_tic. The constructor checks the table name and then prepares all of its statements
 * once on the given connection. insert, get, set, delete, is and getAll reuse those prepared
 * statements, and purge drops the whole table through the plain statement. SQL failures reach
 * callers as IOException, and most methods also log the SQL error when debug level 16 is enabled.
 * The parameterless constructor builds an instance with no connection or statements, and finalize
 * closes the statements.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.common;
using com.ibm.disthub2.spi;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.sql;
using java.util;

namespace com.ibm.disthub2.impl.durable.pstore
{
	[Implements(new string[]
	{
		"com.ibm.disthub2.spi.ServerLogConstants",
		"com.ibm.disthub2.spi.ServerExceptionConstants"
	})]
	public class PSVectorClock : java.lang.Object, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants, ServerExceptionConstants, ClientExceptionConstants, ExceptionConstants
	{
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;
		
		// Table name that is spliced directly into every SQL text, including the drop in purge.
		internal string myname = "";
		
		internal Connection conn;
		
		// Unprepared statement, used only by purge to run the drop, because the table name cannot
		// be bound as a parameter.
		internal Statement s = null;
		
		internal PreparedStatement pstmt_get = null;
		
		internal PreparedStatement pstmt_update = null;
		
		internal PreparedStatement pstmt_insert = null;
		
		internal PreparedStatement pstmt_delete = null;
		
		// Holds the same SELECT text as pstmt_get, but @is only checks whether a row comes back
		// and does not read it.
		internal PreparedStatement pstmt_is = null;
		
		internal PreparedStatement pstmt_all = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dd()
		{
		}
		
		// Allows a name only if it is non-empty, does not start with a digit, and has only
		// letters, digits, '_' or '.'. For example, "clock_tbl" and "sch.tbl" pass, while "1tbl",
		// "a b" and "t;x" fail. char.IsLetterOrDigit also accepts non-ASCII letters.
		private static bool isSafeTableName(string name)
		{
			if (name == null || name.Length == 0 || char.IsDigit(name[0]))
			{
				return false;
			}
			foreach (char ch in name)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '.')
				{
					return false;
				}
			}
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			17, 232, 52, 139, 103, 103, 103, 103, 103, 103, 
			231, 69, 103, 135, 145, 191, 27, 191, 27, 191, 
			27, 191, 27, 191, 27, 255, 35, 73, 229, 58, 
			97, 110, 191, 24, 159, 17
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public PSVectorClock(string str, Connection c)
		{
			this.myname = "";
			this.s = null;
			this.pstmt_get = null;
			this.pstmt_update = null;
			this.pstmt_insert = null;
			this.pstmt_delete = null;
			this.pstmt_is = null;
			this.pstmt_all = null;
			// Both the name and the connection are stored before validation, but a rejected name
			// throws before any statement is prepared.
			this.myname = str;
			this.conn = c;
			if (!PSVectorClock.isSafeTableName(str))
			{
				throw new IOException("PSVectorClock can not generate statements: invalid table name");
			}
			try
			{
				// All statements are prepared against the same connection, so they share its
				// transaction and lifetime.
				this.s = this.conn.createStatement();
				this.pstmt_get = this.conn.prepareStatement(new StringBuffer().append("SELECT clock_tic FROM ").append(this.myname).append(" WHERE pubend_id = ?").ToString());
				this.pstmt_update = this.conn.prepareStatement(new StringBuffer().append("UPDATE ").append(this.myname).append(" SET clock_tic = ? WHERE pubend_id = ?").ToString());
				// No column list is given, so the first parameter fills the table's first column.
				// set binds pubend_id at position 1, so the code expects pubend_id to be the first
				// column and clock_tic the second.
				this.pstmt_insert = this.conn.prepareStatement(new StringBuffer().append("insert into ").append(this.myname).append(" values ( ?, ?)").ToString());
				this.pstmt_delete = this.conn.prepareStatement(new StringBuffer().append("DELETE FROM ").append(this.myname).append(" WHERE pubend_id = ?").ToString());
				this.pstmt_is = this.conn.prepareStatement(new StringBuffer().append("SELECT clock_tic FROM ").append(this.myname).append(" WHERE pubend_id = ?").ToString());
				this.pstmt_all = this.conn.prepareStatement(new StringBuffer().append("SELECT * FROM ").append(this.myname).toString());
			}
			catch (SQLException ex)
			{
				// Any prepare failure turns into an IOException carrying the SQL error text, so
				// the constructor never returns with only some statements prepared.
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = new StringBuffer().append("PSVectorClock can not generate statements ").append(Throwable.instancehelper_toString(e)).ToString();
				IOException ex2 = new IOException(message);
				GC.KeepAlive(this);
				throw ex2;
			}
			GC.KeepAlive(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51, 232, 18, 139, 103, 103, 103, 103, 103, 103, 
			231, 103, 110, 157
		})]
		public PSVectorClock()
		{
			// This constructor sets no connection and no table name, so the statement fields stay
			// null and only the debug trace runs.
			this.myname = "";
			this.s = null;
			this.pstmt_get = null;
			this.pstmt_update = null;
			this.pstmt_insert = null;
			this.pstmt_delete = null;
			this.pstmt_is = null;
			this.pstmt_all = null;
			if (PSVectorClock.debug.debugIt(16))
			{
				PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", "dummy vector allocated");
			}
			GC.KeepAlive(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			61, 110, 157, 107, 107, 107, 107, 107, 107, 253, 
			71, 226, 60, 97, 110, 191, 24
		})]
		public override void finalize()
		{
			try
			{
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", "closing statements...");
				}
				// The statements are closed in a fixed order inside one try block, so an
				// SQLException from one close skips the closes after it. That error is logged and
				// not rethrown.
				this.s.close();
				this.pstmt_get.close();
				this.pstmt_update.close();
				this.pstmt_insert.close();
				this.pstmt_delete.close();
				this.pstmt_all.close();
				this.pstmt_is.close();
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			87, 109, 109, 108, 110, 255, 74, 69, 226, 61, 
			97, 191, 0
		})]
		public virtual void insert(long l1, long l2)
		{
			try
			{
				// l1 is the pubend_id and l2 is the clock_tic, in the table's column order. A
				// duplicate key or any other SQL error comes back as IOException built from reason
				// code 1233237508.
				this.pstmt_insert.setLong(1, l1);
				this.pstmt_insert.setLong(2, l2);
				this.pstmt_insert.executeUpdate();
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock.insert", new StringBuffer().append("insert into ").append(this.myname).append(" ok:").append(l1).append(",").append(l2).ToString());
				}
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			102, 163, 109, 108, 103, 140, 248, 74, 226, 58, 
			97, 110, 159, 24, 255, 0, 69
		})]
		public virtual long get(long l)
		{
			try
			{
				this.pstmt_get.setLong(1, l);
				ResultSet resultset = this.pstmt_get.executeQuery();
				// The return value of next() is not checked, so the method reads clock_tic from
				// the first row it assumes is present.
				resultset.next();
				long result = resultset.getLong("clock_tic");
				resultset.close();
				return result;
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 66, 109, 141, 110, 113, 255, 0, 70, 109, 
			109, 108, 110, 255, 13, 74, 253, 58, 97, 110, 
			159, 24, 255, 12, 78, 226, 58, 97, 110, 159, 
			24, 255, 0, 69
		})]
		public virtual void set(long l1, long l2)
		{
			try
			{
				// In the UPDATE text the new tick comes first and the key second, so here l2 is
				// bound to position 1 and l1 to position 2. This is the reverse of the argument
				// order.
				this.pstmt_update.setLong(1, l2);
				this.pstmt_update.setLong(2, l1);
				// This is an upsert. If exactly one row was updated, the value is already stored.
				// If no row matched (or more than one did), the code falls through to an insert of
				// (l1, l2). For example, set(7, 42) on a table without id 7 updates 0 rows and
				// then inserts (7, 42).
				if (this.pstmt_update.executeUpdate() == 1)
				{
					if (PSVectorClock.debug.debugIt(16))
					{
						PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", "Set-Update complete");
					}
				}
				else
				{
					try
					{
						// The insert parameters are bound by position, pubend_id at 1 and
						// clock_tic at 2, so the order of these two calls does not matter.
						this.pstmt_insert.setLong(2, l2);
						this.pstmt_insert.setLong(1, l1);
						this.pstmt_insert.executeUpdate();
						if (PSVectorClock.debug.debugIt(16))
						{
							PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", "Set-Inserted data");
						}
					}
					catch (SQLException ex)
					{
						// The inner handler wraps an insert failure as IOException, so the outer
						// handler only catches errors raised by the update itself.
						SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
						if (PSVectorClock.debug.debugIt(16))
						{
							PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
						}
						string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
						{
							e
						});
						throw new IOException(message);
					}
				}
			}
			catch (SQLException ex2)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 109, 162, 141, 142, 130, 113, 255, 42, 69, 
			110, 255, 58, 75, 226, 57, 97, 110, 159, 24, 
			223, 0
		})]
		public virtual bool delete(long l)
		{
			// result stays 0 unless the delete affects exactly one row, so a missing id returns
			// false instead of throwing.
			int result = 0;
			try
			{
				this.pstmt_delete.setLong(1, l);
				if (this.pstmt_delete.executeUpdate() == 1)
				{
					result = 1;
					if (PSVectorClock.debug.debugIt(16))
					{
						PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("deleted from ").append(this.myname).append(" ok:").append(l).ToString());
					}
				}
				else if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("delete from ").append(this.myname).append(" unsuccesful:").append(l).ToString());
				}
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
			return result != 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 143, 127, 12, 110, 159, 24, 253, 73, 226, 
			58, 97, 110, 159, 24, 191, 0
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void purge()
		{
			try
			{
				// The table name is concatenated into the DDL, which is why the constructor
				// validates it. After a successful drop, s is closed, so a second purge on the
				// same instance would be using a closed statement.
				this.s.execute(new StringBuffer().append("drop table ").append(this.myname).toString());
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("Dropped table ").append(this.myname).toString());
				}
				this.s.close();
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 160, 162, 131, 109, 108, 108, 98, 248, 70, 
			226, 61, 97, 223, 0
		})]
		public virtual bool @is(long l)
		{
			int result;
			try
			{
				this.pstmt_is.setLong(1, l);
				ResultSet resultset = this.pstmt_is.executeQuery();
				// The answer depends only on whether the query returns at least one row. The
				// clock_tic value is never read.
				if (resultset.next())
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				resultset.close();
			}
			catch (SQLException ex)
			{
				// Unlike the other methods, this one rethrows without writing a debug trace.
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
			return result != 0;
		}
		
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 181, 134, 140, 136, 108, 140, 108, 206, 250, 
			73, 226, 57, 98, 110, 159, 25, 255, 1, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Vector getAll()
		{
			// Builds a flat vector with two Long entries per row, pubend_id followed by clock_tic.
			// Rows (5,10) and (7,3) give [5, 10, 7, 3], so callers read it in pairs. An empty
			// table gives an empty vector.
			Vector vector = new Vector();
			try
			{
				ResultSet resultset = this.pstmt_all.executeQuery();
				while (true)
				{
					if (!resultset.next())
					{
						break;
					}
					// Columns are read by name, so this does not depend on the table's column
					// order, unlike the positional insert.
					long l = resultset.getLong("pubend_id");
					long l2 = resultset.getLong("clock_tic");
					vector.addElement(new Long(l));
					vector.addElement(new Long(l2));
				}
				resultset.close();
			}
			catch (SQLException ex)
			{
				SQLException e = ByteCodeHelper.MapException<SQLException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (PSVectorClock.debug.debugIt(16))
				{
					PSVectorClock.debug.debug(-153415734321212L, "PSVectorClock", new StringBuffer().append("sql error ").append(Throwable.instancehelper_toString(e)).ToString());
				}
				string message = ExceptionBuilder.buildReasonString(1233237508, new object[]
				{
					e
				});
				throw new IOException(message);
			}
			return vector;
		}
		
		[LineNumberTable(54)]
		static PSVectorClock()
		{
			// The debug channel is named for the persistent store manager rather than this class,
			// so this class's traces share that channel's level settings.
			PSVectorClock.debug = new DebugObject("PersistentStoreManager");
		}
	}
}
