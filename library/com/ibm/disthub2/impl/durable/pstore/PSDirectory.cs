using System;

namespace com.ibm.disthub2.impl.durable.pstore
{
	/// <summary>
	/// The directory table of the persistent store, handled like the other tables of a
	/// PSConnection: one handler per table name, working on that connection.
	/// </summary>
	public class PSDirectory : java.lang.Object
	{
		internal string myname;
		internal java.sql.Connection conn;

		public static void dk()
		{
		}

		public PSDirectory(string str, java.sql.Connection c)
		{
			this.myname = str;
			this.conn = c;
		}
	}
}
