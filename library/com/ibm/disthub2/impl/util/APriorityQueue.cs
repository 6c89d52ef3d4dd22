/*
 * Keeps PriorityQueueNode objects in a binary min-heap stored in the array elements, ordered by
 * each node's priority field, with count live entries at the front. put appends a node at index
 * count and moves it up toward the root with moveUp. getMin takes the root, moves the last live
 * node into slot 0 and restores the order with heapify. Every placement goes through setElement,
 * so each node's pos field always matches its current index.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;

namespace com
{
    namespace ibm
    {
        namespace disthub2
        {
            namespace impl
            {
                namespace util
                {
                    /// <summary>
                    /// Heap rule kept for every index i from 1 to count minus 1:
                    /// elements[parent(i)].priority is no greater than elements[i].priority, so
                    /// slot 0 holds a lowest priority. Equal priorities are allowed and are never
                    /// swapped.
                    /// </summary>
                    [Implements(new string[] {
	"com.ibm.disthub2.spi.LogConstants"
})]
                    public class APriorityQueue : java.lang.Object, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
					{
						// Created once in the static constructor and shared by every instance for
						// tracing calls.
						[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
						private static com.ibm.disthub2.impl.client.DebugObject debug;
						internal const int DEFAULT_START_SIZE = 16;
						internal const bool DEBUG = false;
						// Number of live nodes. Slots 0 to count minus 1 form the heap, and
						// anything beyond count is ignored.
						internal int count;
						// May be null after construction with capacity 0 or after cloning an empty
						// queue. put is the only method that allocates when it is null.
						internal PriorityQueueNode[] elements;
						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 208, 110, 184, 99, 105, 174, 110, 190
})]
						public virtual long minPriority(){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "minPriority");
							}
							long obj = 0L;
							if (count > 0)
							{
								obj = elements[0].priority;
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "minPriority", new java.lang.Long(obj));
							}
							return obj;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	112, 110, 217, 111, 110, 116, 167, 116,
	136, 167, 110, 154
})]
						public void put(PriorityQueueNode pqn){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "put", pqn);
							}
							PriorityQueueNode[] priorityQueueNodeArr;
							// The array grows when it is missing or full. The new size is twice
							// count, or 16 when count is 0, so a full array of 16 becomes 32 and
							// the live nodes are copied across in order.
							if (elements == null || count == elements.Length)
							{
								priorityQueueNodeArr = new PriorityQueueNode[count > 0 ? 2 * count : DEFAULT_START_SIZE];
								if (count > 0)
								{
									ByteCodeHelper.arraycopy(elements, 0, priorityQueueNodeArr, 0, count);
								}
								elements = priorityQueueNodeArr;
							}
							// Post-increment of count: the new node goes into the old count as its
							// index, so count already covers the new slot when moveUp runs.
							APriorityQueue aPriorityQueue = this;
							int num = aPriorityQueue.count;
							APriorityQueue aPriorityQueue2 = aPriorityQueue;
							int num2 = num;
							aPriorityQueue2.count = num + 1;
							int num3 = num2;
							setElement(pqn, num3);
							moveUp(num3);
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "put");
							}
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	13, 168, 110, 190, 99, 110, 103, 167,
	110, 154
})]
						public APriorityQueue(int i){
							// i sets the initial capacity. Passing 0 leaves the array null, so the
							// first put allocates 16 slots.
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "APriorityQueue", new java.lang.Integer(i));
							}
							if (i != 0)
							{
								elements = new PriorityQueueNode[i];
							}
							else
							{
								elements = null;
							}
							count = 0;
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "APriorityQueue");
							}
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 132, 110, 159, 0, 105, 167, 110,
	154
})]
						protected internal void setElement(PriorityQueueNode pqn, int i){
							// Writing the slot and pos together keeps a node's recorded position
							// in step with the array after every move made by moveUp, heapify and
							// getMin.
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "setElement", pqn, new java.lang.Integer(i));
							}
							elements[i] = pqn;
							pqn.pos = i;
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "setElement");
							}
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 72, 110, 190, 105, 135, 122, 149,
	171, 200, 110, 154
})]
						protected internal virtual void moveUp(int i){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "moveUp", new java.lang.Integer(i));
							}
							// The new node is held aside while each larger parent is shifted down
							// one level, and the node is then written once at the slot where the
							// loop stops. For example, with priorities [2,5,4] and priority 1
							// placed at index 3, 5 moves to 3, then 2 moves to 1, and 1 ends at
							// index 0.
							PriorityQueueNode pqn = elements[i];
							long priority = pqn.priority;
							while (true)
							{
								if (i <= 0 || elements[parent(i)].priority <= priority)
								{
									break;
								}
								setElement(elements[parent(i)], i);
								i = parent(i);
							}
							setElement(pqn, i);
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "moveUp");
							}
						}

						[LineNumberTable(105)]
						internal int parent(int i){
							// Integer division maps both children to the same parent: parent(1)
							// and parent(2) are 0, and parent(5) is 2. moveUp calls it only when i
							// is greater than 0.
							return (i - 1) / 2;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 146, 110, 190, 162, 194, 103, 98,
	104, 104, 127, 6, 100, 98, 127, 6,
	98, 103, 106, 143, 238, 70, 110, 154
})]
						protected internal virtual void heapify(int i){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "heapify", new java.lang.Integer(i));
							}
							// i2 starts at -1 so the loop body runs at least once. Each pass picks
							// the smallest of the node and its two children, and the loop ends
							// when the node is already the smallest, which means i3 equals i2.
							int i2 = -1;
							int i3 = i;
							while (true)
							{
								if (i3 == i2)
								{
									break;
								}
								i2 = i3;
								int num = left(i2);
								int num2 = right(i2);
								// Children at or beyond count are outside the heap and are ignored,
								// even if the array still holds old references there.
								if (num < count && elements[num].priority < elements[i2].priority)
								{
									i3 = num;
								}
								else
								{
									i3 = i2;
								}
								// A strict less-than means that when both children tie, the left
								// one is kept, and a child that only equals its parent is not
								// swapped.
								if (num2 < count && elements[num2].priority < elements[i3].priority)
								{
									i3 = num2;
								}
								// Swapping both nodes through setElement updates both pos fields,
								// and the sift then continues from the child slot in the next
								// pass.
								if (i3 != i2)
								{
									PriorityQueueNode pqn = elements[i3];
									setElement(elements[i2], i3);
									setElement(pqn, i2);
								}
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "heapify");
							}
						}

						// Children of slot 0 are 1 and 2, and children of slot 3 are 7 and 8.
						internal int left(int i){
							return i * 2 + 1;
						}

						internal int right(int i){
							return i * 2 + 2;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	9, 106
})]
						public APriorityQueue() : this(16){}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	33, 110, 184, 108, 108, 105, 123, 167,
	110, 185
})]
						public override object clone(){
							// Because the node objects are shared, a later move in either queue
							// rewrites the pos of a node that the other queue also holds.
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "clone");
							}
							// The copy gets an array exactly count long and shares the node objects,
							// whose pos fields already hold the same indices.
							com.ibm.disthub2.impl.util.APriorityQueue obj = new com.ibm.disthub2.impl.util.APriorityQueue(count);
							obj.count = count;
							if (count > 0)
							{
								ByteCodeHelper.arraycopy(elements, 0, obj.elements, 0, count);
							}
							else
							{
								obj.elements = null;
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "clone", obj);
							}
							return obj;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	81, 110, 216, 110, 191, 15
})]
						public bool empty(){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "empty");
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "empty", new java.lang.Boolean(count == 0));
							}
							return count == 0;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	98, 110, 216, 110, 191, 9
})]
						public int size(){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "size");
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "size", new java.lang.Integer(count));
							}
							return count;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 102, 110, 184, 98, 136, 110, 223,
	0, 137, 191, 2, 199, 110, 185
})]
						public virtual PriorityQueueNode getMin(){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "getMin");
							}
							PriorityQueueNode obj = null;
							// An empty queue returns null and only writes a trace message. No
							// exception is thrown.
							if (count == 0)
							{
								if (debug.debugIt(16))
								{
									debug.debug(-153415734321212L, "getMin", "Heap underflow.");
								}
							}
							else
							{
								obj = elements[0];
								PriorityQueueNode[] priorityQueueNodeArr = elements;
								APriorityQueue aPriorityQueue = this;
								// count is decremented first, so num2 indexes the last live node,
								// which is moved to the root before sifting down. With one node
								// left it is written back over itself at index 0 and heapify finds
								// no children.
								int num = aPriorityQueue.count - 1;
								APriorityQueue aPriorityQueue2 = aPriorityQueue;
								int num2 = num;
								aPriorityQueue2.count = num;
								setElement(priorityQueueNodeArr[num2], 0);
								heapify(0);
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "getMin", obj);
							}
							return obj;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 187, 110, 184, 98, 105, 169, 110,
	185
})]
						public virtual PriorityQueueNode minNode(){
							if (debug.debugIt(32))
							{
								debug.debug(-165922073994779L, "minNode");
							}
							PriorityQueueNode obj = null;
							// Looks at the root without removing it, and returns null when the
							// queue is empty.
							if (count > 0)
							{
								obj = elements[0];
							}
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "minNode", obj);
							}
							return obj;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 228, 104, 134, 134, 110, 107, 63,
	9, 166
})]
						public override string toString(){
							// Lists nodes in array order rather than sorted order. After putting
							// 1, 10 and 4 it prints them as 1, 10, 4.
							if (count == 0)
							{
								return "null";
							}
							java.lang.StringBuffer obj = new java.lang.StringBuffer(java.lang.Object.instancehelper_toString(elements[0]));
							for (int i = 1; i < count; i++)
							{
								obj = obj.append(", ").append(elements[i]);
							}
							return obj.toString();
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[LineNumberTable(new byte[] {
	160, 241, 102, 159, 22, 103, 120, 11,
	230, 69, 103, 63, 10, 166
})]
						public static void main(string[] strarr){
							// Demo that fills a PriorityQueue with ten values, passing each int as
							// both arguments to put and printing the queue after every insert. It
							// then prints the result of ten calls to get.
							PriorityQueue obj = new PriorityQueue();
							int[] iArr = new int[] {1, 10, 4, 7, 9, 2, 3, 14, 8, 16};
							int i = 0;
							while (true)
							{
								if (i >= iArr.Length)
								{
									break;
								}
								obj.put(iArr[i], new java.lang.Integer(iArr[i]));
								java.lang.System.@out.println(obj);
								i++;
							}
							i = 0;
							while (true)
							{
								if (i >= iArr.Length)
								{
									break;
								}
								java.lang.System.@out.println(new java.lang.StringBuffer().append(obj.@get()).append(" ").toString());
								i++;
							}
						}

                        [LineNumberTable(38)]
                        static APriorityQueue()
                        {
                            // Runs before any instance exists, so debug is ready for the tracing
                            // at the start of each constructor.
                            debug = new com.ibm.disthub2.impl.client.DebugObject("APriorityQueue");
                        }
                    }
                }
            }
        }
    }
}
