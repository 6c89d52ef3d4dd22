/*
 * Collects the receivers found by a topic search so the matching engine can hand back its results
 * in one object. Each call to addObjects takes one slot of the array it is given and adds it to
 * the receiver list m_receivers. reset empties that list so the same instance can be reused for
 * the next search. toString prints the receivers currently held. Both cache hooks decline every
 * request, by returning null or false.
 */
using System;
using LogConstants   = com.ibm.disthub2.spi.LogConstants;
using BuildConstants = com.ibm.disthub2.spi.BuildConstants;
using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
using FastVector = com.ibm.disthub2.impl.util.FastVector;
using StringBuffer = System.Text.StringBuilder;
using Object = System.Object;
using String = System.String;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{

  /// This class holds the list of receivers found by a topic search.
  sealed class SearchResults : java.lang.Object, com.ibm.disthub2.impl.matching.SearchResults, ClientLogConstants, LogConstants, BuildConstants
  {
    /// Copyright
    internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

    /// Source file name and version information
    private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/SearchResults.java";

    /// <summary>
    /// The static constructor assigns debug before any instance exists, so the instance constructor
    /// and methods can call debug without a null check.
    /// </summary>
    static SearchResults()
    {
      if (Trace.isOn) Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "static", "SCCS id", sccsid);
      debug = new DebugObject("SearchResults");
    }

    /// <summary>
    /// One debug object is shared by every instance and is assigned only in the static constructor.
    /// </summary>
    private static DebugObject debug;

    /// List of receivers
    internal FastVector m_receivers;

    /// This is the constructor.
    internal SearchResults()
    {
      if (Trace.isOn) Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "<init>()");

      if (debug.debugIt(32))
        debug.debug(-165922073994779L, nameof(SearchResults));

      // The list is created here and never replaced, so addObjects, reset and toString can use it
      // without null checks.
      m_receivers = new FastVector();

      if (debug.debugIt(64))
        debug.debug(-142394261359015L, nameof(SearchResults));
      if (Trace.isOn) Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "<init>()");
    }

    /// Add more objects to the match results.
    ///
    /// @param		FastVector[]	array of sets of Objects
    ///
    public void addObjects(FastVector[] vectors)
    {
      if (Trace.isOn) Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "addObjects(FastVector [ ])", new Object[] { vectors });
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "addObjects", vectors);

      // Only slot 4 is used, and only when it exists and is non-null, so a three-element array or
      // a null fifth slot adds nothing. The array itself must not be null, since its Length is
      // read.
      if (vectors.Length > 4 && vectors[4] != null)
        m_receivers.append(vectors[4]);

      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "addObjects");
      if (Trace.isOn) Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "addObjects(FastVector [ ])");
    }

    /// Not implemented
    public Object provideCacheable(String key)
    {
      if (Trace.isOn) Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "provideCacheable(String)", new Object[] { key });
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "provideCacheable");
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "provideCacheable", null);
      if (Trace.isOn) Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "provideCacheable(String)", null);
      // Always returns null, so this object never supplies a cached value for any key.
      return null;
    }

    /// Not implemented
    public bool acceptCacheable(Object obj)
    {
      if (Trace.isOn) Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "acceptCacheable(Object)", new Object[] { obj });
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "acceptCacheable", obj);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "acceptCacheable", java.lang.Boolean.valueOf(false));
      if (Trace.isOn) Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "acceptCacheable(Object)", java.lang.Boolean.valueOf(false));
      // Always returns false, declining any object offered for caching.
      return false;
    }

    /// Clear the match results.
    public void reset()
    {
      if (Trace.isOn) Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "reset()");
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "reset");
      // Only the count is zeroed; old entries stay in m_data. They are hidden because toString
      // reads only indexes below m_count.
      m_receivers.m_count = 0;
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "reset");
      if (Trace.isOn) Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SearchResults", "reset()");
    }

    /// Get the value of the object.
    ///
    /// @return		java.lang.String	A string representing the results of a topic search
    ///							which is a list of numerical sequence values
    ///							(each value represents a receiver ID)
    ///
    public override String toString()
    {
      String empty;
      // With no receivers, the result is "<>", with no inner spaces, unlike the non-empty form.
      if (m_receivers.m_count == 0)
      {
        empty = "<>";
        return empty;
      }
      // The first entry is written without a separator and each later one with ", " before it. For
      // example, entries 3, 7 and 9 give "< 3, 7, 9 >", and a single entry 3 gives "< 3 >".
      StringBuffer buffer = new StringBuffer("< ");
      buffer.Append(m_receivers.m_data[0]);
      int index = 1;
      while (true)
      {
        // The loop stops at m_count rather than at the length of m_data, so slots left over after
        // a reset are never printed.
        if (index >= m_receivers.m_count)
        {
          break;
        }
        buffer.Append("" + ", " + m_receivers.m_data[index]);
        index++;
      }
      buffer.Append(" >");
      return buffer.ToString();
    }
  }

}
