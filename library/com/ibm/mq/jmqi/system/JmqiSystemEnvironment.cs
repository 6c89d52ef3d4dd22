/*
 * Acts as the system-level environment on top of the base environment: it keeps a registry of
 * named components, hands each one a stable integer index, and keeps a per-thread array of
 * thread-local storage objects with one slot per index. The constructor registers the environment
 * itself before anything else, so with the methods as shown it receives index 0, and the slot-0
 * object is its own JmqiTls. getJmqiTls and both getLastException overloads rely on that slot 0.
 * Registration and thread-local lookup work as a pair: registerComponent returns the index that
 * callers later pass to getComponentTls. Most other methods are factories that build a fresh
 * structure bound to this environment, wrapped in trace entry and exit calls.
 */
using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
    public class JmqiSystemEnvironment : JmqiEnvironment, JmqiComponent
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiSystemEnvironment.java";

        /// <summary>
        /// Holds, for each thread separately, a JmqiComponentTls array indexed by component id; a
        /// thread's array is created on its first getComponentTls call and replaced by a larger
        /// copy when the registry has grown since then.
        /// </summary>
        private java.lang.ThreadLocal componentData;

        /// <summary>
        /// Registry of components indexed by the id registerComponent returned; it starts with 10
        /// slots and doubles when full, so slots at or past nextCompoment stay null.
        /// </summary>
        private JmqiComponent[] components;

        /// <summary>
        /// Next unused index in components; only registerComponent advances it, and only while
        /// holding componentSync, so no two components get the same index.
        /// </summary>
        private int nextCompoment;

        /// <summary>
        /// Lock object for registerComponent's scan, growth and store, so concurrent registrations
        /// cannot race on components or nextCompoment.
        /// </summary>
        private object componentSync;

        /// <summary>
        /// Built in the constructor after this environment has registered itself, and passed this
        /// environment.
        /// </summary>
        private JmqiDC dc;

        /// <summary>
        /// Runs once before the type is first used and only writes sccsid1 to trace when tracing is
        /// on.
        /// </summary>
        static JmqiSystemEnvironment()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "static", "SCCS id", sccsid1);
            }
        }

        public virtual JmqiDC getDC()
        {
            return dc;
        }

        /// <summary>
        /// Returns the calling thread's storage object for componentId, creating it with that
        /// component's newTlsObject on first use. It reads components without taking componentSync.
        /// An id at or beyond components.Length makes the array indexing throw
        /// IndexOutOfRangeException. Example: a thread built its array when the registry had 10
        /// slots; an 11th registration doubled the registry to 20. A call with id 10 then copies
        /// the 10 old entries into a 20-slot array, stores that array in the thread-local, and
        /// creates slot 10.
        /// </summary>
        public virtual JmqiComponentTls getComponentTls(int componentId)
        {
            JmqiComponentTls[] array = (JmqiComponentTls[]) componentData.get();
            // First call on this thread: the array is sized to the registry's current capacity,
            // not to the number of registered components.
            if (array == null)
            {
                array = new JmqiComponentTls[components.Length];
                componentData.set(array);
            }
            else if (componentId >= array.Length)
            {
                // Growth only happens when the registry has grown since this thread's array was
                // made, because both arrays are sized from components.Length.
                JmqiComponentTls[] array2 = new JmqiComponentTls[components.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    array2[i] = array[i];
                    if (array[i] != null)
                    {
                        // Existing entries are re-pointed to the new array so that getJmqiTls,
                        // which reaches slot 0 through an entry's allComponentsTls, sees the same
                        // array that the thread-local now holds.
                        array[i].allComponentsTls = array2;
                    }
                }
                array = array2;
                componentData.set(array);
            }
            if (array[componentId] == null)
            {
                array[componentId] = components[componentId].newTlsObject();
                // The back-reference lets code holding any one component's storage object reach
                // the other components' objects for the same thread.
                array[componentId].allComponentsTls = array;
            }
            return array[componentId];
        }

        /// <summary>
        /// Finds the environment's own JmqiTls (slot 0). With null it uses the calling thread's
        /// array through getComponentTls(0). Otherwise it uses the array that componentTls belongs
        /// to, which is the array of the thread that created it. The cast depends on slot 0 holding
        /// this environment's object, which the registration order in the constructor gives.
        /// </summary>
        public virtual JmqiTls getJmqiTls(JmqiComponentTls componentTls)
        {
            if (componentTls == null)
            {
                return (JmqiTls) getComponentTls(0);
            }
            JmqiTls jmqiTls = (JmqiTls) componentTls.allComponentsTls[0];
            if (jmqiTls == null)
            {
                // Fills an empty slot 0 directly in the shared array rather than through
                // getComponentTls, because the array is reached through the given object and not
                // through the thread-local.
                jmqiTls = (JmqiTls) newTlsObject();
                componentTls.allComponentsTls[0] = jmqiTls;
            }
            return jmqiTls;
        }

        public JmqiSystemEnvironment(JmqiThreadPoolFactory threadPoolFactory, JmqiPropertyHandler
            propertyHandler)
            : base(threadPoolFactory, propertyHandler)
        {
            // These must be set before registerComponent runs below, since registration locks
            // componentSync and writes into components.
            componentData = new java.lang.ThreadLocal();
            components = new JmqiComponent[10];
            nextCompoment = 0;
            componentSync = new object();
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "<init>(JmqiTraceHandlerAdapter,JmqiThreadPoolFactory,JmqiPropertyHandler)"
                    , new object[]
                    {
                        threadPoolFactory,
                        propertyHandler
                    });
            }
            // The registry is empty and nextCompoment is 0 here, so this registration takes index
            // 0; slot 0 of every thread's array is then created by this class's newTlsObject.
            registerComponent(this);
            // Created after registration, so by the time JmqiDC receives this environment, index 0
            // already exists.
            dc = new JmqiDC(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "<init>(JmqiThreadPoolFactory,JmqiPropertyHandler)"
                    );
            }
        }

        /// <summary>
        /// Like the other new... factories below, it builds a new object bound to this environment
        /// on every call and caches nothing; the trace calls do not change the result.
        /// </summary>
        public virtual JmqiMetaData newJmqiMetaData()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newJmqiMetaData()"
                    );
            }
            JmqiMetaData jmqiMetaData = new JmqiMetaData(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newJmqiMetaData()"
                    , jmqiMetaData);
            }
            return jmqiMetaData;
        }

        /// <summary>
        /// Returns the index for newComponent's name. A name already present returns the existing
        /// index and leaves the stored component unchanged. Otherwise the next index is assigned
        /// and the component is stored there. The scan does not stop at the first match, so if
        /// several slots matched, the highest index would win.
        /// </summary>
        public virtual int registerComponent(JmqiComponent newComponent)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "registerComponent(JmqiComponent)"
                    , new object[] {newComponent});
            }
            int num = -1;
            lock (componentSync)
            {
                string jmqiComponentName = newComponent.getJmqiComponentName();
                for (int i = 0; i < components.Length; i++)
                {
                    JmqiComponent jmqiComponent = components[i];
                    if (jmqiComponent != null)
                    {
                        string jmqiComponentName2 = jmqiComponent.getJmqiComponentName();
                        // Matching is by name string equality, not by object identity, so a
                        // different object that reports an already-registered name gets that
                        // name's index.
                        if (java.lang.String.instancehelper_equals(jmqiComponentName2, jmqiComponentName))
                        {
                            num = i;
                        }
                    }
                }
                if (num < 0)
                {
                    num = nextCompoment++;
                    // Example: with 10 slots holding indices 0 to 9, the 11th new name gets num
                    // 10, the registry is copied into 20 slots, and the component goes in slot 10.
                    // Threads' existing storage arrays stay at 10 slots until getComponentTls
                    // grows them.
                    if (num >= components.Length)
                    {
                        int num2 = 2 * components.Length;
                        JmqiComponent[] array = new JmqiComponent[num2];
                        for (int i = 0; i < components.Length; i++)
                        {
                            array[i] = components[i];
                        }
                        components = array;
                    }
                    components[num] = newComponent;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "registerComponent(JmqiComponent)"
                    , java.lang.Integer.valueOf(num));
            }
            return num;
        }

        /// <summary>
        /// Each call returns a separate connect-options object bound to this environment, so
        /// callers can change one without affecting another.
        /// </summary>
        public virtual JmqiConnectOptions newJmqiConnectOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newJmqiConnectOptions()"
                    );
            }
            JmqiConnectOptions jmqiConnectOptions = new JmqiConnectOptions(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newJmqiConnectOptions()"
                    , jmqiConnectOptions);
            }
            return jmqiConnectOptions;
        }

        public virtual RXPB newRXPB()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newRXPB()");
            }
            RXPB rXPB = new RXPB(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newRXPB()"
                    , rXPB);
            }
            return rXPB;
        }

        /// <summary>
        /// The method name and the returned LpiPrivConnStruct type differ, but the method still
        /// just builds one new instance bound to this environment.
        /// </summary>
        public virtual LpiPrivConnStruct newSpiConnectOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiConnectOptions()"
                    );
            }
            LpiPrivConnStruct lpiPrivConnStruct = new LpiPrivConnStruct(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiConnectOptions()"
                    , lpiPrivConnStruct);
            }
            return lpiPrivConnStruct;
        }

        public virtual SpiGetOptions newSpiGetOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiGetOptions()"
                    );
            }
            SpiGetOptions spiGetOptions = new SpiGetOptions(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiGetOptions()"
                    , spiGetOptions);
            }
            return spiGetOptions;
        }

        public virtual LpiSD newSpiSD()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiSD()");
            }
            LpiSD lpiSD = new LpiSD(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiSD()"
                    , lpiSD);
            }
            return lpiSD;
        }

        public virtual ClientQmgrHeader newClientQmgrHeader()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgrHeader()"
                    );
            }
            ClientQmgrHeader clientQmgrHeader = new ClientQmgrHeader(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgrHeader()"
                    , clientQmgrHeader);
            }
            return clientQmgrHeader;
        }

        public virtual ClientQmgrItem newClientQmgrItem()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgrItem()"
                    );
            }
            ClientQmgrItem clientQmgrItem = new ClientQmgrItem(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgrItem()"
                    , clientQmgrItem);
            }
            return clientQmgrItem;
        }

        /// <summary>
        /// Supplies this component's per-thread object; getComponentTls calls it to fill slot 0,
        /// and getJmqiTls calls it directly when slot 0 of a given array is empty. The declared
        /// return type is the base type, but the object is a JmqiTls, which the casts in getJmqiTls
        /// rely on.
        /// </summary>
        public virtual JmqiComponentTls newTlsObject()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newTlsObject()");
            }
            JmqiTls jmqiTls = new JmqiTls();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newTlsObject()"
                    , jmqiTls);
            }
            return jmqiTls;
        }

        /// <summary>
        /// This constant string is the key registerComponent matches on, so any other component
        /// reporting the same name would be mapped to index 0.
        /// </summary>
        public virtual string getJmqiComponentName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "getJmqiComponentName()"
                    , "getter", "com.ibm.mq.jmqi");
            }
            return "com.ibm.mq.jmqi";
        }

        /// <summary>
        /// Reads lastException from the calling thread's slot-0 JmqiTls, creating that thread's
        /// array and object if this is the thread's first access.
        /// </summary>
        public override JmqiException getLastException()
        {
            JmqiException lastException = getJmqiTls(null).lastException;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "getLastException()"
                    , "getter", lastException);
            }
            return lastException;
        }

        /// <summary>
        /// Same as the parameterless overload, but with a non-null tls it reads slot 0 of the array
        /// that tls belongs to, which may belong to another thread.
        /// </summary>
        public virtual JmqiException getLastException(JmqiComponentTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "getLastException(JmqiComponentTls)"
                    , new object[] {tls});
            }
            JmqiException lastException = getJmqiTls(tls).lastException;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "getLastException(JmqiComponentTls)"
                    , lastException);
            }
            return lastException;
        }

        public virtual SpiActivate newSpiActivate()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiActivate()"
                    );
            }
            SpiActivate spiActivate = new SpiActivate(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiActivate()"
                    , spiActivate);
            }
            return spiActivate;
        }

        public virtual SpiSyncPointOptions newSpiSyncPointOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiSyncPointOptions()"
                    );
            }
            SpiSyncPointOptions spiSyncPointOptions = new SpiSyncPointOptions(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiSyncPointOptions()"
                    , spiSyncPointOptions);
            }
            return spiSyncPointOptions;
        }

        public virtual SpiPutOptions newSpiPutOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiPutOptions()"
                    );
            }
            SpiPutOptions spiPutOptions = new SpiPutOptions(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiPutOptions()"
                    , spiPutOptions);
            }
            return spiPutOptions;
        }

        /// <summary>
        /// The URL is passed to the CCDT constructor unchanged, together with this environment;
        /// nothing here reads or checks it.
        /// </summary>
        public virtual CCDT newCCDT(java.net.URL url)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newCCDT(URL)", new object[]
                    {url});
            }
            CCDT cCDT = new CCDT(this, url);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newCCDT(URL)", 
                    cCDT);
            }
            return cCDT;
        }

        public virtual LpiUSD newLpiUSD()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiUSD()");
            }
            LpiUSD lpiUSD = new LpiUSD(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiUSD()"
                    , lpiUSD);
            }
            return lpiUSD;
        }

        public virtual LpiSDSubProps newLpiSDSubProps()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiSDSubProps()"
                    );
            }
            LpiSDSubProps lpiSDSubProps = new LpiSDSubProps(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiSDSubProps()"
                    , lpiSDSubProps);
            }
            return lpiSDSubProps;
        }

        public virtual LpiNotifyDetails newLpiNotifyDetails()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiNotifyDetails()"
                    );
            }
            LpiNotifyDetails lpiNotifyDetails = new LpiNotifyDetails(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiNotifyDetails()"
                    , lpiNotifyDetails);
            }
            return lpiNotifyDetails;
        }

        public virtual SpiOpenOptions newSpiOpenOptions()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiOpenOptions()"
                    );
            }
            SpiOpenOptions spiOpenOptions = new SpiOpenOptions(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newSpiOpenOptions()"
                    , spiOpenOptions);
            }
            return spiOpenOptions;
        }

        /// <summary>
        /// The Lex factories here each build their own object bound to this environment; objects
        /// from separate calls share nothing through this class.
        /// </summary>
        public virtual LexContext newLexContext()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexContext()"
                    );
            }
            LexContext lexContext = new LexContext(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexContext()"
                    , lexContext);
            }
            return lexContext;
        }

        public virtual LexCommandContext newLexCommandContext()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexCommandContext()"
                    );
            }
            LexCommandContext lexCommandContext = new LexCommandContext(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexCommandContext()"
                    , lexCommandContext);
            }
            return lexCommandContext;
        }

        public virtual LexObjectSelector newLexObjectSelector()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexObjectSelector()"
                    );
            }
            LexObjectSelector lexObjectSelector = new LexObjectSelector(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexObjectSelector()"
                    , lexObjectSelector);
            }
            return lexObjectSelector;
        }

        public virtual LexFilterElement newLexFilterElement()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexFilterElement()"
                    );
            }
            LexFilterElement lexFilterElement = new LexFilterElement(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLexFilterElement()"
                    , lexFilterElement);
            }
            return lexFilterElement;
        }

        /// <summary>
        /// Builds a new ClientQmgr on each call; this method keeps no registry of the objects it
        /// creates.
        /// </summary>
        public virtual ClientQmgr newClientQmgr()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgr()"
                    );
            }
            ClientQmgr clientQmgr = new ClientQmgr(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newClientQmgr()"
                    , clientQmgr);
            }
            return clientQmgr;
        }

        public virtual LpiSRD newLpiSRD()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiSRD()");
            }
            LpiSRD lpiSRD = new LpiSRD(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiSRD()"
                    , lpiSRD);
            }
            return lpiSRD;
        }

        /// <summary>
        /// Last of the factories, and it follows the same pattern as the rest: construct, trace the
        /// exit with the new object, and return it.
        /// </summary>
        public virtual LpiCALLOPT newLpiCALLOPT()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiCALLOPT()"
                    );
            }
            LpiCALLOPT lpiCALLOPT = new LpiCALLOPT(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiSystemEnvironment", "newLpiCALLOPT()"
                    , lpiCALLOPT);
            }
            return lpiCALLOPT;
        }
    }
}
