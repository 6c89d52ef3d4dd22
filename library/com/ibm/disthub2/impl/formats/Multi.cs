/*
 * Describes a record format in which the variant field primaryType selects one of three cases,
 * TopologyStatus, VMStatus or VMNumbering, each with scalar fields and nested repeating tables.
 * Multi gives the base Schema a fixed byte array and a dotted name. Symbols lists the field names
 * and the case names of each variant. Constants gives callers integer indices for those same
 * fields and cases. The three are linked only by position: Constants value n names entry n of the
 * Symbols list, and a case constant is the position of that case's name in its variant's list, so
 * reordering one without the others makes reads and writes land on the wrong slot.
 */
using System;

namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// Sealed and without fields of its own, so every behaviour comes from Schema and the layout
	/// fixed by the constructor below cannot be changed by a subclass.
	/// </summary>
	[System.Serializable]
	public sealed class Multi : com.ibm.disthub2.impl.formats.Schema
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void jg()
		{
		}
		
		/// <summary>
		/// Every instance is built from the same literal byte array and name string, so any two
		/// Multi objects describe the same format; this class passes the array on unchanged and
		/// never reads it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{74, 127, 161, 25})]
		public Multi():base(new byte[]{1, 4, 0, 7, 6, 254, 254, 5, 0, 1, 2, 0, 1, 254, 0, 1, 1, 255, 1, 254, 0, 1, 1, 255, 4, 254, 254, 5, 0, 1, 1, 255, 1, 254, 3, 6, 254, 0, 1, 1, 255, 3, 254, 254, 1, 4, 6, 254, 0, 1, 1, 255, 2, 254, 0, 1, 1, 255, 3, 254, 254, 3, 0, 1, 2, 0, 255, 2, 254, 3}, "com.ibm.disthub.impl.formats.Multi")
		{
		}
		
		/// <summary>
		/// Runs once, before Multi is first used; its only work is the call to the static
		/// Schema.hv.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		static Multi()
		{
			Schema.hv();
		}
		
		/// <summary>
		/// Used when a serialized Multi is restored; it passes SerializationInfo and context
		/// straight to Schema, since Multi adds no state of its own.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected Multi(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		
		/// <summary>
		/// Name table for the schema: the first array lists fields by index, with a nested
		/// SymbolTable in place of each table field's row layout, and the second array holds one
		/// list of case names per variant field.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.SourceFile("Multi.java")]
		[System.Serializable]
		public sealed class Symbols : com.ibm.disthub2.impl.formats.SymbolTable
		{
			/// <summary>
			/// Tracing the arguments, top-level entries 0 to 20 run from TopologyStatus_timestamp
			/// to trees, with nested tables at 5, 6, 9, 12 and 13, matching cellMembership_table,
			/// neighbors_table, VMs_table, numbers_table and trees_table in Constants. The seven
			/// case lists belong to variant fields 14 to 20 in order, so primaryType gets unknown,
			/// TopologyStatus, VMStatus, VMNumbering (0 to 3) and trees gets absent, table (0 and
			/// 1). The outer table is named null, while each nested one carries its field's name.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[]{78, 127, 163, 54})]
			public Symbols():base(new System.Object[]{"TopologyStatus_timestamp", "myBrokerName", "myHostName", "myPort", "name", new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"cell", "nextRow", "primaryType"}, new System.String[][]{new System.String[]{null, "table"}}, "cellMembership_table"), new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"brokerName", "hostName", "port", new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"cell", "nextRow", "primaryType"}, new System.String[][]{new System.String[]{null, "table"}}, "table"), "nextRow", "primaryType", "cellMembership"}, new System.String[][]{new System.String[]{null, "table"}, new System.String[]{"table"}}, "neighbors_table"), "VMStatus_timestamp", "hostingBrokerName", new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"fromCell", "toCell", "status", "nextRow", "primaryType"}, new System.String[][]{new System.String[]{null, "table"}}, "VMs_table"), "VMNumbering_timestamp", "numberingBrokerName", new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"hostingBrokerName", new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"fromCell", "toCell", "number", "nextRow", "primaryType"}, new System.String[][]{new System.String[]{null, "table"}}, "table"), "nextRow", "primaryType", "VMs"}, new System.String[][]{new System.String[]{null, "table"}, new System.String[]{"table"}}, "numbers_table"), new com.ibm.disthub2.impl.formats.SymbolTable(new System.Object[]{"name", "number", "nextRow", "primaryType"}, new System.String[][]{new System.String[]{null, "table"}}, "trees_table"), "primaryType", "clientServerCellName", "cellMembership", "neighbors", "VMs", "numbers", "trees"}, new System.String[][]{new System.String[]{"unknown", "TopologyStatus", "VMStatus", "VMNumbering"}, new System.String[]{"absent", "present"}, new System.String[]{"table"}, new System.String[]{"table"}, new System.String[]{"table"}, new System.String[]{"table"}, new System.String[]{"absent", "table"}}, null)
			{
			}
			
			/// <summary>
			/// Restores a serialized Symbols by handing SerializationInfo and context to
			/// SymbolTable; nothing extra is stored at this level.
			/// </summary>
			[IKVM.Attributes.HideFromJava]
			protected Symbols(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
			{
			}
		}
		
		/// <summary>
		/// Index constants for callers; each member exists twice, once on the interface and again
		/// in its nested __Fields class, and both copies must hold the same value.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
		[IKVM.Attributes.SourceFile("Multi.java")]
		public interface Constants
		{
			/// <summary>
			/// Row layout of the table at VMs_table (9); the five indices follow the order
			/// fromCell, toCell, status, nextRow, primaryType given in the matching nested
			/// SymbolTable.
			/// </summary>
			[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
			[IKVM.Attributes.SourceFile("Multi.java")]
			public interface VMs_table_type
			{
				public const int fromCell = 0;
				public const int toCell = 1;
				public const int status = 2;
				public const int nextRow = 3;
				public const int primaryType = 4;
				/// <summary>
				/// The case list for a nested primaryType is {null, "table"}, so slot 0 has no name
				/// and the table case is 1.
				/// </summary>
				public const int primaryType_is_table = 1;
				
				/// <summary>
				/// Repeats the interface constants above value for value, so any index changed
				/// there needs the same change here.
				/// </summary>
				[IKVM.Attributes.HideFromJava]
				public static class __Fields
				{
					public const int fromCell = 0;
					public const int toCell = 1;
					public const int status = 2;
					public const int nextRow = 3;
					public const int primaryType = 4;
					public const int primaryType_is_table = 1;
				}
			}
			
			/// <summary>
			/// Row layout for cellMembership_table (5): cell at 0, nextRow at 1 and primaryType at
			/// 2, in Symbols order.
			/// </summary>
			[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
			[IKVM.Attributes.SourceFile("Multi.java")]
			public interface cellMembership_table_type
			{
				public const int cell = 0;
				public const int nextRow = 1;
				public const int primaryType = 2;
				public const int primaryType_is_table = 1;
				
				[IKVM.Attributes.HideFromJava]
				public static class __Fields
				{
					public const int cell = 0;
					public const int nextRow = 1;
					public const int primaryType = 2;
					public const int primaryType_is_table = 1;
				}
			}
			
			/// <summary>
			/// Row layout for neighbors_table (6), whose rows themselves contain a nested table at
			/// index 3.
			/// </summary>
			[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
			[IKVM.Attributes.SourceFile("Multi.java")]
			public interface neighbors_table_type
			{
				/// <summary>
				/// Rows of the table nested inside each neighbors row; it has the same three slots
				/// as cellMembership_table_type but comes from its own SymbolTable named table in
				/// Symbols.
				/// </summary>
				[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
				[IKVM.Attributes.SourceFile("Multi.java")]
				public interface table_type
				{
					public const int cell = 0;
					public const int nextRow = 1;
					public const int primaryType = 2;
					public const int primaryType_is_table = 1;
					
					[IKVM.Attributes.HideFromJava]
					public static class __Fields
					{
						public const int cell = 0;
						public const int nextRow = 1;
						public const int primaryType = 2;
						public const int primaryType_is_table = 1;
					}
				}
				
				public const int brokerName = 0;
				public const int hostName = 1;
				public const int port = 2;
				/// <summary>
				/// table and cellMembership_table are two names for slot 3, the nested table whose
				/// rows follow table_type above.
				/// </summary>
				public const int table = 3;
				public const int cellMembership_table = 3;
				public const int nextRow = 4;
				public const int primaryType = 5;
				/// <summary>
				/// cellMembership at 6 is a variant with the single case table, which gives
				/// cellMembership_is_table the value 0, while this level's primaryType has the
				/// cases null and table, which gives 1.
				/// </summary>
				public const int cellMembership = 6;
				public const int primaryType_is_table = 1;
				public const int cellMembership_is_table = 0;
				
				[IKVM.Attributes.HideFromJava]
				public static class __Fields
				{
					public const int brokerName = 0;
					public const int hostName = 1;
					public const int port = 2;
					public const int table = 3;
					public const int cellMembership_table = 3;
					public const int nextRow = 4;
					public const int primaryType = 5;
					public const int cellMembership = 6;
					public const int primaryType_is_table = 1;
					public const int cellMembership_is_table = 0;
				}
			}
			
			/// <summary>
			/// Row layout for numbers_table (12); like neighbors_table_type, it holds a nested
			/// table, here at index 1.
			/// </summary>
			[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
			[IKVM.Attributes.SourceFile("Multi.java")]
			public interface numbers_table_type
			{
				/// <summary>
				/// Five slots in the order fromCell, toCell, number, nextRow, primaryType, taken
				/// from the nested SymbolTable named table under numbers_table.
				/// </summary>
				[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
				[IKVM.Attributes.SourceFile("Multi.java")]
				public interface table_type
				{
					public const int fromCell = 0;
					public const int toCell = 1;
					public const int number = 2;
					public const int nextRow = 3;
					public const int primaryType = 4;
					public const int primaryType_is_table = 1;
					
					[IKVM.Attributes.HideFromJava]
					public static class __Fields
					{
						public const int fromCell = 0;
						public const int toCell = 1;
						public const int number = 2;
						public const int nextRow = 3;
						public const int primaryType = 4;
						public const int primaryType_is_table = 1;
					}
				}
				
				public const int hostingBrokerName = 0;
				/// <summary>
				/// table and VMs_table both name slot 1, the nested table described by table_type.
				/// VMs at 4 is a variant with one case, table, so VMs_is_table is 0.
				/// </summary>
				public const int table = 1;
				public const int VMs_table = 1;
				public const int nextRow = 2;
				public const int primaryType = 3;
				public const int VMs = 4;
				public const int primaryType_is_table = 1;
				public const int VMs_is_table = 0;
				
				[IKVM.Attributes.HideFromJava]
				public static class __Fields
				{
					public const int hostingBrokerName = 0;
					public const int table = 1;
					public const int VMs_table = 1;
					public const int nextRow = 2;
					public const int primaryType = 3;
					public const int VMs = 4;
					public const int primaryType_is_table = 1;
					public const int VMs_is_table = 0;
				}
			}
			
			/// <summary>
			/// Row layout for trees_table (13): name, number, nextRow, primaryType.
			/// </summary>
			[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
			[IKVM.Attributes.SourceFile("Multi.java")]
			public interface trees_table_type
			{
				public const int name = 0;
				public const int number = 1;
				public const int nextRow = 2;
				public const int primaryType = 3;
				public const int primaryType_is_table = 1;
				
				[IKVM.Attributes.HideFromJava]
				public static class __Fields
				{
					public const int name = 0;
					public const int number = 1;
					public const int nextRow = 2;
					public const int primaryType = 3;
					public const int primaryType_is_table = 1;
				}
			}
			
			/// <summary>
			/// Top-level field indices. A field that lies under variant cases also has longer names
			/// prefixed with those case names, all with the same value; for example, myBrokerName
			/// and TopologyStatus_myBrokerName are both 1.
			/// </summary>
			public const int TopologyStatus_timestamp = 0;
			public const int myBrokerName = 1;
			public const int TopologyStatus_myBrokerName = 1;
			public const int myHostName = 2;
			public const int TopologyStatus_myHostName = 2;
			public const int myPort = 3;
			public const int TopologyStatus_myPort = 3;
			/// <summary>
			/// There are four names for index 4: name, present_name,
			/// clientServerCellName_present_name and
			/// TopologyStatus_clientServerCellName_present_name, each adding one more enclosing
			/// case name.
			/// </summary>
			public const int name = 4;
			public const int present_name = 4;
			public const int clientServerCellName_present_name = 4;
			public const int TopologyStatus_clientServerCellName_present_name = 4;
			/// <summary>
			/// Table fields sit among the scalars in index order: 5 and 6 follow the TopologyStatus
			/// scalars, 9 follows hostingBrokerName, and 12 and 13 end the VMNumbering group.
			/// </summary>
			public const int cellMembership_table = 5;
			public const int TopologyStatus_cellMembership_table = 5;
			public const int neighbors_table = 6;
			public const int TopologyStatus_neighbors_table = 6;
			public const int VMStatus_timestamp = 7;
			public const int hostingBrokerName = 8;
			public const int VMStatus_hostingBrokerName = 8;
			public const int VMs_table = 9;
			public const int VMStatus_VMs_table = 9;
			public const int VMNumbering_timestamp = 10;
			public const int numberingBrokerName = 11;
			public const int VMNumbering_numberingBrokerName = 11;
			public const int numbers_table = 12;
			public const int VMNumbering_numbers_table = 12;
			public const int trees_table = 13;
			public const int VMNumbering_trees_table = 13;
			/// <summary>
			/// Indices 14 to 20 are the variant fields, in the same order as the seven case lists
			/// passed to Symbols.
			/// </summary>
			public const int primaryType = 14;
			public const int clientServerCellName = 15;
			public const int TopologyStatus_clientServerCellName = 15;
			public const int cellMembership = 16;
			public const int TopologyStatus_cellMembership = 16;
			public const int neighbors = 17;
			public const int TopologyStatus_neighbors = 17;
			public const int VMs = 18;
			public const int VMStatus_VMs = 18;
			public const int numbers = 19;
			public const int VMNumbering_numbers = 19;
			public const int trees = 20;
			public const int VMNumbering_trees = 20;
			/// <summary>
			/// Case values are positions in primaryType's case list, so 0 is unknown and 3 is
			/// VMNumbering; any code that compares the selected case with these values depends on
			/// that order.
			/// </summary>
			public const int primaryType_is_unknown = 0;
			public const int primaryType_is_TopologyStatus = 1;
			public const int primaryType_is_VMStatus = 2;
			public const int primaryType_is_VMNumbering = 3;
			/// <summary>
			/// clientServerCellName lists absent then present, so present is 1.
			/// </summary>
			public const int clientServerCellName_is_absent = 0;
			public const int TopologyStatus_clientServerCellName_is_absent = 0;
			public const int clientServerCellName_is_present = 1;
			public const int TopologyStatus_clientServerCellName_is_present = 1;
			/// <summary>
			/// Each single-case table variant maps its only case, table, to 0.
			/// </summary>
			public const int cellMembership_is_table = 0;
			public const int TopologyStatus_cellMembership_is_table = 0;
			public const int neighbors_is_table = 0;
			public const int TopologyStatus_neighbors_is_table = 0;
			public const int VMs_is_table = 0;
			public const int VMStatus_VMs_is_table = 0;
			public const int numbers_is_table = 0;
			public const int VMNumbering_numbers_is_table = 0;
			/// <summary>
			/// trees is the only table variant that lists absent before table, so its table case is
			/// 1 rather than 0 as for the others.
			/// </summary>
			public const int trees_is_absent = 0;
			public const int VMNumbering_trees_is_absent = 0;
			public const int trees_is_table = 1;
			public const int VMNumbering_trees_is_table = 1;
			
			/// <summary>
			/// Holds the same values as the Constants members above, in the same order, so any edit
			/// must be made in both places.
			/// </summary>
			[IKVM.Attributes.HideFromJava]
			public static class __Fields
			{
				public const int TopologyStatus_timestamp = 0;
				public const int myBrokerName = 1;
				public const int TopologyStatus_myBrokerName = 1;
				public const int myHostName = 2;
				public const int TopologyStatus_myHostName = 2;
				public const int myPort = 3;
				public const int TopologyStatus_myPort = 3;
				public const int name = 4;
				public const int present_name = 4;
				public const int clientServerCellName_present_name = 4;
				public const int TopologyStatus_clientServerCellName_present_name = 4;
				public const int cellMembership_table = 5;
				public const int TopologyStatus_cellMembership_table = 5;
				public const int neighbors_table = 6;
				public const int TopologyStatus_neighbors_table = 6;
				public const int VMStatus_timestamp = 7;
				public const int hostingBrokerName = 8;
				public const int VMStatus_hostingBrokerName = 8;
				public const int VMs_table = 9;
				public const int VMStatus_VMs_table = 9;
				public const int VMNumbering_timestamp = 10;
				public const int numberingBrokerName = 11;
				public const int VMNumbering_numberingBrokerName = 11;
				public const int numbers_table = 12;
				public const int VMNumbering_numbers_table = 12;
				public const int trees_table = 13;
				public const int VMNumbering_trees_table = 13;
				public const int primaryType = 14;
				public const int clientServerCellName = 15;
				public const int TopologyStatus_clientServerCellName = 15;
				public const int cellMembership = 16;
				public const int TopologyStatus_cellMembership = 16;
				public const int neighbors = 17;
				public const int TopologyStatus_neighbors = 17;
				public const int VMs = 18;
				public const int VMStatus_VMs = 18;
				public const int numbers = 19;
				public const int VMNumbering_numbers = 19;
				public const int trees = 20;
				public const int VMNumbering_trees = 20;
				public const int primaryType_is_unknown = 0;
				public const int primaryType_is_TopologyStatus = 1;
				public const int primaryType_is_VMStatus = 2;
				public const int primaryType_is_VMNumbering = 3;
				public const int clientServerCellName_is_absent = 0;
				public const int TopologyStatus_clientServerCellName_is_absent = 0;
				public const int clientServerCellName_is_present = 1;
				public const int TopologyStatus_clientServerCellName_is_present = 1;
				public const int cellMembership_is_table = 0;
				public const int TopologyStatus_cellMembership_is_table = 0;
				public const int neighbors_is_table = 0;
				public const int TopologyStatus_neighbors_is_table = 0;
				public const int VMs_is_table = 0;
				public const int VMStatus_VMs_is_table = 0;
				public const int numbers_is_table = 0;
				public const int VMNumbering_numbers_is_table = 0;
				public const int trees_is_absent = 0;
				public const int VMNumbering_trees_is_absent = 0;
				public const int trees_is_table = 1;
				public const int VMNumbering_trees_is_table = 1;
			}
		}
	}
}
