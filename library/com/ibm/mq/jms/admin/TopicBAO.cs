/*
 * Maps a topic destination to and from a map of named administration properties, layering eight
 * topic entries over the base class's destination handling. setFromProperties or setFromObject
 * places an MQTopic in the inherited d field. _setFromProperties, getProperties and
 * supportedProperties each call the base version first and then walk the static PROPERTIES table
 * in order. getType and name return fixed identifiers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 626
namespace com.ibm.mq.jms.admin
{
	public class TopicBAO : com.ibm.mq.jms.admin.DestBAO
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/TopicBAO.java";

		/// <summary>
		/// The static constructor fills this table once, and all instances share it. It holds only
		/// the topic-specific entries; the base calls in each method supply the rest.
		/// </summary>
		internal static com.ibm.mq.jms.admin.AP[] PROPERTIES;

		[LineNumberTable(new byte[] { 39, 104, 103, 144, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TopicBAO()
		{
			// d is not set here, so getProperties returns null until a topic is supplied through
			// setFromProperties or setFromObject.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "<init>()");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 141, 103, 250, 70, 135, 115, 45, 232, 70,
			103, 176, 227, 60, 103, 144, 130, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void _setFromProperties(global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "_setFromProperties(Hashtable)", props);
			}
			try
			{
				// Base properties are applied to d before the topic entries. An exception from
				// either stops processing, and the finally block only traces before the exception
				// propagates.
				base._setFromProperties(props);
				com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TopicBAO.PROPERTIES;
				int num = pROPERTIES.Length;
				int num2 = 0;
				while (num2 < num)
				{
					com.ibm.mq.jms.admin.AP aP = pROPERTIES[num2];
					// Writes each entry's value from props onto d. No topic is created here, so d
					// must already hold one, which setFromProperties arranges.
					aP.setObjectFromProperty(d, props);
					num2++;
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.TopicBAO", "_setFromProperties(Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "_setFromProperties(Hashtable)");
			}
		}

		[LineNumberTable(new byte[]
		{
			60, 103, 246, 70, 203, 137
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.TopicBAO", "setFromProperties(Hashtable)", "setter", props);
			}
			// Replaces any earlier topic with a new one, so no values carry over between calls.
			// Only the incoming map is traced here; entry and exit tracing happen inside
			// _setFromProperties.
			d = new com.ibm.mq.jms.MQTopic();
			_setFromProperties(props);
		}

		[LineNumberTable(new byte[]
		{
			83, 103, 144, 103, 116, 46, 198, 103, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List supportedProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "supportedProperties()");
			}
			// Base names come first, then the eight topic short names are appended in table order.
			global::java.util.List list = base.supportedProperties();
			com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TopicBAO.PROPERTIES;
			int num = pROPERTIES.Length;
			int num2 = 0;
			while (num2 < num)
			{
				com.ibm.mq.jms.admin.AP aP = pROPERTIES[num2];
				list.add(aP.shortName());
				num2++;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "supportedProperties()", list);
			}
			return list;
		}

		[LineNumberTable(new byte[]
		{
			105, 103, 208, 104, 103, 146, 194, 140, 135, 151,
			253, 71, 226, 59, 98, 103, 242, 58, 235, 76,
			103, 146
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Map getProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "getProperties()");
			}
			// Returns null before the base method is called when no topic is held.
			if (d == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "getProperties()", null, 1);
				}
				return null;
			}
			com.ibm.mq.jms.MQTopic mQTopic = (com.ibm.mq.jms.MQTopic)d;
			// The map returned by the base method is extended in place with the topic entries and
			// then returned.
			global::java.util.Map properties = base.getProperties();
			com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TopicBAO.PROPERTIES;
			int num = pROPERTIES.Length;
			int num2 = 0;
			while (num2 < num)
			{
				com.ibm.mq.jms.admin.AP aP = pROPERTIES[num2];
				// A JMSException from one entry is traced and ignored, so the remaining entries
				// still contribute to the map. Other exception types propagate.
				try
				{
					aP.setPropertyFromObject(properties, mQTopic);
				}
				catch (global::javax.jms.JMSException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.TopicBAO", "getProperties()", ex);
					}
				}
				num2++;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "getProperties()", properties, 2);
			}
			return properties;
		}

		[LineNumberTable(new byte[] { 160, 84, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.TopicBAO", "getType()", "getter", global::java.lang.Integer.valueOf(3));
			}
			// Constant result, independent of whether d is set.
			return 3;
		}

		[LineNumberTable(new byte[]
		{
			160, 99, 103, 186, 104, 108, 130, 106, 103, 145,
			135, 103, 146
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "setFromObject(Object)", obj);
			}
			// null also fails the is test, so null or any object that is not an MQTopic raises
			// BAOException code 10 and d keeps its previous value.
			if (obj is com.ibm.mq.jms.MQTopic)
			{
				d = (com.ibm.mq.jms.MQTopic)obj;
			}
			else
			{
				com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(10, null, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.TopicBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "setFromObject(Object)");
			}
		}

		[LineNumberTable(new byte[] { 160, 126, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TopicBAO", "name()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TopicBAO", "name()", "T");
			}
			// Fixed short name, returned regardless of instance state.
			return "T";
		}

		static TopicBAO()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.TopicBAO", "static", "SCCS id", sccsid);
			}
			// Eight topic entries; APBVER appears here as well as in the factory table. Entry
			// order fixes the order of application in _setFromProperties and of listing in
			// supportedProperties.
			PROPERTIES = new com.ibm.mq.jms.admin.AP[8]
			{
				new com.ibm.mq.jms.admin.APTOP(),
				new com.ibm.mq.jms.admin.APBDSUB(),
				new com.ibm.mq.jms.admin.APBVER(),
				new com.ibm.mq.jms.admin.APTBPUBQ(),
				new com.ibm.mq.jms.admin.APWCFMT(),
				new com.ibm.mq.jms.admin.APTBQM(),
				new com.ibm.mq.jms.admin.APTMCAST(),
				new com.ibm.mq.jms.admin.APCCDSUB()
			};
		}
	}
}
