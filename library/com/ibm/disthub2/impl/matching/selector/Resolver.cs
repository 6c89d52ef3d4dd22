/*
 * Maps an Identifier to the Selector that replaces it, given a PositionAssigner and a context
 * object; restoreContext takes the object that pushContext returned.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
    public interface Resolver
    {
        com.ibm.disthub2.impl.matching.selector.Selector resolve(com.ibm.disthub2.impl.matching.selector.Identifier i, com.ibm.disthub2.impl.matching.selector.PositionAssigner pa, object c);
        object pushContext(object old, com.ibm.disthub2.impl.matching.selector.Identifier i);
        void restoreContext(object apush);
    }
}
