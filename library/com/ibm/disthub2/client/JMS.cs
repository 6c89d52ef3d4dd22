namespace com.ibm.disthub2.client
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using IKVM.Runtime;

	/// <summary> JMS is an object factory class that is used to create Connection, Topic,
	/// and Message objects supported in a JMS Client.
	/// </summary>
	
	public class JMS
	{
		
		/// <summary>
		/// Holds the SessionConfig class, whereas Factory caches BaseConfig. It is filled on first
		/// use without locking, so a concurrent first call may resolve it twice.
		/// </summary>
		internal static global::java.lang.Class sessionConfigClass;
		
		[SpecialName]
		private static global::ikvm.@internal.CallerID callerID;
		
		[LineNumberTable(156), MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Class classForName(string name)
		{
			try
			{
				return global::java.lang.Class.forName(name, getCallerID());
			}
			catch (global::java.lang.ClassNotFoundException e)
			{
				throw new global::java.lang.NoClassDefFoundError(e.getMessage());
			}
		}
		
		[LineNumberTable(new byte[] {23, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JMS()
		{
			// Throwing here means even a subclass cannot be instantiated; only the static methods
			// are usable.
			throw new global::java.lang.IllegalStateException();
		}
		
		/// <summary> Creates a TopicConnectionFactory
		/// </summary>
		[LineNumberTable(new byte[] {
				53, 112, 112
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static javax.jms.TopicConnectionFactory  createTopicConnectionFactory(string str)
		{
			// Both null and the empty string are rejected, with the exception naming the hostname
			// parameter. A string of spaces passes this check.
			if (str == null || java.lang.String.instancehelper_equals(str, ""))
			{
				throw new com.ibm.disthub2.impl.jms.JMSParameterIsNullException("hostname");
			}
			
			return new com.ibm.disthub2.impl.jms.TopicConnectionFactoryImpl(str);
		}
		
		/// <summary> Create a Subscriber.
		/// 
		/// </summary>
		/// <param name="ts">   TopicSession object.
		/// </param>
		/// <param name="t">    Topic object.
		/// </param>
		/// <param name="str">  the message selector.
		/// </param>
		/// <param name="b">    True means if this subscriber is the only TopicSubscriber in the
		/// TopicSession, then no messages that this object publishes  will be
		/// delivered to this subscriber. False means we will deliver
		/// messages that this object publishes to all of our subscribers.
		/// 
		/// </param>
		[LineNumberTable(new byte[] {
				159, 112, 162, 104, 176, 103
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static javax.jms.TopicSubscriber  createSubscriber(javax.jms.TopicSession ts, javax.jms.Topic t, string str, bool b, int i)
		{
			// The flag goes through an int and back; j != 0 below always equals b.
			int j;
			if (b)
			{
				j = 1;
			}
			else
			{
				j = 0;
			}
			// Only this package's TopicSessionImpl is accepted. A null session also fails the type
			// test, so it raises IllegalArgumentException, not a null dereference.
			if (!(ts is com.ibm.disthub2.impl.jms.TopicSessionImpl))
			{
				throw new global::java.lang.IllegalArgumentException("session is not an Gryphon implementation");
			}
			com.ibm.disthub2.impl.jms.TopicSessionImpl topicsessionimpl = (com.ibm.disthub2.impl.jms.TopicSessionImpl) (object) ts;
			// The selector, the local-delivery flag and i are passed through unchanged; the third
			// argument is always null.
			return topicsessionimpl.createSubscriber(t, str, null, j != 0, i);
		}
		
		/// <summary> Set parameters from an applet.
		/// The parameters are specified in the usual way:  via a set of
		/// name-value pairs in the HTML applet tag.
		/// 
		/// </summary>
		/// <param name="a">   the applet
		/// </param>
		[LineNumberTable(new byte[] {
				106, 127, 7
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.IllegalArgumentException", "java.lang.IllegalStateException" })]
		public static void setParameters(java.applet.Applet a)
		{
			// JMS initializes with SessionConfig, not the BaseConfig used by
			// Factory.setParameters.
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((sessionConfigClass != null)?sessionConfigClass:sessionConfigClass = classForName("com.ibm.disthub2.impl.client.SessionConfig"), a);
		}
		
		/// <summary> Set a parameter.
		/// </summary>
		/// <param name="str1">  Property name
		/// </param>
		/// <param name="str2">  Property value
		/// </param>
		[LineNumberTable(new byte[] {
				126, 127, 4, 105
			}), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.IllegalArgumentException", "java.lang.IllegalStateException" })]
		public static void setParameter(string str1, string str2)
		{
			com.ibm.disthub2.impl.client.ConnectorImpl.initialize((sessionConfigClass != null)?sessionConfigClass:sessionConfigClass = classForName("com.ibm.disthub2.impl.client.SessionConfig"));
			com.ibm.disthub2.impl.client.SessionConfig.setParameter(str1, str2);
		}
		
		[LineNumberTable(new byte[] {
				160, 77, 105, 107, 109
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setLogRecorder(com.ibm.disthub2.spi.LogRecorder lr)
		{
			// Same one-time rule as Factory.setLogRecorder, but this one stores the recorder
			// without calling initialize first.
			if (com.ibm.disthub2.impl.client.ClientServices.logRecorder != null)
			{
				throw new global::java.lang.IllegalStateException();
			}
			
			com.ibm.disthub2.impl.client.ClientServices.logRecorder = lr;
			global::System.Threading.Thread.MemoryBarrier();
		}
		
		
		[LineNumberTable(new byte[] {
				160, 90, 104
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setTranslator(com.ibm.disthub2.spi.ClientTranslate ct)
		{
			// Unlike Factory.setTranslator, this does not run initialize before setting the
			// translator.
			com.ibm.disthub2.spi.ExceptionBuilder.setTranslator(ct);
		}
		
		
		/// <summary> Set a ThreadProvider object which will create new Threads as needed
		/// by the client code.
		/// </summary>
		[LineNumberTable(new byte[] {
				160, 106, 102, 107
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setThreadProvider(ThreadProvider tp)
		{
			// The provider is stored both for JMS connections and as THREADER in the shared
			// BaseConfig. Each call overwrites both, and null is stored as given.
			com.ibm.disthub2.impl.jms.ConnectionImpl.threadProvider = tp;
			com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().THREADER = tp;
		}
		
		
		/// <summary> Sets the mutlicast enabled flag to the given value
		/// (if the topic object given is TopicImpl)
		/// </summary>
		[LineNumberTable(new byte[] {
				159, 84, 162, 104, 142
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setMulticastEnabled(javax.jms.Topic t, bool b)
		{
			int i;
			if (b)
			{
				i = 1;
			}
			else
			{
				i = 0;
			}
			// Topics of any other type, and null, are ignored without an error.
			if (t is com.ibm.disthub2.impl.jms.TopicImpl)
			{
				((com.ibm.disthub2.impl.jms.TopicImpl) (object) t).setMulticastEnabled(i != 0);
			}
		}
		
		/// <summary> Returns the multicast enabled flag
		/// </summary>
		[LineNumberTable(new byte[] {160, 136, 104, 142}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool  getMulticastEnabled(javax.jms.Topic t)
		{
			// False for null or any topic that is not a TopicImpl, whatever its real setting.
			return (t is com.ibm.disthub2.impl.jms.TopicImpl) && ((com.ibm.disthub2.impl.jms.TopicImpl) (object) t).getMulticastEnabled();
		}
		
		/// <summary> Sets the reliable mutlicast enabled flag to the given value
		/// (if the topic object given is TopicImpl)
		/// </summary>
		[LineNumberTable(new byte[] {
				159, 76, 130, 104, 142
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void  setReliableMulticast(javax.jms.Topic t, bool b)
		{
			int i;
			if (b)
			{
				i = 1;
			}
			else
			{
				i = 0;
			}
			// Topics of any other type, and null, are ignored without an error.
			if (t is com.ibm.disthub2.impl.jms.TopicImpl)
			{
				((com.ibm.disthub2.impl.jms.TopicImpl) (object) t).setReliableMulticast(i != 0);
			}
		}
		
		/// <summary> Returns the reliable multicast enabled flag
		/// </summary>
		[LineNumberTable(new byte[] {160, 167, 104, 142}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool  getReliableMulticast(javax.jms.Topic t)
		{
			// False for null or any topic that is not a TopicImpl.
			return (t is com.ibm.disthub2.impl.jms.TopicImpl) && ((com.ibm.disthub2.impl.jms.TopicImpl) (object) t).getReliableMulticast();
		}
		
		/// <summary> Returns whether or not the given TopicSubscriber is multicast
		/// </summary>
		[LineNumberTable(new byte[] {160, 183, 104, 142}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool  isTopicSubscriberMulticast(javax.jms.TopicSubscriber ts)
		{
			// False for null or any subscriber that is not a TopicSubscriberImpl.
			return (ts is com.ibm.disthub2.impl.jms.TopicSubscriberImpl) && ((com.ibm.disthub2.impl.jms.TopicSubscriberImpl) (object) ts).isSubscriptionMulticast();
		}
		
		/// <summary> Returns whether or not the given TopicSubscriber is reliable multicast
		/// </summary>
		[LineNumberTable(new byte[] {
				160, 200, 104, 142
			}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool  isTopicSubscriberReliableMulticast(javax.jms.TopicSubscriber ts)
		{
			// False for null or any subscriber that is not a TopicSubscriberImpl.
			return (ts is com.ibm.disthub2.impl.jms.TopicSubscriberImpl) && ((com.ibm.disthub2.impl.jms.TopicSubscriberImpl) (object) ts).isSubscriptionReliableMulticast();
		}
		
		[SpecialName]
		private static global::ikvm.@internal.CallerID getCallerID()
		{
			if (callerID == null)
			{
				// Created on first use without locking; concurrent first calls may each create
				// one, and the last store wins.
				callerID = new JMSCallerID();
			}
			return callerID;
		}
		
		private sealed class JMSCallerID : global::ikvm.@internal.CallerID
		{
			internal JMSCallerID()
			{
			}
		}
	}
}
