/*
 * Defines an abstract base for connection request info whose equality and hash are split into a
 * fixed part, supplied by subclasses, and an optional variable part that is switched on by
 * hasVariablePortion. hashCode and equals combine the two parts. isSuitable matches this request
 * against a managed connection's initial request info, and it consults variableIsSuitable only
 * when the variable part is present. getKeyObject returns either the request itself or a cached
 * DefaultKeyObject whose equality and hash use only the fixed part, so requests that differ only
 * in variable data share one key.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq;
using MQException = com.ibm.mq.MQException;
using MQSESSION = com.ibm.mq.MQSESSION;
using MQ = com.ibm.mq.MQC;
using System.Runtime.CompilerServices;

namespace com.ibm.mq
{
    /// <summary>
    /// Abstract connection request information, implementing ConnectionRequestInfo.
    /// 
    /// This class is used in creation of a Connection with the Queue Manager.
    /// </summary>
    internal abstract class MQConnectionRequestInfo : com.ibm.mq.jmqi.JmqiObject, java.lang.Cloneable.__Interface, javax.resource.spi.ConnectionRequestInfo
    {
        /*
		* Start of main class
		* ===========================================
		*/

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQConnectionRequestInfo.java";
		
		/// <summary>
		/// Sealed so subclasses customise hashing only through the fixed and variable hooks. The
		/// result is the fixed hash, plus the variable hash when hasVariablePortion is set; because
		/// the base variableHashCode returns 0, the total equals the fixed hash unless that method
		/// is overridden.
		/// </summary>
		public sealed override int hashCode()
		{
			int hashCode = fixedHashCode();
			if (hasVariablePortion)
			{
				hashCode += variableHashCode();
			}
			return hashCode;
		}

		public sealed override bool equals(object thatObject)
		{
			// Null or unrelated types return false here, before fixedEquals is ever called.
			if (!(thatObject is MQConnectionRequestInfo))
			{
				return false;
			}
			if (fixedEquals(thatObject))
			{
				// Only this object's flag decides whether variable data is compared; the other
				// object's hasVariablePortion is not checked.
				if (hasVariablePortion)
				{
					MQConnectionRequestInfo that = (MQConnectionRequestInfo)thatObject;
					return variableEquals(that);
				}
				return true;
			}
			return false;
		}
		
        /// <summary>
        /// False by default. When true, hashCode, equals, isSuitable and getKeyObject all take the
        /// variable part into account.
        /// </summary>
        protected internal bool hasVariablePortion;
		
        /// <summary>
        /// Created lazily by getKeyObject and reused on later calls; stays null while there is no
        /// variable part.
        /// </summary>
        internal object keyObject;

		public abstract int fixedHashCode();

		public abstract bool fixedEquals(object thatObject);
		
		public virtual int variableHashCode()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "variableHashCode()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "variableHashCode()", java.lang.Integer.valueOf(0));
			}
			return 0;
		}

		internal virtual bool variableEquals(MQConnectionRequestInfo that)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "variableEquals(MQConnectionRequestInfo)", new object[] { that });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "variableEquals(MQConnectionRequestInfo)", java.lang.Boolean.valueOf(true));
			}
			return true;
		}
		
		/// <summary>
		/// isSuitable calls this only when hasVariablePortion is true, so the base version yields
		/// false there. A subclass that carries variable data must override it for any managed
		/// connection to be judged suitable.
		/// </summary>
		public virtual bool variableIsSuitable(MQManagedConnectionJ11 managedConnection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", new object[] { managedConnection });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "variableIsSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(!hasVariablePortion));
			}
			return !hasVariablePortion;
		}

		/*
		* Constructor
		*/
		public MQConnectionRequestInfo() : base(MQSESSION.getJmqiEnv())
		{
            this.hasVariablePortion = false;
            this.keyObject = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "<init>()");
			}
		} // end constructor
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal bool isSuitable(MQManagedConnectionJ11 managedConnection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", new object[] { managedConnection });
			}
			// The managed connection's original request info is passed to fixedEquals as a plain
			// object, so fixedEquals must cope with any ConnectionRequestInfo type.
			javax.resource.spi.ConnectionRequestInfo mcRequestInfo = managedConnection.initialCxReqInf;
			if (fixedEquals(mcRequestInfo))
			{
				if (hasVariablePortion)
				{
					bool returnValue = variableIsSuitable(managedConnection);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(returnValue), 1);
					}
					return returnValue;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "isSuitable(MQManagedConnectionJ11)", java.lang.Boolean.valueOf(false), 3);
			}
			return false;
		}
		
		
		/// <summary>
		/// Null-aware comparison: two nulls are equal, a single null is unequal, and otherwise the
		/// Java-style equals of the first object decides.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected internal bool objEquals(object thisObject, object thatObject)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "objEquals(Object,Object)", new object[] { thisObject, thatObject });
			}
			bool returnValue = false;
			if (thisObject == null && thatObject == null)
			{
				returnValue = true;
			}
			else if (thisObject != null && thatObject != null)
			{
				returnValue = java.lang.Object.instancehelper_equals(thisObject, thatObject);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "objEquals(Object,Object)", java.lang.Boolean.valueOf(returnValue));
			}
			return returnValue;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal virtual object getKeyObject()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQConnectionRequestInfo", "getKeyObject()");
			}
			// The key must ignore variable data, so a wrapper keyed only on the fixed part is
			// built once and cached in keyObject.
			if (hasVariablePortion)
			{
				if (keyObject == null)
				{
					keyObject = new DefaultKeyObject(this);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "getKeyObject()", keyObject, 1);
				}
				return keyObject;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQConnectionRequestInfo", "getKeyObject()", this, 2);
			}
			// With no variable part, equals and hashCode already depend only on the fixed part, so
			// the request can serve as its own key.
			return this;
		}

		/*
		* Static initialisation
		*/
		static MQConnectionRequestInfo()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQConnectionRequestInfo", "static", "SCCS id", sccsid);
			}
		}
		
		/// <summary>
		/// A key wrapper whose equality and hash delegate to the owner's fixed part. Two keys from
		/// requests with equal fixed parts but different variable data therefore compare equal and
		/// hash alike.
		/// </summary>
		internal sealed class DefaultKeyObject : java.lang.Object
		{
			internal MQConnectionRequestInfo owner;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DefaultKeyObject(MQConnectionRequestInfo owner)
			{
				this.owner = owner;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MQConnectionRequestInfo getOwner()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.DefaultKeyObject", "getOwner()", "getter", this.owner);
				}
				return this.owner;
			}
			
			public override bool equals(object thatObject)
			{
				if (this == thatObject)
				{
					return true;
				}
				if (thatObject is com.ibm.mq.MQConnectionRequestInfo.DefaultKeyObject)
				{
					com.ibm.mq.MQConnectionRequestInfo.DefaultKeyObject defaultKeyObject = (com.ibm.mq.MQConnectionRequestInfo.DefaultKeyObject) thatObject;
					// Compares the two owners through fixedEquals, passing the other key's owner
					// rather than the key itself.
					return this.owner.fixedEquals(defaultKeyObject.getOwner());
				}
				return false;
			}
			
			public override int hashCode()
			{
				return this.owner.fixedHashCode();
			}
		}
    } // end internal abstract class
}
