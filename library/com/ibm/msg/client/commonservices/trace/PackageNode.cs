/*
 * Builds a tree of named nodes, each held in its parent's children map under its name, with a link
 * back to its parent and an included flag. Walking down uses getChild and walking up uses
 * getParent. The parent link is fixed in the constructor, while addChild only adds the node to the
 * map, so a caller does both. destroyChildren empties the subtree below a node from the bottom up.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.lang;
using global::java.util;

namespace com.ibm.msg.client.commonservices.trace
{
	[SourceFile("PackageNode.java")]
	public class PackageNode : Object
	{
		[LineNumberTable(new byte[]
		{
			36,
			255,
			6,
			69,
			102,
			162,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void destroyChildren()
		{
			// Each child first empties its own subtree, so the whole tree below this node is
			// cleared depth first, one stack frame per level.
			Iterator iterator = this.children.values().iterator();
			while (iterator.hasNext())
			{
				PackageNode packageNode = (PackageNode)iterator.next();
				packageNode.destroyChildren();
			}
			// Cleared only after the loop, because changing the map while iterating over its
			// values would throw ConcurrentModificationException.
			this.children.clear();
		}

		[LineNumberTable(new byte[]
		{
			6,
			104,
			103,
			103,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PackageNode(string name, PackageNode parent)
		{
			this.name = name;
			this.parent = parent;
			// A new node has no children and included is false until setIncluded is called.
			this.children = new HashMap();
		}

		public virtual void setIncluded(bool included)
		{
			this.included = included;
		}

		public virtual bool isIncluded()
		{
			return this.included;
		}

		[LineNumberTable(new byte[]
		{
			29,
			115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addChild(PackageNode newChild)
		{
			// A child with the same name replaces the earlier one; a null newChild throws
			// NullPointerException when its name is read.
			this.children.put(newChild.name, newChild);
		}

		[LineNumberTable(new byte[]
		{
			56,
			114,
			100,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PackageNode getChild(string childName)
		{
			PackageNode result;
			// HashMap.get gives null for an unknown name, so a missing child comes back as null.
			if ((result = (PackageNode)this.children.@get(childName)) == null)
			{
				return null;
			}
			return result;
		}

		public virtual PackageNode getParent()
		{
			return this.parent;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/PackageNode.java";

		private string name;

		private PackageNode parent;

		private bool included;

		/// <summary>
		/// Keys are the child nodes' names and values the child nodes.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/ibm/msg/client/commonservices/trace/PackageNode;>;")]
		private HashMap children;

		private string exactPackageName;

		[Signature("Ljava/util/Vector<Ljava/lang/String;>;")]
		private Vector partialPackageMatches;
	}
}
