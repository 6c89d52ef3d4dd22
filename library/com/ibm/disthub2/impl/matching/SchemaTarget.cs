/*
 * Finds and builds schema match targets. getSchemaTarget can trim a topic to the literal prefix
 * before its first '#' or '+' wildcard level. It then runs an admin lookup on the MatchSpace and
 * returns whatever SchemaTarget the nested Results collector captured. The constructor fixes the
 * text that toString returns for each schema type and attaches a SchemaResolver when a schema is
 * given. Results reads slot 8 of the matched vectors, the same 8 passed to the base constructor.
 */
#pragma warning disable 1718

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using System;
using ikvm.extensions;

namespace com.ibm.disthub2.impl.matching
{
	public sealed class SchemaTarget : MatchTarget, ClientExceptionConstants
	{
		public static SchemaTarget getSchemaTarget(string str1, bool b, MatchSpace ms, Results str2)
		{
			int a = (b ? 1 : 0);
			if (a != 0)
			{
				int num = findFirstMatchManyWildcard(str1);
				if (num == -1)
				{
					num = str1.Length;
				}
				int num2 = findFirstMatchOneWildcard(str1);
				if (num2 != -1)
				{
					num = (num2 < num) ? num2 : num;
				}
				// Dropping one character removes the '/' before the wildcard level: "a/b/#" gives
				// num 4, then 3, so the prefix is "a/b". A wildcard at index 0 leaves an empty
				// prefix.
				if (num > 0)
				{
					num--;
				}
				str1 = str1.Substring(0, num);
			}
			// Reusing a caller's collector needs reset, so a lookup that matches nothing returns
			// null rather than a stale target.
			if (str2 == null)
			{
				str2 = new Results();
			}
			else
			{
				str2.reset();
			}
			ms.getAdmin(str1, str2);
			return str2.target;
		}
		
		private IllegalParameterException illegal(string a)
		{
			return new IllegalParameterException(ExceptionBuilder.buildReasonString(-1384630443, new object[]
			{
				a
			}));
		}
		
		/// <summary>
		/// Returns the index of the first '#' that fills a whole level: alone, leading "#/", inside
		/// "/#/", or trailing "/#". Otherwise it returns -1. For "a/#/b", IndexOf gives 1, so the
		/// result is 2.
		/// </summary>
		private static int findFirstMatchManyWildcard(string a)
		{
			int num = a.Length;
			if (a == null || num == 0)
			{
				return -1;
			}
			if (num == 1)
			{
				if (a[0] == '#')
				{
					return 0;
				}
				return -1;
			}
			else
			{
				if (a[0] == '#' && a[1] == '/')
				{
					return 0;
				}
				int i = a.IndexOf("/#/", StringComparison.Ordinal);
				if (i != -1)
				{
					return i + 1;
				}
				if (a[num - 2] == '/' && a[num - 1] == '#')
				{
					return num - 1;
				}
				return i;
			}
		}
		
		/// <summary>
		/// Same level test as the '#' search, applied to '+'.
		/// </summary>
		private static int findFirstMatchOneWildcard(string a)
		{
			int num = a.Length;
			if (a == null || num == 0)
			{
				return -1;
			}
			if (num == 1)
			{
				if (a[0] == '+')
				{
					return 0;
				}
				return -1;
			}
			else
			{
				if (a[0] == '+' && a[1] == '/')
				{
					return 0;
				}
				int i = a.IndexOf("/+/", StringComparison.Ordinal);
				if (i != -1)
				{
					return i + 1;
				}
				if (a[num - 2] == '/' && a[num - 1] == '+')
				{
					return num - 1;
				}
				return i;
			}
		}
		
		public int type;
		
		public SchemaResolver schema;
		
		private string queryResponse;
		
		/// <summary>
		/// Type 0 answers "*". Type 1 answers "PROPERTY_SCHEMA:" plus the encoded schema, and a
		/// runtime failure while encoding throws. Type 2 answers the schema's class name and needs
		/// a schema. Any other type throws.
		/// </summary>
		public SchemaTarget(string str, int i, Schema s, SymbolTable st) : base(8, str)
		{
			type = i;
			switch (i)
			{
				case 0:
					{
						this.queryResponse = "*";
						break;
					}
				case 1:
					{
						try
						{
							string text = PropSchema.encode(s, st);
							this.queryResponse = new java.lang.StringBuffer().append("PROPERTY_SCHEMA:").append(text).toString();
						}
						catch (Exception t) when (ikvm.runtime.Util.mapException(t) is java.lang.RuntimeException)
						{
							throw this.illegal(str);
						}
						break;
					}
				case 2:
					{
						if (s == null)
						{
							throw this.illegal(str);
						}
						this.queryResponse = s.getClass().getName();
						break;
					}
				default:
					{
						throw this.illegal(str);
					}
			}
			if (s != null)
			{
				this.schema = new SchemaResolver(s, st, i);
			}
		}
		
		public override string toString()
		{
			return this.queryResponse;
		}
		
		public sealed class Results : java.lang.Object, SearchResults
		{
			public SchemaTarget target;
			
			public Results()
			{
			
			}
			
			public void reset()
			{
				this.target = null;
			}
			
			/// <summary>
			/// With several matches, the last one in slot 8 wins. An empty slot leaves the target
			/// unchanged.
			/// </summary>
			public void addObjects(FastVector[] fvarr)
			{
				if (fvarr != null && fvarr.Length > 8)
				{
					FastVector fastVector = fvarr[8];
					if (fastVector != null && fastVector.m_count > 0)
					{
						this.target = (SchemaTarget)fastVector.m_data[fastVector.m_count - 1];
					}
				}
			}
			
			/// <summary>
			/// Caching is off: no cacheable object is offered and none is accepted.
			/// </summary>
			public object provideCacheable(string str)
			{
				return null;
			}
			
			public bool acceptCacheable(object obj)
			{
				return false;
			}
		}
	}
}
