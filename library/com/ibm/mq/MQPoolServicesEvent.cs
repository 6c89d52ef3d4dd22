/*
 * An event that carries a numeric id and, for token events, the pool token concerned. Its source
 * is the object passed to EventObject. The id is stored as given, with no check against the three
 * constants. The two-argument constructor leaves the token null, so getToken returns null for
 * events built that way.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	[Serializable]
	public class MQPoolServicesEvent : EventObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolServicesEvent.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const long serialVersionUID = 1653589817060739739L;

		/// <summary>
		/// These are the values that id can take. getId returns whichever value was passed to the
		/// constructor.
		/// </summary>
		public const int TOKEN_ADDED = 0;

		public const int TOKEN_REMOVED = 1;

		public const int DEFAULT_POOL_CHANGED = 2;

		protected internal int id;

		/// <summary>
		/// NonSerialized keeps the token out of field serialization, so only the id and source
		/// travel with a serialized event.
		/// </summary>
		[NonSerialized]
		protected internal MQPoolToken token;

		public MQPoolServicesEvent(object source, int eventID, MQPoolToken token)
			: base(source)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int,MQPoolToken)", new object[3]
				{
					source,
					Integer.valueOf(eventID),
					token
				});
			}
			id = eventID;
			this.token = token;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int,MQPoolToken)");
			}
		}

		/// <summary>
		/// No token is stored, so the token field keeps its default of null.
		/// </summary>
		public MQPoolServicesEvent(object source, int eventID)
			: base(source)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int)", new object[2]
				{
					source,
					Integer.valueOf(eventID)
				});
			}
			id = eventID;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int)");
			}
		}

		public virtual int getId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "getId()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "getId()", Integer.valueOf(id));
			}
			return id;
		}

		public virtual MQPoolToken getToken()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "getToken()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "getToken()", token);
			}
			return token;
		}

		/// <summary>
		/// This deserialization constructor passes the data to the base constructor and sets no
		/// fields of this class itself.
		/// </summary>
		[HideFromJava]
		protected MQPoolServicesEvent(SerializationInfo serializationInfo, StreamingContext streamingContext)
			: base(serializationInfo, streamingContext)
		{
		}

		/// <summary>
		/// Runs once for the type and logs the identifier string only when tracing is on.
		/// </summary>
		static MQPoolServicesEvent()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolServicesEvent", "static", "SCCS id", sccsid);
			}
		}
	}
}
