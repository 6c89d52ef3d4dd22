using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com
{
	namespace ibm
	{
		namespace disthub2
		{
			namespace impl
			{
				namespace matching
				{
					namespace selector {
						/// <summary>Immutable three-valued logic value: true, false or null.</summary>
						/// <remarks>Immutable three-valued logic value: true, false or null.</remarks>
						public sealed class BooleanValue : java.lang.Object {
							private const int indexTRUE = 0;
							private const int indexFALSE = 1;
							private const int indexNULL = 2;
							/// <summary>An index into the lookup tables.</summary>
							/// <remarks>An index into the lookup tables.</remarks>
							private int lookupValue;
							internal static BooleanValue trueValue;
							internal static BooleanValue falseValue;
							internal static BooleanValue nullValue;
							public static BooleanValue la { get { return trueValue; } }
							public static BooleanValue lb { get { return falseValue; } }
							public static BooleanValue lc { get { return nullValue; } }
							public static BooleanValue True { get { return trueValue; } }
							public static BooleanValue False { get { return falseValue; } }
							[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
							private static BooleanValue[][] andTable;
							[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
							private static BooleanValue[][] orTable;
							[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
							private static BooleanValue[] notTable;

							/// <summary>Returns a cached BooleanValue.</summary>
							/// <remarks>Returns a cached BooleanValue.</remarks>
							public static BooleanValue valueOf(bool b) {
								int cnt = b ? 1 : 0;
								// Only two of the three cached instances can come from this
								// method; null is available only through NULL.
								return cnt == 0 ? falseValue : trueValue;
							}

							/// <summary>Returns the bool value of this object.</summary>
							/// <remarks>Returns the bool value of this object.</remarks>
							public bool booleanValue() {
								// Both false and null return false here.
								return this == trueValue;
							}

							[LineNumberTable(new byte[] { 159, 182, 104, 103 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							private BooleanValue(int lookupValue) {
								this.lookupValue = lookupValue;
							}

							/// <summary>Returns the logical and of this object and the argument.</summary>
							/// <remarks>Returns the logical and of this object and the argument.</remarks>
							[LineNumberTable(83)]
							public BooleanValue @and(BooleanValue bv) {
								// Indexes are 0 for true, 1 for false and 2 for null. A false
								// operand always gives false, and otherwise null wins.
								return andTable[lookupValue][bv.lookupValue];
							}

							/// <summary>Returns the logical or of this object and the argument.</summary>
							/// <remarks>Returns the logical or of this object and the argument.</remarks>
							[LineNumberTable(90)]
							public BooleanValue @or(BooleanValue bv) {
								// A true operand always gives true, and otherwise null wins.
								return orTable[lookupValue][bv.lookupValue];
							}

							/// <summary>Returns the logical negation of this object.</summary>
							/// <remarks>Returns the logical negation of this object.</remarks>
							[LineNumberTable(97)]
							public BooleanValue @not() {
								// The negation of null is null.
								return notTable[lookupValue];
							}

							[LineNumberTable(119)]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public override string toString() {
								// This means null prints as "false".
								return java.lang.String.valueOf(booleanValue());
							}

							[LineNumberTable(new byte[] { 159, 191, 235, 69, 235, 69, 203, 255, 79, 69, 255, 79, 69 })]
							static BooleanValue() {
								trueValue = new BooleanValue(indexTRUE);
								falseValue = new BooleanValue(indexFALSE);
								nullValue = new BooleanValue(indexNULL);
								// Rows are this value and columns are the argument, both using the
								// index order true, false, null.
								andTable = new BooleanValue[][] {
									new BooleanValue[] { trueValue, falseValue, nullValue },
									new BooleanValue[] { falseValue, falseValue, falseValue },
									new BooleanValue[] { nullValue, falseValue, nullValue }
								};
								orTable = new BooleanValue[][] {
									new BooleanValue[] { trueValue, trueValue, trueValue },
									new BooleanValue[] { trueValue, falseValue, nullValue },
									new BooleanValue[] { trueValue, nullValue, nullValue }
								};
								notTable = new BooleanValue[] { falseValue, trueValue, nullValue };
							}

							[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
							public static BooleanValue TRUE {
								[HideFromJava]
								get {
									return trueValue;
								}
							}

							[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
							public static BooleanValue FALSE {
								[HideFromJava]
								get {
									return falseValue;
								}
							}

							[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
							public static BooleanValue NULL {
								[HideFromJava]
								get {
									return nullValue;
								}
							}
						}
					}
				}
			}
		}
	}
}
