using System;

namespace com.ibm.disthub2.spi{
	
	/// <summary>
	/// A group of links between two cells, with the names of the spanning trees that use them.
	/// </summary>
	public class LinkBundle
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public System.String fromCell;
		public System.String toCell;
		public System.String[] spanningTrees;
		
		/// <summary> Returns true if the specified Object is functionally
		/// equal to this LinkBundle.  Performs a field-for-field
		/// equality test.
		///
		/// </summary>
		/// <param name="obj">   The object in question.
		/// </param>
		/// <returns>   True iff obj is equal to this LinkBundle.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			// Failed casts and null dereferences below end in the catch, which returns false.
			try
			{
				LinkBundle lb = (LinkBundle) obj;
				
				if (fromCell != lb.fromCell && !fromCell.Equals(lb.fromCell))
					return false;
				if (toCell != lb.toCell && !toCell.Equals(lb.toCell))
					return false;
				// Same reference, including both null, counts as equal; an array that is null on
				// one side only throws and gives false.
				if (spanningTrees != lb.spanningTrees)
				{
					if (spanningTrees.Length != lb.spanningTrees.Length)
						return false;
					for (int i = 0; i < spanningTrees.Length; i++)
					{
						if (spanningTrees[i] != lb.spanningTrees[i] && !spanningTrees[i].Equals(lb.spanningTrees[i]))
							return false;
					}
				}
				return true;
			}
			catch (System.Exception e)
			{
				return false;
			}
		}
		
		/// <summary> Linkbundle
		/// Value is null by default.
		/// </summary>
		public LinkBundle()
		{
			return ;
		}
		
		/// <summary> Return a string description of the LinkBundle
		/// suitable for debugging.
		/// </summary>
		/// <returns>Description of the LinkBundle
		/// </returns>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('<');
			buf.append("fromCell=");
			buf.append(fromCell);
			buf.append(',');
			buf.append("toCell=");
			buf.append(toCell);
			buf.append(',');
			buf.append("spanningTrees=");
			buf.append('<');
			// A null array prints as an empty list, the same as a zero-length one.
			if (spanningTrees != null)
			{
				for (int i = 0; i < spanningTrees.Length; i++)
				{
					buf.append(spanningTrees[i]);
					if (i < (spanningTrees.Length - 1))
						buf.append(',');
				}
			}
			buf.append('>');
			buf.append('>');
			return buf.toString();
		}
	}
}
