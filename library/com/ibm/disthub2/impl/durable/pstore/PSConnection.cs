/*
 * Opens one JDBC connection for a persistent store and hands out table wrappers that all work
 * through it. The constructor joins protocol and database into the connection URL, optionally
 * applies an isolation level, and turns auto-commit off, so nothing is saved until commit is
 * called. The touch methods look up a table object by name in a single cache and create it on
 * first use, so each name maps to one wrapper bound to this connection. SQL errors are caught and
 * rethrown as IOException.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
namespace com.ibm.disthub2.impl.durable.pstore{
	
	[Implements(new String[] {"com.ibm.disthub2.spi.ServerLogConstants", "com.ibm.disthub2.spi.ServerExceptionConstants"})]
	public class PSConnection : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ServerExceptionConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[ModifiersAttribute(Modifiers.Private|Modifiers.Static|Modifiers.Final)]
		private static DebugObject debug;
		// Prefix of the JDBC URL; with protocol "jdbc:sub:" and database "store" the URL becomes
		// "jdbc:sub:store".
		internal System.String protocol;
		internal System.String database;
		// Shared by every wrapper that the touch methods create, so commit and rollback on this
		// object cover changes made through all of them.
		internal java.sql.Connection conn;
		
		// One cache for all four wrapper types, keyed by table name. A name already stored with
		// one type cannot be fetched as another type.
		private FastHashtable psRcs;
		
		[SpecialName]
		private static ikvm.@internal.CallerID callerID;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void  dg()
		{
		}

		[LineNumberTable(65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public PSConnection(System.String str1, System.String str2, int i)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}
		
		// Returns the raw connection, so callers that use it get SQLException directly instead of
		// the IOException wrapping used here.
		public virtual java.sql.Connection getsql()
		{
			return conn;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		[LineNumberTable(new System.Byte[]{ 159, 121, 99, 136, 103, 167, 112, 159, 22, 159, 17, 99, 173, 235, 69, 254, 72, 226, 58, 97, 109, 159, 29, 191, 0 })]
		public PSConnection(System.String str1, System.String str2, System.String str3, System.String str4, bool b, int i)
		{
			bool commitControl = b;
			this.protocol = str1;
			this.database = str2;
			try
			{
				// User name and password are passed only when the user name is non-null and
				// non-empty; otherwise the password is ignored and the URL-only overload is used.
				if (str3 != null && !"".Equals(str3))
				{
					this.conn = java.sql.DriverManager.getConnection(protocol + database, str3, str4, getCallerID());
				}
				else
				{
					this.conn = java.sql.DriverManager.getConnection(protocol + database, getCallerID());
				}
				// The isolation level i is applied only when b is true; otherwise the driver
				// default stays in place.
				if (commitControl)
				{
					this.conn.setTransactionIsolation(i);
				}
				this.psRcs = new FastHashtable();
				// With auto-commit off, every update made through the wrappers stays pending until
				// commit or rollback is called.
				this.conn.setAutoCommit(false);
			}
			catch (java.sql.SQLException e)
			{
				// The debug line is written only when level 2 is enabled. In every case the
				// SQLException becomes an IOException whose message is built from it.
				if (debug.debugIt(2))
				{
					debug.debug(- 175584356845707L, "PSConnection", "sql error " + debug.debugX(e));
				}
				System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new System.Object[]{e});
				throw new java.io.IOException(message);
			}
		}

		[LineNumberTable(72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public PSConnection(System.String str1, System.String str2, System.String str3, System.String str4)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}
		
		// Passes true for b, so the isolation level i is always applied.
		[LineNumberTable(new System.Byte[]{ 28, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public PSConnection(System.String str1, System.String str2, System.String str3, System.String str4, int i) : this(str1, str2, str3, str4, true, i)
		{
		}
		
		public virtual System.String getProtocol()
		{
			return protocol;
		}
		
		// Commits everything done on the shared connection since the last commit or rollback,
		// across all cached wrappers.
		[LineNumberTable(new System.Byte[]{ 77, 253, 72, 226, 57, 97, 110, 191, 24, 191, 0 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual void  commit()
		{
			try
			{
				conn.commit();
			}
			catch (java.sql.SQLException e)
			{
				if (debug.debugIt(16))
				{
					debug.debug(- 153415734321212L, "commit", "sql error " + e.toString());
				}
				System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new System.Object[]{e});
				throw new java.io.IOException(message);
			}
		}
		
		// Discards every pending change made on the shared connection, across all cached wrappers.
		[LineNumberTable(new System.Byte[]{ 90, 253, 72, 226, 57, 97, 110, 191, 24, 191, 0 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual void  rollback()
		{
			try
			{
				conn.rollback();
			}
			catch (java.sql.SQLException e)
			{
				if (debug.debugIt(16))
				{
					debug.debug(- 153415734321212L, "touchPSDirectory", "sql error " + e.toString());
				}
				System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new System.Object[]{e});
				throw new java.io.IOException(message);
			}
		}
		
		[LineNumberTable(new System.Byte[]{ 103, 127, 2, 97 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual java.sql.DatabaseMetaData getDatabaseMetaData()
		{
			try
			{
				return conn.getMetaData();
			}
			catch (java.sql.SQLException e)
			{
				// Unlike commit and rollback, the message is only the exception's own text, with
				// no built reason string.
				System.String message = e.toString();
				throw new java.io.IOException(message);
			}
		}
		 
		// Looks the object up, or creates it. The first call with "clocks" builds and caches a
		// PSVectorClock; later calls return that same instance. If the name is already cached
		// under another type, Assert.failure is called, and if that returns, the cast at the end
		// throws.
		[LineNumberTable(new System.Byte[]{ 121, 237, 70, 107, 223, 16, 99, 114, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual PSVectorClock touchPSVectorClock(System.String str)
		{
			System.Object o = this.psRcs.get(str);
			if (o != null && !(o is com.ibm.disthub2.impl.durable.pstore.PSVectorClock))
			{
				com.ibm.disthub2.impl.util.Assert.failure(str + ":table type PSVectorClock expected while got " + ikvm.runtime.Util.getClassFromObject(o).getName());
			}
			if (o == null)
			{
				com.ibm.disthub2.impl.durable.pstore.PSVectorClock.dd();
				o = new PSVectorClock(str, conn);
				this.psRcs.put(str, o);
			}
			return (com.ibm.disthub2.impl.durable.pstore.PSVectorClock) o;
		}
		
		// Same lookup-or-create pattern as touchPSVectorClock, for PSVectorClockSet.
		[LineNumberTable(new System.Byte[]{ 160, 87, 141, 107, 191, 16, 99, 114, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual PSVectorClockSet touchPSVectorClockSet(System.String str)
		{
			System.Object o = this.psRcs.get(str);
			if (o != null && !(o is com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet))
			{
				com.ibm.disthub2.impl.util.Assert.failure(str + ":table type PSVectorClockSet expected while got " + ikvm.runtime.Util.getClassFromObject(o).getName());
			}
			if (o == null)
			{
				com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet.de();
				o = new PSVectorClockSet(str, conn);
				this.psRcs.put(str, o);
			}
			return (com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet) o;
		}
		
		// Same lookup-or-create pattern, for PSDirectory.
		[LineNumberTable(new System.Byte[]{ 160, 112, 141, 107, 191, 16, 99, 114, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual PSDirectory touchPSDirectory(System.String str)
		{
			System.Object o = this.psRcs.get(str);
			if (o != null && !(o is com.ibm.disthub2.impl.durable.pstore.PSDirectory))
			{
				com.ibm.disthub2.impl.util.Assert.failure(str + ":table type PSDirectory expected while got " + ikvm.runtime.Util.getClassFromObject(o).getName());
			}
			if (o == null)
			{
				com.ibm.disthub2.impl.durable.pstore.PSDirectory.dk();
				o = new PSDirectory(str, conn);
				this.psRcs.put(str, o);
			}
			return (com.ibm.disthub2.impl.durable.pstore.PSDirectory) o;
		}
		
		// Uses the fixed key "JMSSubInfo" in the same cache as the named tables, so another table
		// type touched under that name collides with it.
		[LineNumberTable(new System.Byte[]{ 160, 127, 145, 107, 191, 10, 99, 113, 183 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.IOException"})]
		public virtual PSJMSSubInfo touchPSJMSSubInfo()
		{
			System.Object o = this.psRcs.get("JMSSubInfo");
			if (o != null && !(o is com.ibm.disthub2.impl.durable.pstore.PSJMSSubInfo))
			{
				com.ibm.disthub2.impl.util.Assert.failure("JMSSubInfo" + ":table type PSJMSSubInfo expected while got " + ikvm.runtime.Util.getClassFromObject(o).getName());
			}
			if (o == null)
			{
				com.ibm.disthub2.impl.durable.pstore.PSJMSSubInfo.dj();
				o = new PSJMSSubInfo(conn);
				this.psRcs.put("JMSSubInfo", o);
			}
			return (com.ibm.disthub2.impl.durable.pstore.PSJMSSubInfo) o;
		}
		
		// Created on first use and then reused for every DriverManager call made here.
		[SpecialName]
		private static ikvm.@internal.CallerID getCallerID()
		{
			if (callerID == null)
				callerID = new CallerIDImpl();
			return callerID;
		}
		
		// Runs before any instance exists, so the debug object is ready when a constructor catches
		// an error.
		static PSConnection()
		{
			debug = new DebugObject("PersistentStoreManager");
		}
		
		private sealed class CallerIDImpl : ikvm.@internal.CallerID
		{
			internal CallerIDImpl()
			{
			}
		}
	}
}
