/*
 * Declares a results collector that can be reset, receive arrays of entry vectors, and provide or
 * accept cacheable objects.
 */
namespace com.ibm.disthub2.impl.matching
{
    public interface SearchResults
    {
        void reset();
        void addObjects(com.ibm.disthub2.impl.util.FastVector[] entries);
        /// <summary>
        /// Of the four members, only provideCacheable is declared to throw MatchingException.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
        object provideCacheable(string name);
        bool acceptCacheable(object what);
    }
}
