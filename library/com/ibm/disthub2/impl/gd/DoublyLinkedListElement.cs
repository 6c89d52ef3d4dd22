/*
 * Links an element into a doubly linked list: each element stores and exposes its previous and
 * next neighbours.
 */
namespace com.ibm.disthub2.impl.gd
{
    public interface DoublyLinkedListElement
    {
        com.ibm.disthub2.impl.gd.DoublyLinkedListElement getPrev();
        com.ibm.disthub2.impl.gd.DoublyLinkedListElement getNext();
        void setPrev(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle);
        void setNext(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle);
    }
}
