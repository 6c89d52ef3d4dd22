/*
 * Keeps a rooted tree of TreeElt nodes together with two flat collections: one holding every node
 * and one holding only the nodes that currently have no children. addChild, removeChild and
 * removeDescendants update the TreeElt links and both collections in step. Every method that walks
 * or changes these structures, except leaves and size, locks on the root node, so each tree has
 * one monitor. Parent and child links live in TreeElt itself, and this class reads them only
 * through getParent and children. Duplicate detection looks only at leaves, so the leaf collection
 * also serves leafContains.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	[SourceFile("QMTree.java")]
	public abstract class AbstractTree : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 83, 237, 35, 171, 171, 231, 88, 
			103, 154, 99, 103, 162, 167, 141, 205, 103, 146})]
		public AbstractTree(TreeElt root) : base(MQSESSION.getJmqiEnv())
		{
			this.leafNodes = new ArrayList();
			this.nodes = new ArrayList();
			this.@__root = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "<init>(TreeElt)", new object[] {root});
			}
			if (root == null)
			{
				root = new TreeElt();
			}
			this.@__root = root;
			this.nodes.add(root);
			this.leafNodes.add(root);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "<init>(TreeElt)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 67, 105, 103, 144, 103, 146
		})]
		public AbstractTree() : this(null)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "<init>()");
			}
		}

		[LineNumberTable(new byte[] {111, 103, 155})]
		static AbstractTree()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.AbstractTree", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/QMTree.java");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 113, 103, 144, 103, 150
		})]
		public virtual TreeElt root()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "root()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "root()", this.@__root);
			}
			return this.@__root;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 128, 103, 144, 103, 150
		})]
		public virtual Collection leaves()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "leaves()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "leaves()", this.leafNodes);
			}
			return this.leafNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 145, 103, 154, 199, 103, 145
		})]
		public virtual TreeElt parent(TreeElt node)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "parent(TreeElt)", new object[] {node});
			}
			TreeElt parent = node.getParent();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "parent(TreeElt)", parent);
			}
			return parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 166, 103, 154, 199, 103, 145
		})]
		public virtual Collection children(TreeElt node)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "children(TreeElt)", new object[] {node});
			}
			Collection children = node.children();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "children(TreeElt)", children);
			}
			return children;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 187, 103, 190, 141, 137, 198, 103, 145, 199, 
			136, 135, 174, 173, 141, 141, 111, 103, 144
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.QMTreeException"
		})]
		public virtual void addChild(TreeElt parent, object element)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "addChild(TreeElt,Object)", new object[]
				{
					parent,
					element
				});
			}
			lock (this.@__root)
			{
				// Only leaves are searched. An element equal to that of an inner node can still be
				// added, but a match among the leaves throws DuplicateLeafException before
				// anything changes.
				if (this.leafContains(element))
				{
					DuplicateLeafException ex = new DuplicateLeafException();
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.AbstractTree", "addChild(TreeElt,Object)", ex);
					}
					throw ex;
				}
				TreeElt treeElt = new TreeElt(parent, element);
				parent.addChild(treeElt);
				// After the add, a count of 1 means the parent had no children before, so it has
				// just stopped being a leaf. For example, adding X and then Y under the root takes
				// the root out of the leaves on X only.
				if (parent.children().size() == 1)
				{
					this.leafNodes.remove(parent);
				}
				// A new node never has children, so it always joins both collections.
				this.nodes.add(treeElt);
				this.leafNodes.add(treeElt);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "addChild(TreeElt,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 237, 103, 190, 98, 141, 134, 103, 135, 139, 
			109, 137, 106, 131, 130, 239, 69, 103, 145
		})]
		public virtual TreeElt getChild(TreeElt parent, object element)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "getChild(TreeElt,Object)", new object[]
				{
					parent,
					element
				});
			}
			TreeElt result = null;
			lock (this.@__root)
			{
				// Returns the first child whose element is equal by element.Equals. A null parent
				// or element, or no match, gives null.
				if (parent != null && element != null)
				{
					Collection collection = parent.children();
					Iterator enumerator = collection.iterator();
					while (result == null && enumerator.hasNext())
					{
						TreeElt treeElt = (TreeElt)enumerator.next();
						object element2 = treeElt.getElement();
						if (element.Equals(element2))
						{
							result = treeElt;
						}
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "getChild(TreeElt,Object)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 24, 103, 190, 141, 135, 145, 103, 98, 99, 
			140, 172, 110, 162, 131, 135, 135, 173, 207, 103, 144
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.QMTreeException"
		})]
		public virtual void removeChild(TreeElt parent, object element)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "removeChild(TreeElt,Object)", new object[]
				{
					parent,
					element
				});
			}
			lock (this.@__root)
			{
				Collection collection = parent.children();
				// A null element, or a parent with no children, leaves the tree untouched.
				if (element != null && collection.size() != 0)
				{
					Iterator enumerator = collection.iterator();
					TreeElt treeElt = null;
					bool flag = false;
					// If no child matches, the loop ends with flag still false, so nothing is
					// removed below.
					while (!flag && enumerator.hasNext())
					{
						treeElt = (TreeElt)enumerator.next();
						flag = element.Equals(treeElt.getElement());
					}
					if (flag)
					{
						// The subtree is cleared from the collections while treeElt is still
						// listed as a child of parent. removeDescendants relies on that child
						// count to decide whether parent becomes a leaf again.
						this.removeDescendants(treeElt);
						parent.removeChild(treeElt);
						this.nodes.remove(treeElt);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "removeChild(TreeElt,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 74, 103, 154, 98, 109, 131, 108, 139, 108, 
			104, 106, 130, 130, 239, 69, 103, 150
		})]
		public virtual bool leafContains(object element)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "leafContains(Object)", new object[]
				{
					element
				});
			}
			bool flag = false;
			lock (this.@__root)
			{
				if (element != null)
				{
					Iterator enumerator = this.leafNodes.iterator();
					while (!flag && enumerator.hasNext())
					{
						TreeElt treeElt = (TreeElt)enumerator.next();
						object element2 = treeElt.getElement();
						if (element.Equals(element2))
						{
							flag = true;
						}
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "leafContains(Object)", Boolean.valueOf(flag));
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {161, 108, 103, 144, 204, 103, 150})]
		public virtual int size()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "size()");
			}
			int num = this.nodes.size();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "size()", Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 126, 102, 109, 127, 17, 127, 17, 127, 17, 
			109, 111
		})]
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			lock (this.@__root)
			{
				stringBuffer.append("Root  : ").append(this.@__root).append("\n");
				stringBuffer.append("Leaves: ").append(this.leafNodes).append("\n");
				stringBuffer.append("Nodes : ").append(this.nodes).append("\n\n");
				this.printChildren(this.@__root, stringBuffer);
			}
			return stringBuffer.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 143, 103, 218, 135, 104, 135, 104, 140, 135, 
			162, 141, 110, 141, 136, 115, 242, 71, 103, 146
		})]
		private void removeDescendants(TreeElt node)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "removeDescendants(TreeElt)", new object[]
				{
					node
				});
			}
			Collection collection = node.children();
			if (collection.size() != 0)
			{
				Iterator enumerator = collection.iterator();
				while (enumerator.hasNext())
				{
					TreeElt node2 = (TreeElt)enumerator.next();
					this.removeDescendants(node2);
				}
			}
			this.nodes.remove(node);
			if (this.leafNodes.contains(node))
			{
				this.leafNodes.remove(node);
				if (node.getParent() != null && node.getParent().children().size() == 1)
				{
					this.leafNodes.add(node.getParent());
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "removeDescendants(TreeElt)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 189, 103, 222, 159, 33, 135, 104, 108, 165, 
			127, 33, 135, 104, 108, 104, 226, 69, 103, 146
		})]
		private void printChildren(TreeElt node, StringBuffer buf)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.AbstractTree", "printChildren(TreeElt,StringBuffer)", new object[]
				{
					node,
					buf
				});
			}
			buf.append("node '").append(node).append("', depth ").append(node.depth()).append(" ");
			Collection collection = node.children();
			if (collection.size() == 0)
			{
				buf.append(", no children\n");
			}
			else
			{
				buf.append(", ").append(collection.size()).append(" children ").append(collection).append("\n");
				Iterator enumerator = collection.iterator();
				while (enumerator.hasNext())
				{
					TreeElt node2 = (TreeElt)enumerator.next();
					this.printChildren(node2, buf);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.AbstractTree", "printChildren(TreeElt,StringBuffer)");
			}
		}

		/// <summary>
		/// Nodes with no children. It starts with the root and is kept up to date by addChild and
		/// removeDescendants.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Collection leafNodes;

		/// <summary>
		/// Every node in the tree, root included; its size is what size returns.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Collection nodes;

		/// <summary>
		/// Set once in the constructor, and also the monitor for every synchronized section.
		/// </summary>
		private TreeElt @__root;
	}
}
