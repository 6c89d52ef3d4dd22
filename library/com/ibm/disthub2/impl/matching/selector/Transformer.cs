/*
 * Rewrites selector expression trees. resolve binds identifiers through a Resolver, passing a
 * context object from node to node in a one-slot array. DNF first simplifies the tree, pushing NOT
 * inward and expanding boolean = and <>, then distributes AND over OR so the result is an OR of
 * ANDs; makeOR, makeAND and evalOf fold any subtree with no identifiers through Evaluator along
 * the way. organizeTests then walks that tree into an array of Conjunction objects. It splits on
 * ops 47 and 46 and treats every other node as one conjunct, so it expects DNF output.
 */
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.matching;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using FastVector = com.ibm.disthub2.impl.util.FastVector;

namespace com.ibm.disthub2.impl.matching.selector
{
public sealed class Transformer : Object
{
    /// <summary>
    /// Normalizes to an OR of ANDs. The tree is simplified first so NOT, = and &lt;&gt; on booleans
    /// are pushed into forms the distribution step handles.
    /// </summary>
    [LineNumberTable(new byte[] { 60, 168 })]
    public static com.ibm.disthub2.impl.matching.selector.Selector DNF(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        // simplifyTree builds new Operator nodes rather than editing the input, so the caller's
        // tree is left as it was.
        s = simplifyTree(s);
        return DNF0(s);
    }

    [LineNumberTable(new byte[]
    {
        8, 104, 167, 172, 113, 114, 130, 108, 231, 70, 
        100, 110, 58, 232, 70, 156, 103, 134, 106, 121, 134
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector resolve(com.ibm.disthub2.impl.matching.selector.Selector s, Resolver r, PositionAssigner pa, object[] condenseCtxt)
    {
        if (s is com.ibm.disthub2.impl.matching.selector.Identifier)
        {
            com.ibm.disthub2.impl.matching.selector.Identifier identifier = (com.ibm.disthub2.impl.matching.selector.Identifier) s;
            // The context slot starts as null for each public resolve call and is read here before
            // any operator below has changed it.
            com.ibm.disthub2.impl.matching.selector.Selector selector = r.resolve(identifier, pa, condenseCtxt[0]);
            // A resolved identifier of type 4 becomes the new context for the identifiers that
            // follow it.
            if (selector.type == 4 && selector is com.ibm.disthub2.impl.matching.selector.Identifier)
                condenseCtxt[0] = r.pushContext(condenseCtxt[0], (com.ibm.disthub2.impl.matching.selector.Identifier) selector);
            return selector;
        }
        // Subtrees with no identifiers are returned untouched; any other non-Identifier node is
        // cast to Operator. Operands are replaced in place, so the same operator object is
        // returned.
        if (s.numIds > 0)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) s;
            // The context is captured before the operands run, because resolving them may push new
            // contexts into the shared slot.
            object obj = condenseCtxt[0];
            for (int index = 0; index < @operator.operands.Length; ++index)
                @operator.operands[index] = resolve(@operator.operands[index], r, pa, condenseCtxt);
            // After op 5, or op 54 without type 4, the context saved before the operands is
            // restored, so it does not leak to siblings. Op 54 with type 4 instead pushes its
            // second operand, which must be an Identifier.
            if (@operator.op == 5 || @operator.op == 54 && @operator.type != 4)
            {
                r.restoreContext(obj);
                condenseCtxt[0] = obj;
            }
            else if (@operator.op == 54)
                condenseCtxt[0] = r.pushContext(condenseCtxt[0], (com.ibm.disthub2.impl.matching.selector.Identifier) @operator.operands[1]);
            // Operand types may have changed during resolution, so the operator's type is
            // recomputed.
            @operator.assignType();
        }
        return s;
    }

    [LineNumberTable(new byte[]
    {
        160, 123, 104, 98, 103, 159, 41, 144, 152, 216, 
        155, 103, 191, 8
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector simplifyTree(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        if (!(s is com.ibm.disthub2.impl.matching.selector.Operator))
            return s;
        com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) s;
        // Literals and Identifiers are returned above as they are, so only operators reach this
        // switch.
        switch (@operator.op)
        {
        case 1: 
            // The NOT node itself is dropped; simplifyNOT returns the negated operand, for example
            // NOT (x op 41 y) becomes x op 44 y.
            return simplifyNOT(@operator.operands[0]);
        case 2: 
        case 3: 
        case 5: 
            return new com.ibm.disthub2.impl.matching.selector.Operator(@operator.op, simplifyTree(@operator.operands[0]));
        case 4: 
        {
            com.ibm.disthub2.impl.matching.selector.LikeOperator likeOperator = (com.ibm.disthub2.impl.matching.selector.LikeOperator) @operator;
            // Only the LIKE operand is simplified; pattern, escaped and escape are copied
            // unchanged into the new node.
            return new com.ibm.disthub2.impl.matching.selector.LikeOperator(simplifyTree(likeOperator.operands[0]), likeOperator.pattern, likeOperator.escaped, likeOperator.escape);
        }
        case 40: 
            return simplifyNE(@operator.operands[0], @operator.operands[1]);
        case 45: 
            return simplifyEQ(@operator.operands[0], @operator.operands[1]);
        default: 
            // Every op not listed is rebuilt as a binary node, so this branch reads operands[0]
            // and operands[1].
            return new com.ibm.disthub2.impl.matching.selector.Operator(@operator.op, simplifyTree(@operator.operands[0]), simplifyTree(@operator.operands[1]));
        }
    }

    [LineNumberTable(new byte[] { 71, 104, 98, 103, 153, 152, 159, 3 })]
    private static com.ibm.disthub2.impl.matching.selector.Selector DNF0(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        if (!(s is com.ibm.disthub2.impl.matching.selector.Operator))
            return s;
        com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) s;
        // Only op 46 and op 47 are restructured. Every other operator, including a NOT that
        // simplifyNOT could not remove, is kept whole as a leaf of the OR of ANDs.
        switch (@operator.op)
        {
        case 46: 
            return processAND(@operator.operands[0], @operator.operands[1]);
        case 47: 
            return makeOR(DNF0(@operator.operands[0]), DNF0(@operator.operands[1]));
        default: 
            return s;
        }
    }

    /// <summary>
    /// Distributes AND over OR on the left, then on the right through processANDRight. For example,
    /// (a OR b) AND c gives (a AND c) OR (b AND c).
    /// </summary>
    [LineNumberTable(new byte[] { 88, 104, 104, 104, 103, 106, 223, 5 })]
    private static com.ibm.disthub2.impl.matching.selector.Selector processAND(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        // Both sides are normalized first, so any OR that ends up at the top of either side is
        // visible to the checks below.
        left = DNF0(left);
        right = DNF0(right);
        if (left is com.ibm.disthub2.impl.matching.selector.Operator)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) left;
            if (@operator.op == 47)
                return makeOR(processAND(@operator.operands[0], right), processAND(@operator.operands[1], right));
        }
        return processANDRight(left, right);
    }

    [LineNumberTable(new byte[]
    {
        120, 104, 140, 104, 141, 137, 104, 140, 104, 141, 
        137
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector makeOR(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        // A side with no identifiers is evaluated and cast to BooleanValue. If booleanValue() is
        // true, a Literal of BooleanValue.la is returned. Otherwise the other side is returned,
        // itself folded to a Literal by evalOf if it is also constant.
        if (left.numIds == 0)
        {
            com.ibm.disthub2.impl.matching.selector.BooleanValue booleanValue = (com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(left);
            if (booleanValue.booleanValue())
                return new com.ibm.disthub2.impl.matching.selector.Literal(com.ibm.disthub2.impl.matching.selector.BooleanValue.la);
            return evalOf(right);
        }
        if (right.numIds == 0)
        {
            com.ibm.disthub2.impl.matching.selector.BooleanValue booleanValue = (com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(right);
            if (booleanValue.booleanValue())
                return new com.ibm.disthub2.impl.matching.selector.Literal(com.ibm.disthub2.impl.matching.selector.BooleanValue.la);
            return evalOf(left);
        }
        // A new op 47 node is built only when both sides still contain identifiers.
        return new com.ibm.disthub2.impl.matching.selector.Operator(47, left, right);
    }

    [LineNumberTable(new byte[] { 104, 104, 103, 106, 223, 5 })]
    private static com.ibm.disthub2.impl.matching.selector.Selector processANDRight(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        if (right is com.ibm.disthub2.impl.matching.selector.Operator)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) right;
            if (@operator.op == 47)
                return makeOR(processANDRight(left, @operator.operands[0]), processANDRight(left, @operator.operands[1]));
        }
        return makeAND(left, right);
    }

    [LineNumberTable(new byte[]
    {
        160, 81, 104, 140, 104, 141, 137, 104, 140, 104, 
        141, 137
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector makeAND(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        // This mirrors makeOR. A constant side whose booleanValue() is false yields a Literal of
        // BooleanValue.lb, and a true one yields the other side.
        if (left.numIds == 0)
        {
            com.ibm.disthub2.impl.matching.selector.BooleanValue booleanValue = (com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(left);
            if (!booleanValue.booleanValue())
                return new com.ibm.disthub2.impl.matching.selector.Literal(com.ibm.disthub2.impl.matching.selector.BooleanValue.lb);
            return evalOf(right);
        }
        if (right.numIds == 0)
        {
            com.ibm.disthub2.impl.matching.selector.BooleanValue booleanValue = (com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(right);
            if (!booleanValue.booleanValue())
                return new com.ibm.disthub2.impl.matching.selector.Literal(com.ibm.disthub2.impl.matching.selector.BooleanValue.lb);
            return evalOf(left);
        }
        return new com.ibm.disthub2.impl.matching.selector.Operator(46, left, right);
    }

    [LineNumberTable(new byte[] { 160, 105, 105, 98 })]
    private static com.ibm.disthub2.impl.matching.selector.Selector evalOf(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        // Nodes with identifiers cannot be evaluated yet and are returned as they are. Constant
        // nodes are replaced by a Literal holding their value.
        if (s.numIds > 0)
            return s;
        return new com.ibm.disthub2.impl.matching.selector.Literal(com.ibm.disthub2.impl.matching.selector.Evaluator.eval(s));
    }

    [LineNumberTable(new byte[]
    {
        160, 151, 104, 125, 104, 106, 103, 159, 70, 144, 
        191, 3, 191, 3, 152, 152, 154, 154, 154, 154
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector simplifyNOT(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        // A Literal here is assumed to hold a BooleanValue; it is negated directly instead of
        // being wrapped in a NOT.
        if (s is com.ibm.disthub2.impl.matching.selector.Literal)
            return new com.ibm.disthub2.impl.matching.selector.Literal(((com.ibm.disthub2.impl.matching.selector.BooleanValue) ((com.ibm.disthub2.impl.matching.selector.Literal) s).value).not());
        if (!(s is com.ibm.disthub2.impl.matching.selector.Operator))
            return new com.ibm.disthub2.impl.matching.selector.Operator(1, s);
        com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) s;
        switch (@operator.op)
        {
        // A double negation cancels, and the inner operand is simplified as an ordinary tree.
        case 1: 
            return simplifyTree(@operator.operands[0]);
        case 40: 
            return simplifyEQ(@operator.operands[0], @operator.operands[1]);
        // The four comparisons map to their complements in pairs: 41 and 44, 42 and 43. The
        // operands are reused without further simplification.
        case 41: 
            return new com.ibm.disthub2.impl.matching.selector.Operator(44, @operator.operands[0], @operator.operands[1]);
        case 42: 
            return new com.ibm.disthub2.impl.matching.selector.Operator(43, @operator.operands[0], @operator.operands[1]);
        case 43: 
            return new com.ibm.disthub2.impl.matching.selector.Operator(42, @operator.operands[0], @operator.operands[1]);
        case 44: 
            return new com.ibm.disthub2.impl.matching.selector.Operator(41, @operator.operands[0], @operator.operands[1]);
        case 45: 
            return simplifyNE(@operator.operands[0], @operator.operands[1]);
        // By De Morgan, NOT (a AND b) becomes NOT a OR NOT b. Building it through makeOR lets a
        // constant half fold away.
        case 46: 
            return makeOR(simplifyNOT(@operator.operands[0]), simplifyNOT(@operator.operands[1]));
        case 47: 
            return makeAND(simplifyNOT(@operator.operands[0]), simplifyNOT(@operator.operands[1]));
        default: 
            // Operators with no rewrite, such as LIKE, stay under a NOT node and are left whole by
            // DNF0.
            return new com.ibm.disthub2.impl.matching.selector.Operator(1, s);
        }
    }

    [LineNumberTable(new byte[] { 160, 186, 106, 140 })]
    private static com.ibm.disthub2.impl.matching.selector.Selector simplifyEQ(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        // Only boolean operands are expanded, as (l AND r) OR (NOT l AND NOT r); anything else
        // stays a plain 45.
        if (left.type != -6)
            return new com.ibm.disthub2.impl.matching.selector.Operator(45, left, right);
        // simplifyNOT receives the original operands, not the simplified ones, because it
        // simplifies whatever it leaves under the negation.
        return makeOR(makeAND(simplifyTree(left), simplifyTree(right)), makeAND(simplifyNOT(left), simplifyNOT(right)));
    }

    [LineNumberTable(new byte[]
    {
        160, 197, 106, 159, 11, 114, 172
    })]
    private static com.ibm.disthub2.impl.matching.selector.Selector simplifyNE(com.ibm.disthub2.impl.matching.selector.Selector left, com.ibm.disthub2.impl.matching.selector.Selector right)
    {
        // For booleans, <> means exactly one side is true. Strings and type 0 keep op 40, and
        // other types split into an OR of two strict comparisons.
        if (left.type == -6)
            return makeOR(makeAND(simplifyTree(left), simplifyNOT(right)), makeAND(simplifyNOT(left), simplifyTree(right)));
        if (left.type == -5 || left.type == 0)
            return new com.ibm.disthub2.impl.matching.selector.Operator(40, left, right);
        // For a numeric x, x <> 5 becomes (x op 42 5) OR (x op 41 5), two strict comparisons that
        // DNF0 keeps as separate disjuncts.
        return makeOR(new com.ibm.disthub2.impl.matching.selector.Operator(42, left, right), new com.ibm.disthub2.impl.matching.selector.Operator(41, left, right));
    }

    [LineNumberTable(new byte[]
    {
        160, 241, 104, 103, 106, 159, 1, 98, 130, 106, 
        137, 169, 103, 163, 98, 168, 162, 104, 103
    })]
    private static bool organizeTests(FastVector tests, com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        com.ibm.disthub2.impl.matching.selector.Conjunction conjunction;
        if (s is com.ibm.disthub2.impl.matching.selector.Operator)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) s;
            // Each disjunct of an OR is organized on its own. The || stops as soon as one disjunct
            // is always true, and later disjuncts are not added.
            if (@operator.op == 47)
            {
                if (organizeTests(tests, @operator.operands[0]) || organizeTests(tests, @operator.operands[1]))
                    return true;
                return false;
            }
            // An AND chain is gathered into one Conjunction. Any other node, including an
            // identifier or comparison, forms a single-test conjunction.
            if (@operator.op == 46)
                conjunction = organizeConjunction(@operator);
            else
                conjunction = simpleConjunct(s);
        }
        else
            conjunction = simpleConjunct(s);
        // A null conjunction is constant false and contributes nothing.
        if (conjunction == null)
            return false;
        // An always-true conjunction makes the whole selector match, so true is returned up to the
        // public overload.
        if (conjunction.alwaysTrue)
            return true;
        // A conjunction is kept only when organize() returns true; otherwise it is dropped without
        // making the result always true.
        if (conjunction.organize())
            tests.addElement(conjunction);
        return false;
    }

    [LineNumberTable(new byte[]
    {
        161, 42, 137, 104, 103, 106, 137, 169, 103, 99, 
        98
    })]
    private static com.ibm.disthub2.impl.matching.selector.Conjunction organizeConjunction(com.ibm.disthub2.impl.matching.selector.Operator and)
    {
        // AND chains are followed down their left operands first. The deepest left conjunct seeds
        // the Conjunction, and each right operand is added on the way back up.
        com.ibm.disthub2.impl.matching.selector.Selector selector = and.operands[0];
        com.ibm.disthub2.impl.matching.selector.Conjunction conjunction;
        if (selector is com.ibm.disthub2.impl.matching.selector.Operator)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) selector;
            if (@operator.op == 46)
                conjunction = organizeConjunction(@operator);
            else
                conjunction = simpleConjunct(selector);
        }
        else
            conjunction = simpleConjunct(selector);
        // A null from the seed, or a false from augmentConjunction, drops the whole conjunction.
        if (conjunction == null)
            return null;
        return !augmentConjunction(conjunction, and.operands[1]) ? null : conjunction;
    }

    [LineNumberTable(new byte[]
    {
        161, 22, 104, 114, 136, 98, 113, 142
    })]
    private static com.ibm.disthub2.impl.matching.selector.Conjunction simpleConjunct(com.ibm.disthub2.impl.matching.selector.Selector sub)
    {
        // A constant true conjunct gives an empty Conjunction, and a false one gives null. For
        // example, the selector 1 = 2 evaluates false, so it contributes nothing.
        if (sub.numIds == 0)
        {
            if (((com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(sub)).booleanValue())
                return new com.ibm.disthub2.impl.matching.selector.Conjunction();
            return null;
        }
        // Only a subtree with exactly one identifier that SimpleTest.isSimple accepts becomes a
        // SimpleTest; anything else is stored as a general selector.
        if (sub.numIds == 1 && com.ibm.disthub2.impl.matching.selector.SimpleTest.isSimple(sub))
            return new com.ibm.disthub2.impl.matching.selector.Conjunction(new com.ibm.disthub2.impl.matching.selector.SimpleTest(sub));
        return new com.ibm.disthub2.impl.matching.selector.Conjunction(sub);
    }

    [LineNumberTable(new byte[]
    {
        161, 64, 104, 103, 106, 223, 6, 168, 115, 113, 
        143, 103
    })]
    private static bool augmentConjunction(com.ibm.disthub2.impl.matching.selector.Conjunction and, com.ibm.disthub2.impl.matching.selector.Selector sub)
    {
        if (sub is com.ibm.disthub2.impl.matching.selector.Operator)
        {
            com.ibm.disthub2.impl.matching.selector.Operator @operator = (com.ibm.disthub2.impl.matching.selector.Operator) sub;
            // A nested AND on the right is split recursively. The && stops at the first conjunct
            // that fails, so later conjuncts are not added.
            if (@operator.op == 46)
                return augmentConjunction(and, @operator.operands[0]) && augmentConjunction(and, @operator.operands[1]);
        }
        // A constant true conjunct adds nothing, and a false one makes the whole conjunction fail.
        if (sub.numIds == 0)
            return ((com.ibm.disthub2.impl.matching.selector.BooleanValue) com.ibm.disthub2.impl.matching.selector.Evaluator.eval(sub)).booleanValue();
        // The result of and() is passed back, so a false here drops the enclosing conjunction.
        if (sub.numIds == 1 && com.ibm.disthub2.impl.matching.selector.SimpleTest.isSimple(sub))
            return and.and(new com.ibm.disthub2.impl.matching.selector.SimpleTest(sub));
        // A general conjunct is always accepted, whatever and() returns here.
        and.and(sub);
        return true;
    }

    /// <summary>
    /// All members are static, and the private constructor keeps instances from being made.
    /// </summary>
    [LineNumberTable(32)]
    private Transformer()
        : base()
    {
    }

    [LineNumberTable(51)]
    public static com.ibm.disthub2.impl.matching.selector.Selector resolve(com.ibm.disthub2.impl.matching.selector.Selector s, Resolver r, PositionAssigner pa)
    {
        // Each call gets a fresh one-slot context array starting at null, so contexts never carry
        // over between calls.
        return resolve(s, r, pa, new object[1]);
    }

    [LineNumberTable(new byte[]
    {
        160, 227, 102, 105, 98, 108, 116
    })]
    public static com.ibm.disthub2.impl.matching.selector.Conjunction[] organizeTests(com.ibm.disthub2.impl.matching.selector.Selector s)
    {
        FastVector tests = new FastVector();
        // A true result means some disjunct always matches, and null is returned instead of an
        // array.
        if (organizeTests(tests, s))
            return null;
        // Only the first m_count slots of the vector's backing array are copied. If every disjunct
        // was constant false or dropped, the result is an empty array, not null.
        com.ibm.disthub2.impl.matching.selector.Conjunction[] conjunctionArray = new com.ibm.disthub2.impl.matching.selector.Conjunction[tests.m_count];
        java.lang.System.arraycopy(tests.m_data, 0, conjunctionArray, 0, tests.m_count);
        return conjunctionArray;
    }
}
}
