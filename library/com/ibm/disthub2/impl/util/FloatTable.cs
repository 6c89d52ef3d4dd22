/*
 * Maps double keys to objects through a singly linked list, treating two keys as equal when they
 * differ by at most delta times the key passed in. put, get and remove each walk the list from
 * head using compare, so every lookup is linear in the number of entries, and put and remove keep
 * listSize in step with the links.
 */
using System;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.util
{
	public class FloatTable : java.lang.Object
	{
		public virtual bool compare(double n1, double n2)
		{
			// The tolerance scales with n1, the caller's key: with delta 0.01, 100 matches 100.5
			// because 0.5 <= 1, but a key of 0 matches only an exact 0.
			return java.lang.Math.abs(n1 - n2) <= java.lang.Math.abs(delta * n1);
		}

		public FloatTable(double d)
		{
			head = null;
			listSize = 0;
			delta = d;
			listSize = 0;
		}

		public virtual void put(double n, object obj)
		{
			if (head == null)
			{
				head = new FloatTable.Node(this);
				head.value = n;
				head.obj = obj;
				head.next = null;
				listSize++;
				return;
			}
			for (FloatTable.Node node = head; node != null; node = node.next)
			{
				if (compare(n, node.value))
				{
					// Only obj is replaced; the node keeps the value it was first stored under.
					node.obj = obj;
					return;
				}
			}
			FloatTable.Node node2 = new FloatTable.Node(this);
			node2.value = n;
			node2.obj = obj;
			node2.next = head;
			listSize++;
			head = node2;
		}

		public virtual object get(double n)
		{
			for (FloatTable.Node node = head; node != null; node = node.next)
			{
				if (compare(n, node.value))
				{
					return node.obj;
				}
			}
			return null;
		}

		public virtual object remove(double n)
		{
			if (head == null)
			{
				return null;
			}
			if (compare(n, head.value))
			{
				FloatTable.Node node = head;
				head = head.next;
				node.next = null;
				listSize--;
				return node.obj;
			}
			// Compares one node ahead so the predecessor is at hand to unlink the match.
			for (FloatTable.Node node2 = head; node2.next != null; node2 = node2.next)
			{
				if (compare(n, node2.next.value))
				{
					FloatTable.Node node3 = node2.next;
					node2.next = node3.next;
					node3.next = null;
					listSize--;
					return node3.obj;
				}
			}
			return null;
		}

		public virtual int size()
		{
			return listSize;
		}

		static FloatTable()
		{
			debug = new DebugObject("FloatTable");
		}

		internal sealed class Node : java.lang.Object
		{
			internal Node(FloatTable table)
			{
				this.table = table;
			}

			internal double value;

			internal object obj;

			internal FloatTable.Node next;

			private FloatTable table;
		}

		internal double delta;

		internal FloatTable.Node head;

		internal int listSize;

		private static DebugObject debug;
	}
}
