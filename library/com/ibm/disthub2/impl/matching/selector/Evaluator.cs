using System;
using ikvm.runtime;
using Math = System.Math;
using com.ibm.disthub2.impl.matching;
using com.ibm.disthub2.impl.util;

namespace com.ibm.disthub2.impl.matching.selector
{
	
	
	/// <summary> The class that contains methods to evaluate selectors.</summary>
	public sealed class Evaluator
	{
		
		//-- selector types
		private const int TypeUnknown = 0;
		private const int TypeNumeric = 1;
		private const int TypeInvalid = 2;
		private const int TypeString = -5;
		private const int TypeBoolean = -6;
		
		//-- operator codes
		private const int OpNot = 1;
		private const int OpNeg = 2;
		private const int OpIsNull = 3;
		private const int OpLike = 4;
		private const int OpIsEmpty = 5;
		private const int OpNe = 40;
		private const int OpGt = 41;
		private const int OpLt = 42;
		private const int OpGe = 43;
		private const int OpLe = 44;
		private const int OpEq = 45;
		private const int OpAnd = 46;
		private const int OpOr = 47;
		private const int OpPlus = 48;
		private const int OpMinus = 49;
		private const int OpTimes = 50;
		private const int OpDiv = 51;
		private const int OpIndex = 52;
		private const int OpSelect = 53;
		private const int OpNavigate = 54;
		
		/// <summary> Evaluates the selector: used when there is no sub-evaluation context
		/// to consider (e.g., in subscriptions). A dummy context is used as the
		/// evaluation context.
		/// 
		/// </summary>
		/// <exception>  java.lang.IllegalStateException
		/// if the evaluation reports an invalid type.
		/// </exception>
		public static System.Object eval(Selector s)
		{
			try
			{
				return eval(s, EvalContext.DUMMY, false);
			}
			catch (BadMessageFormatMatchingException)
			{
				throw new java.lang.IllegalStateException();
			}
		}
		
		/// <summary> Evaluates the selector, using the cached value of the expression in the
		/// evaluation context where the selector has a unique id.
		/// 
		/// <para>
		/// For evaluation context usage, the idea is that things like array indexing
		/// may grab subcontexts, and ultimately invoke the "lower" evaluation methods
		/// with these subcontexts. For example, a valuation such as
		/// 
		/// a.b[2][3]
		/// 
		/// would invoke eval(<a.b[2]>,<root mctx>) where <a.b[2]> is the Selector
		/// that describes the expression "a.b[2]" and <root mctx> is the message
		/// context of the message being evaluated against. Evaluation then proceeds
		/// as:
		/// 
		/// evalIndex(<a.b[2]>, <rootmctx>)
		/// eval(<a.b>, <rootmctx>)
		/// evalIndex(<a.b>, <rootmctx>)
		/// eval(<a>, <rootmctx>)
		/// mctx.getIdentifierValue(<a>)
		/// getting value of "b" from a via <mctx>
		/// if enumeration, store in smctx!!!  <submctx>
		/// eval(<2>, <rootmctx>)
		/// (ignore <rootmctx>)
		/// if smctx != null
		/// smctx.index(2)
		/// else return null
		/// eval(<3>, <rootmctx>)
		/// (ignore <rootmctx>)
		/// evalIndex(<a.b[2][3]>, <rootmctx>)
		/// eval(<a.b[2]>, <rootmctx>)
		/// (as above)
		/// eval(<3>, <rootmctx>)
		/// (ignore <rootmctx>)
		/// Ta Da!
		/// 
		/// 
		/// Effectively, the evalIndex() method acts as a processor for sub-contexts.
		/// </para>
		/// 
		/// </summary>
		/// <exception>  BadMessageFormatMatchingException
		/// on invalid type. It <i>may</i> be thrown on certain kinds
		/// of invalid-type usage.
		/// </exception>
		public static object eval(Selector s, EvalContext ec, bool b)
		{
			
			bool useCoercion = b;
			System.Object value_Renamed;
			
			//-- invalid case: should be caught in processor (or otherwise)
			if (s.type == TypeInvalid)
			{
				
				throw new java.lang.IllegalArgumentException(s.ToString());
			}
			
			// A uniqueId of zero means the expression is not shared, so it is neither looked up in
			// nor saved to the context cache.
			if (s.uniqueId != 0)
			{
				value_Renamed = ec.getExprValue(s.uniqueId);
				// A cached null cannot be told apart from a missing entry, so expressions whose
				// value is null are re-evaluated each time.
				if (value_Renamed != null)
					return value_Renamed;
			}
			
			value_Renamed = Evaluator.evalInternal(s, ec, useCoercion);
			
			if (s.uniqueId != 0)
			{
				// The result is cached even when null, and later calls with the same context reuse
				// it regardless of the coercion flag passed then.
				ec.saveExprValue(s.uniqueId, value_Renamed);
			}
			
			return value_Renamed;
		}
		
		//-- helper method for the eval() methods below
		private static System.Object evalInternal(Selector a, EvalContext b, bool c)
		{
			
			bool useCoercion = c;
			
			if (a is Literal)
			{
				return ((Literal) a).value;
			}
			else if (a is Identifier)
			{
				Identifier id = (Identifier) a;
				
				// Coercion applies only when the identifier carries a declared type; untyped
				// identifiers fall through and return the raw field value.
				if (useCoercion && id.type != TypeUnknown)
				{
					//-- identifier can have coerced type to make compares
					//   faster.
					System.Object idValue = b.getIdentifierValue(id, true);
					if (idValue == null)
						return null;
					
					switch (id.type)
					{
						case TypeBoolean: 
							if (idValue is BooleanValue)
								return idValue;
							// A non-string, non-boolean value yields the unknown result here
							// rather than null.
							return Evaluator.castToBoolean(idValue);
						
						case TypeString: 
							return idValue.ToString();
						
						case TypeNumeric: 
							if (idValue is NumericValue)
								return idValue;
							return Evaluator.castToNumber(idValue);
						
						default: 
							return null;
					}
				}
				else
				{
					return b.getIdentifierValue(id, false);
				}
			}
			
			Operator op = (Operator) a;
			
			switch (op.op)
			{
				
				
				case OpIndex: 
					return evalIndex(op, b, useCoercion);
				
				
				case OpIsEmpty: 
					return evalIsEmpty(op.operands[0], b, useCoercion);
				
				
				case OpSelect: 
					return null;
				
				
				case OpNavigate: 
					
					// The left side is evaluated without coercion because it must yield a
					// sub-context, not a scalar.
					object leftResult = eval(op.operands[0], b, false);
					
					Selector right = op.operands[1];
					
					if (!(leftResult is EvalContext) || !(right is Identifier))
						return null;
					
					Identifier rightId = (Identifier) right;
					
					return ((EvalContext) leftResult).getIdentifierValue(rightId, useCoercion);
				
				
				default: 
					
					object leftValue;
					object rightValue = null;
					
					// Operands are always evaluated without coercion; the flag is applied
					// afterwards by each operator case, so an operand's own subexpressions never
					// coerce.
					leftValue = Evaluator.eval(op.operands[0], b, false);
					
					// Unary operators have a single operand, leaving rightValue null.
					if (op.operands.Length != 1)
						rightValue = Evaluator.eval(op.operands[1], b, false);
					
					switch (op.op)
					{
						
						
						case OpNot: 
							if (leftValue is BooleanValue)
								return ((BooleanValue) leftValue).not();
							else if (useCoercion && leftValue != null)
								return Evaluator.castToBoolean(leftValue).not();
							else
								return BooleanValue.lc;
						
						
						case OpNeg: 
							if (!(leftValue is NumericValue))
							{
								if (useCoercion && leftValue != null)
								{
									leftValue = Evaluator.castToNumber(leftValue);
									if (leftValue == null)
										return null;
								}
								else
									return null;
							}
							
							return ((NumericValue) leftValue).neg();
						
						
						case OpAnd: 
						case OpOr: 
							
							if (!(leftValue is BooleanValue) && useCoercion && leftValue != null)
								leftValue = Evaluator.castToBoolean(leftValue);
							
							if (!(rightValue is BooleanValue) && useCoercion && rightValue != null)
								rightValue = Evaluator.castToBoolean(rightValue);
							
							// Null or non-boolean operands become unknown so the three-valued and/or rules decide
							// the result; for example, false AND unknown is still false.
							if (!(leftValue is BooleanValue))
								leftValue = BooleanValue.lc;
							
							if (!(rightValue is BooleanValue))
								rightValue = BooleanValue.lc;
							
							if (op.op == OpAnd)
								return ((BooleanValue) leftValue).and((BooleanValue) rightValue);
							else
								return ((BooleanValue) leftValue).or((BooleanValue) rightValue);
						
						
						case OpLike:
							
							if (!(leftValue is System.String))
							{
								if (useCoercion && leftValue != null)
									leftValue = leftValue.ToString();
								else
									return BooleanValue.lc;
							}
							
							return Evaluator.evalPattern((LikeOperator) a, (System.String) leftValue);
						
						case OpIsNull: 
							if (leftValue is BooleanValue)
								return BooleanValue.valueOf(leftValue == BooleanValue.lc);
							return BooleanValue.valueOf(leftValue == null);
						
						case OpNe: 
							return compare(leftValue, rightValue, false, useCoercion).not();
						
						case OpEq: 
							return compare(leftValue, rightValue, false, useCoercion);
						
						case OpGt: 
							// Greater-than is built as less-than with the operands swapped; for
							// example, 5 > 3 is evaluated as 3 < 5.
							return compare(rightValue, leftValue, true, useCoercion);
						
						case OpLt: 
							return compare(leftValue, rightValue, true, useCoercion);
						
						case OpGe: 
							// Greater-or-equal is the negation of less-than, so when the
							// comparison is unknown the result stays unknown only if not() keeps
							// unknown unchanged.
							return compare(leftValue, rightValue, true, useCoercion).not();
						
						case OpLe: 
							// Less-or-equal negates the swapped less-than, so a <= b becomes NOT
							// (b < a).
							return compare(rightValue, leftValue, true, useCoercion).not();
						
//----ADD, SUB, MULT, DIV: PROMOTE (if possible) and PROCESS
						
						
						case OpPlus: 
						case OpMinus: 
						case OpTimes: 
						case OpDiv: 
							return Evaluator.promoteAndEvaluate(op.op, leftValue, rightValue, useCoercion);
						
						default: 
							return BooleanValue.lc;
						
					}
			}
		}
		
		/// <summary> Attempt to cast the specified identifier value into a number. Return null
		/// if impossible. Note that values that are not strings are ostensibly
		/// already numeric, so we return null for those values.
		/// 
		/// <para>
		/// 
		/// The following formats are accepted (with constraints):
		/// 
		/// [+-] [Dd]
		/// [+-] [Ff]
		/// [+-] [Ll]
		/// 
		/// (Javadoc does not allow the '[' character).
		/// 
		/// In addition, hexadecimal and octal integer literals are allowed.
		/// 
		/// </para>
		/// </summary>
		public static NumericValue castToNumber(System.Object obj)
		{
			
			if (!(obj is System.String))
				return null;
			
			System.String s = (System.String) obj;
			
			if (s.Length == 0)
				return null;
			
			try
			{
				//-- is it a literal with D, L, F suffix?
				char postfix = s[s.Length - 1];
				// The suffix decides the parse: L strips the suffix and decodes as a long
				// (allowing hex and octal), while F and D are passed whole to the Java float and
				// double parsers, which accept those suffixes.
				switch (postfix)
				{
					case 'l': 
					case 'L': 
						return new NumericValue(java.lang.Long.decode(s.Substring(0, s.Length - 1)).longValue(), true);
					
					case 'f': 
					case 'F': 
						return new NumericValue(java.lang.Float.parseFloat(s));
					
					case 'd': 
					case 'D': 
						return new NumericValue(java.lang.Double.parseDouble(s));
				}
				
				try
				{
					// A plain integer is tried first so that "10" stays an integer value; only if
					// decode fails does it fall through to the double parse below.
					return new NumericValue(java.lang.Long.decode(s).longValue(), false);
				}
				catch (java.lang.NumberFormatException)
				{
					//-- no-op
				}
			}
			catch (java.lang.NumberFormatException)
			{
				// A bad string with an L, F or D suffix returns null at once without trying the
				// double parse.
				return null;
			}
			
			try
			{
				return new NumericValue(java.lang.Double.parseDouble(s));
			}
			catch (java.lang.NumberFormatException)
			{
				//-- no-op
			}
			
			return null;
		}
		
		/// <summary> Attempt to cast the specified identifier value into a boolean. Values
		/// that are already boolean are returned as they are; other values that are
		/// not "true" or "false" strings give the unknown result.
		/// 
		/// </summary>
		public static BooleanValue castToBoolean(System.Object obj)
		{
			
			if (obj is BooleanValue)
				return ((BooleanValue) obj);
			
			if (!(obj is System.String))
				return BooleanValue.lc;
			
			System.String s = ((System.String) obj);
			if (s.Equals("true", System.StringComparison.OrdinalIgnoreCase))
				return BooleanValue.la;
			if (s.Equals("false", System.StringComparison.OrdinalIgnoreCase))
				return BooleanValue.lb;
			
			return BooleanValue.lc;
		}
		
		/// <summary> Evaluates an index operation. The evaluation context parameter is
		/// convenient when evaluating (x.y)[3], otherwise, unused. We return null
		/// if there is no such <tt>i</tt>.
		/// 
		/// </summary>
		/// <exception>  BadMessageFormatMatchingException
		/// on invalid type.
		/// </exception>
		private static EvalContext evalIndex(Operator op, EvalContext rootmctx, bool useCoercion)
		{
			
			//-- We don't allow side-effects inside rootmctx, so (x)[1] is
			//   pointless for now. Our current semantics
			//   are that rootmctx is just a convenient place to put the evaluation context
			//   for the (x.y) part of the (x.y)[1] expression.
			
			//-- convert index selector value into an integer
			
			int index = 0;
			//-- ignore context here
			System.Object indexValue = Evaluator.eval(op.operands[1], rootmctx, useCoercion);
			
			if (indexValue is NumericValue)
			{
				// A fractional index is narrowed by intValue, so 2.7 selects element 2 under
				// Java-style truncation.
				index = ((NumericValue) indexValue).intValue();
			}
			else
			{
				return null;
			}
			
			Selector left = op.operands[0];
			if (left is Identifier || (left is Operator && ((Operator) left).op == OpNavigate))
			{
				
				System.Object value_Renamed = Evaluator.eval(left, rootmctx, useCoercion);
				
				if (value_Renamed is EvalContextList)
				{
					return ((EvalContextList) value_Renamed).index(index);
				}
				else
				{
					return null;
				}
			}
			//-- else, is a select
			
			if (left is Operator && ((Operator) left).op == OpSelect)
			{
				return evalSelect((Operator) left, rootmctx, useCoercion, index);
			}
			else
			{
				//-- must be one of those two-node references
				return null;
			}
		}
		
		/// <summary> Evaluates an is empty operation. Return either TRUE or FALSE if the left
		/// operand is indeed a collection field.
		/// 
		/// </summary>
		/// <exception>  BadMessageFormatMatchingException
		/// on invalid type.
		/// </exception>
		private static BooleanValue evalIsEmpty(Selector left, EvalContext rootmctx, bool useCoercion)
		{
			
			if (left is Identifier || (left is Operator && ((Operator) left).op == OpNavigate))
			{
				
				System.Object value_Renamed = Evaluator.eval(left, rootmctx, useCoercion);
				
				if (value_Renamed is EvalContextList)
				{
					return BooleanValue.valueOf(((EvalContextList) value_Renamed).isEmpty());
				}
				else
				{
					return null;
				}
			}
			//-- else, is a select
			
			if (left is Operator && ((Operator) left).op == OpSelect)
			{
				// Empty here means no element satisfies the select predicate, tested by asking for
				// element zero.
				return BooleanValue.valueOf(evalSelect((Operator) left, rootmctx, useCoercion, 0) == null);
			}
			else
			{
				//-- must be one of those two-node references
				return null;
			}
		}
		
		/// <summary> Evaluates a Like operation.</summary>
		private static System.Object evalPattern(LikeOperator op, System.String s)
		{
			try
			{
				// The two-element array is scratch space for the matcher; a NUL escape character
				// stands for no escape.
				return BooleanValue.valueOf(PatternTool.match(op.pattern, s, op.escaped ? op.escape : '\x0000', new int[2]));
			}
			catch (System.Exception)
			{
				//-- no-op
				
				//-- StringIndexOutOfBoundsException thrown if the last ESCAPE char is invalid
				//-- NullPointerException thrown if s is null
				
			}
			
			return BooleanValue.lc;
		}
		
		/// <summary> Attempts to evaluate the comparison on the objects and assumes the comparison
		/// is done on incompatible types on error.
		/// 
		/// </summary>
		/// <param name="value1">the left value
		/// </param>
		/// <param name="value2">the right value
		/// </param>
		/// <param name="type">true for a less-than comparison; false for an equality comparison.
		/// </param>
		/// <param name="useCoercion">true if loose comparison is used; otherwise, strict comparison is used.
		/// </param>
		private static BooleanValue compare(System.Object value1, System.Object value2, bool type, bool useCoercion)
		{
			
			//-- if either is the 'unknown' result, return that right away.
			if (value1 == BooleanValue.lc || value2 == BooleanValue.lc)
			{
				return BooleanValue.lc;
			}
			
			//-- compute value types
			int v1Type = (value1 is NumericValue)?0:((value1 is BooleanValue)?1:((value1 is System.String)?2:3));
			int v2Type = (value2 is NumericValue)?0:((value2 is BooleanValue)?1:((value2 is System.String)?2:3));
			
			//-- error case
			if (v1Type > 2 || v2Type > 2)
			{
				return BooleanValue.lc;
			}
			
			//-- do implicit coercion with casting
			//
			//   Remember, v1Type and v2Type are ordinal {0, 1, 2}, so we use
			//   3*v1Type + v2Type to get a 3-D scatter graph value. For some cases,
			//   we do the class casting in the compiler with the casting classes. This
			//   prevents run-time exceptions for ClassCastException.
			//
			// v1 \ v2      Integer          Boolean          String
			//--------------------------------------------------------------
			// Integer        ==, defined      NotImp           Try/Cast, ==
			//--------------------------------------------------------------
			// Boolean        NotImp           ==, defined*     NotImp
			//--------------------------------------------------------------
			// String         Try/Cast, ==     NotImp           ==, defined*
			//--------------------------------------------------------------
			//
			// (NotImp == needs compile time casting -> invalid type).
			// (* means that it has differing semantics from the math operators).
			
			int cmpCode = v1Type * 3 + v2Type;
			
			// Without coercion, mixed-type codes fall to the default case below and yield unknown.
			if (useCoercion)
			{
				switch (cmpCode)
				{
					
					case 0: 
					case 4: 
					case 8: 
						break;
					
					case 2: 
						value2 = Evaluator.castToNumber(value2);
						if (value2 == null)
							return BooleanValue.lc;
						
						cmpCode = 0;
						break;
					
					case 5: 
						value2 = Evaluator.castToBoolean(value2);
						if (value2 == null)
							return BooleanValue.lc;
						
						cmpCode = 4;
						break;
					
					case 6: 
						value1 = Evaluator.castToNumber(value1);
						if (value1 == null)
							return BooleanValue.lc;
						
						cmpCode = 0;
						break;
					
					case 7: 
						value1 = Evaluator.castToBoolean(value1);
						if (value1 == null)
							return BooleanValue.lc;
						
						cmpCode = 4;
						break;
						
					default: 
						return BooleanValue.lc;
					
				}
			}
			
			switch (cmpCode)
			{
				
				case 0: 
					
					int num = ((NumericValue) value1).compareTo(value2);
					if (type)
						return BooleanValue.valueOf((num < 0));
					else
						return BooleanValue.valueOf(num == 0);
				
				case 4: 
					if (type)
						return BooleanValue.lc;
					// Booleans are compared by reference, relying on BooleanValue having a single
					// instance per truth value.
					return BooleanValue.valueOf((((BooleanValue) value1) == ((BooleanValue) value2)));
				
				case 8: 
					if (type)
						return BooleanValue.lc;
					return BooleanValue.valueOf(((System.String) value1).Equals((System.String) value2));
				
				default: 
					return BooleanValue.lc;
				
			}
		}
		
		/// <summary> Attempts to promote the values to have a matching representation, then
		/// use that representation to compute a result.
		/// 
		/// </summary>
		private static System.Object promoteAndEvaluate(int op, System.Object value1, System.Object value2, bool useCoercion)
		{
			
			if (!(value1 is NumericValue))
			{
				// A null operand always makes arithmetic return null, coercion or not.
				if (useCoercion && value1 != null)
					value1 = Evaluator.castToNumber(value1);
				else
					return null;
			}
			
			if (!(value2 is NumericValue))
			{
				if (useCoercion && value2 != null)
					value2 = Evaluator.castToNumber(value2);
				else
					return null;
			}
			
			//-- error case
			
			if (value1 == null || value2 == null)
			{
				return null;
			}
			
			switch (op)
			{
				
				case OpPlus: 
					return ((NumericValue) value1).plus((NumericValue) value2);
				
				case OpMinus: 
					return ((NumericValue) value1).minus((NumericValue) value2);
				
				case OpTimes: 
					return ((NumericValue) value1).times((NumericValue) value2);
				
				case OpDiv: 
					return ((NumericValue) value1).div((NumericValue) value2);
				
				default: 
					throw new java.lang.IllegalStateException();
				
			}
		}
		
		/// <summary> Evaluate a select op. Return the [index]th element
		/// of the list for which the op.op2 predicate holds.
		/// 
		/// </summary>
		/// <exception>  BadMessageFormatMatchingException
		/// on invalid type. It <i>may</i> be thrown on certain kinds
		/// of invalid-type usage.
		/// </exception>
		private static EvalContext evalSelect(Operator op, EvalContext ec, bool useCoercion, int index)
		{
			
			object baseValue = eval(op.operands[0], ec, useCoercion);
			
			if (!(baseValue is EvalContextList))
			{
				return null;
			}
			
			EvalContextList s = (EvalContextList) baseValue;
			
			int curIndex = 0;
			
			// The list is walked through successor, starting from null to get the first element,
			// until it returns null.
			for (EvalContext currentContext = s.successor(null); currentContext != null; currentContext = s.successor(currentContext))
			{
				
				// A predicate that yields null or a non-boolean does not select the element.
				object predValue = eval(op.operands[1], currentContext, useCoercion);
				if (predValue is BooleanValue && ((BooleanValue) predValue).booleanValue())
				{
					// Index counts only matching elements; for example, index 1 returns the second
					// element whose predicate is true.
					if (curIndex == index)
						return currentContext;
					curIndex++;
				}
			}
			
			return null;
		}
		
		private Evaluator()
		{
		}
	}
}
