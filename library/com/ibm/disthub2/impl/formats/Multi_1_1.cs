/*
 * Describes one message format to the schema code. The class passes a fixed byte table and the
 * name "com.ibm.disthub2.impl.formats.Multi" to the Schema base. Namer attaches a tree of field
 * and case labels, rooted at that same name, to any Schema it is given. Constants gives integer
 * indices for those fields and cases. The label tree has four top-level cases: unknown,
 * TopologyStatus, VMStatus and VMNumbering. Nothing here derives one part from another, so a
 * change to the layout needs matching edits in the byte table, the Names tree and every constant
 * that indexes it.
 */
using System;
namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// The attribute marks instances for .NET serialization; the class declares no fields of its
	/// own.
	/// </summary>
	[Serializable]
	public sealed class Multi_1_1 : com.ibm.disthub2.impl.formats.Schema{
		
		/// <summary>
		/// Nothing is computed here: the byte table and the name string go straight to the Schema
		/// constructor. Each byte comes from Convert.ToByte on an int literal, which throws
		/// OverflowException outside 0 to 255, and every entry shown is in range. The name matches
		/// the root label that Namer.setNames builds, so editing one without the other leaves them
		/// out of step.
		/// </summary>
		public Multi_1_1() : base(new byte[] { System.Convert.ToByte(1), System.Convert.ToByte(4), System.Convert.ToByte(0), System.Convert.ToByte(7), System.Convert.ToByte(6), System.Convert.ToByte(254), System.Convert.ToByte(254), System.Convert.ToByte(5), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(2), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(254), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(1), System.Convert.ToByte(254), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(4), System.Convert.ToByte(254), System.Convert.ToByte(254), System.Convert.ToByte(5), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(1), System.Convert.ToByte(254), System.Convert.ToByte(3), System.Convert.ToByte(6), System.Convert.ToByte(254), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(3), System.Convert.ToByte(254), System.Convert.ToByte(254), System.Convert.ToByte(1), System.Convert.ToByte(4), System.Convert.ToByte(6), System.Convert.ToByte(254), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(2), System.Convert.ToByte(254), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(1), System.Convert.ToByte(255), System.Convert.ToByte(3), System.Convert.ToByte(254), System.Convert.ToByte(254), System.Convert.ToByte(3), System.Convert.ToByte(0), System.Convert.ToByte(1), System.Convert.ToByte(2), System.Convert.ToByte(0), System.Convert.ToByte(255), System.Convert.ToByte(2), System.Convert.ToByte(254), System.Convert.ToByte(3) }, "com.ibm.disthub2.impl.formats.Multi") { }
		
		/// <summary>
		/// Namer holds no state and its constructor does nothing. All the work is in the static
		/// setNames, so callers need no instance.
		/// </summary>
		public sealed class Namer : java.lang.Object
		{
			public Namer() {}
			
			/// <summary>
			/// Accepts any Schema, not only Multi_1_1, and calls its setNames once with a freshly
			/// built tree. A null argument fails on that call with a NullReferenceException.
			/// </summary>
			public static void  setNames(com.ibm.disthub2.impl.formats.Schema s)
			{
				// Each Names pairs a label with an array of children, and null children mark a
				// leaf. Child order lines up with the case constants. The root's children appear
				// as unknown, TopologyStatus, VMStatus, VMNumbering, matching primaryType_is_
				// values 0 to 3. The absent and present children of clientServerCellName match its
				// values 0 and 1. Reordering children here without renumbering Constants would
				// make the two disagree.
				s.setNames(new Names("com.ibm.disthub2.impl.formats.Multi", new Names[] {
					new Names("unknown", null),
					new Names("TopologyStatus", new Names[] {
						new Names("timestamp", null),
						new Names("myBrokerName", null),
						new Names("myHostName", null),
						new Names("myPort", null),
						new Names("clientServerCellName", new Names[] {
							new Names("absent", null),
							new Names("present", new Names[] { new Names("name", null) })
						}),
						new Names("cellMembership", new Names[] {
							new Names("table", new Names[] { new Names("cell", null) })
						}),
						new Names("neighbors", new Names[] {
							new Names("table", new Names[] {
								new Names("brokerName", null),
								new Names("hostName", null),
								new Names("port", null),
								new Names("cellMembership", new Names[] {
									new Names("table", new Names[] { new Names("cell", null) })
								})
							})
						})
					}),
					new Names("VMStatus", new Names[] {
						new Names("timestamp", null),
						new Names("hostingBrokerName", null),
						new Names("VMs", new Names[] {
							new Names("table", new Names[] {
								new Names("fromCell", null),
								new Names("toCell", null),
								new Names("status", null)
							})
						})
					}),
					new Names("VMNumbering", new Names[] {
						new Names("timestamp", null),
						new Names("numberingBrokerName", null),
						new Names("numbers", new Names[] {
							new Names("table", new Names[] {
								new Names("hostingBrokerName", null),
								new Names("VMs", new Names[] {
									new Names("table", new Names[] {
										new Names("fromCell", null),
										new Names("toCell", null),
										new Names("number", null)
									})
								})
							})
						}),
						new Names("trees", new Names[] {
							new Names("absent", null),
							new Names("table", new Names[] {
								new Names("name", null),
								new Names("number", null)
							})
						})
					})
				}));
			}
		}
		
		/// <summary>
		/// Leaf fields of all four cases share one numbering from 0 to 13, primaryType is 14, and
		/// the choice entries clientServerCellName through trees take 15 to 20. Many values carry
		/// both a short name and one prefixed by the enclosing case. For example, myBrokerName and
		/// TopologyStatus_myBrokerName are both 1.
		/// </summary>
		public interface Constants
		{
			const int TopologyStatus_timestamp = 0;
			const int myBrokerName = 1;
			const int TopologyStatus_myBrokerName = 1;
			const int myHostName = 2;
			const int TopologyStatus_myHostName = 2;
			const int myPort = 3;
			const int TopologyStatus_myPort = 3;
			const int name = 4;
			const int present_name = 4;
			const int clientServerCellName_present_name = 4;
			const int TopologyStatus_clientServerCellName_present_name = 4;
			/// <summary>
			/// A whole table counts as one entry in this numbering, so cellMembership_table is 5
			/// and neighbors_table is 6. Their columns are numbered separately in the nested
			/// table_type interfaces.
			/// </summary>
			const int cellMembership_table = 5;
			const int TopologyStatus_cellMembership_table = 5;
			const int neighbors_table = 6;
			const int TopologyStatus_neighbors_table = 6;
			const int VMStatus_timestamp = 7;
			const int hostingBrokerName = 8;
			const int VMStatus_hostingBrokerName = 8;
			const int VMs_table = 9;
			const int VMStatus_VMs_table = 9;
			const int VMNumbering_timestamp = 10;
			const int numberingBrokerName = 11;
			const int VMNumbering_numberingBrokerName = 11;
			const int numbers_table = 12;
			const int VMNumbering_numbers_table = 12;
			const int trees_table = 13;
			const int VMNumbering_trees_table = 13;
			/// <summary>
			/// primaryType starts right after the last table index, 13, and the choice entries
			/// continue from 15.
			/// </summary>
			const int primaryType = 14;
			const int clientServerCellName = 15;
			const int TopologyStatus_clientServerCellName = 15;
			const int cellMembership = 16;
			const int TopologyStatus_cellMembership = 16;
			const int neighbors = 17;
			const int TopologyStatus_neighbors = 17;
			const int VMs = 18;
			const int VMStatus_VMs = 18;
			const int numbers = 19;
			const int VMNumbering_numbers = 19;
			const int trees = 20;
			const int VMNumbering_trees = 20;
			/// <summary>
			/// Case numbers restart at 0 for each choice and overlap the field indices above, so
			/// they are a separate numbering. Worked example: VMStatus is the third child of the
			/// root label, so primaryType_is_VMStatus is 2.
			/// </summary>
			const int primaryType_is_unknown = 0;
			const int primaryType_is_TopologyStatus = 1;
			const int primaryType_is_VMStatus = 2;
			const int primaryType_is_VMNumbering = 3;
			const int clientServerCellName_is_absent = 0;
			const int TopologyStatus_clientServerCellName_is_absent = 0;
			const int clientServerCellName_is_present = 1;
			const int TopologyStatus_clientServerCellName_is_present = 1;
			const int cellMembership_is_table = 0;
			const int TopologyStatus_cellMembership_is_table = 0;
			const int neighbors_is_table = 0;
			const int TopologyStatus_neighbors_is_table = 0;
			const int VMs_is_table = 0;
			const int VMStatus_VMs_is_table = 0;
			const int numbers_is_table = 0;
			const int VMNumbering_numbers_is_table = 0;
			/// <summary>
			/// Apart from primaryType and clientServerCellName, trees is the only choice with two
			/// cases: absent is 0 and table is 1, in Names order. cellMembership, neighbors, VMs
			/// and numbers each have just a table case, numbered 0.
			/// </summary>
			const int trees_is_absent = 0;
			const int VMNumbering_trees_is_absent = 0;
			const int trees_is_table = 1;
			const int VMNumbering_trees_is_table = 1;
			
			/// <summary>
			/// Repeats every constant of the enclosing interface as a public const with the same
			/// value. When a value changes, both copies need the same edit, or code reading one
			/// will disagree with code reading the other.
			/// </summary>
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
			
			/// <summary>
			/// Holds column indices within one VMStatus VMs row. The three data columns take 0 to
			/// 2, followed by nextRow 3 and primaryType 4, with the single table case numbered 1.
			/// </summary>
			public interface VMs_table_type
			{
				const int fromCell = 0;
				const int toCell = 1;
				const int status = 2;
				const int nextRow = 3;
				const int primaryType = 4;
				const int primaryType_is_table = 1;
				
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
			/// A top-level cellMembership row has one column, cell, at 0, so nextRow is 1 and
			/// primaryType is 2. neighbors_table_type.table_type repeats this layout for the inner
			/// table.
			/// </summary>
			public interface cellMembership_table_type
			{
				const int cell = 0;
				const int nextRow = 1;
				const int primaryType = 2;
				const int primaryType_is_table = 1;
				
				public static class __Fields
				{
					public const int cell = 0;
					public const int nextRow = 1;
					public const int primaryType = 2;
					public const int primaryType_is_table = 1;
				}
			}
			
			/// <summary>
			/// A neighbors row has three plain columns, then its inner cellMembership table at 3,
			/// which is why table and cellMembership_table share that value. nextRow 4 and
			/// primaryType 5 follow, and the choice entry cellMembership comes last at 6. Tables
			/// come before primaryType, and choices after it, as in the top-level Constants.
			/// </summary>
			public interface neighbors_table_type
			{
				const int brokerName = 0;
				const int hostName = 1;
				const int port = 2;
				const int table = 3;
				const int cellMembership_table = 3;
				const int nextRow = 4;
				const int primaryType = 5;
				const int cellMembership = 6;
				const int primaryType_is_table = 1;
				const int cellMembership_is_table = 0;
				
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
				
				/// <summary>
				/// Numbers the columns of the cellMembership table nested inside one neighbors row,
				/// independently of the outer row's indices.
				/// </summary>
				public interface table_type
				{
					const int cell = 0;
					const int nextRow = 1;
					const int primaryType = 2;
					const int primaryType_is_table = 1;
					
					public static class __Fields
					{
						public const int cell = 0;
						public const int nextRow = 1;
						public const int primaryType = 2;
						public const int primaryType_is_table = 1;
					}
				}
			}
			
			/// <summary>
			/// A numbers row holds hostingBrokerName at 0 and its inner VMs table at 1, aliased as
			/// table and VMs_table. VMs at 4 is the choice entry, whose only case, table, is 0.
			/// </summary>
			public interface numbers_table_type
			{
				const int hostingBrokerName = 0;
				const int table = 1;
				const int VMs_table = 1;
				const int nextRow = 2;
				const int primaryType = 3;
				const int VMs = 4;
				const int primaryType_is_table = 1;
				const int VMs_is_table = 0;
				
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
				
				/// <summary>
				/// These inner VMs rows put number at 2, where VMStatus's VMs_table_type has
				/// status. Otherwise the two layouts have the same indices.
				/// </summary>
				public interface table_type
				{
					const int fromCell = 0;
					const int toCell = 1;
					const int number = 2;
					const int nextRow = 3;
					const int primaryType = 4;
					const int primaryType_is_table = 1;
					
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
			}
			
			/// <summary>
			/// A trees row has name at 0 and number at 1. In the Names tree this table sits under
			/// the table case of the trees choice, whose case number is VMNumbering_trees_is_table,
			/// 1.
			/// </summary>
			public interface trees_table_type
			{
				const int name = 0;
				const int number = 1;
				const int nextRow = 2;
				const int primaryType = 3;
				const int primaryType_is_table = 1;
				
				public static class __Fields
				{
					public const int name = 0;
					public const int number = 1;
					public const int nextRow = 2;
					public const int primaryType = 3;
					public const int primaryType_is_table = 1;
				}
			}
		}
	}
}
