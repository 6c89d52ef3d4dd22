/*
 * Gathers tests that must all hold into simple per-identifier tests and leftover residual
 * selectors. Callers build the conjunction through the constructors and the and overloads, then
 * call organize once. organize substitutes values fixed by simple tests into the residual, turning
 * reduced expressions into new simple tests or constants, and repeats while new values appear. It
 * then sorts the simple tests by identifier ordinalPosition and freezes both lists into the public
 * fields. The temporary vectors are nulled at that point, so and must not be called after
 * organize.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	
	public sealed class Conjunction : java.lang.Object
	{
        /// <summary>
        /// Null until organize runs; afterwards sorted by ascending identifier ordinalPosition.
        /// </summary>
        public com.ibm.disthub2.impl.matching.selector.SimpleTest[] simpleTests;

        /// <summary>
        /// Set by organize to the leftover tests folded left-deep under operator code 46, or null
        /// when none remain.
        /// </summary>
        public com.ibm.disthub2.impl.matching.selector.Selector residual;

        /// <summary>
        /// True for an empty conjunction, cleared by each and that appends, and recomputed by
        /// organize.
        /// </summary>
        public bool alwaysTrue;

		/// <summary>
		/// Builds parallel vectors from the simple tests: names in result[0] and their values in
		/// result[1]. For example, a test on x whose getValue is 5 and a kind 4 test on y give [x,
		/// y] and [5, null]. Returns null if no test qualifies.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 91, 98, 115, 115, 105, 99, 119, 115, 171, 103, 99, 99, 119, 115, 233, 50, 233, 82 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.ibm.disthub2.impl.util.FastVector[] findEquatedIdentifiers()
		{
			com.ibm.disthub2.impl.util.FastVector[] result = null;
			int m_slot = 0;
			while (true)
			{
				if (m_slot < tmpSimpleTests.m_count)
				{
					com.ibm.disthub2.impl.matching.selector.SimpleTest st = (com.ibm.disthub2.impl.matching.selector.SimpleTest) tmpSimpleTests.m_data[m_slot];
					// Kind 4 tests are recorded with a null value and are not asked for one.
					if (st.kind == 4)
					{
						if (result == null)
						{
							result = new com.ibm.disthub2.impl.util.FastVector[]{new com.ibm.disthub2.impl.util.FastVector(), new com.ibm.disthub2.impl.util.FastVector()};
						}
						result[0].addElement(st.identifier.name);
						result[1].addElement(null);
					}
					else
					{
						// Other kinds take part only when getValue yields a non-null value.
						object value = st.getValue();
						if (value != null)
						{
							if (result == null)
							{
								result = new com.ibm.disthub2.impl.util.FastVector[]{new com.ibm.disthub2.impl.util.FastVector(), new com.ibm.disthub2.impl.util.FastVector()};
							}
							result[0].addElement(st.identifier.name);
							result[1].addElement(value);
						}
					}
				}
				else
				{
					break;
				}
				m_slot++;
			}
			return result;
		}
		
		/// <summary>
		/// Runs one substitution pass of pv over the residual. It returns any values newly fixed in
		/// this pass in the same two-vector shape, or null if there are none. An empty array means
		/// the conjunction can never hold.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 122, 98, 115, 121, 145, 116, 172, 103, 247, 73, 247, 69, 104, 106, 103, 141, 106, 99, 119, 116, 174, 105, 103, 99, 119, 116, 239, 71, 114, 135, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.ibm.disthub2.impl.util.FastVector[] reduceResidual(com.ibm.disthub2.impl.util.FastVector[] pv)
		{
			com.ibm.disthub2.impl.util.FastVector[] tmp = null;
			int i = 0;
			while (i < tmpResidual.m_count)
			{
				// The substitute result is the original operator when nothing in it matched pv.
				com.ibm.disthub2.impl.matching.selector.Operator x = substitute((com.ibm.disthub2.impl.matching.selector.Operator) tmpResidual.m_data[i], pv);
				if (x.numIds > 0 && !com.ibm.disthub2.impl.matching.selector.SimpleTest.isSimple(x))
				{
					// Still has identifiers and is not simple, so the substituted form stays in
					// the residual.
					tmpResidual.m_data[i++] = x;
				}
				else if (x.numIds == 1)
				{
					// An expression with one identifier is normalized, but a result with operator
					// code 47 cannot become one simple test and is kept as is.
					com.ibm.disthub2.impl.matching.selector.Selector s = com.ibm.disthub2.impl.matching.selector.Transformer.DNF(x);
					if (s is com.ibm.disthub2.impl.matching.selector.Operator && ((com.ibm.disthub2.impl.matching.selector.Operator) s).op == 47)
					{
						tmpResidual.m_data[i++] = x;
					}
					else
					{
						com.ibm.disthub2.impl.matching.selector.SimpleTest st = new com.ibm.disthub2.impl.matching.selector.SimpleTest(s);
						// A false result from and means the new test contradicts an existing one,
						// so the whole conjunction is unsatisfiable.
						if (!and(st))
						{
							return new com.ibm.disthub2.impl.util.FastVector[0];
						}
						// i is not advanced because dropping shifts the next element into slot i.
						tmpResidual.dropElementAt(i);
						// The newly fixed value is recorded so the next pass can substitute it
						// into the rest of the residual.
						if (st.kind == 4)
						{
							if (tmp == null)
							{
								tmp = new com.ibm.disthub2.impl.util.FastVector[]{new com.ibm.disthub2.impl.util.FastVector(), new com.ibm.disthub2.impl.util.FastVector()};
							}
							tmp[0].addElement(st.identifier.name);
							tmp[1].addElement(null);
						}
						else
						{
							object value = st.getValue();
							if (value != null)
							{
								if (tmp == null)
								{
									tmp = new com.ibm.disthub2.impl.util.FastVector[]{new com.ibm.disthub2.impl.util.FastVector(), new com.ibm.disthub2.impl.util.FastVector()};
								}
								tmp[0].addElement(st.identifier.name);
								tmp[1].addElement(value);
							}
						}
					}
				}
				else
				{
					// No identifiers remain, so the expression is a constant: false makes the
					// conjunction unsatisfiable, and true is simply dropped.
					bool evaluation = ((com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(x)).booleanValue();
					if (!evaluation)
					{
						return new com.ibm.disthub2.impl.util.FastVector[0];
					}
					tmpResidual.dropElementAt(i);
				}
			}
			return tmp;
		}

		/// <summary>
		/// Rebuilds the operand tree bottom-up, replacing identifiers named in pv[0] with literals
		/// of the matching pv[1] value. A unary operator has only operands[0], so b stays null.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 189, 105, 118, 104, 111, 104, 109, 99, 98, 99, 104, 111, 104, 109, 99, 130, 121, 98, 104, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		static private com.ibm.disthub2.impl.matching.selector.Operator substitute(com.ibm.disthub2.impl.matching.selector.Operator operator_Renamed, com.ibm.disthub2.impl.util.FastVector[] pv)
		{
			com.ibm.disthub2.impl.matching.selector.Selector a = operator_Renamed.operands[0];
			com.ibm.disthub2.impl.matching.selector.Selector b = ((operator_Renamed.operands.Length != 1)?operator_Renamed.operands[1]:null);
			if (a is com.ibm.disthub2.impl.matching.selector.Identifier)
			{
				a = substitute((com.ibm.disthub2.impl.matching.selector.Identifier) a, pv);
			}
			else if (a is com.ibm.disthub2.impl.matching.selector.Operator)
			{
				a = substitute((com.ibm.disthub2.impl.matching.selector.Operator) a, pv);
			}
			if (a == null)
			{
				return null;
			}
			if (b != null)
			{
				if (b is com.ibm.disthub2.impl.matching.selector.Identifier)
				{
					b = substitute((com.ibm.disthub2.impl.matching.selector.Identifier) b, pv);
				}
				else if (b is com.ibm.disthub2.impl.matching.selector.Operator)
				{
					b = substitute((com.ibm.disthub2.impl.matching.selector.Operator) b, pv);
				}
				if (b == null)
				{
					return null;
				}
			}
			// Reference comparison: if neither operand changed, the original node is returned and
			// nothing is allocated.
			if (a == operator_Renamed.operands[0])
			{
				if (b == null || b == operator_Renamed.operands[1])
				{
					return operator_Renamed;
				}
			}
			// A rebuilt LIKE keeps its pattern and escape settings and takes only the new first
			// operand.
			if (operator_Renamed is com.ibm.disthub2.impl.matching.selector.LikeOperator)
			{
				com.ibm.disthub2.impl.matching.selector.LikeOperator like = (com.ibm.disthub2.impl.matching.selector.LikeOperator) operator_Renamed;
				return new com.ibm.disthub2.impl.matching.selector.LikeOperator(a, like.pattern, like.escaped, like.escape);
			}
			return (b != null)?new com.ibm.disthub2.impl.matching.selector.Operator(operator_Renamed.op, a, b):new com.ibm.disthub2.impl.matching.selector.Operator(operator_Renamed.op, a);
		}
		
		/// <summary>
		/// Merges the test into an existing test on the same identifier name and returns the
		/// combine result, which reduceResidual treats as false for a contradiction. A test on a
		/// new name is appended.
		/// </summary>
		[LineNumberTable(new byte[] { 62, 112, 115, 125, 234, 61, 230, 69, 108, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool and(com.ibm.disthub2.impl.matching.selector.SimpleTest test)
		{
			int m_slot = 0;
			while (m_slot < tmpSimpleTests.m_count)
			{
				com.ibm.disthub2.impl.matching.selector.SimpleTest ts = (com.ibm.disthub2.impl.matching.selector.SimpleTest) tmpSimpleTests.m_data[m_slot];
				if (ts.identifier.name.Equals(test.identifier.name))
				{
					return ts.combine(test);
				}
				m_slot++;
			}
			tmpSimpleTests.addElement(test);
			alwaysTrue = false;
			return true;
		}

		/// <summary>
		/// Linear search by name; the first match wins, and an identifier with no match is returned
		/// unchanged.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 220, 109, 119, 18, 166 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		static private com.ibm.disthub2.impl.matching.selector.Selector substitute(com.ibm.disthub2.impl.matching.selector.Identifier identifier, com.ibm.disthub2.impl.util.FastVector[] pv)
		{
			int m_slot = 0;
			while (m_slot < pv[0].m_count)
			{
				if (identifier.name.Equals(pv[0].m_data[m_slot]))
				{
					return new com.ibm.disthub2.impl.matching.selector.Literal(pv[1].m_data[m_slot]);
				}
				m_slot++;
			}
			return identifier;
		}
		
		/// <summary>
		/// alwaysTrue keeps its default false here.
		/// </summary>
		[LineNumberTable(new byte[] { 29, 232, 55, 107, 235, 73, 110 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Conjunction(com.ibm.disthub2.impl.matching.selector.SimpleTest test)
		{
            tmpSimpleTests = new com.ibm.disthub2.impl.util.FastVector();
            tmpResidual = new com.ibm.disthub2.impl.util.FastVector();
            tmpSimpleTests.addElement(test);
		}
		
		[LineNumberTable(new byte[] { 39, 232, 45, 107, 235, 83, 110 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Conjunction(com.ibm.disthub2.impl.matching.selector.Selector test)
		{
            tmpSimpleTests = new com.ibm.disthub2.impl.util.FastVector();
            tmpResidual = new com.ibm.disthub2.impl.util.FastVector();
            tmpResidual.addElement(test);
		}
		
		/// <summary>
		/// An empty conjunction places no constraint, so it starts as always true.
		/// </summary>
		[LineNumberTable(new byte[] { 48, 232, 36, 107, 235, 92, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Conjunction()
		{
            tmpSimpleTests = new com.ibm.disthub2.impl.util.FastVector();
            tmpResidual = new com.ibm.disthub2.impl.util.FastVector();
            alwaysTrue = true;
		}
		
		/// <summary>
		/// Residual selectors are only stored here; organize analyses them later.
		/// </summary>
		[LineNumberTable(new byte[] { 79, 108, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void  and(com.ibm.disthub2.impl.matching.selector.Selector selector)
		{
			tmpResidual.addElement(selector);
			alwaysTrue = false;
		}
		
		/// <summary>
		/// Returns false only when substitution proves the tests contradictory. The fields are then
		/// left unset.
		/// </summary>
		[LineNumberTable(new byte[] { 97, 110, 103, 113, 104, 135, 226, 72, 115, 115, 105, 108, 51, 134, 178, 201, 117, 119, 116, 117, 154, 112, 145, 154, 235, 54, 43, 233, 78, 118, 127, 4, 103, 112, 104, 154, 255, 6, 60, 230, 69, 103, 123 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool organize()
		{
			com.ibm.disthub2.impl.util.FastVector[] pv;
			if (tmpResidual.m_count > 0)
			{
				pv = findEquatedIdentifiers();
				// Each pass substitutes only the values fixed by the previous pass. The loop stops
				// when a pass fixes nothing new or the residual is empty.
				while (pv != null && tmpResidual.m_count > 0)
				{
					pv = reduceResidual(pv);
					if (pv != null && pv.Length == 0)
					{
						return false;
					}
				}
			}
			int m_slot = 0;
			while (m_slot < tmpSimpleTests.m_count)
			{
				com.ibm.disthub2.impl.matching.selector.SimpleTest st = (com.ibm.disthub2.impl.matching.selector.SimpleTest) tmpSimpleTests.m_data[m_slot];
				// Kind 3 tests are moved into the residual as their component tests; this happens
				// after reduction, so these tests are not substituted.
				if (st.kind == 3)
				{
					int i = -1;
					while (true)
					{
						i++;
						if (i >= st.tests.Length)
						{
							break;
						}
						tmpResidual.addElement(st.tests[i]);
					}
					tmpSimpleTests.dropElementAt(m_slot);
				}
				else
				{
					m_slot++;
				}
			}
			m_slot = 0;
			// Pairwise swap sort that puts the smallest remaining position at m_slot. Positions
			// [3,1,2] become [1,3,2] on the first pass, then [1,2,3] on the next.
			while (m_slot < tmpSimpleTests.m_count - 1)
			{
				int i = m_slot + 1;
				while (i < tmpSimpleTests.m_count)
				{
					com.ibm.disthub2.impl.matching.selector.SimpleTest st1 = (com.ibm.disthub2.impl.matching.selector.SimpleTest) tmpSimpleTests.m_data[m_slot];
					com.ibm.disthub2.impl.matching.selector.SimpleTest st2 = (com.ibm.disthub2.impl.matching.selector.SimpleTest) tmpSimpleTests.m_data[i];
					if (st2.identifier.ordinalPosition < st1.identifier.ordinalPosition)
					{
						tmpSimpleTests.m_data[i] = st1;
						tmpSimpleTests.m_data[m_slot] = st2;
					}
					else if (st2.identifier.ordinalPosition == st1.identifier.ordinalPosition)
					{
						// Two simple tests may not share a position, because organize assumes at
						// most one test per position.
						throw new java.lang.IllegalStateException();
					}
					i++;
				}
				m_slot++;
			}
			simpleTests = new com.ibm.disthub2.impl.matching.selector.SimpleTest[tmpSimpleTests.m_count];
			Array.Copy(tmpSimpleTests.m_data, 0, simpleTests, 0, tmpSimpleTests.m_count);
			// From here on, and would dereference a null vector.
			tmpSimpleTests = null;
			m_slot = 0;
			// Residuals r1, r2, r3 become Operator(46, Operator(46, r1, r2), r3).
			while (m_slot < tmpResidual.m_count)
			{
				if (residual == null)
				{
					residual = (com.ibm.disthub2.impl.matching.selector.Selector) tmpResidual.m_data[m_slot];
				}
				else
				{
					residual = new com.ibm.disthub2.impl.matching.selector.Operator(46, residual, (com.ibm.disthub2.impl.matching.selector.Selector) tmpResidual.m_data[m_slot]);
				}
				m_slot++;
			}
			tmpResidual = null;
			alwaysTrue = (simpleTests.Length == 0 && residual == null)?true:false;
			return true;
		}
		
		[LineNumberTable(new byte[] { 160, 230, 104, 102, 104, 102, 102, 102, 108, 117, 6, 198, 104, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Reports "unknown" before organize has run, "true" when there is no constraint, and
			// otherwise the tests and residual joined with " AND ".
			if (simpleTests == null)
			{
				return "unknown";
			}
			if (alwaysTrue)
			{
				return "true";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.String sep = "";
			int m_slot = 0;
			while (m_slot < simpleTests.Length)
			{
				sb.Append(sep).Append(simpleTests[m_slot]);
				sep = " AND ";
				m_slot++;
			}
			if (residual != null)
			{
				sb.Append(sep).Append(residual);
			}
			return sb.ToString();
		}
		
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private com.ibm.disthub2.impl.util.FastVector tmpSimpleTests;
		private com.ibm.disthub2.impl.util.FastVector tmpResidual;
	}
}
