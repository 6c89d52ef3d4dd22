/*
 * Defines equality for connection request information as two parts: a fixed part that subclasses
 * must supply, and an optional variable part used only when hasVariablePortion is set. The sealed
 * equals and hashCode combine the two parts. getKeyObject gives a key that matches on the fixed
 * part alone when a variable part exists. isSuitable checks a managed connection by comparing
 * against that connection's initial request information.
 */
using java.lang;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	public abstract class MQConnectionRequestInfo : Object, Cloneable.__Interface
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ahh()
		{
		}

		/// <summary>
		/// Key whose equality and hash use only the owner's fixed part, so requests that differ
		/// only in their variable part produce equal keys.
		/// </summary>
		internal sealed class DefaultKeyObject : Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DefaultKeyObject(MQConnectionRequestInfo owner)
			{
				this.owner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MQConnectionRequestInfo getOwner()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.DefaultKeyObject", "getOwner()", "getter", this.owner);
				}
				return this.owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object incomingObject)
			{
				if (this == incomingObject)
				{
					return true;
				}
				if (incomingObject is MQConnectionRequestInfo.DefaultKeyObject)
				{
					MQConnectionRequestInfo.DefaultKeyObject defaultKeyObject = (MQConnectionRequestInfo.DefaultKeyObject)incomingObject;
					// The other key's owner, not the key itself, is passed to fixedEquals.
					int result = this.owner.fixedEquals(defaultKeyObject.getOwner()) ? 1 : 0;
					return result != 0;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int hashCode()
			{
				// Must agree with equals above; both depend only on the owner's fixed part.
				return this.owner.fixedHashCode();
			}

			internal MQConnectionRequestInfo owner;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQConnectionRequestInfo.java";

		/// <summary>
		/// False by default; when it is false, equals, hashCode and isSuitable use only the fixed
		/// part.
		/// </summary>
		protected internal bool hasVariablePortion;

		/// <summary>
		/// Created lazily by getKeyObject and then reused for as long as this instance lives.
		/// </summary>
		internal object keyObject;

		/// <summary>
		/// Default variable part: any two requests compare equal here, so equality rests on
		/// fixedEquals unless a subclass overrides this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool variableEquals(MQConnectionRequestInfo current)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableEquals(MQConnectionRequestInfo)", new object[]
				{
					current
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableEquals(MQConnectionRequestInfo)", Boolean.valueOf(true));
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int variableHashCode()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableHashCode()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableHashCode()", Integer.valueOf(0));
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool variableIsSuitable(MQManagedConnectionJ11 currentMC)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", new object[]
				{
					currentMC
				});
			}
			// equals true only when there is no variable part; isSuitable calls this only when
			// there is one, so without an override that path returns false.
			bool flag = !this.hasVariablePortion;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", Boolean.valueOf(flag));
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQConnectionRequestInfo()
		{
			this.hasVariablePortion = false;
			this.keyObject = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object incomingObject)
		{
			// The type test already rejects null; fixedEquals receives the object uncast.
			if (!(incomingObject is MQConnectionRequestInfo) || incomingObject == null)
			{
				return false;
			}
			if (this.fixedEquals(incomingObject))
			{
				if (!this.hasVariablePortion)
				{
					return true;
				}
				MQConnectionRequestInfo mqConnectionRequestInfo = (MQConnectionRequestInfo)incomingObject;
				int result = this.variableEquals(mqConnectionRequestInfo) ? 1 : 0;
				return result != 0;
			}
			else
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual object getKeyObject()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "getKeyObject()");
			}
			// Without a variable part the request is its own key; with one, the cached
			// DefaultKeyObject is returned instead.
			if (this.hasVariablePortion)
			{
				if (this.keyObject == null)
				{
					this.keyObject = new MQConnectionRequestInfo.DefaultKeyObject(this);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "getKeyObject()", this.keyObject, 1);
				}
				return this.keyObject;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "getKeyObject()", this, 2);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int num = this.fixedHashCode();
			if (this.hasVariablePortion)
			{
				// For example, a fixed hash of 10 plus a variable hash of 0 gives 10; large sums
				// wrap, because C# integer arithmetic is unchecked by default.
				num += this.variableHashCode();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isSuitable(MQManagedConnectionJ11 currentMC)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", new object[]
				{
					currentMC
				});
			}
			// Compares against the request the managed connection was first created with, not
			// against the connection's current state.
			MQConnectionRequestInfo initialCxReqInf = currentMC.getInitialCxReqInf();
			if (this.fixedEquals(initialCxReqInf))
			{
				if (this.hasVariablePortion)
				{
					int result = this.variableIsSuitable(currentMC) ? 1 : 0;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", Boolean.valueOf(result != 0), 1);
					}
					return result != 0;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", Boolean.valueOf(true), 2);
				}
				return true;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", Boolean.valueOf(false), 3);
				}
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool objEquals(object one, object two)
		{
			// Both null gives true, exactly one null gives false, and otherwise the result comes
			// from the first object's equals.
			int num = 0;
			if (one == null && two == null)
			{
				num = 1;
			}
			else if (one != null && two != null)
			{
				num = (Object.instancehelper_equals(one, two) ? 1 : 0);
			}
			return num != 0;
		}

		static MQConnectionRequestInfo()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo", "static", "SCCS id", MQConnectionRequestInfo.sccsid);
			}
		}

		/// <summary>
		/// Receives any object, including ones of another type, and must keep its own type check;
		/// fixedHashCode must agree with it.
		/// </summary>
		public abstract bool fixedEquals(object incomingObject);

		public abstract int fixedHashCode();
	}
}
