/*
 * Maintains circular doubly linked lists built around a sentinel element whose links start out
 * pointing at itself. An empty list is therefore the sentinel alone, and insertion and removal
 * need no special case at the ends. Elements carry their own links through
 * DoublyLinkedListElement, and a removed element has both links set to null.
 */
using System;
namespace com.ibm.disthub2.impl.gd
{
	using System.Runtime.CompilerServices;
	using java.lang;

	public class DoublyLinkedList : java.lang.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DoublyLinkedListElement createEmptyList()
		{
			return new DummyElement();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void insertAfter(DoublyLinkedListElement dlle1, DoublyLinkedListElement dlle2)
		{
			// The new element's links are set from dlle1's old successor before dlle1 changes, and
			// the successor's back link is fixed last through dlle2's next; dlle2 must not already
			// be linked into a list.
			dlle2.setPrev(dlle1);
			dlle2.setNext(dlle1.getNext());
			dlle1.setNext(dlle2);
			dlle2.getNext().setPrev(dlle2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void remove(DoublyLinkedListElement dlle)
		{
			DoublyLinkedListElement prev = dlle.getPrev();
			DoublyLinkedListElement next = dlle.getNext();
			// Both links being null marks an element that is already unlinked, so removing it
			// again does nothing.
			if (prev == null && next == null)
				return;

			prev.setNext(next);
			next.setPrev(prev);
			// Clearing the links is what lets later remove calls recognize the element as
			// detached.
			dlle.setNext(null);
			dlle.setPrev(null);
		}
			/// <summary>
			/// The sentinel head of each list; because its links point at itself, getNext on an
			/// empty list returns the sentinel, which iteration uses as its stop marker.
			/// </summary>
			public class DummyElement : java.lang.Object, DoublyLinkedListElement
			{
			internal DoublyLinkedListElement next;
			internal DoublyLinkedListElement prev;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal DummyElement()
			{
				this.next = this;
				this.prev = this;
			}

			public virtual DoublyLinkedListElement getPrev()
			{
				return prev;
			}

			public virtual DoublyLinkedListElement getNext()
			{
				return next;
			}

			public virtual void setPrev(DoublyLinkedListElement dlle)
			{
				prev = dlle;
			}

			public virtual void setNext(DoublyLinkedListElement dlle)
			{
				next = dlle;
			}
		}
	}
}
