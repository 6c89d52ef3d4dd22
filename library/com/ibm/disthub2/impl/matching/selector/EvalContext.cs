/*
 * Supplies values during evaluation: getIdentifierValue reads an identifier's value and may throw
 * BadMessageFormatMatchingException, while prepareCache sizes a cache of expression values that
 * getExprValue and saveExprValue read and write by expression id; DUMMY is a shared instance, also
 * exposed through __Fields.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
    public interface EvalContext
    {
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public static readonly com.ibm.disthub2.impl.matching.selector.EvalContext DUMMY = EvalContext.DUMMY;
        }

        public static readonly com.ibm.disthub2.impl.matching.selector.EvalContext DUMMY;
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
        object getIdentifierValue(com.ibm.disthub2.impl.matching.selector.Identifier i, bool searchingForNull);
        void prepareCache(int exprCount);
        object getExprValue(int exprId);
        void saveExprValue(int exprId, object val);
    }
}
