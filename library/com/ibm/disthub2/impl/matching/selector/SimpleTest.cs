using System;
using com.ibm.disthub2.impl.matching;
namespace com.ibm.disthub2.impl.matching.selector {
		
	
	/**
	 * This class provides is used by MatchingTree to organize
	 * Selector.  It classifies selectors into a few simple
	 * kinds.  It also provides a method<code>combine</code>
	 * to conjoin two selectors of the same kind to restrict the
	 * possible variable settings.  If the variables are in the form of
	 * simple tests, we can omit the body of the selector tests, an improves
	 * the speed considerably.
	 */
	public sealed class SimpleTest : java.lang.Object {
		
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		/**
		 * The root identifier of this test.
		 */
		public Identifier identifier;
		/**
		 * The test is passed if the identifier is
		 * true (meaningful only for boolean identifiers).
		 */
		public const int ID = 0;
		/**
		 * The test is passed if the identifier is
		 * false (meaningful only for boolean identifiers).
		 */
		public const int NOTID = 1;
		/**
		 * The test is passed if the value of identifier m
		 * is equal to the String {@link #stringVal}.
		 */
		public const int STRINGEQ = 2;
		/**
		 * The test is passed if the value of identifier .
		 * satisfies all of the conditions in the array {@link #tests}
		 * One of these conditions may be {@link #STRINGEQ}, 
		 * but if there are several tests of this kind, they are all
		 * condensed into this array of conditions.
		 */
		public const int STRINGOTH = 3;
		/**
		 * The test is passed if the value of {@link #identifier}
		 * is undefined (null).
		 *
		 */
		public const int NULL = 4;
		/**
		 * The test is passed if the value of {@link #identifier}
		 * is not undefined (not null).
		 *
		 */
		public const int NOTNULL = 5;
		/**
		 * Everything else...
		 */
		public const int NUMERIC = 6;
		/**
		 * One of {@link #ID}...
		 */
		public int kind;
		
		/**
		 * The value used in simple string tests.
		 */
		public System.String stringVal;
		
		/**
		 * The fields {@link #lower} and {@link #upper} are both
		 * <code>NumericValue</code> objects (if non-null).
		 * If {@link lower} is not null, then the test is passed
		 * only if the value of {@link #identifier} is greater than or
		 * equal to (if {@link #lowIncl}=<code>true</code>)
		 * or greater than (if {@link #lowIncl}=<code>false</code>) {@link lower}.
		 * Similarly for {@link #upper}.
		 */
		public NumericValue lower;
		public bool lowIncl;
		public NumericValue upper;
		public bool upIncl;
		
		/**
		 * The test is passed if the value of identifier
		 * matches all of the conditions in this array.
		 */
		public Selector[] tests;
		
		/**
		 * Returns <code>true</code> if and only if we can
		 * combine <code>st</code> with this test,
		 * and modify this accordingly.  Two tests can be
		 * combined if they're the same kind, and (more
		 * precisely): 
		 * <ul>
		 * <li> For {@link #ID} and {@link #NOTID} tests,
		 *       they're the same and they're the same kind
		 * <li> For {@link #STRINGEQ} tests, they're the same
		 * <li> For {@link #STRINGOTH} tests, they're the same (!)
		 * <li> For {@link #NUMERIC} tests, the ranges (defined
		 *      by {@link #lower},{@link #lowIncl},{@link #upper},
		 *      and {@link #upIncl}) have a non-empty intersection.
		 * </ul>
		 */
		public bool combine(SimpleTest st) {
			// Every branch that returns true leaves this test equal to the conjunction of both
			// tests. A false result means the two tests cannot hold together.
			switch (kind) {
				case ID:
				case NOTID:
				case NULL:
					return kind == st.kind || (kind != NULL && st.kind == NOTNULL);
				// NOT NULL is implied by every other kind of test but IS NULL. Copying st's
				// conditions over this one therefore gives their conjunction; with IS NULL there is
				// none.
				case NOTNULL:
					if (st.kind == NULL) {
						return false;
					}
					absorb(st);
					return true;
				case STRINGEQ: 
					if (st.kind == STRINGEQ) {
						return stringVal.Equals(st.stringVal);
					}
					else if (st.kind == STRINGOTH) {
						// The fixed string must pass every one of st's conditions. This test stays
						// STRINGEQ because it is the stricter of the two.
						return selects(stringVal, st.tests);
					}
					else {
						return (st.kind == NOTNULL);
					}
				case STRINGOTH: 
					if (st.kind == STRINGOTH) {
						// STRINGOTH tests always combine: the result is the union of both
						// condition arrays, all of which must hold. An unsatisfiable set is not
						// detected here.
						tests = append(tests, st.tests);
						return true;
					}
					else if (st.kind == STRINGEQ) {
						// When the other test's string passes all of this test's conditions, this
						// test becomes that STRINGEQ test, since the equality implies the rest.
						if (selects(st.stringVal, tests)) {
							absorb(st);
							return true;
						}
						else {
							return false;
						}
					}
					else {
						return (st.kind == NOTNULL);
					}
				case NUMERIC: 
					if (st.kind == NUMERIC) {
						return combineNumeric(st);
					}
					else {
						return (st.kind == NOTNULL);
					}
				default: 
					throw new java.lang.IllegalArgumentException();
				
			}
		}
		
		/// <summary>
		/// Returns the one value this test fixes, or null when the test allows more than one value.
		/// A NUMERIC test has a value only when it is a single closed point such as [4,4].
		/// </summary>
		public object getValue() {
			switch (kind) {
				case STRINGEQ: 
					return stringVal;
				case NUMERIC: 
					if (upper != null && lower != null && upIncl && lowIncl && (lower.compareTo(upper) == 0)) {
						return lower;
					}
					else {
						return null;
					}
				case ID: 
					return BooleanValue.True;
				case NOTID: 
					return BooleanValue.False;
				default: 
					return null;
				
			}
		}
		
		/**
		 * A selector is simple if it's just a combination
		 * of tests of the forms<pre>
		 * a_variable OPERATOR literal
		 * boolean_variable
		 * NOT boolean_variable
		 * variable IS NULL
		 * variable IS NOT NULL
		 * </pre>
		 * It cannot contain non-boolean operators
		 */
		public static bool isSimple(Selector s) {
			// Only selectors that mention exactly one identifier can be reduced to a test on that
			// identifier.
			if (s.numIds != 1) {
				return false;
			}
			if (!(s is Operator)) {
				return true;
			}
			Operator op = (Operator) s;
			// IN is rejected because it produces neither a single range nor a single string
			// condition.
			if (op.op == Operator_Fields.IN) {
				return false;
			}
			else {
				for (int i = 0; i < op.operands.Length; i++) {
					// Operands with no identifier are constant expressions and are accepted
					// without checking. Only the operand that carries the identifier has to be
					// simple itself.
					if (op.operands[i].numIds == 1 && !isSimple(op.operands[i])) {
						return false;
					}
				}
				return true;
			}
		}
		
		/**
		 * Parses a selector into a SimpleTest object.
		 * if it cannot be done, throws IllegalArgumentException.
		 *
		 * kind can be:
		 * <ul>
		 *
		 * <li>ID: the selector is just an identifier of a boolean variable
		 * <li>NOTID: it's NOT followed by an identifier of a boolean variable
		 * <li>NULL: An "IS NULL" test
		 * <li>NOTNULL: A negated "IS NULL" test
		 * <li> A "var == literal" or "literal == var" test:
		 *      Kind is STRINGEQ if the value is a string;
		 *      otherwise, sets lowIncl and upIncl to true and
		 *      sets upper and lower to the literal value. 
		 * <li> A comparison ("var1 < val2" etc.), or a negation
		 *      thereof, or a literal non-string comparison:
		 *      sets lowIncl and upIncl for open-boundry comparisons,
		 *      and then sets upper or lower or both.
		 * <li> A string (in)equality test ("var = literal", "var <> literal",
		 *      "literal = var", "literal <> var", or any of these complemented)
		 *      sets kind to STRINGEQ or STRINGOTH in an obvious way
		 * <li> A LIKE test, or a negation thereof: STRINGOTH
		 * </ul>
		 */
		internal SimpleTest(Selector a) {
			if (a is Identifier) {
				identifier = (Identifier) a;
				kind = ID;
			}
			else if (a is Operator) {
				Operator op = (Operator) a;
				switch (op.op) {
				
					case Operator_Fields.NOT: 
						if (op.operands[0] is Identifier) {
							identifier = (Identifier) op.operands[0];
							kind = NOTID;
						}
						else {
							// NOT applied to a non-identifier is assumed to wrap an operator whose
							// first operand is the identifier. A wrong cast throws an invalid-cast
							// error rather than IllegalArgumentException.
							Operator o2 = (Operator) op.operands[0];
							identifier = (Identifier) o2.operands[0];
							if (o2.op == Operator_Fields.LIKE) {
								kind = STRINGOTH;
								// The whole negated LIKE is kept as the condition, so the negation
								// is preserved when it is later evaluated.
								tests = new Selector[]{a};
							}
							else if (o2.op == Operator_Fields.IS) {
								kind = NOTNULL;
							}
							else {
								throw new java.lang.IllegalArgumentException();
							}
						}
						 break;
					
					case Operator_Fields.IS: 
						identifier = (Identifier) op.operands[0];
						kind = NULL;
						break;
					
					case (Operator_Fields.LIKE): 
						identifier = (Identifier) op.operands[0];
						kind = STRINGOTH;
						tests = new Selector[]{a};
						 break;
					
					case Operator_Fields.EQ: 
					case Operator_Fields.NEQ: 
					case Operator_Fields.LT: 
					case Operator_Fields.GT: 
					case Operator_Fields.LE: 
					case Operator_Fields.GE: 
						// After normalisation the right operand contains no identifier, so it can
						// be evaluated to a constant.
						op = simpleComparison(op);
						identifier = (Identifier) op.operands[0];
						System.Object y = Evaluator.eval(op.operands[1]);
						if (y is System.String) {
							if (op.op == Operator_Fields.EQ) {
								kind = STRINGEQ;
								stringVal = (System.String) y;
							}
							else {
								kind = STRINGOTH;
								// String NEQ and inequality comparisons are kept as conditions to
								// evaluate, not reduced to a single value.
								tests = new Selector[]{op};
							}
						}
						else {
							// Non-string literals are assumed to be NumericValue. NEQ reaches
							// recordNumericComparison and throws IllegalArgumentException there.
							recordNumericComparison(op.op, (NumericValue) y);
						}
						 break;
					
					default: 
						throw new java.lang.IllegalArgumentException();
					
				}
			}
			else {
				throw new java.lang.IllegalArgumentException();
			}
		}


		
		/**
		 * Convert op so that it's a comparison of one variable
		 * with some (possibly composite) expression, F.
		 * op must have at least one variable in it, and cannot
		 * be an "IS NULL" test. 
		 */
		private static Operator simpleComparison(Operator op) {
			int kind = op.op; // comparison
			Selector a0 = op.operands[0];
			Selector a1 = op.operands[1];
			// Puts the side holding the identifier on the left. Swapping operands reverses the
			// comparison, so "5 < x" becomes "x > 5".
			if (a0.numIds == 0) {
				Selector t = a1;
				a1 = a0;
				a0 = t;
				kind = invertComparison(kind);
			}
			// Moves every arithmetic layer from the identifier side onto the other side until the
			// left operand is a bare identifier. For example "2 * x + 1 > 7" becomes "x > (7 - 1)
			// / 2", so the comparison kind only changes where the move flips the inequality.
			while (!(a0 is Identifier)) {
				Operator y = (Operator) a0;
				if (y.op == Operator_Fields.MINUS) {
					kind = invertComparison(kind);
					a0 = y.operands[0];
					// Unary minus reverses order, so "-x < 5" becomes "x > -5".
					a1 = new Operator(Operator_Fields.MINUS, a1);
					continue;
				}
				Selector varExpr;;
				// When the constant is the left operand, "c - x" and "c / x" reverse direction.
				// The right side becomes "-(a1)" or "1 / a1" before the inverse operation below is
				// applied to c.
				if (y.operands[0].numIds == 0) {
					switch (y.op) {
						case (Operator_Fields.ADD): 
						case Operator_Fields.MUL: 
							break;
						
						case Operator_Fields.SUB: 
							kind = invertComparison(kind);
							a1 = new Operator(Operator_Fields.MINUS, a1);
							break;
						
						case Operator_Fields.DIV: 
							kind = invertComparison(kind);
							a1 = new Operator(Operator_Fields.DIV, new Literal(new java.lang.Integer(1)), a1);
							break;
						
						default: 
							throw new java.lang.IllegalArgumentException();
						
					}
					varExpr = y.operands[0];
					a0 = y.operands[1]; 
				}
				else {
					varExpr = y.operands[1];
					a0 = y.operands[0]; 
				}
				
				int newkind;
				switch (y.op) {
					
					
					case Operator_Fields.ADD: 
						newkind = Operator_Fields.SUB;
						break;
					
					case Operator_Fields.SUB: 
						newkind = Operator_Fields.ADD;
						break;
					
					case Operator_Fields.MUL: 
						newkind = Operator_Fields.DIV;
						break;
					
					case Operator_Fields.DIV: 
						newkind = Operator_Fields.MUL;
						break;
					
					default: 
						throw new java.lang.IllegalArgumentException();
					
				}
				// Multiplying or dividing by a negative constant reverses the comparison, so
				// "x * -2 < 6" becomes "x > 6 / -2".
				if ((y.op == Operator_Fields.MUL || y.op == Operator_Fields.DIV) && Evaluator.eval(varExpr) is NumericValue c && c.compareTo(new NumericValue(0)) < 0) {
					kind = invertComparison(kind);
				}
				// Applies the inverse of y.op to both sides. For example "x - 3 >= 4" gives a1 = 4
				// + 3, and "x / 2 < 5" gives a1 = 5 * 2.
				a1 = new Operator(newkind, a1, varExpr);
			}
			return new Operator(kind, a0, a1);
		}
		
		/// <summary>
		/// Only one bound is set for LT, GT, LE and GE, and the other stays null, meaning
		/// unbounded. The inclusive flags keep their default false unless set here.
		/// </summary>
		private void  recordNumericComparison(int op, NumericValue nv) {
			kind = NUMERIC;
			
			{
				switch (op) {
					
					
					case Operator_Fields.EQ: 
						lower = upper = nv;
						upIncl = lowIncl = true;
						break;
					
					case Operator_Fields.LT: 
						upper = nv;
						break;
					
					case Operator_Fields.GT: 
						lower = nv;
						break;
					
					case Operator_Fields.LE: 
						upper = nv;
						upIncl = true;
						break;
					
					case Operator_Fields.GE: 
						lower = nv;
						lowIncl = true;
						break;

					default:
						throw new java.lang.IllegalArgumentException();
					
				}
			}
		}
		
		
		/**
		 * Find the TestId operator
		 */
		private static Identifier findIdentifier(Selector a) {
			if (a is Identifier) {
				return (Identifier) a;
			}
			else if (a is Operator) {
				for (int i = 0; i < ((Operator) a).operands.Length; i++) {
					if (((Operator) a).operands[i].numIds > 0) {
						return findIdentifier(((Operator) a).operands[i]);
					}
				}
				throw new java.lang.IllegalArgumentException();
			}
			else {
				throw new java.lang.IllegalArgumentException();
			}
		}
		
		private static int invertComparison(int cmp) {
			switch (cmp) {
				
				
				case Operator_Fields.EQ: 
				case Operator_Fields.NEQ: 
					return cmp;
				
				case Operator_Fields.GT: 
					return Operator_Fields.LT;
				
				case Operator_Fields.LT: 
					return Operator_Fields.GT;
				
				case Operator_Fields.GE: 
					return Operator_Fields.LE;
				
				case Operator_Fields.LE: 
					return Operator_Fields.GE;
				
				default: 
					throw new java.lang.IllegalArgumentException();
				
			}
		}
		
		private void  absorb(SimpleTest s) {
			kind = s.kind;
			stringVal = s.stringVal;
			tests = s.tests;
			upper = s.upper;
			lower = s.lower;
			upIncl = s.upIncl;
			lowIncl = s.lowIncl;
		}
        /// <summary>
        /// Returns whether s passes all of the tests.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="tests"></param>
        /// <returns></returns>
        private  bool selects(System.String s, Selector[] tests) {
			// Every identifier evaluates to s. This works only because a STRINGOTH test refers to
			// a single identifier.
			OneIdentifierContext ctx = new OneIdentifierContext(s);

				try 
				{
					for (int i = 0; i < tests.Length; i++) 
					{
						if (!((BooleanValue)Evaluator.eval(tests[i], ctx, false)).booleanValue()) 
						{
							return false;
						}
					}
					return true;
				}
				catch (BadMessageFormatMatchingException) {
					// A format error while evaluating against a plain string value is treated as
					// an impossible state.
					throw new java.lang.IllegalStateException();
				}
		}
		
        private Selector[] append(Selector[] a, Selector[] b) {
            Selector[] result = new Selector[a.Length + b.Length];
            Array.Copy(a, 0, result, 0, a.Length);
            Array.Copy(b, 0, result, a.Length, b.Length);
			
			return result;
		}
		
		/// <summary>
		/// Intersects two ranges by keeping the tighter bound on each side. On equal bounds, a
		/// bound is inclusive only if both were inclusive. For example [1,10) combined with (1,5]
		/// gives (1,5]. This object is changed only when the result is non-empty.
		/// </summary>
		private bool combineNumeric(SimpleTest st) {
			NumericValue newUpper;
			int newUpIncl;
			if (upper == null) {
				newUpper = st.upper;
				newUpIncl = st.upIncl?1:0;
			}
			else if (st.upper == null) {
				newUpper = upper;
				newUpIncl = upIncl?1:0;
			}
			else {
				int cmp = upper.compareTo(st.upper);
				if (cmp < 0) {
					newUpper = upper;
					newUpIncl = upIncl?1:0;
				}
				else if (cmp == 0) {
					newUpper = upper;
					newUpIncl = upIncl && st.upIncl?1:0;
				}
				else {
					newUpper = st.upper;
					newUpIncl = st.upIncl?1:0;
				}
			}
			
			NumericValue newLower;
			int newLowIncl;
			if (lower == null) {
				newLower = st.lower;
				newLowIncl = st.lowIncl?1:0;
			}
			else if (st.lower == null) {
				newLower = lower;
				newLowIncl = lowIncl?1:0;
			}
			else {
				int cmp = lower.compareTo(st.lower);
				if (cmp > 0) {
					newLower = lower;
					newLowIncl = lowIncl?1:0;
				}
				else if (cmp == 0) {
					newLower = lower;
					newLowIncl = lowIncl && st.lowIncl?1:0;
				}
				else {
					newLower = st.lower;
					newLowIncl = st.lowIncl?1:0;
				}
			}
			
			
			if (newLower != null && newUpper != null) {
				int cmp = newLower.compareTo(newUpper);
				if (cmp > 0) {
					return false;
				}
				else if (cmp == 0) {
					// With equal bounds the range is a single point, and it is empty unless both
					// ends are inclusive. For example [3,3) has no values.
					if (newLowIncl == 0 || newUpIncl == 0) {
						return false;
					}
				}
			}
			
			upper = newUpper;
			lower = newLower;
			upIncl = newUpIncl != 0;
			lowIncl = newLowIncl != 0;
			return true;
		}
		
		/**
		 * Converts this test back into a selector.
		 */
		public Selector toSelector() {
			switch (kind) {
				
				
				case ID: 
					return identifier;
				
				case NOTID: 
					return new Operator(Operator_Fields.NOT, identifier);
				
				case NULL: 
					return new Operator(Operator_Fields.IS, identifier);
				
				case NOTNULL: 
					return new Operator(Operator_Fields.NOT, new Operator(Operator_Fields.IS, identifier));
				
				case STRINGEQ: 
					return new Operator(Operator_Fields.EQ, identifier, new Literal(stringVal));
				
				case STRINGOTH: 
				{
					// Joins the conditions with AND in array order. An empty array would return
					// null.
					Selector foo = null;
					for (int i = 0; i < tests.Length; i++) {
						if (foo == null) {
							foo = tests[i];
						}
						else {
							foo = new Operator(Operator_Fields.AND, foo, tests[i]);
						}
					}
					return foo;
				}
				
				case NUMERIC: 
					if (upper == null) {
						if (lowIncl) {
							return new Operator(Operator_Fields.GE, identifier, new Literal( lower));
						}
						else {
							return new Operator(Operator_Fields.GT, identifier, new Literal( lower));
						}
					}
					else if (lower == null) {
						if (upIncl) {
							return new Operator(Operator_Fields.LE, identifier, new Literal( upper));
						}
						else {
							return new Operator(Operator_Fields.LT, identifier, new Literal( upper));
						}
					}
					else if (lower.compareTo(upper) == 0) {
						return new Operator(Operator_Fields.EQ, identifier, new Literal( lower));
					}
					else {
						return new Operator(Operator_Fields.AND, new Operator(lowIncl?Operator_Fields.GE:Operator_Fields.GT, identifier, new Literal( lower)), new Operator(upIncl?Operator_Fields.LE:Operator_Fields.LT, identifier, new Literal( upper)));
					}
				
				default: 
					throw new java.lang.IllegalArgumentException();
				
			}
		}
		
		public override System.String toString() {
			return toSelector().toString();
		}
		
		
		internal sealed class OneIdentifierContext : EvalContext {
			
			internal System.String value;
			
			internal OneIdentifierContext(System.String value) {
				this.value = value;
			}
			
			public System.Object getIdentifierValue(Identifier id, bool f) {
				return value;
			}
			
			public System.Object getExprValue(int n) {
				return null;
			}
			
			public void  saveExprValue(int n, System.Object val) {
			}
			
			public void  prepareCache(int n) {
			}
		}

	
	}
}
