using System;
using System.Runtime.CompilerServices;
using java.nio;

using logger = com.ibm.msg.client.commonservices.trace;
using system1 = com.ibm.mq.jmqi.system;
using remote1 = com.ibm.mq.jmqi.remote.rfp;
using exits = com.ibm.mq.exits;

namespace com.ibm.mq.jmqi.remote.exit
{
	using IKVM.Attributes;
	using System.Diagnostics;

	//----------------------------------------------------------------------------
	//  This class stores information about a loaded exit.
	//
	//  Class hierarchy:
	//      ExitDefinition               (From class JmqiObject)
	//
	//  Methods:
	//      ExitDefinition               constructor
	//      invoke                       invoke the exit
	//      getExitUserArea              get user area
	//      setExitUserArea              set user area
	//      getExitUserAreaLength        get user area length
	//      loadMqcxpUserArea            load user exit user area into an MQCXP
	//      unLoadMqcxpUserArea          unload user exit user area from an MQCXP
	//      getExitName                  return exit name
	//      getExitSpace                 get exit space
	//      setExitSpace                 set exit space
	//      isInUse                      exit in use
	//      setInUse                     exit in use
	//      isMqcdExit                   mqcd exit
	//      getExitNumber                get exit number
	//      setExitNumber                set exit number
	//      getExitType                  get exit type
	//      getObject                    get underlying object
	//      setExitUserData              set user data
	//      getExitUserData              get user data
	//      allocateByteBuffer           return a correctly sized byte Byte Buffer
	//      prepareBuffer                prepare the exit buffer
	//
	//----------------------------------------------------------------------------
	internal abstract class ExitDefinition : JmqiObject
	{

		/// <summary>
		/// Include copyright in class file </summary>
		/// 
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Include version in class file. </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/exit/ExitDefinition.java";

		private const string CLASS_NAME = "com.ibm.mq.jmqi.remote.exit.ExitDefinition";

		/// <summary>
		/// Reference to this exits parent. </summary>
		protected internal RemoteExitChain parent;

		/// <summary>
		/// This is the exit type.  A type from MQXT_* exit types, 
		/// through to Security exit and then the MQXT_SEC_* ones. 
		/// </summary>
		protected internal int exitType;

		/// <summary>
		/// Whether this exit point is currently in use(when the exit has finished its work this will be false). </summary>
		protected internal bool inUse = true;

		/// <summary>
		/// The exit defined via MQCD. </summary>
		protected internal bool mqcdExit;

		/// <summary>
		/// The user area used by the exit to store its state information between invocations. The 
		/// doc for this say that the user should supply a 16 byte area initialised to all binary zeros. 
		/// </summary>
		protected internal byte[] exitUserArea = new byte[16];

		/// <summary>
		/// Either the data from MQCD MRUSERDATA/SEUSERDATA or from the MQCXP ExitUserArea for those exits that use this. 
		/// </summary>
		private byte[] exitUserData = new byte[32];

		/// <summary>
		/// The name of the exit definition module (not to be confused with the library name, since exit definition module 
		/// can be in a separate library for RFPType == 3). For Java exits its the package + class name. 
		/// <p>
		/// Note: if a header file is specified the exit name is changed such that data from the header file is appended. 
		/// For example if you had exit "MyExit" and on calling this exit a message header file of 12 was returned, then the 
		/// exit name is changed to something like "MyExit.12:232:41:21:32:43:231:23:45:64"
		/// <p>
		/// Note: in the case of iSeries this is an arbitrary identifier supplied by the assembler program or ILE program itself
		/// which usually matches the exit's Version string. 
		/// </summary>
		protected internal string exitName;

		/// <summary>
		/// Exit's user data length. Except for SSL/TLS exits. </summary>
		protected internal int exitSpace;

		/// <summary>
		/// Each exit on a chain is given a number. </summary>
		protected internal int exitNumber;

		//----------------------------------------------------------------------------
		//  Method                     : ExitDefinition - constructor
		//
		//  Function                   : Constructor for the Exit Definition
		//----------------------------------------------------------------------------
		internal ExitDefinition(JmqiEnvironment env, RemoteExitChain chain, string exitName, string exitUserData, bool mqcdExit, int exitSpace) : base(env)

		{

			if (logger.Trace.isOn)
			{
				logger.Trace.entry(this, CLASS_NAME, "<init>(JmqiEnvironment,RemoteExitChain,String,String,boolean,int)", new object[] {env, chain, exitName, exitUserData, java.lang.Boolean.valueOf(mqcdExit), java.lang.Integer.valueOf(exitSpace)});
			}

			// The base constructor receives env as well; it is assigned again here before any
			// other field is set.
			this.env = env;
			//Store reference to our parent
			this.parent = chain;
			//Store a copy of our exit-chain's exitType as an optimisation, since we need to abstract most of the 
			//exit logic away from knowing the specific exit type
			exitType = chain.exitType;

			// The name is stored unchanged; a null name is kept as null and toString will print it
			// as such.
			this.exitName = exitName;

			this.mqcdExit = mqcdExit;
			//The exit user data is blank padded and then overlaid with the supplied data.
			java.util.Arrays.fill(this.exitUserData, java.lang.String.instancehelper_getBytes(" ")[0]);
			// A null user data string leaves the area as 32 blanks. A longer string is truncated
			// to 32 bytes, a shorter one keeps blank padding after it.
			if (exitUserData != null)
			{
				// The copy length uses the string's char count, not its encoded byte count; with a
				// multi-byte encoding the bytes copied may differ from the string's bytes.
				Array.Copy(java.lang.String.instancehelper_getBytes(exitUserData), 0, this.exitUserData, 0, Math.Min(exitUserData.Length, this.exitUserData.Length));
			}

			//Store the exit space
			this.exitSpace = exitSpace;

			if (logger.Trace.isOn)
			{
				logger.Trace.exit(this, CLASS_NAME, "<init>(JmqiEnvironment,RemoteExitChain,String,String,boolean,int)");
			}

		}

		static ExitDefinition()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}

		//----------------------------------------------------------------------------
		//  Method:                     invoke
		//
		//  Function:                   Invokes the exit
		//----------------------------------------------------------------------------
		internal abstract object invoke(system1.JmqiTls jmqiTls, remote1.RfpTSH rfpTsh, exits.MQCD mqcd, exits.MQCXP mqcxp, byte[] dxInfo, bool preExec);

		//----------------------------------------------------------------------------
		//  Method:                     setInUse
		//
		//  Function:                   Indicates if the exit is in use
		//----------------------------------------------------------------------------
		internal virtual void setInUse(bool b)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "setInUse(boolean)", "setter", java.lang.Boolean.valueOf(b));
			}
			this.inUse = b;
			return;
		}

		//----------------------------------------------------------------------------
		//  Method:                     isInUse
		//
		//  Function:                   Retrieves if the exit is in use
		//----------------------------------------------------------------------------
		internal virtual bool isInUse()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "isInUse()", "getter", java.lang.Boolean.valueOf(inUse));
			}
			return inUse;
		}

		//----------------------------------------------------------------------------
		//  Method:                     isMqcdExit
		//
		//  Function:                   Whether this was an exit defined at MQCD level (rather than channel level)
		//----------------------------------------------------------------------------
		internal virtual bool isMqcdExit()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "isMqcdExit()", "getter", java.lang.Boolean.valueOf(mqcdExit));
			}
			return mqcdExit;
		}

		//----------------------------------------------------------------------------
		//  Method                     : getExitUserArea - get user area
		//
		//  Function                   : Get user area
		//----------------------------------------------------------------------------
		internal virtual byte[] getExitUserArea()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitUserArea()", "getter", exitUserArea);
			}
			return exitUserArea;
		}

		//----------------------------------------------------------------------------
		//  Method                     : setExitUserArea - set user area
		//
		//  Function                   : Set user area
		//----------------------------------------------------------------------------
		internal virtual void setExitUserArea(byte[] byteString)
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "setExitUserArea(byte [ ])", "setter", byteString);
			}
			// The array is stored by reference, not copied; its length becomes the length used by
			// loadMqcxpUserArea and unLoadMqcxpUserArea.
			exitUserArea = byteString;

		}

		//----------------------------------------------------------------------------
		//  Method                     : loadMqcxpUserArea
		//
		//  Function                   : Load user exit user area into MQCXP
		//----------------------------------------------------------------------------
		internal virtual void loadMqcxpUserArea(exits.MQCXP mqcxp)
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.entry(this, CLASS_NAME, "loadMqcxpUserArea(MQCXP)", new object[] {mqcxp});
			}

			// Copies exactly this object's user area length, so the MQCXP area must be at least
			// that long or Array.Copy throws. With the default area that is 16 bytes.
			Array.Copy(this.getExitUserArea(), 0, mqcxp.getExitUserArea(), 0, this.getExitUserAreaLength());

			if (logger.Trace.isOn)
			{
				logger.Trace.exit(this, CLASS_NAME, "loadMqcxpUserArea(MQCXP)");
			}

		}

		//----------------------------------------------------------------------------
		//  Method                     : unLoadMqcxpUserArea
		//
		//  Function                   : Unload user exit user area from MQCXP
		//----------------------------------------------------------------------------
		internal virtual void unLoadMqcxpUserArea(exits.MQCXP mqcxp)
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.entry(this, CLASS_NAME, "unLoadMqcxpUserArea(MQCXP)", new object[] {mqcxp});
			}

			// Reverse of loadMqcxpUserArea: the exit's changes to the MQCXP area are kept here
			// between invocations, using the same length rule.
			Array.Copy(mqcxp.getExitUserArea(), 0, getExitUserArea(), 0, getExitUserAreaLength());

			if (logger.Trace.isOn)
			{
				logger.Trace.exit(this, CLASS_NAME, "unLoadMqcxpUserArea(MQCXP)");
			}

		}

		//----------------------------------------------------------------------------
		//  Method:                     getExitName
		//
		//  Function:                   Return the exit name
		//----------------------------------------------------------------------------
		internal virtual string getExitName()
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitName()", "getter", exitName);
			}
			return exitName;
		}

		//----------------------------------------------------------------------------
		//  Method:                     getExitSpace
		//
		//  Function:                   Return the exit space
		//----------------------------------------------------------------------------
		internal virtual int getExitSpace()
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitSpace()", "getter", java.lang.Integer.valueOf(exitSpace));
			}
			return exitSpace;
		}

		//----------------------------------------------------------------------------
		//  Method:                     setExitSpace
		//
		//  Function:                   Set the exit space
		//----------------------------------------------------------------------------
		internal virtual void setExitSpace(int exitSpace)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "setExitSpace(int)", "setter", java.lang.Integer.valueOf(exitSpace));
			}
			this.exitSpace = exitSpace;
			return;
		}

		//----------------------------------------------------------------------------
		//  Method                     : getObject
		//
		//  Function                   : Return the object of the exit definition
		//----------------------------------------------------------------------------
		internal virtual object getObject()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getObject()", "getter", null);
			}
			// The base definition has no underlying exit object; JavaExitDefinition overrides this
			// to return its instance.
			return null;
		}

		//----------------------------------------------------------------------------
		//  Method:                     setExitUserData
		//
		//  Function:                   Sets the user data of the exit
		//
		//----------------------------------------------------------------------------
		protected internal virtual void setExitUserData(byte[] b)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "setExitUserData(byte [ ])", "setter", b);
			}
			// Stored by reference with no length check, so the 32 byte blank-padded size set by
			// the constructor is not kept after this call.
			exitUserData = b;
			return;
		}

		//----------------------------------------------------------------------------
		//  Method:                     getExitUserData
		//
		//  Function:                   Retrieves the user data from the exit
		//----------------------------------------------------------------------------
		protected internal virtual byte[] getExitUserData()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitUserData()", "getter", exitUserData);
			}
			return exitUserData;
		}

		//----------------------------------------------------------------------------
		//  Method                     : setExitNumber
		//
		//  Function                   : Set the number for an exit
		//----------------------------------------------------------------------------
		internal virtual void setExitNumber(int exitNumber)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "setExitNumber(int)", "setter", java.lang.Integer.valueOf(exitNumber));
			}
			this.exitNumber = exitNumber;
			return;
		}

		//----------------------------------------------------------------------------
		//  Method                     : getExitNumber
		//
		//  Function                   : Return the exit number
		//----------------------------------------------------------------------------
		internal virtual int getExitNumber()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitNumber()", "getter", java.lang.Integer.valueOf(exitNumber));
			}
			return exitNumber;
		}

		//----------------------------------------------------------------------------
		//  Method                     : getExitType
		//
		//  Function                   : Return the exit type
		//----------------------------------------------------------------------------
		internal virtual int getExitType()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitType()", "getter", java.lang.Integer.valueOf(exitType));
			}
			return exitType;
		}
		//----------------------------------------------------------------------------
		//  Method                     : getExitUserAreaLength
		//
		//  Function                   : Get user exit user area length (length of the user area)
		//----------------------------------------------------------------------------
		internal virtual int getExitUserAreaLength()
		{

			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getExitUserAreaLength()", "getter", java.lang.Integer.valueOf(exitUserArea.Length));
			}
			// Reads the current array, so it follows any replacement made by setExitUserArea; a
			// null array throws here.
			return exitUserArea.Length;
		}
		protected internal virtual ByteBuffer allocateByteBuffer(int lth)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.entry(this, CLASS_NAME, "allocateByteBuffer(int)", new object[] { java.lang.Integer.valueOf(lth) });
			}
			// Heap buffer with position 0 and limit equal to lth; a negative lth makes
			// ByteBuffer.allocate throw.
			ByteBuffer b = ByteBuffer.allocate(lth);
			if (logger.Trace.isOn)
			{
				logger.Trace.exit(this, CLASS_NAME, "allocateByteBuffer(int)", b);
			}
			return b;
		}

		//----------------------------------------------------------------------------
		//  Method:                     prepareBuffer
		//
		//  Function:                   Prepares the buffer according to the identifier
		//
		//  Notes:                      Takes care of copying in the correct amounts of
		//                              data based on the identifier. Calls are in order
		//                              of message, send then receive as per structure
		//                              definitions.
		//----------------------------------------------------------------------------
		protected internal virtual ByteBuffer prepareBuffer(remote1.RfpTSH remoteFormats, bool sizeOnlyBuffer, int extraLth)
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.entry(this, CLASS_NAME, "prepareBuffer(RfpTSH,boolean,int)", new object[] {remoteFormats, java.lang.Boolean.valueOf(sizeOnlyBuffer), java.lang.Integer.valueOf(extraLth)});
			}

			//SetExitSpace messages have an 'empty hole' in place of the exitsDefined etc... so we need to pass the constant as the size
			if (sizeOnlyBuffer)
			{
				// A zero capacity buffer is returned so the caller sizes the message from its own
				// constant rather than from entry data.
				ByteBuffer emptyBuffer = allocateByteBuffer(0);
				if (logger.Trace.isOn)
				{
					logger.Trace.exit(this, CLASS_NAME, "prepareBuffer(RfpTSH,boolean,int)", emptyBuffer);
				}
				return emptyBuffer;
			}

			//Otherwise we need to copy bytes from the rfpBuffer
			if (exitType == 11)
			{
				//The base header plus the length of the exit is the 'header size' we do not wish to send

				int offset =  remoteFormats.getRfpOffset() + remoteFormats.tshHdrSize() + 4 /*exit name length*/; 
				// Data length after the TSH header and the 4 byte exit name length; for example a
				// trans length of 60 with a 28 byte header gives 28 bytes.
				int length = remoteFormats.getTransLength() - remoteFormats.tshHdrSize() - 4;
				ByteBuffer b;

				if (length > 0)
				{
					//Allocate an output buffer wide enough for the exit buffer in the RFP and the max buffer to send back
					if (length < extraLth)
					{
						// The buffer is made at least extraLth long so the exit has room for a
						// reply larger than the incoming data; the data is copied from position 0.
						b = allocateByteBuffer(extraLth);
					}
					else
					{
						b = allocateByteBuffer(length);
					}
					// Leaves the position after the copied bytes; the caller must flip or
					// reposition before reading.
					b.put(remoteFormats.getRfpBuffer(), offset, length);
				}
				else
				{
					//We have an empty exit buffer in the RFP, therefore we allocate a buffer for the output and Exit Buffer/Len 
					//With the correct length
					b = allocateByteBuffer(extraLth );
				}

				if (logger.Trace.isOn)
				{
					logger.Trace.exit(this, CLASS_NAME, "prepareBuffer(RfpTSH,boolean,int)", b);
				}
				return b;

			}

			// Trans length includes the header, which is stripped below.
			int baseEntryLength = remoteFormats.getTransLength();
			// tsh type 2 has an additional four bytes for the length 
			int hdrLength =  remoteFormats.getTshType() != 2 ? 8 : 16;
			// For example a trans length of 100 with a type 2 header gives 84 bytes of entry data;
			// any other type gives 92.
			int entryDataLength = baseEntryLength - hdrLength;

			// The 8 extra leading bytes are reserved and left as zero here; the caller fills them.
			int byteBufferLength = entryDataLength + 8; //The length of the entry plus exitsDefined etc. and exitspace

			if (exitType == 13)
			{
				//Add another buffer length
				byteBufferLength = byteBufferLength + parent.sendExitsUserSpace;
			}

			//Otherwise we have our message, send or receive
			ByteBuffer localBuffer = allocateByteBuffer(byteBufferLength);
			// The entry data starts at offset 8, after the reserved bytes; moving this would
			// overlap the data copy.
			localBuffer.position(8); //Leave room for the exitsDefined etc. and exitspace

			// Copies entryDataLength bytes; a trans length below the header length gives a
			// negative count and put throws.
			localBuffer.put(remoteFormats.getRfpBuffer(), remoteFormats.getRfpOffset() + hdrLength, baseEntryLength - hdrLength);

			if (logger.Trace.isOn)
			{
				logger.Trace.exit(this, CLASS_NAME, "prepareBuffer(RfpTSH,boolean,int)", localBuffer);
			}
			return localBuffer;
		}

		//----------------------------------------------------------------------------
		//  Method                     : toString
		//
		//  Function                   : Pretty Display
		//----------------------------------------------------------------------------
		public override string toString()
		{
			// Used for trace output; only the exit name is shown.
			return "ExitDefinition: " + exitName;
		}

	}

}
