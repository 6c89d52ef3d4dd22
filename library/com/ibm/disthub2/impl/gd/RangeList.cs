/*
 * Declares a cursor-based list of RangeObjects. The cursor is placed by stamp or by a mark object
 * and moved with getCurr, getNext and getPrev. Ranges can be split at a position, and they are
 * copied out or replaced through a FastVector. INFINITY, repeated in __Fields, is long.MaxValue.
 */
namespace com.ibm.disthub2.impl.gd
{
    public interface RangeList
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const long INFINITY = long.MaxValue;
        }
        
        public const long INFINITY = long.MaxValue;
        void setCursor(long startpoint);
        com.ibm.disthub2.impl.gd.RangeObject getCurr();
        void splitStart(long position);
        void splitEnd(long position);
        com.ibm.disthub2.impl.gd.RangeObject getNext();
        void replace(com.ibm.disthub2.impl.util.FastVector fv);
        void get(long start, long end, com.ibm.disthub2.impl.util.FastVector fv);
        com.ibm.disthub2.impl.gd.RangeObject getPrev();
        object getMark(object foo);
        void setCursor(object id);
        void replacePrefix(com.ibm.disthub2.impl.gd.RangeObject ro);
        void get(com.ibm.disthub2.impl.gd.RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv);
    }
}
