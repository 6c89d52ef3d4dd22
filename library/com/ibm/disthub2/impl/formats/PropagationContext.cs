/*
 * Records long ids for which propagation has happened: testPropagation returns -1 for a recorded
 * id and releaseVersion otherwise. resetPropagations clears the count but keeps the array.
 */
using System;

namespace com.ibm.disthub2.impl.formats
{
	
	public abstract class PropagationContext
	{
		private int nSchemata;
		
		private const int SCHEMA_ID_LEN = 2;
		private long[] schemaIds;
		protected internal int releaseVersion;
		
		public PropagationContext()
		{
			schemaIds = new long[SCHEMA_ID_LEN];
		}
		
		public virtual int testPropagation(long l)
		{
			for (int i = 0; i < nSchemata; i++)
			{
				if (l == schemaIds[i])
				{
					return - 1;
				}
			}
			return releaseVersion;
		}
		
		public virtual void recordPropagation(long l)
		{
			// When full, capacity doubles; duplicates are stored again.
			if (nSchemata == schemaIds.Length)
			{
				long[] temp = new long[nSchemata * 2];
				Array.Copy(schemaIds, 0, temp, 0, nSchemata);
				schemaIds = temp;
			}
			schemaIds[nSchemata++] = l;
		}

		public virtual void  resetPropagations()
		{
			nSchemata = 0;
		}
	}
}
