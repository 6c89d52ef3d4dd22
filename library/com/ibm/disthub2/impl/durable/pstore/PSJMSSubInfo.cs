/*
 * Keeps durable subscription records in one relational table, reached through a JDBC-style
 * connection and keyed by client id plus subscription name. The constructor prepares one statement
 * per operation up front, using the table name set by the parameterless constructor. Each later
 * method only binds parameters and runs its statement. Lookups either fill a given
 * SubscriptionInfo or build new ones from the topic, selector and reconnId columns, while insert,
 * delete and purge change the table. Every SQLException is rethrown as an IOException, so callers
 * handle a single exception type.
 */
using System;

namespace com.ibm.disthub2.impl.durable.pstore
{
	public class PSJMSSubInfo : global::System.Object, global::com.ibm.disthub2.spi.ServerLogConstants, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ServerExceptionConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void dj() { }
		
		/// <summary>
		/// Debug output is gated by debugIt with a level before each debug call, so message strings
		/// are only built when that level is enabled.
		/// </summary>
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;
		/// <summary>
		/// Table name spliced into every SQL string; it must be set before the statements are
		/// prepared.
		/// </summary>
		internal global::System.String myname;
		/// <summary>
		/// Used to prepare the statements and, in purge, to create a plain statement.
		/// </summary>
		internal global::java.sql.Connection conn;
		
		/// <summary>
		/// These prepared statements are created once and reused by every call on this instance.
		/// Calls therefore share them, and parameters bound by one call stay in place until another
		/// call overwrites them.
		/// </summary>
		private global::java.sql.PreparedStatement get_pstmt;
		private global::java.sql.PreparedStatement insert_pstmt;
		private global::java.sql.PreparedStatement delete_pstmt;
		private global::java.sql.PreparedStatement is_pstmt;
		private global::java.sql.PreparedStatement getAll_pstmt;
		private global::java.sql.PreparedStatement dump_pstmt;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public PSJMSSubInfo(global::java.sql.Connection c) : this()
		{
			// The chained this() has already run, so myname is "JMSSubInfo" when the SQL strings
			// below are built; without it the table name would concatenate as null.
			conn = c;
			
			try
			{
				get_pstmt = conn.prepareStatement("SELECT * FROM " + myname +
												  " WHERE clientId = ? AND subscriptionName = ?");
				// Values are bound by position with no column list, so the table's columns must be
				// in the order clientId, subscriptionName, topic, selector, reconnId.
				insert_pstmt = conn.prepareStatement("insert into " + myname + " values (?, ?, ?, ?, ?)");
				delete_pstmt = conn.prepareStatement("DELETE FROM " + myname + " WHERE clientId = ? AND subscriptionName = ?");
				is_pstmt = conn.prepareStatement("SELECT clientId " +
												 " FROM " + myname +
												 " WHERE clientId = ? AND subscriptionName = ?");
				// getAll and dump run the same query, each through its own statement.
				getAll_pstmt = conn.prepareStatement("SELECT * FROM " + myname);
				dump_pstmt = conn.prepareStatement("SELECT * FROM " + myname);
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (global::com.ibm.disthub2.impl.client.Logger.logIt(36081044581347445L))
						global::com.ibm.disthub2.impl.client.Logger.log(36081044581347445L, "PSJMSSubInfo.constructor", e);
					if (debug.debugIt(2))
						debug.debug( -175584356845707L, "PSJMSSubInfo.constructor", "creating prepared statements:" + debug.debugX(e));
					
					// If any statement fails to prepare, construction ends with this IOException
					// wrapping the SQL error.
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PSJMSSubInfo()
		{
			// Only the table name is set here; an instance built this way has no connection or
			// statements for the query methods to use.
			myname = "JMSSubInfo";
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual bool get(SubscriptionInfo si)
		{
			// Fills si in place from the first matching row only. If no row matches, si keeps its
			// previous topic, selector and reconnId and the method returns false.
			bool found = false;
			
			try
			{
				get_pstmt.setString(1, si.clientId);
				get_pstmt.setString(2, si.subscriptionName);
				global::java.sql.ResultSet rs = get_pstmt.executeQuery();
				if (rs.next())
				{
					si.topic = rs.getString("topic");
					si.selector = rs.getString("selector");
					si.reconnId = rs.getString("reconnId");
					found = true;
				}
				rs.close();
				return found;
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual void  insert(SubscriptionInfo si)
		{
			try
			{
				insert_pstmt.setString(1, si.clientId);
				insert_pstmt.setString(2, si.subscriptionName);
				insert_pstmt.setString(3, si.topic);
				insert_pstmt.setString(4, si.selector);
				insert_pstmt.setString(5, si.reconnId);
				// executeUpdate returns the affected row count. Anything other than 1 is raised as
				// an SQLException, which the catch below prints and wraps exactly like a driver
				// error.
				if (insert_pstmt.executeUpdate() != 1)
				{
					throw new global::java.sql.SQLException("insert error:" + si.clientId + "," + si.subscriptionName + "," + si.topic);
				}
				
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "PSJMSSubInfo", "Inserted data");
				}
			}
			catch (global::java.sql.SQLException e)
			{
				{
					// The stack trace is printed before the debug-level check, so insert failures
					// reach standard error at any debug setting.
					e.printStackTrace();
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual bool  delete(SubscriptionInfo si)
		{
			int ct = 0;
			
			try
			{
				delete_pstmt.setString(1, si.clientId);
				delete_pstmt.setString(2, si.subscriptionName);
				// Success means exactly one row removed. For example, a client id and subscription
				// name pair with no row gives a count of 0 and returns false without an exception.
				if (delete_pstmt.executeUpdate() == 1)
				{
					ct = 1;
					
					if (debug.debugIt(16))
					{
						debug.debug(-153415734321212L, "PSJMSSubInfo", "deleted ok");
					}
				}
				else
				{
					
					if (debug.debugIt(16))
					{
						debug.debug(-153415734321212L, "PSJMSSubInfo", "delete unsuccesful");
					}
				}
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
			return ct != 0;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual void  purge()
		{
			
			try
			{
				global::java.sql.Statement s = conn.createStatement();
				// Removes the whole table, not just its rows. The prepared statements held by this
				// instance still name it, so they refer to a table that no longer exists until it
				// is created again.
				s.execute("drop table " + myname);
				
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "PSJMSSubInfo", "Dropped table " + myname);
				}
				s.close();
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual bool  @is(SubscriptionInfo si)
		{
			int ct = 0;
			
			try
			{
				// Existence check that selects only clientId; any returned row makes the result
				// true. Unlike the other methods, its catch block writes no debug output.
				is_pstmt.setString(1, si.clientId);
				is_pstmt.setString(2, si.subscriptionName);
				global::java.sql.ResultSet rs = is_pstmt.executeQuery();
				if (rs.next())
				{
					ct = 1;
				}
				rs.close();
			}
			catch (global::java.sql.SQLException e)
			{
				{
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
			return ct != 0;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual global::java.util.Vector  getAll()
		{
			global::java.util.Vector al = new global::java.util.Vector();
			
			try
			{
				global::java.sql.ResultSet rs = getAll_pstmt.executeQuery();
				while (rs.next())
				{
					// A fresh SubscriptionInfo per row keeps each Vector entry independent. An
					// empty table yields an empty Vector.
					SubscriptionInfo si = new SubscriptionInfo();
					si.clientId = rs.getString("clientId");
					si.subscriptionName = rs.getString("subscriptionName");
					si.topic = rs.getString("topic");
					si.selector = rs.getString("selector");
					si.reconnId = rs.getString("reconnId");
					al.addElement(si);
				}
				rs.close();
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
			return al;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {
			"java.io.IOException"})]
		public virtual global::java.util.Vector  dump()
		{
			global::java.util.Vector al = new global::java.util.Vector();
			// A single SubscriptionInfo is reused for every row, since only its ToString text plus
			// a newline is stored.
			SubscriptionInfo si = new SubscriptionInfo();
			
			try
			{
				global::java.sql.ResultSet rs = dump_pstmt.executeQuery();
				while (rs.next())
				{
					si.clientId = rs.getString("clientId");
					si.subscriptionName = rs.getString("subscriptionName");
					si.topic = rs.getString("topic");
					si.selector = rs.getString("selector");
					si.reconnId = rs.getString("reconnId");
					al.addElement(si.ToString() + "\n");
				}
				rs.close();
			}
			catch (global::java.sql.SQLException e)
			{
				{
					if (debug.debugIt(16))
						debug.debug( -153415734321212L, "PSJMSSubInfo", "sql error " + e.toString());
					
					throw new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new global::System.Object[]{e}));
				}
			}
			return al;
		}
		
		static PSJMSSubInfo()
		{
			// Created once on first use of the class, before any instance method can call debugIt.
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("PersistentStoreManager");
		}
	}
}
