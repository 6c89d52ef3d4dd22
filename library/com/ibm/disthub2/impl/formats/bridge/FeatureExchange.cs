/*
 * Keeps a set of feature names, each with named string parameters, together with a query flag, in
 * the message fields reached through the inherited cursor. The flag sits in field 42, and each
 * (feature, parameter, value) triple is one row of table field 43. The contents field is a lazy
 * copy of that table: getContents decodes the rows the first time it is called, and setContents
 * replaces the copy and rewrites the whole table at once. Between those calls the copy and the
 * table are kept apart, so any change made to the returned FeatureSet only reaches field 43 when
 * it is passed to setContents again.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class FeatureExchange : Payload
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;

		/// <summary>
		/// Decoded copy of table field 43, where null means not yet read; it is filled by rebuildFS
		/// or by setContents.
		/// </summary>
		internal global::com.ibm.disthub2.impl.util.FeatureSet contents;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		new public static void initClass()
		{
		}

		/// <summary>
		/// Payload keeps the type code, cursor and object; contents starts as null so that the
		/// first getContents reads the rows from the cursor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 119, 81, 235, 35, 231, 94 })]
		internal FeatureExchange(global::System.Int32 a, MessageDataHandle b, System.Object c)
			 : base(a, b, c)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(global::com.ibm.disthub2.impl.formats.bridge.FeatureExchange).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
			contents = null;
		}


		/// <summary>
		/// Writes the flag to field 42, which getQuery reads back.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 98, 130, 112 })]
		public void setQuery(global::System.Boolean b)
		{
			global::System.Int32 c = b ? 1 : 0;
			cursor.setBoolean(42, c != 0);
		}

		/// <summary>
		/// Builds a new FeatureSet from the rows of field 43, starting at row 0 and following
		/// getSuccessor until it returns null, with columns 0, 1 and 2 as feature, parameter and
		/// value; an empty table gives an empty set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 104, 98, 98, 162, 139, 143, 131, 104, 104, 104, 238, 60, 233, 70 })]
		private void rebuildFS()
		{
			contents = new global::com.ibm.disthub2.impl.util.FeatureSet();
			global::com.ibm.disthub2.client.MessageBodyHandle mbh = cursor.getTableRow(43, 0);
			while (mbh != null)
			{
				global::System.String featureName = mbh.getString(0);
				global::System.String paramName = mbh.getString(1);
				global::System.String paramValue = mbh.getString(2);
				contents.put(featureName, paramName, paramValue);
				mbh = mbh.getSuccessor();
			}
		}

		/// <summary>
		/// Locks the current FeatureSet, so contents must not be null here (Monitor.Enter throws on
		/// null). The first pass adds up the parameter counts of all features to size the row
		/// array. The second pass fills one row per pair in the same order. For example, feature A
		/// with parameters x and y and feature B with z give size 3, then rows 0 to 2 hold (A,x),
		/// (A,y) and (B,z).
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 75, 109, 98, 116, 108, 150, 104, 98, 121, 110, 120, 110, 113, 113, 108, 108, 236, 58, 233, 73, 111, 111 })]
		private void rebuildP()
		{
			global::com.ibm.disthub2.impl.util.FeatureSet _sync;
			global::System.Threading.Monitor.Enter(_sync = contents);
			try
			{
				global::System.Int32 size = 0;
				global::java.util.Enumeration enum_ = contents.features();
				while (enum_.hasMoreElements())
				{
					global::System.String featureName = (global::System.String)enum_.nextElement();
					size += contents.get(featureName).size();
				}
				global::com.ibm.disthub2.client.MessageBodyHandle[] rows = new global::com.ibm.disthub2.client.MessageBodyHandle[size];
				// Reused as the write index for the second pass.
				size = 0;
				enum_ = contents.features();
				while (enum_.hasMoreElements())
				{
					global::System.String featureName = (global::System.String)enum_.nextElement();
					global::java.util.Enumeration params_ = contents.parameters(featureName);
					while (params_.hasMoreElements())
					{
						global::System.String paramName = (global::System.String)params_.nextElement();
						global::System.String paramValue = contents.get(featureName, paramName);
						rows[size] = cursor.newTableRow(43);
						rows[size].setString(0, featureName);
						rows[size].setString(1, paramName);
						rows[size].setString(2, paramValue);
						size++;
					}
				}
				cursor.setTable(43, rows);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(_sync);
			}
		}

		/// <summary>
		/// Always throws NoClassDefFoundError naming the Jgram class, so no instance is made here;
		/// Payload.construct with type code 7 builds one instead.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(71)]
		public static global::com.ibm.disthub2.impl.formats.bridge.FeatureExchange create()
		{
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		/// <summary>
		/// Decodes field 43 only when no copy is held yet, and returns the live set rather than a
		/// copy.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 51, 104, 102 })]
		public global::com.ibm.disthub2.impl.util.FeatureSet getContents()
		{
			if (contents == null)
			{
				rebuildFS();
			}
			return contents;
		}

		/// <summary>
		/// Stores fs first because rebuildP reads and locks contents; the new rows replace all
		/// earlier rows in field 43.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 64, 103, 104 })]
		public void setContents(global::com.ibm.disthub2.impl.util.FeatureSet fs)
		{
			contents = fs;
			rebuildP();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(188)]
		public global::System.Boolean getQuery()
		{
			return cursor.getBoolean(42);
		}

		/// <summary>
		/// Runs the base class's empty initClass before the debug object is created.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(56)]
		static FeatureExchange()
		{
			global::com.ibm.disthub2.impl.formats.bridge.Payload.initClass();
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("FeatureExchage");
		}
	}
}
