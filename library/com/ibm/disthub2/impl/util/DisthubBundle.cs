/*
 * A resource bundle built from rows that a subclass supplies through getContents, each row holding
 * a string key, its string value and a Long number. The first call to getKey, getKeys or
 * handleGetObject runs loadMaps, which fills two tables: number to key name, and key name to
 * value. A number can then be turned into a key name, and that name into a value through the usual
 * ResourceBundle lookup, which calls handleGetObject. Rows from several sources can be joined with
 * concatContents before they are returned.
 */
using System;
using ikvm.@internal;
using ikvm.lang;

namespace com.ibm.disthub2.impl.util
{
	public abstract class DisthubBundle : global::java.util.ResourceBundle
	{
		/// <summary>
		/// Each row must be laid out as [key string, value string, Long number], because loadMaps
		/// casts the elements in that order and fails on a cast otherwise.
		/// </summary>
		public abstract global::System.Object[][] getContents();

		/// <summary>
		/// Returns the key name registered for number l, or null when no row has that number.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			11,
			110
		})]
		public virtual global::System.String getKey(global::System.Int64 l)
		{
			if (!this.loaded)
			{
				this.loadMaps();
			}
			// A new Long wrapper finds the entry because Hashtable matches keys by equals, and
			// numMap was filled with Long keys.
			return (global::System.String)this.numMap.get(new global::java.lang.Long(l));
		}

		/// <summary>
		/// Synchronized so that first lookups made at the same time build the tables only once. The
		/// loaded test is repeated inside because a caller may have seen false before another
		/// thread finished loading.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			38,
			169,
			103,
			114,
			146,
			106,
			107,
			107,
			140,
			124,
			223,
			49,
			110,
			239,
			53,
			233,
			78,
			103
		})]
		private void loadMaps()
		{
			bool flag = this.loaded;
			if (!flag)
			{
				global::System.Object[][] contents = this.getContents();
				// Both tables are sized to the row count, since each row adds at most one entry to
				// each table.
				this.numMap = new global::java.util.Hashtable(contents.Length);
				this.keyMap = new global::java.util.Hashtable(contents.Length);
				int i = 0;
				while (i < contents.Length)
				{
					global::java.lang.Long @long = (global::java.lang.Long)contents[i][2];
					global::System.String text = (global::System.String)contents[i][0];
					global::System.String text2 = (global::System.String)contents[i][1];
					// A row is rejected if its number or its key already appeared in an earlier
					// row. For example, rows [a,x,1] and [b,y,1] clash on 1, and the message shows
					// [b,y,1]. After the throw, loaded stays false, so the next lookup builds
					// fresh tables and meets the same clash.
					if (this.numMap.get(@long) != null || this.keyMap.get(text) != null)
					{
						global::System.String text3 = new global::java.lang.StringBuffer().append("!! Duplicate keys in DisthubBundle: [").append(text).append(",").append(text2).append(",").append(@long).append("]").toString();
						throw new global::java.lang.RuntimeException(text3);
					}
					// Hashtable rejects null, so a null number, key or value makes the lookup
					// above or this put throw.
					this.numMap.put(@long, text);
					this.keyMap.put(text, text2);
					i++;
				}
				// Set only after every row is stored, so a failed load is retried rather than
				// leaving partial tables in use.
				this.loaded = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			163,
			232,
			126,
			231,
			94
		})]
		public DisthubBundle()
		{
			this.loaded = false;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			178,
			107,
			107,
			108
		})]
		public static global::System.Object[][] concatContents(global::System.Object[][] objarr1, global::System.Object[][] objarr2)
		{
			// The row arrays are copied by reference, so the result shares rows with both inputs.
			// Lengths 3 and 2 give 5 rows, with objarr2's rows starting at index 3.
			global::System.Object[][] array = new global::System.Object[objarr1.Length + objarr2.Length][];
			global::java.lang.System.arraycopy(objarr1, 0, array, 0, objarr1.Length);
			global::java.lang.System.arraycopy(objarr2, 0, array, objarr1.Length, objarr2.Length);
			return array;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(59)]
		public virtual global::System.String getKey(int i)
		{
			// Widens to long so that int and long numbers share one lookup.
			return this.getKey((long)i);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			18,
			110
		})]
		public override global::java.util.Enumeration getKeys()
		{
			if (!this.loaded)
			{
				this.loadMaps();
			}
			// Enumerates only the keys from this bundle's own rows; keys of any parent bundle are
			// not included.
			return new DisthubBundle.Enumerator(this, this.keyMap.keySet().iterator());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			29,
			110
		})]
		protected override global::System.Object handleGetObject(global::System.String str)
		{
			if (!this.loaded)
			{
				this.loadMaps();
			}
			// Returns null for an unknown key, which lets ResourceBundle move on to a parent
			// bundle or throw MissingResourceException.
			return this.keyMap.get(str);
		}

		internal bool loaded;

		internal global::java.util.Hashtable numMap;

		internal global::java.util.Hashtable keyMap;

		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Implements(new string[]
		{
			"java.util.Enumeration"
		})]
		[global::IKVM.Attributes.SourceFile("DisthubBundle.java")]
		internal sealed class Enumerator : global::java.lang.Object, global::java.util.Enumeration
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(115)]
			internal Enumerator(DisthubBundle dhb, global::java.util.Iterator e)
			{
				this.bundle = dhb;
				this.e = e;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(116)]
			public bool hasMoreElements()
			{
				return this.e.hasNext();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(117)]
			public global::System.Object nextElement()
			{
				return this.e.next();
			}

			internal global::java.util.Iterator e;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private DisthubBundle bundle;
		}
	}
}
