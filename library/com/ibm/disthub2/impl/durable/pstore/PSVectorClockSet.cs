/*
 * Keeps vector clock tic values in one SQL table, whose name the caller supplies, through a
 * JDBC-style Connection. Each row is keyed by a subscriber string (subid_bytes) and a long
 * pubend_id, and holds a long clock_tic. The main constructor prepares every statement once
 * against that table name. Each method then binds its parameters to one of these shared
 * statements, runs it, and turns any SQLException into an IOException. The other methods read,
 * upsert, test, delete or list rows, and purge drops the whole table.
 */
using System;
namespace com.ibm.disthub2.impl.durable.pstore
{
	using java.io;
	using java.sql;
	using java.util;
	using java.lang;
	using System = global::System;
	using com.ibm.disthub2.spi;
	using ServerLogConstants = com.ibm.disthub2.spi.ServerLogConstants;
	using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
	using LogConstants = com.ibm.disthub2.spi.LogConstants;
	using BuildConstants = com.ibm.disthub2.spi.BuildConstants;
	using ServerExceptionConstants = com.ibm.disthub2.spi.ServerExceptionConstants;
	using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;

	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	public class PSVectorClockSet:java.lang.Object, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants, ServerExceptionConstants, ClientExceptionConstants, ExceptionConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void de() { }
		
		private const string copyright = "Licensed Material - Property of Example Corp \n5648-C63 (c) Copyright Example Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Example Corp.";
		/// <summary>
		/// One logger is shared by all instances and created in the static constructor. Every log
		/// call below checks debugIt(16) first, so message strings are built only when that level
		/// is on.
		/// </summary>
		private static DebugObject debug;

		/// <summary>
		/// The table name is joined straight into each SQL text rather than bound as a parameter,
		/// so it must be a usable table identifier.
		/// </summary>
		internal string myname;
		internal Connection conn;
		
		/// <summary>
		/// This plain statement is used only by purge, to drop the table.
		/// </summary>
		internal Statement s;
		/// <summary>
		/// The constructor prepares these statements once and the methods reuse them, rebinding
		/// every parameter on each call before executing.
		/// </summary>
		internal PreparedStatement pstmt_get, pstmt_get_sub, pstmt_get_pub, pstmt_update, pstmt_insert, pstmt_delete, pstmt_delete_sub, pstmt_is, pstmt_is_sub, pstmt_all, pstmt_all_sub;
		
		static PSVectorClockSet()
		{
			debug = new DebugObject("PersistentStoreManager");
		}
		
		/// <summary>
		/// Prepares all statements for table str on connection c. Any SQLException during
		/// preparation is logged and rethrown as an IOException.
		/// </summary>
		public PSVectorClockSet(string str, Connection c):base()
		{
			
			myname="";
			s=null;
			pstmt_get=null;
			pstmt_get_sub=null;
			pstmt_get_pub=null;
			pstmt_update=null;
			pstmt_insert=null;
			pstmt_delete=null;
			pstmt_delete_sub=null;
			pstmt_is=null;
			pstmt_is_sub=null;
			pstmt_all=null;
			pstmt_all_sub=null;
			myname=str;
			conn = c;
			
			try
			{
				s=conn.createStatement();
				pstmt_get=conn.prepareStatement("SELECT clock_tic "+" FROM "+myname+" WHERE subid_bytes = ? AND pubend_id = ?");
				pstmt_get_sub=conn.prepareStatement("SELECT DISTINCT subid_bytes "+" FROM "+myname+" ORDER BY subid_bytes ASC");
				pstmt_get_pub=conn.prepareStatement("SELECT pubend_id "+" FROM "+myname+" WHERE subid_bytes = ?");
				pstmt_update=conn.prepareStatement("UPDATE "+myname+" SET clock_tic = ? "+"WHERE subid_bytes = ? AND pubend_id = ?");
				// The statement inserts by column position, so it relies on the table's column
				// order being subid_bytes, pubend_id, clock_tic, which matches the positions set()
				// binds.
				pstmt_insert=conn.prepareStatement("insert into "+myname+" values ( ?, ?, ?)");
				pstmt_delete=conn.prepareStatement("DELETE FROM "+myname+" WHERE subid_bytes = ? AND pubend_id = ?");
				pstmt_delete_sub=conn.prepareStatement("DELETE FROM "+myname+" WHERE subid_bytes = ?");
				// The SQL text is the same as pstmt_get's, but this statement is used only to test
				// whether a row exists.
				pstmt_is=conn.prepareStatement("SELECT clock_tic "+" FROM "+myname+" WHERE subid_bytes = ? AND pubend_id = ?");
				pstmt_is_sub=conn.prepareStatement("SELECT clock_tic "+" FROM "+myname+" WHERE subid_bytes = ?");
				pstmt_all_sub=conn.prepareStatement("SELECT * FROM "+myname+" WHERE subid_bytes = ?");
				pstmt_all=conn.prepareStatement("SELECT * FROM "+myname);
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException("PSVectorClockSet can not generate statements "+e);
			}
			System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Builds an instance with an empty name, no connection and every statement null, and only
		/// logs that it was made. The query methods need statements from the other constructor.
		/// </summary>
		public PSVectorClockSet():base()
		{
			
			myname="";
			s=null;
			pstmt_get=null;
			pstmt_get_sub=null;
			pstmt_get_pub=null;
			pstmt_update=null;
			pstmt_insert=null;
			pstmt_delete=null;
			pstmt_delete_sub=null;
			pstmt_is=null;
			pstmt_is_sub=null;
			pstmt_all=null;
			pstmt_all_sub=null;
			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "PSVectorClockSet", "dummy vector allocated");
			System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Closes the prepared statements when the object is finalized. An SQLException is only
		/// logged and not rethrown, so finalization does not fail.
		/// </summary>
		public override void  finalize()
		{
			
			try
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "closing statements...");
				pstmt_get.close();
				pstmt_get_sub.close();
				pstmt_get_pub.close();
				pstmt_insert.close();
				pstmt_update.close();
				pstmt_delete.close();
				pstmt_delete_sub.close();
				pstmt_all.close();
				pstmt_is.close();
				pstmt_is_sub.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
			}
		}
		
		/// <summary>
		/// Returns true if the subscriber has at least one row. Only the first row of the result is
		/// checked.
		/// </summary>
		public virtual bool @is(string str)
		{
			
			ResultSet rs;
			int rows;
			try
			{
				pstmt_is_sub.setString(1, str);
				rs = pstmt_is_sub.executeQuery();
				if (rs.next())
				{
					rows = 1;
				}
				else
				{
					rows = 0;
				}
				rs.close();
			}
			catch(SQLException e)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return (rows == 1)?true:false;
		}
		
		/// <summary>
		/// Removes every row for the subscriber. It returns true if the update count is above zero,
		/// so 3 rows removed gives true and 0 gives false.
		/// </summary>
		public virtual bool delete(string str)
		{
			
			int rows = 0;
			
			try
			{
				pstmt_delete_sub.setString(1, str);
				if ((pstmt_delete_sub.executeUpdate()) > 0)
				{
					rows = 1;
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "PSVectorClockSet", "deleted s ok");
				}
				else
				{
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "PSVectorClockSet", "delete s unsuccesful");
				}
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return (rows == 0)?false:true;
		}
		
		/// <summary>
		/// Collects the subscriber's pubend ids as boxed Long values, in the order the database
		/// returns them. The Vector is empty when the subscriber has no rows.
		/// </summary>
		public virtual Vector getPubendIds(string str)
		{
			
			Vector v = new Vector();
			ResultSet rs;
			long pubend_id;
			try
			{
				pstmt_get_pub.setString(1, str);
				rs = pstmt_get_pub.executeQuery();
				while (rs.next())
				{
					pubend_id = rs.getLong("pubend_id");
					v.addElement(new Long(pubend_id));
				}
				rs.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return v;
		}

		/// <summary> Returns all subend ids.</summary>
		public virtual Vector getSubIds()
		{
			
			// The query uses DISTINCT and ascending order, so each subscriber string appears once
			// however many pubend rows it has.
			Vector v = new Vector();
			ResultSet rs;
			string subid_bytes;
			try
			{
				rs = pstmt_get_sub.executeQuery();
				
				while (rs.next())
				{
					subid_bytes = rs.getString("subid_bytes");
					v.addElement(subid_bytes);
				}
				rs.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return v;
		}
		
		/// <summary>
		/// Binds the pair, then reads clock_tic from the first row of the result.
		/// </summary>
		public virtual long get(string str, long l)
		{
			
			ResultSet rs;
			long tic = 0;
			
			try
			{
				pstmt_get.setString(1, str);
				pstmt_get.setLong(2, l);
				
				rs = pstmt_get.executeQuery();
				
				rs.next();
				tic = rs.getLong("clock_tic");
				
				rs.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return tic;
		}
		
		/// <summary>
		/// Acts as an upsert. It tries an UPDATE first and inserts only when the update count is
		/// not exactly 1. For example, set("a", 7, 42) with no ("a", 7) row gets count 0 from the
		/// update and then inserts ("a", 7, 42).
		/// </summary>
		public virtual void  set(string str, long l1, long l2)
		{
			
			try
			{
				// In the UPDATE, the new tic is parameter 1 and the key fields come after it. This
				// is the reverse of the insert's positional order.
				pstmt_update.setLong(1, l2);
				pstmt_update.setString(2, str);
				pstmt_update.setLong(3, l1);
				if (pstmt_update.executeUpdate() == 1)
				{
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "PSVectorClockSet", "Set-Update complete");
				}
				else
				{
					try
					{
						// Positions follow the table columns: 1 is the subscriber, 2 the pubend id
						// and 3 the tic.
						pstmt_insert.setLong(3, l2);
						pstmt_insert.setString(1, str);
						pstmt_insert.setLong(2, l1);
						pstmt_insert.executeUpdate();
						if (debug.debugIt(16))
							debug.debug(-153415734321212L, "PSVectorClockSet", "Set-Inserted data");
					}
					catch(SQLException e)
					{
						// This handles a failed insert. The IOException it throws is not an
						// SQLException, so the outer catch does not wrap it a second time.
						if (debug.debugIt(16))
							debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
						throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
					}
				}
			}
			catch(SQLException e)
			{
				// This handles a failed UPDATE before any insert is tried.
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
		}
		
		/// <summary>
		/// Deletes the one (subscriber, pubend) row. It returns true only when the update count is
		/// exactly 1.
		/// </summary>
		public virtual bool delete(string str, long l)
		{
			
			int rows = 0;
			
			try
			{
				pstmt_delete.setString(1, str);
				pstmt_delete.setLong(2, l);
				
				if (pstmt_delete.executeUpdate() == 1)
				{
					rows = 1;
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "PSVectorClockSet", "deleted ok");
				}
				else
				{
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "PSVectorClockSet", "delete unsuccesful");
				}
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return (rows == 0)?false:true;
		}
		
		/// <summary>
		/// Drops the whole table, then closes s. The prepared statements are left open and still
		/// refer to the dropped table.
		/// </summary>
		public virtual void  purge()
		{
			
			try
			{
				s.execute("drop table "+myname);
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "Dropped table "+myname);
				s.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
		}
		
		/// <summary>
		/// Returns true if a row exists for the exact (subscriber, pubend) pair.
		/// </summary>
		public virtual bool @is(string str, long l)
		{
			
			ResultSet rs;
			int rows;
			try
			{
				pstmt_is.setString(1, str);
				pstmt_is.setLong(2, l);
				
				rs = pstmt_is.executeQuery();
				
				if (rs.next())
				{
					rows = 1;
				}
				else
				{
					rows = 0;
				}
				rs.close();
			}
			catch(SQLException e)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return (rows == 1)?true:false;
		}
		
		/// <summary>
		/// Flattens every row into three elements in a row: the subscriber string, the pubend id as
		/// a Long and the tic as a Long. Two rows yield six elements, so readers step by 3.
		/// </summary>
		public virtual Vector getAll()
		{
			
			Vector v = new Vector();
			ResultSet rs;
			string subid_bytes;
			long pubend_id;
			long clock_tic;
			try
			{
				rs = pstmt_all.executeQuery();
				
				while (rs.next())
				{
					subid_bytes = rs.getString("subid_bytes");
					pubend_id = rs.getLong("pubend_id");
					clock_tic = rs.getLong("clock_tic");
					
					v.addElement(subid_bytes);
					v.addElement(new Long(pubend_id));
					v.addElement(new Long(clock_tic));
				}
				
				rs.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return v;
		}
		
		/// <summary>
		/// Flattens the subscriber's rows into pubend and tic pairs, both boxed as Long. Three rows
		/// yield six elements, so readers step by 2.
		/// </summary>
		public virtual Vector getAll(string str)
		{
			
			Vector v = new Vector();
			ResultSet rs;
			long pubend_id;
			long clock_tic;
			try
			{
				pstmt_all_sub.setString(1, str);
				rs = pstmt_all_sub.executeQuery();
				
				while (rs.next())
				{
					pubend_id = rs.getLong("pubend_id");
					clock_tic = rs.getLong("clock_tic");
					
					v.addElement(new Long(pubend_id));
					v.addElement(new Long(clock_tic));
				}
				
				rs.close();
			}
			catch(SQLException e)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "PSVectorClockSet", "sql error "+e);
				throw new IOException(ExceptionBuilder.buildReasonString(1233237508, new object[]{e}));
			}
			return v;
		}
	}
}
