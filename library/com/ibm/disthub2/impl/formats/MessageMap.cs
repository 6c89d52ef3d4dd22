/*
 * Maps one combination of variant choices in a flattened schema to where each present field lives.
 * The constructor decodes a single multiChoice number into a chosen case for each variant with
 * setChoices. It then keeps only the fields whose chain of enclosing variant cases all match. For
 * each kept field it records which variable-length boundary it follows and its fixed byte offset
 * past that boundary. getMultiChoice is the inverse encoding, turning an array of chosen cases
 * back into the number.
 */
namespace com.ibm.disthub2.impl.formats {
using System;
using System.Runtime.CompilerServices;

public sealed class
    MessageMap : java.lang.Object,
    com.ibm.disthub2.spi.ExceptionConstants {

    private const String copyright =
        ("Licensed Material - Property of Example Corp. \n"
         + "(c) Copyright Example Corp. - All Rights Reserved.");

    /// <summary>
    /// Numbering of this choice combination; see setChoices and getMultiChoice.
    /// </summary>
    public long multiChoice;
    /// <summary>
    /// How many variable-length boundaries the present fields need offsets for.
    /// </summary>
    public int offsetsNeeded;
    /// <summary>
    /// Index of the last present field whose access code is -100, or -1 if there is none.
    /// </summary>
    internal int lastH = -1;
    /// <summary>
    /// Chosen case per variant index, with -1 for variants not reached by the decoded choice.
    /// </summary>
    public int[] choiceCodes;
    /// <summary>
    /// Null entries are fields absent under this choice.
    /// </summary>
    public MessageMap.Remap[] fields;

    [MethodImpl (MethodImplOptions.NoInlining)]
public MessageMap(FlatSchema fs, long l) {
        lastH = -1;
        multiChoice = l;
        choiceCodes = new int[fs.variants.Length];
        int i = 0;
        do {
            if (i >= choiceCodes.Length) {
                break;
            }
            choiceCodes[i] = -1;
            i++;
        }
        while (true);
        fields = new MessageMap.Remap[fs.fields.Length];
        setChoices(l, fs.variants, 0);
        i = -1;
        int j = 0;
        int k = 0;
        int i1 = 0;
        do {
            if (i1 >= fields.Length) {
                break;
            }
            if (isPresent(i1, fs.fields[i1])) {
                int j1 = (sbyte) fs.fields[i1].@field.getTypeCode();
                if ((sbyte) fs.fields[i1].@field.getAccess() == -100) {
                    lastH = i1;
                }
                if (j1 >= 1) {
                    j = SchemaCodes.typeSizes[j1 - 1];
                }
                else if (j1 == -1) {
                    j = -2;
                }
                else {
                    j = -1;
                }

                fields[i1] = new MessageMap.Remap(i, k, j);
                if (j != -1) {
                    k += j;
                }
                else {
                    i++;
                    k = 0;
                }
            }
            i1++;
        }
        while (true);
        offsetsNeeded = j != -1 ? i + 1 : i;
    }

    /// <summary>
    /// Throws UninitializedAccessException naming the variant, or its index if the name is empty,
    /// when no case is chosen. Otherwise it sums the counts of the earlier cases, then appends the
    /// sub-variants' own numbers as mixed-radix digits. For case counts {1,3}, case 1, and one
    /// sub-variant of multiCount 3 set to 2, the result is 1 + 2 = 3.
    /// </summary>
    public static long getMultiChoice(int[] iarr, FlatSchema.Variant[] fsvarr, int i) {
        int j = iarr[i];
        if (j == -1) {
            String s = fsvarr[i].getFullName(true);
            if (s == null || s.Length == 0) {
                s = java.lang.String.valueOf(i);
            }
            String s1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(
                -1987922836,
                new object[] {s});
            throw new com.ibm.disthub2.client.UninitializedAccessException(s1);
        }
        long l = 0L;
        for (int k = 0; k < j; k++) {
            l += fsvarr[i].caseMultiCounts[k];
        }

        FlatSchema.Variant[] afsvariant = null;
        if (fsvarr[i].subVariants != null) {
            afsvariant = fsvarr[i].subVariants[j];
        }
        if (afsvariant == null) {
            return l;
        }
        long l1 = 0L;
        for (int i1 = 0; i1 < afsvariant.Length; i1++) {
            l1 = (l1 * afsvariant[i1].multiCount +
                  getMultiChoice(iarr, fsvarr,
                                 afsvariant[i1].index)
                  );
        }

        return l + l1;
    }

    /// <summary>
    /// Finds the case by subtracting case counts until l falls inside one, and throws
    /// RuntimeException if l exceeds them all. It then splits the remainder among the sub-variants:
    /// dividing the case count by each multiCount gives the place value, l / place is that
    /// sub-variant's number, and l % place carries on. For counts {1,3} and l = 3, case 1 is chosen
    /// and the sub-variant gets 2, the reverse of getMultiChoice.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
private void setChoices(long l, FlatSchema.Variant[] afsvariant, int i) {
        long[] al = afsvariant[i].caseMultiCounts;
        int j = 0;
        for (j = 0; j < al.Length; j++) {
            if (l >= al[j]) {
                l -= al[j];
            }
            else {
                choiceCodes[i] = j;
                if (afsvariant[i].subVariants == null) {
                    return;
                }
                FlatSchema.Variant[] afsvariant1 = afsvariant[i].subVariants[j];
                if (afsvariant1 == null) {
                    return;
                }
                long l1 = al[j];
                for (int k = 0; k < afsvariant1.Length; k++) {
                    long l2 = l1;
                    long l3 = afsvariant1[k].multiCount;
                    long l4;
                    // A multiCount of -1 is handled apart so the divisions below do not use it as
                    // a divisor.
                    if (l3 == -1L) {
                        l4 = -l2;
                    }
                    else {
                        l4 = (l2 / l3);
                    }

                    l1 = l4;
                    long l5 = l;
                    long l6 = l1;
                    long l7;
                    if (l1 == -1L) {
                        l7 = -l5;
                    }
                    else {
                        l7 = (l5 / l6);
                    }

                    long l8 = l7;
                    long l9 = l;
                    long l10 = l1;
                    long l11;
                    if (l1 == -1L) {
                        l11 = 0L;
                    }
                    else {
                        l11 = (l9 % l10);
                    }

                    l = l11;
                    setChoices(l8, afsvariant, afsvariant1[k].index);
                }

                return;
            }
        }

        throw new java.lang.RuntimeException();
    }

    /// <summary>
    /// A field is present only if it matches the chosen case of every variant up its dominator
    /// chain, so a field with no dominator is always present.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
private bool isPresent(int i, FlatSchema.Field field) {
        FlatSchema.Variant variant = field.dominator;
        int j = field.domCase;
        do {
            if (variant == null) {
                break;
            }
            if (j != choiceCodes[variant.index]) {
                return false;
            }
            j = variant.domCase;
            variant = variant.dominator;
        }
        while (true);
        return true;
    }

    /// <summary>
    /// Where one field sits: the boundary index it follows (-1 is the start), its byte offset past
    /// that boundary, and its size, with -1 for variable length.
    /// </summary>
    public class Remap : java.lang.Object {
        public int offsetIndex;
        public int fixedIncr;
        public int length;

        [MethodImpl (MethodImplOptions.NoInlining)]
internal Remap(int a, int b, int c) {
            offsetIndex = a;
            fixedIncr = b;
            length = c;
        }
    }
}
}
