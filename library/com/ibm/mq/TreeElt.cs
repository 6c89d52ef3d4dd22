/*
 * Node of a tree that holds one payload element, a parent link and a list of child nodes.
 * Structural changes and several queries lock on the node's own child list, not on the whole tree.
 * addChild only appends to that list and never sets the child's parent, so the parent link has to
 * be given through the constructor or setParent. A node without a parent counts as the root.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;

namespace com.ibm.mq
{
	[SourceFile("QMTree.java")]
	[Modifiers(Modifiers.Synchronized)]
	public sealed class TreeElt : java.lang.Object
	{
		
		/// <summary>
		/// Created once in the constructor and never replaced; also the lock object for this node.
		/// </summary>
		private Collection childElements;
		
		private TreeElt parent;
		
		private object element;
		/// <summary>
		/// True when assertions are disabled for this class; read by hashCode.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool assertionsDisabled;
		
		static TreeElt()
		{
			assertionsDisabled = (!ClassLiteral<TreeElt>.Value.desiredAssertionStatus());
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.TreeElt", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/QMTree.java");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 8, 106})]
		public TreeElt() : this(null, null)
		{
		}

		public TreeElt getParent()
		{
			return this.parent;
		}
		
		public Collection children()
		{
			return this.childElements;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 28, 232, 29, 203, 199, 231, 94, 103, 103})]
		public TreeElt(TreeElt parent, object element)
		{
			this.childElements = new java.util.ArrayList();
			
			this.parent = null;
			
			this.element = null;
			this.parent = parent;
			this.element = element;
		}
		
		/// <summary>
		/// Appends under the child-list lock; a null node throws QMTreeException. Duplicates are
		/// not checked, so the same node can be added twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {"com.ibm.mq.QMTreeException"})]
		[LineNumberTable(new byte[]{162, 43, 109, 131, 109, 130, 139, 111})]
		internal void addChild(TreeElt treeElt)
		{
			Collection collection;
			Monitor.Enter(collection = this.childElements);
			try
			{
				if (treeElt != null)
				{
					this.childElements.add(treeElt);
				}
				else
				{
					throw new QMTreeException();
				}
			}
			finally
			{
				Monitor.Exit(collection);
			}
		}
		
		public object getElement()
		{
			return this.element;
		}
		
		/// <summary>
		/// Throws QMTreeException with "no children" when this node has a parent but no children. A
		/// childless root skips that check and fails at the contains test instead, as does any node
		/// that is not a child here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {"com.ibm.mq.QMTreeException"})]
		[LineNumberTable(new byte[]{162, 64, 141, 112, 176, 142, 109, 162, 139, 111})]
		internal void removeChild(TreeElt treeElt)
		{
			Collection collection;
			Monitor.Enter(collection = this.childElements);
			try
			{
				if (this.isExternal() && !this.isRoot())
				{
					string info = "no children";
					throw new QMTreeException(info);
				}
				if (this.childElements.contains(treeElt))
				{
					this.childElements.remove(treeElt);
				}
				else
				{
					throw new QMTreeException();
				}
			}
			finally
			{
				Monitor.Exit(collection);
			}
		}
		
		/// <summary>
		/// Counts parent hops up to the root: the root gives 0, and a node whose parent's parent is
		/// the root gives 2. Only this node's child list is locked; ancestors are read without
		/// their locks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 146, 130, 109, 194, 104, 100, 103, 98, 143})]
		public int depth()
		{
			int num = 0;
			Collection collection;
			Monitor.Enter(collection = this.childElements);
			try
			{
				TreeElt treeElt = this;
				while (true)
				{
					if (treeElt.isRoot())
					{
						break;
					}
					num++;
					treeElt = treeElt.getParent();
				}
			}
			finally
			{
				Monitor.Exit(collection);
			}
			return num;
		}
		
		public bool isRoot()
		{
			return this.parent == null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(817)]
		public bool isExternal()
		{
			return !this.isInternal();
		}
		
		/// <summary>
		/// The parent test comes first, so a root is never internal even with children, and
		/// isExternal is true for every root.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(807)]
		public bool isInternal()
		{
			return this.parent != null && this.childElements.size() != 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 18, 106})]
		public TreeElt(TreeElt parent) : this(parent, null)
		{
		}
		
		internal void setParent(TreeElt parent)
		{
			this.parent = parent;
		}
		
		public void setElement(object element)
		{
			this.element = element;
		}
		
		public bool isEmpty()
		{
			return this.element == null;
		}
		
		/// <summary>
		/// Compares parent, element and child list by reference. Every node builds its own child
		/// list, so this is true only when o is this same node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 211, 130, 141, 104, 103, 127, 11, 162, 143})]
		public override bool equals(object o)
		{
			int result = 0;
			Collection collection;
			Monitor.Enter(collection = this.childElements);
			try
			{
				if (o is TreeElt)
				{
					TreeElt treeElt = (TreeElt)o;
					if (treeElt.getParent() == this.parent && treeElt.getElement() == this.element && treeElt.children() == this.childElements)
					{
						result = 1;
					}
				}
			}
			finally
			{
				Monitor.Exit(collection);
			}
			return result != 0;
		}
		
		/// <summary>
		/// Throws AssertionError when assertions are enabled; otherwise every node hashes to -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 231, 119})]
		public override int hashCode()
		{
			if (!TreeElt.assertionsDisabled)
			{
				string info = "hashCode not yet designed";
				throw new java.lang.AssertionError(info);
			}
			return -1;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(863)]
		public override string toString()
		{
			string result;
			if (this.element == null)
			{
				result = "null element";
				return result;
			}
			result = java.lang.Object.instancehelper_toString(this.element);
			return result;
		}
	}
}
