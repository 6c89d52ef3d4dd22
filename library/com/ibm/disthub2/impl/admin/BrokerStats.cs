/*
 * Holds a named snapshot of broker statistics: client and server connection counts, the connected
 * server names, cumulative message and byte totals split between client and broker traffic, and a
 * linked chain of extra named values. The copy constructor duplicates a snapshot field by field.
 * The internal two-argument constructor builds an incremental view by subtracting an earlier
 * snapshot's cumulative totals from a later one's. log(ps, bs) ties these together: given an
 * earlier snapshot it prints that incremental view, otherwise it prints the totals as they stand,
 * while toString renders the same data as one comma-separated key=value line.
 */
using ikvm.@internal;
using IKVM.Runtime;
using com.ibm.disthub2.impl.client;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.disthub2.impl.admin
{
	/// <summary>
	/// Serializable value object shared between the code that fills in counters and the code that
	/// logs them. The long counters are accessed through volatile read and write helpers, and
	/// writes to the volatile int fields in the constructors are followed by full memory barriers.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public class BrokerStats : Object, Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static DebugObject debug;

		// Identifies the serialized form for Java serialization compatibility, so changing the
		// field layout without changing this value can break reading older streams.
		private const long serialVersionUID = -2276467843162722828L;

		// Sole key for equals and the first item printed by log and toString.
		public string brokerName;

		// Snapshot timestamp in milliseconds since the epoch, as passed to java.util.Date in log.
		public long time;

		// False for a plain snapshot; the incremental constructor forces it to true so the
		// printout shows the counters as deltas.
		public bool incrementalStats;

		public volatile int clientCount;

		public volatile int serverCount;

		// Vector of server name strings, joined by buildServerList; copies made by either copying
		// constructor share this same Vector instance rather than cloning it.
		public volatile Vector serverList;

		// Printed under the label "MatchSpace entries" in log and "matchSpaceCount" in toString.
		public volatile int subscriptionCount;

		// Queued-byte counters are treated as current levels: the incremental constructor copies
		// them unchanged instead of subtracting the previous value.
		public long clientBytesQueued;

		// The remaining client and broker counters are cumulative totals; the incremental
		// constructor subtracts the earlier snapshot's value from each.
		public long clientMsgsSent;

		public long clientBytesSent;

		public long clientBytesCutThru;

		public long clientMsgsReceived;

		public long clientBytesReceived;

		public long clientMsgsDropped;

		public long clientBytesDropped;

		public long clientDisconnectMsgsDropped;

		public long clientDisconnectBytesDropped;

		public long brokerBytesQueued;

		public long brokerMsgsSent;

		public long brokerBytesSent;

		public long brokerBytesCutThru;

		public long brokerMsgsReceived;

		public long brokerBytesReceived;

		public long brokerMsgsDropped;

		public long brokerBytesDropped;

		public long brokerDisconnectMsgsDropped;

		public long brokerDisconnectBytesDropped;

		// Head of a singly linked list of DynamicStats; addNewDS pushes onto the front, so
		// traversal yields the newest entry first.
		public BrokerStats.DynamicStats dynChain;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cw()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			146,
			102,
			110,
			104,
			166,
			98,
			108,
			136,
			104,
			108,
			159,
			4
		})]
		private string buildServerList(Vector servers)
		{
			// Builds the text from the serverList field itself, not from the servers argument.
			StringBuffer stringBuffer = new StringBuffer();
			Enumeration enumeration = serverList.elements();
			if (!enumeration.hasMoreElements())
			{
				return "<none>";
			}
			// Each element is cast to string, so a non-string entry in the Vector throws
			// InvalidCastException here.
			string str = (string)enumeration.nextElement();
			stringBuffer.append(str);
			// The first name is appended bare and each later one is prefixed with ':', so
			// ["a","b","c"] gives "a:b:c" with no trailing separator.
			while (enumeration.hasMoreElements())
			{
				str = (string)enumeration.nextElement();
				stringBuffer.append(":" + str);
			}
			return stringBuffer.toString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			97,
			127,
			6,
			113,
			102,
			103,
			127,
			54,
			107,
			107,
			127,
			8,
			127,
			8,
			127,
			8,
			127,
			6,
			107,
			107,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			139,
			107,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			127,
			11,
			159,
			11,
			171,
			191,
			24,
			106,
			63,
			27,
			137
		})]
		public virtual void log(PrintStream ps)
		{
			// Prints a header of the form "\n<brokerName> -- H:M.S" followed by three labelled
			// lines and the server list; it uses print rather than println, so the embedded "\n"
			// strings control line breaks.
			ps.print(new StringBuffer().append("\n").append(brokerName).toString());
			Date date = new Date(time);
			// A GregorianCalendar created with no arguments uses the default time zone and locale,
			// so the printed hour depends on the machine's settings.
			GregorianCalendar gregorianCalendar = new GregorianCalendar();
			gregorianCalendar.setTime(date);
			// The fields are printed as plain ints without zero padding; 09:05:03 local time
			// prints as " -- 9:5.3".
			ps.print(string.Concat(new object[]
			{
				" -- ",
				gregorianCalendar.get(Calendar.HOUR_OF_DAY),
				":",
				gregorianCalendar.get(Calendar.MINUTE),
				".",
				gregorianCalendar.get(Calendar.SECOND)
			}));
			ps.print("  ++++++++++++++++++++++++++");
			ps.print("\n  ");
			// The int counts are volatile fields and are read directly; the long counters below go
			// through VolatileRead instead.
			ps.print("clients:" + clientCount);
			ps.print(";servers:" + serverCount);
			ps.print(";MatchSpace entries:" + subscriptionCount);
			ps.print(new StringBuffer().append(";incremental:").append(incrementalStats).toString());
			ps.print("\n  ");
			ps.print("Client ");
			// Whether these figures are totals or deltas depends on which constructor built this
			// object; log(ps, bs) passes in a delta object when given an earlier snapshot.
			ps.print("msgs sent:" + ByteCodeHelper.VolatileRead(ref clientMsgsSent));
			ps.print(";bytes sent:" + ByteCodeHelper.VolatileRead(ref clientBytesSent));
			ps.print(";bytes cutThru:" + ByteCodeHelper.VolatileRead(ref clientBytesCutThru));
			ps.print(";bytes queued:" + ByteCodeHelper.VolatileRead(ref clientBytesQueued));
			ps.print(";msgs received:" + ByteCodeHelper.VolatileRead(ref clientMsgsReceived));
			ps.print(";bytes received:" + ByteCodeHelper.VolatileRead(ref clientBytesReceived));
			ps.print(";msgs dropped:" + ByteCodeHelper.VolatileRead(ref clientMsgsDropped));
			ps.print(";bytes dropped:" + ByteCodeHelper.VolatileRead(ref clientBytesDropped));
			ps.print(";disconnect msgs dropped:" + ByteCodeHelper.VolatileRead(ref clientDisconnectMsgsDropped));
			ps.print(";disconnect bytes dropped:" + ByteCodeHelper.VolatileRead(ref clientDisconnectBytesDropped));
			ps.print("\n  ");
			ps.print("Broker ");
			ps.print("msgs sent:" + ByteCodeHelper.VolatileRead(ref brokerMsgsSent));
			ps.print(";bytes sent:" + ByteCodeHelper.VolatileRead(ref brokerBytesSent));
			ps.print(";bytes cutThru:" + ByteCodeHelper.VolatileRead(ref brokerBytesCutThru));
			ps.print(";bytes queued:" + ByteCodeHelper.VolatileRead(ref brokerBytesQueued));
			ps.print(";msgs received:" + ByteCodeHelper.VolatileRead(ref brokerMsgsReceived));
			ps.print(";bytes received:" + ByteCodeHelper.VolatileRead(ref brokerBytesReceived));
			ps.print(";msgs dropped:" + ByteCodeHelper.VolatileRead(ref brokerMsgsDropped));
			ps.print(";bytes dropped:" + ByteCodeHelper.VolatileRead(ref brokerBytesDropped));
			ps.print(";disconnect msgs dropped:" + ByteCodeHelper.VolatileRead(ref brokerDisconnectMsgsDropped));
			ps.print(";disconnect bytes dropped:" + ByteCodeHelper.VolatileRead(ref brokerDisconnectBytesDropped));
			ps.print("\n  ");
			ps.print(string.Concat(new object[]
			{
				"Broker Connections:",
				this.buildServerList(serverList),
				"\n"
			}));
			// Each dynamic value gets its own println line, newest first; value is appended
			// through StringBuffer.append(object), so it shows that object's string form.
			BrokerStats.DynamicStats dynamicStats = dynChain;
			while (dynamicStats != null)
			{
				ps.println(new StringBuffer().append("DS: ").append(dynamicStats.name).append(" Value: ").append(dynamicStats.value).toString());
				dynamicStats = dynamicStats.next;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			123,
			232,
			159,
			144,
			231,
			99,
			231,
			160,
			78,
			108,
			108,
			103,
			117,
			117,
			117,
			149,
			120,
			184,
			127,
			5,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			108
		})]
		internal BrokerStats(BrokerStats bs, BrokerStats prev)
		{
			// Produces a delta snapshot, bs minus prev, for the cumulative counters. Name, time,
			// the connection counts, the server list and the queued levels come from bs alone. For
			// example, if bs.clientMsgsSent is 150 and prev.clientMsgsSent is 100, this object
			// holds 50. prev must not be null, because every subtraction dereferences it.
			this.incrementalStats = false;
			this.dynChain = null;
			this.brokerName = bs.brokerName;
			this.time = bs.time;
			// Always marks the result as incremental, overriding the false set just above.
			this.incrementalStats = true;
			this.clientCount = bs.clientCount;
			global::System.Threading.Thread.MemoryBarrier();
			this.serverCount = bs.serverCount;
			global::System.Threading.Thread.MemoryBarrier();
			this.serverList = bs.serverList;
			global::System.Threading.Thread.MemoryBarrier();
			this.subscriptionCount = bs.subscriptionCount;
			global::System.Threading.Thread.MemoryBarrier();
			// The queued values are copied from bs without subtraction because they describe a
			// current backlog, not a running total.
			ByteCodeHelper.VolatileWrite(ref this.clientBytesQueued, ByteCodeHelper.VolatileRead(ref bs.clientBytesQueued));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesQueued, ByteCodeHelper.VolatileRead(ref bs.brokerBytesQueued));
			// If prev was taken later than bs, or its counters were reset, these differences can
			// come out negative.
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsSent, ByteCodeHelper.VolatileRead(ref bs.clientMsgsSent) - ByteCodeHelper.VolatileRead(ref prev.clientMsgsSent));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesSent, ByteCodeHelper.VolatileRead(ref bs.clientBytesSent) - ByteCodeHelper.VolatileRead(ref prev.clientBytesSent));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesCutThru, ByteCodeHelper.VolatileRead(ref bs.clientBytesCutThru) - ByteCodeHelper.VolatileRead(ref prev.clientBytesCutThru));
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsReceived, ByteCodeHelper.VolatileRead(ref bs.clientMsgsReceived) - ByteCodeHelper.VolatileRead(ref prev.clientMsgsReceived));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesReceived, ByteCodeHelper.VolatileRead(ref bs.clientBytesReceived) - ByteCodeHelper.VolatileRead(ref prev.clientBytesReceived));
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.clientMsgsDropped) - ByteCodeHelper.VolatileRead(ref prev.clientMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesDropped, ByteCodeHelper.VolatileRead(ref bs.clientBytesDropped) - ByteCodeHelper.VolatileRead(ref prev.clientBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientDisconnectMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.clientDisconnectMsgsDropped) - ByteCodeHelper.VolatileRead(ref prev.clientDisconnectMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientDisconnectBytesDropped, ByteCodeHelper.VolatileRead(ref bs.clientDisconnectBytesDropped) - ByteCodeHelper.VolatileRead(ref prev.clientDisconnectBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsSent, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsSent) - ByteCodeHelper.VolatileRead(ref prev.brokerMsgsSent));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesSent, ByteCodeHelper.VolatileRead(ref bs.brokerBytesSent) - ByteCodeHelper.VolatileRead(ref prev.brokerBytesSent));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesCutThru, ByteCodeHelper.VolatileRead(ref bs.brokerBytesCutThru) - ByteCodeHelper.VolatileRead(ref prev.brokerBytesCutThru));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsReceived, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsReceived) - ByteCodeHelper.VolatileRead(ref prev.brokerMsgsReceived));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesReceived, ByteCodeHelper.VolatileRead(ref bs.brokerBytesReceived) - ByteCodeHelper.VolatileRead(ref prev.brokerBytesReceived));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsDropped) - ByteCodeHelper.VolatileRead(ref prev.brokerMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesDropped, ByteCodeHelper.VolatileRead(ref bs.brokerBytesDropped) - ByteCodeHelper.VolatileRead(ref prev.brokerBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerDisconnectMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.brokerDisconnectMsgsDropped) - ByteCodeHelper.VolatileRead(ref prev.brokerDisconnectMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerDisconnectBytesDropped, ByteCodeHelper.VolatileRead(ref bs.brokerDisconnectBytesDropped) - ByteCodeHelper.VolatileRead(ref prev.brokerDisconnectBytesDropped));
			// The dynamic values are taken from bs as they are, not differenced, and the chain is
			// shared with bs.
			this.dynChain = bs.dynChain;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			70,
			116
		})]
		public virtual void addNewDS(string str, object obj)
		{
			// Prepends a new node pointing at the old head. Adding "a" and then "b" gives the
			// chain b -> a, and log and toString print them in that order. Duplicate names are not
			// merged; both nodes stay in the chain.
			this.dynChain = new BrokerStats.DynamicStats(this, str, obj, this.dynChain);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			77,
			232,
			159,
			190,
			231,
			99,
			231,
			96,
			103,
			114
		})]
		public BrokerStats(string str)
		{
			// Starts a fresh snapshot with all counters at zero, time zero and no dynamic values.
			// Only the name and a new empty server list are set.
			this.incrementalStats = false;
			this.dynChain = null;
			this.brokerName = str;
			this.serverList = new Vector();
			global::System.Threading.Thread.MemoryBarrier();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			86,
			232,
			159,
			181,
			231,
			99,
			231,
			105,
			108,
			108,
			108,
			117,
			117,
			117,
			149,
			120,
			184,
			120,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			108
		})]
		public BrokerStats(BrokerStats bs)
		{
			// Copies every field of bs, including its incremental flag, so copying a delta
			// snapshot gives another delta snapshot.
			this.incrementalStats = false;
			this.dynChain = null;
			this.brokerName = bs.brokerName;
			this.time = bs.time;
			this.incrementalStats = bs.incrementalStats;
			this.clientCount = bs.clientCount;
			global::System.Threading.Thread.MemoryBarrier();
			this.serverCount = bs.serverCount;
			global::System.Threading.Thread.MemoryBarrier();
			// The Vector reference is shared, so later changes to bs's server list also show
			// through this copy.
			this.serverList = bs.serverList;
			global::System.Threading.Thread.MemoryBarrier();
			this.subscriptionCount = bs.subscriptionCount;
			global::System.Threading.Thread.MemoryBarrier();
			ByteCodeHelper.VolatileWrite(ref this.clientBytesQueued, ByteCodeHelper.VolatileRead(ref bs.clientBytesQueued));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesQueued, ByteCodeHelper.VolatileRead(ref bs.brokerBytesQueued));
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsSent, ByteCodeHelper.VolatileRead(ref bs.clientMsgsSent));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesSent, ByteCodeHelper.VolatileRead(ref bs.clientBytesSent));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesCutThru, ByteCodeHelper.VolatileRead(ref bs.clientBytesCutThru));
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsReceived, ByteCodeHelper.VolatileRead(ref bs.clientMsgsReceived));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesReceived, ByteCodeHelper.VolatileRead(ref bs.clientBytesReceived));
			ByteCodeHelper.VolatileWrite(ref this.clientMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.clientMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientBytesDropped, ByteCodeHelper.VolatileRead(ref bs.clientBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientDisconnectMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.clientDisconnectMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.clientDisconnectBytesDropped, ByteCodeHelper.VolatileRead(ref bs.clientDisconnectBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsSent, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsSent));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesSent, ByteCodeHelper.VolatileRead(ref bs.brokerBytesSent));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesCutThru, ByteCodeHelper.VolatileRead(ref bs.brokerBytesCutThru));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsReceived, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsReceived));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesReceived, ByteCodeHelper.VolatileRead(ref bs.brokerBytesReceived));
			ByteCodeHelper.VolatileWrite(ref this.brokerMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.brokerMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerBytesDropped, ByteCodeHelper.VolatileRead(ref bs.brokerBytesDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerDisconnectMsgsDropped, ByteCodeHelper.VolatileRead(ref bs.brokerDisconnectMsgsDropped));
			ByteCodeHelper.VolatileWrite(ref this.brokerDisconnectBytesDropped, ByteCodeHelper.VolatileRead(ref bs.brokerDisconnectBytesDropped));
			// The chain head is shared: a later addNewDS on either object changes only that
			// object's head, but the existing nodes are common to both.
			this.dynChain = bs.dynChain;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			166,
			99,
			137,
			111
		})]
		public virtual void log(PrintStream ps, BrokerStats bs)
		{
			// With no earlier snapshot the current totals are printed as they stand.
			if (bs == null)
			{
				this.log(ps);
			}
			else
			{
				// this is treated as the later snapshot and bs as the earlier one, so the printed
				// counters are this minus bs. The temporary delta object is discarded after
				// printing.
				new BrokerStats(this, bs).log(ps);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(289)]
		public override bool equals(object obj)
		{
			// Two snapshots are equal when their broker names match, whatever their counters or
			// times. The argument is cast directly to BrokerStats before the names are compared.
			return String.instancehelper_equals(this.brokerName, ((BrokerStats)obj).brokerName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			181,
			255,
			162,
			90,
			94,
			106,
			63,
			28,
			169
		})]
		public override string toString()
		{
			// Some labels differ from the field names: serverCount appears as "brokers",
			// subscriptionCount as "matchSpaceCount", and the received counters as "Rcvd". Server
			// names are joined with ':' so they do not collide with the ',' field separator.
			string text = String.newhelper(new StringBuffer().append("name=").append(this.brokerName).append(",time=").append(this.time).append(",incremental=").append(this.incrementalStats).append(",clients=").append(this.clientCount).append(",brokers=").append(this.serverCount).append(",matchSpaceCount=").append(this.subscriptionCount).append(",clientMsgsSent=").append(ByteCodeHelper.VolatileRead(ref this.clientMsgsSent)).append(",clientBytesSent=").append(ByteCodeHelper.VolatileRead(ref this.clientBytesSent)).append(",clientBytesCutThru=").append(ByteCodeHelper.VolatileRead(ref this.clientBytesCutThru)).append(",clientBytesQueued=").append(ByteCodeHelper.VolatileRead(ref this.clientBytesQueued)).append(",clientMsgsRcvd=").append(ByteCodeHelper.VolatileRead(ref this.clientMsgsReceived)).append(",clientBytesRcvd=").append(ByteCodeHelper.VolatileRead(ref this.clientBytesReceived)).append(",clientMsgsDropped=").append(ByteCodeHelper.VolatileRead(ref this.clientMsgsDropped)).append(",clientBytesDropped=").append(ByteCodeHelper.VolatileRead(ref this.clientBytesDropped)).append(",clientDisconnectMsgsDropped=").append(ByteCodeHelper.VolatileRead(ref this.clientDisconnectMsgsDropped)).append(",clientDisconnectBytesDropped=").append(ByteCodeHelper.VolatileRead(ref this.clientDisconnectBytesDropped)).append(",brokerMsgsSent=").append(ByteCodeHelper.VolatileRead(ref this.brokerMsgsSent)).append(",brokerBytesSent=").append(ByteCodeHelper.VolatileRead(ref this.brokerBytesSent)).append(",brokerBytesCutThru=").append(ByteCodeHelper.VolatileRead(ref this.brokerBytesCutThru)).append(",brokerBytesQueued=").append(ByteCodeHelper.VolatileRead(ref this.brokerBytesQueued)).append(",brokerMsgsRcvd=").append(ByteCodeHelper.VolatileRead(ref this.brokerMsgsReceived)).append(",brokerBytesRcvd=").append(ByteCodeHelper.VolatileRead(ref this.brokerBytesReceived)).append(",brokerMsgsDropped=").append(ByteCodeHelper.VolatileRead(ref this.brokerMsgsDropped)).append(",brokerBytesDropped=").append(ByteCodeHelper.VolatileRead(ref this.brokerBytesDropped)).append(",brokerDisconnectMsgsDropped=").append(ByteCodeHelper.VolatileRead(ref this.brokerDisconnectMsgsDropped)).append(",brokerDisconnectBytesDropped=").append(ByteCodeHelper.VolatileRead(ref this.brokerDisconnectBytesDropped)).append(",brokerConnections=").append(this.buildServerList(this.serverList)).toString());
			BrokerStats.DynamicStats dynamicStats = this.dynChain;
			// Each dynamic value is appended as ",name=value", newest first, after the fixed
			// fields.
			while (dynamicStats != null)
			{
				text = new StringBuffer().append(text).append(",").append(dynamicStats.name).append("=").append(dynamicStats.value).toString();
				dynamicStats = dynamicStats.next;
			}
			return text;
		}

		[global::IKVM.Attributes.LineNumberTable(54)]
		static BrokerStats()
		{
			// Created once when the class is first used, with the class name as its label.
			debug = new DebugObject("BrokerStats");
		}

		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator Serializable(BrokerStats val)
		{
			// Wraps this instance in the Serializable interface struct so it can be passed where
			// that type is expected.
			Serializable result = default(Serializable);
			result.__n419d09ce27d40ccf8a2fb2a7 = val;
			return result;
		}

		[global::IKVM.Attributes.HideFromJava]
		[global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Delegates .NET serialization to the IKVM helper, which writes the object's fields
			// into info.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Explicit interface implementation that forwards to the protected virtual method, so
			// subclasses can override the serialization behaviour.
			this.GetObjectData(info, context);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected BrokerStats(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization constructor. The IKVM helper fills the fields from info instead of
			// running the normal constructors.
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// One node in a BrokerStats' chain of extra named values that have no dedicated field.
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.SourceFile("BrokerStats.java")]
		[global::IKVM.Attributes.Implements(new string[]
		{
			"java.io.Serializable"
		})]
		public class DynamicStats : Object, Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
		{
			// Printed as the key before the value. The same name can appear in more than one node.
			public string name;

			// Any object is accepted; log and toString print it through
			// StringBuffer.append(object).
			public object value;

			// Next older node in the chain, or null at the tail.
			public DynamicStats next;

			// Owning BrokerStats passed in by addNewDS; a copied snapshot that shares the chain
			// still holds nodes pointing at the original owner.
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private BrokerStats cx;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[]
			{
				59,
				111,
				103,
				103,
				104
			})]
			public DynamicStats(BrokerStats bs, string str, object obj, DynamicStats bsds)
			{
				// Stores its arguments without checks, so a null name or value is kept and printed
				// as the StringBuffer's text for null.
				this.cx = bs;
				this.name = str;
				this.value = obj;
				this.next = bsds;
			}

			[global::IKVM.Attributes.HideFromJava]
			public static implicit operator Serializable(DynamicStats val)
			{
				Serializable result = default(Serializable);
				// Wraps a node in the Serializable interface struct, the same way as the outer
				// class.
				result.__n419d09ce27d40ccf8a2fb2a7 = val;
				return result;
			}

			[global::IKVM.Attributes.HideFromJava]
			[global::System.Security.SecurityCritical]
			protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{
				// Serializes the node's fields through the IKVM helper, so the next node and the
				// owner are serialized along with it.
				ikvm.@internal.Serialization.writeObject(this, info);
			}

			void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{
				this.GetObjectData(info, context);
			}

			[global::IKVM.Attributes.HideFromJava]
			protected DynamicStats(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{
				// Rebuilds a node from info through the IKVM helper without running the normal
				// constructor.
				ikvm.@internal.Serialization.readObject(this, info);
			}
		}
	}
}
