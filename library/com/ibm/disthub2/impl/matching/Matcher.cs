namespace com.ibm.disthub2.impl.matching
{
	using Conjunction = com.ibm.disthub2.impl.matching.selector.Conjunction;
	using EvalContext = com.ibm.disthub2.impl.matching.selector.EvalContext;
	using java.util;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	/// <summary>
	/// An abstract class defining a matching node in a matcher tree.
	/// Subclasses are used to get down the actual tree. There will be three types-
	/// a leaf node and an interior node for a searching for for node, and a third
	/// type for a leaf node comparing the content in the tree with various camparison
	/// operators.
	/// <p>
	/// The goal is effectively a flyweight pattern: the static root (non leaf) classes hold the nonpersistent
	/// context, and the leaf package holds the actual conjunctions or chains without any
	/// kind of actual context
	/// </summary>
	public abstract class Matcher
	{
		/// <summary>
		/// As a private const string, this notice is stored in the type's metadata rather than in
		/// an instance field. No shown matching code reads it, so editing the text changes no
		/// matching behaviour.
		/// </summary>
		private const string copyright = ("Licensed Material - Property of Example Corp. " + "\n" + "5648-C63 (c) Copyright Example Corp. 2000, 2001 - All Rights Reserved. " + "\n" + "US Government Users Restricted Rights - Use, duplication or disclosure " + "\n" + "restricted by GSA ADP Schedule Contract with Example Corp.");
		/// <summary>
		/// Get the Matcher leaf nodes matching the given criteria.
		/// </summary>
		/// <param name="ctx">      -  the context; varies depending on the search criteria.
		/// In the case of subscribers, this is the current selection criteria being matched. </param>
		/// <exception cref="MatchingException">    </exception>
		/// <exception cref="BadMessageFormatMatchingException">
		///                           -  this will happen predominantly within selector matching: Something
		///                           in the message is formatted poorly, and fails to match to anything. </exception>
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.MatchingException", "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
		internal abstract void get(string s, com.ibm.disthub2.impl.matching.selector.EvalContext ctx, SearchResults results);

		/// <summary>
		/// Add a matching content match to the matcher.
		/// </summary>
		/// <param name="str">      -  the String being matched.  This is generally the subject. </param>
		/// <param name="c">      -  the Conjunction being matched - generally a (part of a) selector </param>
		/// <param name="content"> -  the consumer of the match </param>
		/// <param name="interns"> -  things to intern (including selector vals - compare those "for free" efficiently) </param>
		/// <exception cref="MatchingException">    </exception>
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		internal abstract void put(string s, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget content, InternTable interns, MatchTarget[] addedMatches);

		/// <summary>
		/// Remove a matching content match from the matcher.
		/// </summary>
		/// <param name="str">     the string being matched </param>
		/// <param name="c">     -  the Conjunction being matched - generally a (part of a) selector </param>
		/// <param name="content"> -  the consumer of the match </param>
		/// <param name="interns"> -  things to intern (including selector vals - compare those "for free" efficiently) </param>
		/// <param name="maxDepth"> -  what level to not remove below (for making sure the admin branches never get removed). </param>
		/// <exception cref="MatchingException">    </exception>
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		internal abstract Matcher remove(string str, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget content, InternTable interns, int maxDepth);

		/// <summary>
		/// The constructor is internal, so only types in the same assembly can derive from Matcher.
		/// This fits the internal abstract get, put and remove, which a subclass outside the
		/// assembly could not override anyway. The base class holds no fields, so every node's
		/// state lives in its subclass. NoInlining keeps this constructor from being inlined into a
		/// subclass constructor, so it still shows up as its own frame in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		internal Matcher()
		{
		}
	} // Matcher

} // com.ibm.disthub2.impl.matching
