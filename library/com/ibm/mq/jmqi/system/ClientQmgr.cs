/*
 * Models a structure made of one header followed by an ordered list of items, and moves it to and
 * from a byte buffer. The header is always written first and the items follow in list order, each
 * starting at the offset where the previous one ended. Before writing, the header's count and
 * length fields are filled in from the current list. Reading rebuilds the list from scratch, using
 * the count read from the header. The environment given to the constructor must be a
 * JmqiSystemEnvironment, because that environment creates both the header and the items.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq.jmqi.system
{

	public class ClientQmgr : AbstractMqiStructure
	{
		private const string sourceclass = "com.ibm.mq.jmqi.system.ClientQmgr";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/ClientQmgr.java";

		/// <summary>
		/// Line separator from the line.separator system property, set once in the static
		/// constructor and used only by ToString.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string NL;

		/// <summary>
		/// Created by the environment in the constructor; writeToBuffer overwrites its count and
		/// length before writing it.
		/// </summary>
		private ClientQmgrHeader header;


		/// <summary>
		/// Items in serialization order; their position in the list is their position in the
		/// buffer.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/ibm/mq/jmqi/system/ClientQmgrItem;>;")]
		private List items;

		[LineNumberTable(new byte[] {159, 132, 133, 103, 249, 83})]
		static ClientQmgr()
		{
			if (Trace.isOn)
			{
				Trace.data(sourceclass, "static", "SCCS id", sccsid);
			}
			NL = java.lang.System.getProperty("line.separator");
		}


		[LineNumberTable(new byte[] {21, 233, 58, 235, 71, 103, 186, 103, 140, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ClientQmgr(JmqiEnvironment env) : base(env)
		{
			items = new ArrayList();
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "<init>(JmqiEnvironment)", new object[] {env});
			}
			JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment)env;
			header = jmqiSystemEnvironment.newClientQmgrHeader();
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "<init>(JmqiEnvironment)");
			}
		}


		[LineNumberTable(new byte[] {39, 103, 155}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ClientQmgrHeader getHeader()
		{
			if (Trace.isOn)
			{
				Trace.data(this, sourceclass, "getHeader()", "getter", header);
			}
			return header;
		}

		[LineNumberTable(new byte[] {50, 103, 186, 141, 103, 182}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addItem(ClientQmgrItem item)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "addItem(ClientQmgrItem)", new object[] {item});
			}
			int flag = items.add(item) ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "addItem(ClientQmgrItem)", Boolean.valueOf(flag != 0));
			}
			return flag != 0;
		}


		[LineNumberTable(new byte[] {68, 103, 191, 4, 141, 103, 146}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addItem(int index, ClientQmgrItem item)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "addItem(int,ClientQmgrItem)", new object[] {Integer.valueOf(index), item});
			}
			items.add(index, item);
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "addItem(int,ClientQmgrItem)");
			}
		}

		[LineNumberTable(new byte[] {84, 103, 144, 139, 103, 146}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearItems()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "clearItems()");
			}
			items.clear();
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "clearItems()");
			}
		}


		[LineNumberTable(new byte[] {100, 103, 191, 0, 146, 103, 145}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ClientQmgrItem getItem(int index)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "getItem(int)", new object[] {Integer.valueOf(index)});
			}
			ClientQmgrItem clientQmgrItem = (ClientQmgrItem)items.get(index);
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "getItem(int)", clientQmgrItem);
			}
			return clientQmgrItem;
		}


		[LineNumberTable(new byte[] {116, 108, 103, 187}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isItemsEmpty()
		{
			int flag = items.isEmpty() ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.data(this, sourceclass, "isItemsEmpty()", "getter", Boolean.valueOf(flag != 0));
			}
			return flag != 0;
		}


		[LineNumberTable(new byte[] {160, 64, 103, 144, 140, 103, 145}), MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/Iterator<Lcom/ibm/mq/jmqi/system/ClientQmgrItem;>;")]
		public virtual Iterator itemsIterator()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "itemsIterator()");
			}
			Iterator iterator = items.iterator();
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "itemsIterator()", iterator);
			}
			return iterator;
		}


		[LineNumberTable(new byte[] {160, 84, 103, 191, 0, 146, 103, 145}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ClientQmgrItem removeItem(int index)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "removeItem(int)", new object[] {Integer.valueOf(index)});
			}
			ClientQmgrItem clientQmgrItem = (ClientQmgrItem)items.remove(index);
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "removeItem(int)", clientQmgrItem);
			}
			return clientQmgrItem;
		}


		[LineNumberTable(new byte[] {160, 100, 103, 144, 140, 103, 182}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int itemsSize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "itemsSize()");
			}
			int num = items.size();
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "itemsSize()", Integer.valueOf(num));
			}
			return num;
		}


		[LineNumberTable(new byte[] {160, 116, 103, 144, 108, 103, 112, 52, 198, 103, 145}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ClientQmgrItem[] toArray()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "toArray()");
			}
			int num = items.size();
			ClientQmgrItem[] array = new ClientQmgrItem[num];
			int num2 = 0;
			while (true)
			{
				if (num2 >= items.size())
				{
					break;
				}
				array[num2] = (ClientQmgrItem)items.get(num2);
				num2++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "toArray()", array);
			}
			return array;
		}


		[LineNumberTable(new byte[] {160, 138, 103, 191, 4, 110, 116, 108, 107, 130, 103, 182}), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "getRequiredBufferSize(int,JmqiCodepage)", new object[] {Integer.valueOf(ptrSize), cp});
			}
			int num = this.header.getRequiredBufferSize(ptrSize, cp);
			Iterator iterator = items.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				ClientQmgrItem clientQmgrItem = (ClientQmgrItem)iterator.next();
				num += clientQmgrItem.getRequiredBufferSize(ptrSize, cp);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "getRequiredBufferSize(int,JmqiCodepage)", Integer.valueOf(num));
			}
			return num;
		}


		[LineNumberTable(new byte[] {159, 72, 99, 103, 223, 32, 108, 108, 111, 108, 108, 107, 104, 117, 118, 110, 107, 104, 114, 130, 103, 183}), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool isSwap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					Boolean.valueOf(isSwap),
					cp,
					tls
				});
			}
			int num = items.size();
			// Sets the count before the header is written, so the header carries the real number
			// of items; readFromBuffer relies on it to know how many items follow.
			this.header.setCount(num);
			int num2 = this.header.getRequiredBufferSize(ptrSize, cp);
			// The length stored in the header is the header's own size only, not including the
			// items.
			this.header.setLength(num2);
			MQCHARV clientID = this.header.getClientID();
			int vsBufSize = clientID.getRequiredBufferSize(ptrSize, cp);
			// The client ID's buffer size is set to its required size so the header writes it with
			// that size.
			clientID.setVsBufSize(vsBufSize);
			int num3 = this.header.writeToBuffer(buffer, offset, ptrSize, isSwap, cp, tls);
			Iterator iterator = items.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				ClientQmgrItem clientQmgrItem = (ClientQmgrItem)iterator.next();
				num2 = clientQmgrItem.getRequiredBufferSize(ptrSize, cp);
				// Each item's length is set to its own required size just before it is written.
				clientQmgrItem.setLength(num2);
				// The offset returned by each write becomes the start offset of the next item.
				num3 = clientQmgrItem.writeToBuffer(buffer, num3, ptrSize, isSwap, cp, tls);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num3));
			}
			return num3;
		}


		[LineNumberTable(new byte[] {159, 63, 163, 103, 223, 32, 108, 116, 107, 112, 104, 110, 240, 61, 230, 70, 103, 182}), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool isSwap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					Boolean.valueOf(isSwap),
					cp,
					tls
				});
			}
			JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment)env;
			// The header is read first because its count decides how many items to read.
			int num = header.readFromBuffer(buffer, offset, ptrSize, isSwap, cp, tls);
			items.clear();
			int num2 = 0;
			while (true)
			{
				if (num2 >= header.getCount())
				{
					break;
				}
				ClientQmgrItem clientQmgrItem = jmqiSystemEnvironment.newClientQmgrItem();
				// The item is added before it is read, so if a read throws, that item and any
				// earlier ones stay in the list.
				items.add(clientQmgrItem);
				// Each item starts where the previous read ended.
				num = clientQmgrItem.readFromBuffer(buffer, num, ptrSize, isSwap, cp, tls);
				num2++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			return num;
		}


		[LineNumberTable(new byte[] {160, 231, 102, 109, 108, 116, 108, 108, 104, 108, 98}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append(header);
			stringBuffer.append(NL);
			Iterator iterator = items.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				ClientQmgrItem clientQmgrItem = (ClientQmgrItem)iterator.next();
				stringBuffer.append("    ");
				stringBuffer.append(clientQmgrItem);
				stringBuffer.append(NL);
			}
			return stringBuffer.ToString();
		}


		[LineNumberTable(new byte[] {160, 247, 103, 186, 113, 145, 103, 178}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, sourceclass, "addFieldsToFormatter(JmqiStructureFormatter)", new object[] {fmt});
			}
			fmt.add("header", header);
			fmt.add("items", items);
			if (Trace.isOn)
			{
				Trace.exit(this, sourceclass, "addFieldsToFormatter(JmqiStructureFormatter)");
			}
		}

	}

}
