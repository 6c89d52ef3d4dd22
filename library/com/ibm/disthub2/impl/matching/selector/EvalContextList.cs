/*
 * An ordered sequence of evaluation contexts, walked either by index or from one context to its
 * successor.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
    public interface EvalContextList
    {
        com.ibm.disthub2.impl.matching.selector.EvalContext index(int i);
        com.ibm.disthub2.impl.matching.selector.EvalContext successor(com.ibm.disthub2.impl.matching.selector.EvalContext ec);
        bool isEmpty();
    }
}
