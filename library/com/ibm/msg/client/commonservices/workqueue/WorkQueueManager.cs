using System;


namespace com.ibm.msg.client.commonservices.workqueue
{
	#region XmlDoc
	// <summary>
	// <p>This class manages the processing of WorkQueue items.  It provides queuing,
	// fixed size thread pool, and priority services by default.
	// This class is defined as final to prevent customization
	// through inheritance.
	// To plug in a new WorkQueueManager
	// implementation, customize the WorkQueueManager class
	// in the plugin framework.</p>
	// <p>Properties</p>
	// <p>jmscc.workqueue.poolSize - controls the maximum size of the thread pool.
	// Set this to -1 when an unlimited thread pool size is desired.
	// Setting "jmscc.workqueue.poolSize" to 0 causes all WorkQueueItems to
	// be run on a single thread, in sequence, similarly to serialization.
	// Values of 0 and below for this setting cause each WorkQueueItem
	// to be run on its own thread.  Win/Unix only.  -1 default.</p>
	// <p>jmscc.workqueue.maintainPoolSize - controls whether threads in the
	// thread pool are replaced when they exit abnormally.</p>
	// <p>jmscc.workqueue.poolTimeout - controls how long inactive threads remain in
	// the thread pool before they are closed due to inactivity.  Set to 0 for
	// an infinite lifetime.</p>
	// <p>Win/Unix Usage Notes</p>
	// 
	// <p>This class provides a simple queue/thread/priority model.
	// Interaction with the threads you create is through
	// the methods provided in this class; ie they act on the Manager,
	// not the threads.</p>
	// <p>Activation of the thread pool
	// fills the thread pool with threads.
	// When all threads are busy and no new threads are available in the pool
	// new items are appended to the queue.</p>
	// <p>The thread-specific methods set on this class are static; therefore
	// customizations of this class must provide the requisite methods for
	// affecting WorkQueueItem behaviors.</p>
	// <p>For finer tunings of the Manager behaviors, call the appropriate
	// static methods on this class.</p>
	// 
	// @see PIWorkQueueManager
	// @see WorkQueueItem
	// </summary>
	#endregion
	public sealed class WorkQueueManager : java.lang.Object
	{

		/// <summary>
		/// These constants are identification strings. The SCCS id is traced once when the type
		/// loads.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/workqueue/WorkQueueManager.java";

		public const string maxThreadPoolSizeProperty = "jmscc.workqueue.poolSize";
		public const int maxThreadPoolSizeProperty_default = -1;
		public const string maintainThreadPoolSizeProperty = "jmscc.workqueue.maintainPoolSize";
		public const bool maintainThreadPoolSizeProperty_default = false; // = false
		public const string threadPoolInactiveTimeoutProperty = "jmscc.workqueue.poolTimeout";
		public const long threadPoolInactiveTimeoutProperty_default = 0L;
		/// <summary>
		/// These are the priorities used by the enqueue overloads. Only the three-argument
		/// overloads accept another value.
		/// </summary>
		public const int PRIORITY_NORMAL = 0;
		public const int PRIORITY_HIGH = 1;
		/// <summary>
		/// These fields are static and shared by the whole process. They are written by
		/// initialization and by the setters without synchronization.
		/// </summary>
		internal static int maxThreadPoolSize;
		internal static bool maintainThreadPoolSize;
		internal static long threadPoolInactiveTimeout;
		internal static com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager manager;
		internal static bool initialized;
		internal static bool listening;

        static WorkQueueManager() 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "static", "SCCS id", sccsid);
            }
            // The fields get their defaults before initialize() runs. If property lookup fails,
            // the getters still return these values rather than zero or false.
            maxThreadPoolSize = maxThreadPoolSizeProperty_default;
            maintainThreadPoolSize = maintainThreadPoolSizeProperty_default;
            threadPoolInactiveTimeout = threadPoolInactiveTimeoutProperty_default;
            initialized = false;
            listening = false;

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "static()");
            }
            // Any CSIException from initialize() is caught here so that loading the type never
            // fails. The class is then left with either the fallback manager or whatever
            // initialize() managed to set before it threw.
            try {
                initialize();
            } 
			catch(com.ibm.msg.client.commonservices.CSIException csie) 
			{
                if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
				{
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "static()", csie);
                }
            }
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "static()");
            }
        }
		#region XmlDoc
        // <summary>
        // This method is used to enqueue a new WorkQueue item.
        // The provided item will be converted into an appropriate
        // WorkQueueItem for queuing and <code>WorkQueueToken</code>
        // functions directly on the item when modification of
        // unstarted items is needed.
        // </summary>
        // <param name="newTask">the task to enqueue</param>
        // <returns> handle to use to access queued item.</returns>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion XmlDoc	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 76, 103, 185, 105, 103, 176})]
        public static WorkQueueToken enqueue(java.lang.Runnable 	newTask) 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(Runnable)", new object[] { newTask });
            }


            /***********************************************************/
            /* This method enqueues here to avoid the varargs problem. */
            /***********************************************************/
            WorkQueueToken returnToken = enqueue(newTask, PRIORITY_NORMAL, false);

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(Runnable)", returnToken);
            }

            return returnToken;
        }

		#region XmlDoc
        // <summary>
        // This method is used to enqueue a new WorkQueue item.
        // The provided item will be converted into an appropriate
        // WorkQueueItem for queuing and <code>WorkQueueToken</code>
        // functions directly on the item when modification of
        // unstarted items is needed.
        // </summary>
        // <param name="newTask">the task to enqueue</param>
        // <param name="priority">priority of item.</param>
        // <param name="repeating">repeating item indication.</param>
        // <returns> handle to use to access queued item.</returns>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion XmlDoc
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" }) 
		]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 88, 98, 103, 223, 12, 103, 103, 103, 140, 103, 176})]
		public static WorkQueueToken enqueue(java.lang.Runnable 	newTask,
		int 		priority,
		bool 		repeating) 
		{
			// The argument is copied into a local before it is traced and applied, so both see the
			// same value.
			bool repeats;
			if(repeating)
				repeats = true;
			else
				repeats = false;

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(Runnable,int,boolean)", new object[] { newTask, 
				java.lang.Integer.valueOf(priority), java.lang.Boolean.valueOf(repeats) });
			}


			// The Runnable is wrapped in a SimpleWorkQueueItem because the manager only queues
			// WorkQueueItem instances.
			SimpleWorkQueueItem theItem = new SimpleWorkQueueItem(newTask);
			// The repeat flag is set before the item reaches the manager, so a worker that picks
			// the item up at once already sees it.
			theItem.setRepeats(repeats);
			// The token wraps the same item object that is queued. Changes made through the token
			// act directly on the queued item.
			WorkQueueToken returnToken = (new WorkQueueToken(theItem));
			// The priority is passed through unchecked. The constants define 0 as normal and 1 as
			// high; any other int reaches the manager as given.
			manager.enqueueItem(theItem, priority);

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(Runnable,int,boolean)", returnToken);
			}

			return returnToken;
		}

		#region XmlDoc
        // <summary>
        // This method gets the pool inactive timeout for the thread pool.
        // </summary>
        // <returns> the value of the pool inactive timeout.</returns>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 20, 103, 190})]
		public static long getPoolInactiveTimeout() 
		{
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "getPoolInactiveTimeout()", "getter", java.lang.Long.valueOf(threadPoolInactiveTimeout));
			}


			// This returns the value set by the property query or by the setter. It is never
			// negative, because both paths enforce a minimum of 0.
			return threadPoolInactiveTimeout;
		}

		#region XmlDoc
        // <summary>
        // This method is used to run the provided WorkQueueItem on
        // the current thread.
        // Meant to be used by WorkQueueManager implementations.
        // </summary>
        // <param name="item">the item to run.</param>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 185, 103, 185, 102, 103, 177})]
        public static void runWorkQueueItem(WorkQueueItem item) 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "runWorkQueueItem(WorkQueueItem)", new object[] { item });
            }

            // The item runs on the caller's thread, and anything it throws propagates to the
            // caller. The exit trace is then skipped.
            item.run();

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "runWorkQueueItem(WorkQueueItem)");
            }
        }

		#region XmlDoc
        // <summary>
        // This method gets the Max sizeof the thread pool.
        // </summary>
        // <returns> the max thread pool size.</returns>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 224, 103, 190})]
		public static int getMaxThreadPoolSize() 
		{
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "getMaxThreadPoolSize()", "getter", java.lang.Integer.valueOf(maxThreadPoolSize));
			}


			// This returns -1 or more, because both the property range and the setter enforce that
			// minimum.
			return maxThreadPoolSize;
		}

		#region XmlDoc
        // <summary>
        // This method gets the indicator on whether thread pool 
        // is maintained via thread replacement.
        // </summary>
        // <returns> the thread pool maintenance indicator.</returns>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 49, 103, 190})]
		public static bool getMaintainThreadPoolSize() 
		{
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "getMaintainThreadPoolSize()", "getter", java.lang.Boolean.valueOf(maintainThreadPoolSize));
			}


			return maintainThreadPoolSize;
		}

		#region XmlDoc
        // <summary>
        // This method sets the indicator on whether thread pool 
        // is maintained via thread replacement.
        // </summary>
        // <param name="maintain">indicator on whether thread pool is
        // to be maintained.</param>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 40, 66, 103, 186, 102})]
        public static void setMaintainThreadPoolSize(bool maintain) 
		{
			// The flag is copied into a local first so that the traced value and the stored value
			// are the same.
			bool maintainValue;
			if(maintain)
				maintainValue = true;
			else
				maintainValue = false;

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "setMaintainThreadPoolSize(boolean)", "setter", java.lang.Boolean.valueOf(maintainValue));
			}


			// This stores only the flag. Threads already in the pool are not filled or replaced
			// here; initialize() fills the pool only when the flag is true at that point.
			maintainThreadPoolSize = maintainValue;
		}

		#region XmlDoc
        // <summary>
        // This method gets the current size of the thread pool.
        // </summary>
        // <returns> the current thread pool size.</returns>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 241, 107, 103, 186})]
        public static int getCurrentThreadPoolSize() 
		{
            // The count comes from the manager at the time of the call, not from the configured
            // maximum. It can be lower than getMaxThreadPoolSize(), or exceed it when the maximum
            // is -1.
            int ct = manager.getCurrentThreadPoolSize();
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "getCurrentThreadPoolSize()", "getter", java.lang.Integer.valueOf(ct));
			}


			return ct;
		}

		#region XmlDoc
        // <summary>
        // This method is used to initialize the Manager.
        // </summary>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 94, 103, 207, 170, 170, 101, 101,
        166, 103, 107, 103, 255, 39, 122, 226,
        11, 97, 103, 208, 167, 202, 230, 96,
        102, 134, 103, 176, 167, 103, 143})]
        public static void initialize() 
		{
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "initialize()");
			}

			// The guard makes initialize() idempotent once it has succeeded. The flag is set only
			// on the success path, so a failed attempt leaves it false and a later call tries the
			// whole sequence again.
			if(!initialized) 
			{
                try 
				{
                    // The manager is obtained first, then the properties are registered and
                    // queried. A failure in any of these steps jumps to the catch block, where the
                    // fallback manager is installed.
                    manager = com.ibm.msg.client.commonservices.CommonServices.getWorkQueueManager();
                    registerProperties();
                    queryProperties();
                    // The flag is set before the pool is filled. So if fillThreadPool() throws,
                    // the catch block still runs but later calls do not repeat initialization.
                    initialized = true;
                    // The pool is pre-filled only when thread replacement is on. Otherwise threads
                    // are left for the manager to create on demand.
                    if(maintainThreadPoolSize) 
					{
                        int count = manager.fillThreadPool();
                        if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
						{
                            com.ibm.msg.client.commonservices.trace.Trace.traceData("com.ibm.msg.client.commonservices.j2se.workqueue.WorkQueueManager", "static initializer", "Created " + count + " new threads in thread pool", null);
                        }
                    } /*if */
                } 
				catch(com.ibm.msg.client.commonservices.CSIException csie) 
				{
                    if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
					{
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "initialize()", csie);
                    }
                    // The fallback manager and listener are installed at most once, however many
                    // times initialization fails. Without this guard each retry would add another
                    // CSIListener.
                    if(! listening) 
					{
                        // no worry about lost prev instance since this
                        // should only be done once for only one instance..
                        manager = new PIWorkQueueManager();
                        com.ibm.msg.client.commonservices.CSIListener listener =
                        new WorkQueueCsiListener();
                        // The listener is registered with CommonServices in the same step as the
                        // fallback manager is installed. The listening flag then records that both
                        // steps have been done.
                        com.ibm.msg.client.commonservices.CommonServices.addCSIListener(listener);
                        listening = true;
                    } /*if */
                    if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
					{
                       com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "initialize()", csie);
                    }
                    // The original exception is rethrown after the fallback is in place, so
                    // callers still see the failure. The static constructor is the caller that
                    // swallows it.
                    throw csie;
                }

			} 

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "initialize()");
			}
        }

		#region XmlDoc
        // <summary>
        // This method is used to enqueue a new WorkQueue item.
        // The provided item will be converted into an appropriate
        // WorkQueueItem for queuing and <code>WorkQueueToken</code>
        // functions directly on the item when modification of
        // unstarted items is needed.
        // </summary>
        // <param name="newItem">the item to enqueue</param>
        // <param name="priority">priority of item.</param>
        // <param name="repeating">repeating item indication.</param>
        // <returns> handle to use to access queued item.</returns>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" }) 
		]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 74, 162, 103, 223, 12, 103, 103, 140, 103, 
        176})]
		public static WorkQueueToken enqueue(WorkQueueItem 	newItem,
		int 			priority,
		bool 			repeating) 
		{
			// The argument is copied so the traced value and the value applied to the item are
			// identical.
			bool repeats;
			if(repeating)
				repeats = true;
			else
				repeats = false;

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(WorkQueueItem,int,boolean)", new object[] { newItem, java.lang.Integer.valueOf(priority), 
				java.lang.Boolean.valueOf(repeats) });
			}

			// In this overload the caller's own item is queued, not a wrapper. Its repeat flag is
			// overwritten by the repeating argument, whatever it held before.
			WorkQueueToken returnToken = (new WorkQueueToken(newItem));
			newItem.setRepeats(repeats);
			// The item becomes visible to worker threads only at this call. Everything the item
			// needs must be set before this line.
			manager.enqueueItem(newItem, priority);

			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(WorkQueueItem,int,boolean)", returnToken);
			}

			return returnToken;
		}

		#region XmlDoc
        // <summary>
        // This method is used to register the properties for
        // tuning the WorkQueueManager and thread pool behaviors.
        // </summary>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 60, 103, 207, 158, 107, 148, 103, 177})]
        public static void registerProperties() 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "registerProperties()");
            }

            // The pool size is registered as a long property with an allowed range of -1 to
            // 1000000 and a default of -1. The upper bound keeps the later intValue() conversion
            // in range, with no truncation.
            com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(maxThreadPoolSizeProperty, maxThreadPoolSizeProperty_default,
            java.lang.Long.valueOf(-1), 
            java.lang.Long.valueOf(1000000));
            com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(maintainThreadPoolSizeProperty, maintainThreadPoolSizeProperty_default);
            // The timeout has a lower bound of 0 and a null upper bound, so any non-negative long
            // is accepted. A value of 0 means an infinite lifetime, as the class notes describe.
            com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(threadPoolInactiveTimeoutProperty, 
            threadPoolInactiveTimeoutProperty_default,
            java.lang.Long.valueOf(0), null);

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "registerProperties()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method queries property values from the Property Store.
        // </summary>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 78, 103, 175, 116, 116, 148, 103, 177})]
        private static void queryProperties() 
		{
            // This must run after registerProperties(). Until a property is registered, the store
            // cannot supply its default or apply its range.
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "queryProperties()");
            }

            // The pool size is read as a Long and narrowed to int. This is lossless only because
            // registerProperties() limits the value to the range -1 to 1000000.
            maxThreadPoolSize = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getLongPropertyObject(maxThreadPoolSizeProperty).intValue();
            maintainThreadPoolSize = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanPropertyObject(maintainThreadPoolSizeProperty).booleanValue();
            threadPoolInactiveTimeout = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getLongPropertyObject(threadPoolInactiveTimeoutProperty).longValue();

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "queryProperties()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method is used to suppress instance creation.
        // </summary>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        76, 104, 103, 208, 103, 178})]
        private WorkQueueManager()  
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "<init>()");
            }

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "<init>()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method is used to restart the manager processing, causing
        // items to be run again.  Results in all enqueued items running
        // again in the thread pool, but doesn't clear the queue.
        // <br>Win/Unix only.
        // </summary>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException">exceptions from system.</exception>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        95, 103, 143, 106, 103, 145})]
        public static void start() 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "start()");
            }

            // This delegates to the current manager, which is the fallback one if initialization
            // failed.
            manager.start();

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "start()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method is used to pause the manager's processing.
        // This will cause item processing
        // to end after the current items have been finished.
        // Crunches any active threads and preserves the thread pool.
        // <br>Use <code>close()</code> to close the current thread pool
        // and start the Manager again with a new thread pool.
        // <br>Win/Unix only.
        // </summary>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException">exceptions from system.</exception>
        // <seealso cref="#start">start()</seealso>
        // <seealso cref="#close">close()</seealso>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        110, 103, 143, 106, 103, 145})]
        public static void pause() 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "pause()");
            }

            // This delegates to the manager. The queue and the pool are left to the manager's own
            // handling.
            manager.pause();

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "pause()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method is used to close the manager's processing.
        // Only called when the JVM is going to end.
        // This will destroy the thread pool, causing the Manager processing
        // to end after the current items have been finished and taken
        // off the queue, and the queue will *not* be processed.
        // <br>Use <code>start()</code> to start the manager so it will handle
        // items again (note that you'll have to refill the thread pool when
        // you do this).
        // <br>Win/Unix only.
        // </summary>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException">exceptions from system.</exception>
        // <seealso cref="#start">start()</seealso>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        121, 103, 143, 106, 103, 145})]
        public static void close() 
		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "close()");
            }

            // This delegates to the manager, which owns the pool teardown.
            manager.close();

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "close()");
            }
        }

		#region XmlDoc
        // <summary>
        // This method is used to enqueue a new WorkQueue item.
        // The provided item will be converted into an appropriate
        // WorkQueueItem for queuing and <code>WorkQueueToken</code>
        // functions directly on the item when modification of
        // unstarted items is needed.
        // </summary>
        // <param name="newItem">the item to enqueue</param>
        // <returns> handle to use to access queued item.</returns>
        // <exception cref="com.ibm.msg.client.commonservices.CSIException"> exceptions from system </exception>
        #endregion XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.msg.client.commonservices.CSIException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 133, 103, 185, 105, 103, 176})]
        public static WorkQueueToken enqueue(WorkQueueItem newItem)
 		{
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(WorkQueueItem)", new object[] { newItem });
            }


            /***********************************************************/
            /* This method enqueues here to avoid the varargs problem. */
            /***********************************************************/
            WorkQueueToken returnToken = enqueue(newItem, PRIORITY_NORMAL, false);

            if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
               com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "enqueue(WorkQueueItem)", returnToken);
            }

            return returnToken;
        }

		#region XmlDoc
        // <summary>
        // This method sets the max size of the thread pool.
        // </summary>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 210, 103, 186, 100, 131, 102})]
        public static void setMaxThreadPoolSize(int newMaxPoolSize) 
		{
			// This setter only updates the static field. It does not write back to the property
			// store.
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "setMaxThreadPoolSize(int)", "setter", java.lang.Integer.valueOf(newMaxPoolSize));
			}


			// Any value below -1 is clamped to -1, the unlimited setting. For example, -7 becomes
			// -1. Values above the registered property maximum are not clamped here; the new size
			// is stored as given.
			if(newMaxPoolSize < -1) 
			{
				newMaxPoolSize = -1;
			}


			maxThreadPoolSize = newMaxPoolSize;
		}

		#region XmlDoc
        // <summary>
        // This method sets the pool inactive timeout for the thread pool.
        // </summary>
        // <param name="newTimeout">the new timeout value, in milliseconds.</param>
        #endregion	XmlDoc
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        161, 4, 103, 186, 101, 132, 102})]
        public static void setPoolInactiveTimeout(long newTimeout) 
		{
			// This setter only changes the static field. It does not write back to the property
			// store.
			if(com.ibm.msg.client.commonservices.trace.Trace.isOn) 
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "setPoolInactiveTimeout(long)", "setter", java.lang.Long.valueOf(newTimeout));
			}


			// A negative timeout is clamped to 0. For example, -500 becomes 0, which the class
			// notes describe as an infinite lifetime rather than an immediate expiry.
			if(newTimeout < 0) 
			{
				newTimeout = 0;
			}


			threadPoolInactiveTimeout = newTimeout;
		}

	}
}
