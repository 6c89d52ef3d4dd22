/*
 * Maps a topic connection factory to and from a map of named administration properties.
 * setFromProperties or setFromObject first places a factory in the inherited cf field.
 * _setFromProperties, getProperties and supportedProperties then run the base class's common
 * handling before walking the shared static PROPERTIES table, so entries are applied, read and
 * listed in table order. semanticCheck validates a property map by itself without touching cf, and
 * rejects one combination of two values. getType and name return fixed identifiers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 626
namespace com.ibm.mq.jms.admin
{
	public class TCFBAO : com.ibm.mq.jms.admin.CFBAO
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void initializeClass()
		{
		}

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/TCFBAO.java";

		/// <summary>
		/// The static constructor fills this table once, and every instance shares it. Each entry
		/// copies one property between a map and a factory object. An entry's position fixes its
		/// order in all three loops below.
		/// </summary>
		internal static com.ibm.mq.jms.admin.AP[] PROPERTIES;

		[LineNumberTable(new byte[] { 56, 104, 103, 144, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCFBAO()
		{
			// The constructor only traces. cf stays unset until setFromProperties or setFromObject
			// runs, so getProperties on a new instance returns null.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "<init>()");
			}
		}

		[LineNumberTable(new byte[] { 161, 3, 103, 218, 167, 115, 45, 198, 103, 146 })]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void _setFromProperties(global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "_setFromProperties(Hashtable)", props);
			}
			// Common properties are applied before the table entries. An exception from that step
			// or from any entry below propagates at once, so later entries are not applied and cf
			// is left partly filled.
			_commonSetFromProperties(props);
			com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TCFBAO.PROPERTIES;
			int num = pROPERTIES.Length;
			int num2 = 0;
			while (num2 < num)
			{
				com.ibm.mq.jms.admin.AP aP = pROPERTIES[num2];
				// Each entry reads its value from props and sets it on cf. This method creates no
				// factory itself, so it relies on the caller (normally setFromProperties) to have
				// stored one in cf first.
				aP.setObjectFromProperty(this.cf, props);
				num2++;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "_setFromProperties(Hashtable)");
			}
		}

		[LineNumberTable(new byte[]
		{
			78, 103, 250, 72, 203, 203, 103, 144, 227, 61,
			103, 112, 130, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromProperties(Hashtable)", props);
			}
			try
			{
				// A fresh factory replaces any previous one before filling, so values never merge
				// with an earlier object. If filling throws, cf keeps the new, partly filled
				// factory, and the exception passes through the finally block, which only traces.
				cf = new com.ibm.mq.jms.MQTopicConnectionFactory();
				_setFromProperties(props);
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromProperties(Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromProperties(Hashtable)");
			}
		}

		[LineNumberTable(new byte[] { 113, 103, 176, 167, 116, 46, 198, 103, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List supportedProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "supportedProperties()");
			}
			// Starts from the common names and appends the short name of each of the 24 table
			// entries in table order. For example, the entry at index 5 contributes the sixth
			// appended name.
			global::java.util.List list = commonSupportedProperties();
			com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TCFBAO.PROPERTIES;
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
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "supportedProperties()", list);
			}
			return list;
		}

		[LineNumberTable(new byte[]
		{
			160, 74, 103, 208, 104, 103, 146, 232, 90, 103,
			144, 229, 61, 103, 144, 226, 38, 140, 135, 240,
			83, 103, 144, 238, 44, 249, 71, 230, 74, 103,
			144, 240, 46, 98, 103, 246, 77, 103, 144, 227,
			42, 234, 83, 103, 144, 230, 54, 103, 146, 199,
			103, 144, 227, 61, 162
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Map getProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "getProperties()");
			}
			try
			{
				// Returns null rather than an empty map when no factory has been set, for example
				// straight after construction.
				if (cf == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "getProperties()", null, 1);
					}
					return null;
				}
				// cf is cast back to the topic factory type that both setFromProperties and
				// setFromObject store in it.
				com.ibm.mq.jms.MQTopicConnectionFactory mQTopicConnectionFactory = (com.ibm.mq.jms.MQTopicConnectionFactory)cf;
				global::java.util.Map commonProperties = getCommonProperties();
				com.ibm.mq.jms.admin.AP[] pROPERTIES = com.ibm.mq.jms.admin.TCFBAO.PROPERTIES;
				int num = pROPERTIES.Length;
				int num2 = 0;
				while (num2 < num)
				{
					com.ibm.mq.jms.admin.AP aP = pROPERTIES[num2];
					// A JMSException from one entry is traced and swallowed. That entry then adds
					// nothing, while the remaining entries are still read into the same map. Other
					// exception types are not caught here and end the method.
					try
					{
						aP.setPropertyFromObject(commonProperties, mQTopicConnectionFactory);
					}
					catch (global::javax.jms.JMSException ex)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.TCFBAO", "getProperties()", ex);
						}
					}
					num2++;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "getProperties()", commonProperties, 2);
				}
				return commonProperties;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.TCFBAO", "getProperties()");
				}
			}
		}

		[LineNumberTable(new byte[] { 160, 123, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.TCFBAO", "getType()", "getter", global::java.lang.Integer.valueOf(2));
			}
			// Constant result, independent of whether cf is set or of any property values.
			return 2;
		}

		[LineNumberTable(new byte[]
		{
			160, 138, 103, 186, 104, 108, 130, 106, 103, 145,
			135, 103, 146
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromObject(Object)", obj);
			}
			// The is test is false for null as well, so null or any other type raises BAOException
			// code 10 and leaves the current cf unchanged.
			if (obj is com.ibm.mq.jms.MQTopicConnectionFactory)
			{
				cf = (com.ibm.mq.jms.MQTopicConnectionFactory)obj;
			}
			else
			{
				com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(10, null, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "setFromObject(Object)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 177, 103, 250, 70, 199, 172, 99, 103, 162,
			226, 69, 196, 172, 99, 135, 162, 226, 69, 132,
			102, 106, 103, 178, 200, 103, 146
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void semanticCheck(global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "semanticCheck(Hashtable)", props);
			}
			// Common checks run first and may throw before the MSEL/BVER check below is reached.
			commonSemanticCheck(props);
			object property = com.ibm.mq.jms.admin.AP.getProperty(ipropMSEL, props);
			int num;
			// A missing MSEL entry counts as 0, which skips the BVER check entirely.
			if (property != null)
			{
				num = com.ibm.mq.jms.admin.APMSEL.objToInt(property);
			}
			else
			{
				num = 0;
			}
			// Only when MSEL converts to 1 must BVER also convert to 1, and a missing BVER counts
			// as 1 and passes. Examples: MSEL 1 with BVER 2 throws BAOException code 3; MSEL 1
			// with no BVER passes; MSEL 0 with BVER 2 passes.
			if (num == 1)
			{
				property = com.ibm.mq.jms.admin.AP.getProperty(ipropBVER, props);
				int num2;
				if (property != null)
				{
					num2 = com.ibm.mq.jms.admin.APBVER.objToInt(property);
				}
				else
				{
					num2 = 1;
				}
				if (num2 != 1)
				{
					string l = " TopicConnectionFactory attributes clash";
					com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(3, l, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.TCFBAO", "semanticCheck(Hashtable)", ex);
					}
					throw ex;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "semanticCheck(Hashtable)");
			}
		}

		[LineNumberTable(new byte[] { 160, 244, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.TCFBAO", "name()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.TCFBAO", "name()", "TCF");
			}
			// Fixed short name, returned regardless of instance state.
			return "TCF";
		}

		static TCFBAO()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.TCFBAO", "static", "SCCS id", sccsid);
			}
			// Twenty-four entries; this order is the order in which entries are applied, read and
			// listed. APMSEL and APBVER are also the classes semanticCheck uses to convert its two
			// values.
			PROPERTIES = new com.ibm.mq.jms.admin.AP[24]
			{
				new com.ibm.mq.jms.admin.APBCON(),
				new com.ibm.mq.jms.admin.APBPUB(),
				new com.ibm.mq.jms.admin.APBSUB(),
				new com.ibm.mq.jms.admin.APCCSUB(),
				new com.ibm.mq.jms.admin.APBQM(),
				new com.ibm.mq.jms.admin.APBVER(),
				new com.ibm.mq.jms.admin.APMSEL(),
				new com.ibm.mq.jms.admin.APPAI(),
				new com.ibm.mq.jms.admin.APSRI(),
				new com.ibm.mq.jms.admin.APSS(),
				new com.ibm.mq.jms.admin.APCL(),
				new com.ibm.mq.jms.admin.APCLINT(),
				new com.ibm.mq.jms.admin.APCLS(),
				new com.ibm.mq.jms.admin.APSBRWS(),
				new com.ibm.mq.jms.admin.APMCAST(),
				new com.ibm.mq.jms.admin.APDAUTH(),
				new com.ibm.mq.jms.admin.APPHOST(),
				new com.ibm.mq.jms.admin.APPPORT(),
				new com.ibm.mq.jms.admin.APMBSZ(),
				new com.ibm.mq.jms.admin.APRCISO(),
				new com.ibm.mq.jms.admin.APPRDUR(),
				new com.ibm.mq.jms.admin.APNTFY(),
				new com.ibm.mq.jms.admin.APOPPUB(),
				new com.ibm.mq.jms.admin.APTTP()
			};
		}
	}
}
