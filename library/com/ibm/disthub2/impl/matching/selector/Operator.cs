using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.ibm.disthub2.impl.matching.selector;

namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary> An operator selection.  This is one of the following things:
	/// 
	/// <multiple>
	/// <item>a unary operator or function, with a single operand
	/// <item>a binary operator and a pair of operands
	/// <item>a ternary operator?
	/// <item>a function?
	/// </multiple>
	/// 
	/// Our operators are represented internally by encoding the Java { } token
	/// into a Java byte.
	/// 
	/// </summary>
	public class Operator : Selector
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		/// <summary> The operator encoding.  This can (surprisingly) be just the { } token
		/// encoded.
		/// 
		/// </summary>
		public int op;
		
		/// <summary> And (surprise surprise) these are the operands of the expression.
		/// 
		/// </summary>
		public Selector[] operands;

        private int hashcode;
        private Boolean hashCodeCached = false;

        /// <summary> This constructor is just used to build Operators out of bytes.  It
        /// does not measure up to my usual requirements for functionality of this
        /// sort (it throws runtime exceptions instead of returning nulls) so
        /// it can't be used publically.
        /// 
        /// </summary>
        /// <param name="a">the array with the expression
        /// </param>
        /// <param name="b">the index where to start in the array
        /// </param>
        [LineNumberTable(new byte[] {
			50, 104, 110, 121, 108, 111, 17, 198, 102, 105, 97, 108, 105, 112, 115, 243, 
			60, 230, 70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new System.String[] {"java.io.UTFDataFormatException"})]
		internal Operator(byte[] a, int b) : base()
		{
			// The op byte is read as signed, so codes above 127 come back negative; op values
			// below 0x28 (40) are unary and take one operand, all others take two.
			this.op = (sbyte) a[b++];
			this.operands = new Selector[op < 0x28 ? 1 : 2];
			for (int i = 0; i < operands.Length; i++)
			{
				// Each operand is decoded from where the previous one ended, so length() must
				// report exactly the bytes its encode() wrote or every later operand is misread.
				operands[i] = Selector.decodeSubtree(a, b);
				b += operands[i].length();
			}
			// The type must be assigned before folding, because assignType reads the operand types
			// and the folding below replaces operands with literals.
			assignType();
			// Type 2 marks an ill-typed expression; it is neither folded nor given an identifier
			// count.
			if (type != 2)
			{
				for (int i = 0; i < operands.Length; i++)
				{
					Selector sub = operands[i];
					// An operator subtree with no identifiers is constant, so it is evaluated once
					// and replaced by a literal; only non-constant operands add to numIds.
					if (sub.numIds == 0 && sub is Operator)
						operands[i] = new Literal(Evaluator.eval(sub));
					else
						numIds += sub.numIds;
				}
			}
		}
		
		/// <summary> This is the public interface to this class.  If you are building a
		/// general expression with binary terms, then this is the right
		/// constructor.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] {
			33, 104, 103, 116, 102, 105, 97, 112, 115, 112, 115, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Operator(int i, Selector s1, Selector s2) : base()
		{
			this.op = i;
			this.operands = new Selector[]{s1, s2};
			assignType();
			if (type != 2)
			{
				// Folding happens after assignType, so the result type was computed from the
				// original operand subtrees.
				if (operands[0].numIds == 0 && operands[0] is Operator)
					operands[0] = new Literal(Evaluator.eval(operands[0]));
				if (operands[1].numIds == 0 && operands[1] is Operator)
					operands[1] = new Literal(Evaluator.eval(operands[1]));
				// The count is taken from s1 and s2, which match the operands before folding; a
				// folded operand had zero identifiers, so the sum is the same.
				numIds = s1.numIds + s2.numIds;
			}
		}
		
		/// <summary> This constructor is for unary expressions.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] {
			11, 104, 103, 112, 102, 105, 97, 108, 112, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Operator(int i, Selector s) : base()
		{
			this.op = i;
			this.operands = new Selector[]{s};
			assignType();
			if (type != 2)
			{
				// The count is copied before folding; if it is zero, the single operand is
				// constant and gets evaluated here.
				numIds = operands[0].numIds;
				if (numIds == 0 && operands[0] is Operator)
					operands[0] = new Literal(Evaluator.eval(operands[0]));
			}
		}
		
		/// <summary> Figure out what the type of the expression is and sanity check it.  Determine
		/// the type opf the expression.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 76, 159, 160, 139, 122, 133, 127, 6, 133, 111, 
			109, 111, 159, 7, 103, 133, 122, 133, 122, 165, 110, 110, 105, 98, 105, 98, 
			99, 114, 99, 112, 111, 229, 69, 127, 10, 191, 29, 237, 71, 126, 103, 229, 
			70, 127, 31, 165, 127, 10, 133, 159, 10, 130, 127, 11, 130, 127, 11, 130, 
			167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void assignType()
		{
			bool permissive = true;
			switch (op)
			{
				
				// Negative type codes are taken here as boolean-like results (-6) and 2 as
				// invalid; unary codes 1 to 5 check a single operand.
				case 1:  type = (operands[0].mayBeBoolean())?-6:2; return ;
				
				
				case 2:  type = (operands[0].mayBeNumeric())?operands[0].type:2; return ;
				
				
				// This result depends on what kind of node the operand is rather than on its type;
				// only an identifier or an operator with code 54 gives -6.
				case 3: 
					if (operands[0] is Identifier)
						type = -6;
					else if (operands[0] is Operator)
						type = (((Operator) operands[0]).op != 54)?2:-6;
					else
						type = 2;
					return ;
				
				
				case 4: type = (operands[0].mayBeString())?-6:2; return ;
				
				
				case 5: type = (operands[0].mayBeList())?-6:2; return ;
				
				
				case 40:  case 45: 
					int t0 = operands[0].type;
					int t1 = operands[1].type;
					// Types -1 through -4 are all folded to 1 so they compare as a single numeric
					// kind.
					if (t0 <= - 1 && t0 >= - 4)
						t0 = 1;
					if (t1 <= - 1 && t1 >= - 4)
						t1 = 1;
					// A type of 0 takes the other side's type, and the operand is updated in
					// place, so the tree is changed by type checking.
					if (t0 == 0)
						operands[0].type = t0 = t1;
					else if (t1 == 0)
						operands[1].type = t1 = t0;
					type = (t0 != t1)?2:-6;
					return ;
				
				
				case 41:  case 42:  case 43:  case 44: 
					type = (!(operands[0].mayBeNumeric()) || !(operands[1].mayBeNumeric()))?2:-6;
					if (type == 2)
					{
						// When permissive matching is on, a comparison with a -5 operand is
						// accepted even though a side was not numeric.
						if ((operands[0].type == -5 || operands[1].type == -5) && MatchSpace.getPermissive() == permissive)
							type = -6;
					}
					return ;
				
				
				case 48:  case 49:  case 50:  case 51: 
					if (!(operands[0].mayBeNumeric()) || !(operands[1].mayBeNumeric()))
						type = 2;
					else
						type = (operands[0].type < operands[1].type)?operands[1].type:operands[0].type;
					return ;
				
				
				case 46:  case 47: 
					type = (!(operands[0].mayBeBoolean()) || !(operands[1].mayBeBoolean()))?2:-6;
					return ;
				
				
				case 54: 
					// Code 54 is valid only when the left side has type 3 and the right side is an
					// identifier, and its result type is 0 (to be worked out later).
					type = (operands[0].type != 3 || !(operands[1] is Identifier))?2:0;
					return ;
				
				
				case 52: 
					type = (operands[0].mayBeList() && operands[1].type == -4)?3:2;
					return ;
				
				
				case 53: 
					type = (operands[0].mayBeList() && operands[1].type == -6)?4:2;
					return ;
				
				
				default:  type = 2; return ;
				}
		}
		
		/// <summary> Sort of a private method, but not actually declared private because it
		/// might be useful somewhere else in the future.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 242, 104, 98, 103, 106, 98, 223, 45, 162, 
			162, 226, 71, 130, 130 })]
		private int precedence(Selector s)
		{
			// A larger precedence number binds less tightly; toString puts parentheses around an
			// operand whose number is larger than its parent's.
			if (!(s is Operator))
				return 0;
			Operator o = (Operator) s;
			// Unary operators and any leaf return 0, so they are never put in parentheses.
			if (o.op < 40)
				return 0;
			switch (o.op)
			{
				
				case 52:  case 53:  case 54: 
					return 0;
				
				
				case 50:  case 51: 
					return 1;
				
				
				case 48:  case 49: 
					return 2;
				
				
				case 40:  case 41:  case 42:  case 43:  case 44:  case 45: 
					return 3;
				
				
				case 46: 
					return 4;
				
				
				default: 
					return 5;
				
			}
		}
		
		/// <summary> What's the length of this expression in bytes?
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 98, 98, 108, 48, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int length()
		{
			int t = 1;
			for (int i = 0; i < operands.Length; i++)
				t += operands[i].length();
			return t;
		}
		
		/// <summary> Encode this object as a byte stream in the standard way.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 108, 106, 98, 108, 52, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int encode(byte[] a, int b)
		{
			// The op code must fit in one signed byte, because the decoding constructor reads it
			// back as sbyte.
			a[b] = (byte) (sbyte) op;
			int t = 1;
			for (int i = 0; i < operands.Length; i++)
				t += operands[i].encode(a, b + t);
			return t;
		}
		
		/// <summary> Intern all subexpressions.  This is awkward since we have to reassign the
		/// pointers to the sets.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 119, 108, 54, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Selector intern(Selector.InternTable sit)
		{
			// Each child is replaced by its interned form before this node is interned, so equal
			// subtrees end up as one shared instance.
			for (int i = 0; i < operands.Length; i++)
				operands[i] = operands[i].intern(sit);
			return base.intern(sit);
		}
		
		/// <summary> Unintern all subexpressions and then this object.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 125, 108, 46, 134, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  unintern(Selector.InternTable sit)
		{
			for (int i = 0; i < operands.Length; i++)
				operands[i].unintern(sit);
			base.unintern(sit);
		}
		
		/// <summary> Test for equality.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 134, 113, 103, 110, 98, 108, 119, 2, 166, 162 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(System.Object obj)
		{
			// Only the operand count of this node is used in the loop; an equal op implies the
			// same count, because the arity comes from the op code.
			if (obj is Operator && base.equals(obj))
			{
				Operator o = (Operator) obj;
				if (this.op != o.op)
					return false;
				for (int i = 0; i < operands.Length; i++)
					if (!(operands[i].equals(o.operands[i])))
						return false;
				return true;
			}
			return false;
		}
		
		/// <summary> Hash on equality.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 149, 104, 103, 103, 108, 51, 134, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
            // The hash is cached on first use, so operands must not change afterwards; folding and
            // intern only swap in equal subtrees.
            if (hashCodeCached)
                return hashcode;

			int tmp = op;
			for (int i = 0; i < operands.Length; i++)
				tmp = (tmp << 9) + operands[i].GetHashCode();

            hashCodeCached = true;
            hashcode = tmp;

            return tmp;
		}
		
		/// <summary> Make a deep copy of this object.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 163, 108, 108, 58, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Object clone()
		{
			// The base clone would share the operands array, so the copy gets its own array and
			// each slot holds a deep copy of its child.
			Operator ret = (Operator) base.clone();
			ret.operands = new Selector[operands.Length];
			for (int i = 0; i < operands.Length; i++)
				ret.operands[i] = (Selector) operands[i].clone();
			return ret;
		}
		
		/// <summary> Turn into a readable character string.
		/// 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 170, 98, 104, 110, 113, 127, 6, 98, 106, 110, 
			113, 159, 6, 159, 160, 139, 157, 157, 157, 157, 102, 133, 102, 133, 102, 133, 
			102, 133, 102, 133, 102, 133, 102, 133, 102, 133, 102, 133, 102, 130, 102, 
			130, 102, 130, 102, 130, 102, 162, 159, 14, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.String toString()
		{
			int t0 = precedence(this);
			System.String s0 = operands[0].ToString();
			if (precedence(operands[0]) > t0)
				s0 = "(" + s0 + ")";
			System.String s1 = null;
			if (operands.Length > 1)
			{
				s1 = operands[1].ToString();
				if (precedence(operands[1]) > t0)
					s1 = "(" + s1 + ")";
			}
			System.String str;
			switch (op)
			{
				
				case 1:  return "NOT " + s0;
				
				
				case 2:  return "-" + s0;
				
				
				case 3:  return s0 + " IS NULL";
				
				
				case 5:  return s0 + " IS EMPTY";
				
				
				case 40:  str = "<>"; break;
				
				
				case 41:  str = ">"; break;
				
				
				case 42:  str = "<"; break;
				
				
				case 43:  str = ">="; break;
				
				
				case 44:  str = "<="; break;
				
				
				case 45:  str = "="; break;
				
				
				case 46:  str = " AND "; break;
				
				
				case 47:  str = " OR "; break;
				
				
				case 48:  str = "+"; break;
				
				
				case 49:  str = "-"; break;
				
				
				case 50:  str = "*"; break;
				
				
				case 51:  str = "/"; break;
				
				
				case 54:  str = "."; break;
				
				
				case 52:  case 53:  return s0 + "[" + s1 + "]";
				
				
				default: 
					// Code 4 and unknown codes are not rendered and throw here.
					throw new java.lang.IllegalStateException();
				
				}
			return s0 + str + s1;
		}
	}
}
