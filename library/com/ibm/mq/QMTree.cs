using System;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Collection = java.util.Collection;


	/// <summary>
	/// A simple Tree implementation for the control blocks that make
	/// up the connection to a queue manager.
	/// <p/>
	/// Used by the:
	/// <ul>
	/// <li/> <seealso cref="MQQueueManager"/> 
	/// <li/> <seealso cref="MQChannel"/>
	/// </ul>
	/// All children are connected to the root of the tree.
	/// <p/>
	/// There are two scopes of control block in this 
	/// tree:
	/// <ul>
	/// <li/> QM   - Queue manager scope
	/// <li/> EMQM - Env MQM scope, for control blocks which do not belong to a specific qmgr.
	///              From a connection point of view this would be a Bind to Default connection 
	///              via the JmqiEnvironment instance.
	/// <li/> None - Branchless, no relevance within the context of the tree.
	/// </ul>
	/// This is an MQ client only class.
	/// </summary>
	public class QMTree : AbstractTree
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/QMTree.java";
		internal const long serialVersionUID = 6503821404684521956L;

		internal static int[] associations;

		/// <summary>
		/// Static constructor. </summary>
		static QMTree()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.QMTree", "static", "SCCS id", sccsid);
			}

			// Scope keys for the tree's branches, fixed once at type load and shared by every
			// instance. The array is handed out by reference through ASSOCIATIONS, so any change
			// made by a caller is seen by all trees.
			associations = new int[]{0, 8, 32};
		}
		
		/// <summary>
		/// Get the Tree branch associated with the connection scope.
		/// <p/>
		/// 
		/// </summary>
		/// <param name="scope"> The scope. </param>
		/// <returns> The tree branch or null if not found. </returns>
		public virtual TreeElt getAssociateBranch(int scope)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.QMTree", "getAssociateBranch(int)", new object[]{java.lang.Integer.valueOf(scope)});
			}

			// Branches hang directly off the root and are keyed by the scope boxed as an Integer,
			// so lookup matches by value rather than by reference. A scope that was never added
			// yields null.
			TreeElt connector = base.getChild(base.root(), java.lang.Integer.valueOf(scope));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.QMTree", "getAssociateBranch(int)", connector);
			}
			return connector;
		}

		/// <summary>
		/// Add a bottom of branch TreeElt to a top level TreeElt.
		/// <p/>
		/// 
		/// Leaves within the tree need to have unique Data.
		/// </summary>
		/// <param name="elt"> The MQMTree TreeElt parent. </param>
		/// <param name="o"> The client ControlBlock associated with the bottom of branch. </param>
		/// <exception cref="QMTreeException"> If something goes wrong with the tree management.
		/// <p/> Reasons:
		/// <ul>
		/// <li/> addition of top level TreeElts should always include data
		/// </ul>
		/// </exception>
		public override void addChild(TreeElt elt, object o)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.QMTree", "addChild(TreeElt,Object)", new object[]{elt, o});
			}

			// Nothing may be attached directly to the root through this override. A null parent
			// passes the guard and is left for the base class to handle.
			if (elt != null && elt.isRoot())
			{
				QMTreeException exc = new QMTreeException("invalid addition");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.QMTree", "addChild(TreeElt,Object)", exc);
				}
				throw exc;
			}
			base.addChild(elt, o);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.QMTree", "addChild(TreeElt,Object)");
			}
		}

		/// <summary>
		/// Remove a branch from the tree. Automatically removes those nodes that depend on
		/// the existence.
		/// <p/>
		/// 
		/// <p/>
		/// Note: leaf data must be unique.
		/// </summary>
		/// <param name="elt"> The parent to remove from the tree. </param>
		/// <param name="o"> The client control block associated with the leaf node to remove.
		/// <p/> If specified, then only remove the leaf associated with a particular control block.
		/// </param>
		/// <exception cref="QMTreeException"> If something goes wrong with the tree management.
		/// <p/> Reasons:
		/// <ul>
		/// <li/> removal of top level TreeElts should always include data
		/// </ul> </exception>
		public override void removeChild(TreeElt elt, object o)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.QMTree", "removeChild(TreeElt,Object)", new object[]{elt, o});
			}

			// Unlike addChild there is no null check here, so a null parent raises a null
			// reference exception rather than QMTreeException. Removing the root itself is always
			// refused.
			if (elt.isRoot())
			{
				QMTreeException exc = new QMTreeException("invalid deletion");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.QMTree", "removeChild(TreeElt,Object)", exc);
				}
				throw exc;
			}
			// Removal is delegated to the base tree, which also drops the nodes that depend on
			// this branch.
			base.removeChild(elt, o);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.QMTree", "removeChild(TreeElt,Object)");
			}
		}

		public static int[] ASSOCIATIONS
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return associations;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addChild(object g, object h)
		{
			// Untyped overload that casts and forwards to the typed override, so the root check
			// still applies. An argument that is not a TreeElt fails with an invalid cast before
			// the tree is touched.
			addChild((TreeElt)g, h);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void removeChild(object g, object h)
		{
			// Casts and forwards to the typed override, keeping the root check. A non-TreeElt
			// argument throws an invalid cast exception.
			removeChild((TreeElt)g, h);
		}

		new public virtual object root()
		{
			return base.root();
		}

		public new virtual Collection leaves()
		{
			return base.leaves();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object parent(object g)
		{
			// The cast means only TreeElt arguments are accepted, and any other type throws.
			return base.parent((TreeElt)g);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Collection children(object g)
		{
			return base.children((TreeElt)g);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object getChild(object g, object h)
		{
			// The data argument is passed through uncast, so it is compared the same way as in
			// getAssociateBranch.
			return base.getChild((TreeElt)g, h);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool leafContains(object g)
		{
			return base.leafContains(g);
		}

		public virtual int size()
		{
			return base.size();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual string toString()
		{
			return base.toString();
		}
	}

	/// <summary>
	/// Raised when the tree is asked to add or remove at its root.
	/// </summary>
	[Serializable]
	internal class QMTreeException : java.lang.Exception
	{
		private const long serialVersionUID = 6503821404684521956L;

		/// <summary>
		/// Traces the shared identifier once, when the exception type is first used.
		/// </summary>
		static QMTreeException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.QMTreeException", "static", "SCCS id", QMTree.sccsid);
			}
		}

		internal QMTreeException()
		{
		}

		internal QMTreeException(string message) : base(message)
		{
		}

		// Empty on purpose; calling it makes the static constructor run.
		public static void InitializeClass()
		{
		}

		protected QMTreeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

}
