using System;

namespace com.ibm.mq.ese.intercept
{

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using MQGMO = com.ibm.mq.jmqi.MQGMO;
	using MQMD = com.ibm.mq.jmqi.MQMD;

	/// <summary>
	/// Stores whilst any given apps get command is being processed by the MQ messaging provider to
	/// facilitate messaging security processing. <p>
	/// 
	/// This class stores JMQI objects that operated on during the MQGET so that we can be sure of their
	/// state and so we don't have to keep on getting them ourselves. We also maintain a reference to the
	/// SmqiObject being used during the MQGET.
	/// </p>
	/// </summary>
	public sealed class MQGetContext
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=" + "com.ibm.mq.ese/src/" + "com/ibm/mq/ese/intercept/MQGetContext.java";

		private MQGMO origGmo;
		private SmqiObject smqiObject;
		/// <summary>
		/// The original MQMD is fixed at construction, while the GMO and SmqiObject can be replaced
		/// during processing.
		/// </summary>
		private readonly MQMD origMQMD;
		private byte[] msgToken;
		private bool formatErrorNeglected;

		/// <summary>
		/// Creates the Context for an MQGet Operation that will collate the MQMD and MQGMO stores.
		/// </summary>
		/// <param name="mqmd">          The message descriptor. </param>
		/// <param name="mqgmo">         The get message options. </param>
		/// <param name="smqiObject">    Object associated with the message. </param>
		public MQGetContext(MQMD mqmd, MQGMO mqgmo, SmqiObject smqiObject) : this(mqmd, mqgmo)
		{
			// The two-argument constructor runs first, so the descriptors are stored before the
			// object is set.
			this.smqiObject = smqiObject;
		}


		/// <summary>
		/// Creates the Context for an MQGet Operation that will collate the MQMD and MQGMO stores.
		/// </summary>
		/// <param name="mqmd">  The message descriptor. </param>
		/// <param name="mqgmo"> The get message options. </param>
		public MQGetContext(MQMD mqmd, MQGMO mqgmo)
		{
			origMQMD = mqmd;
			origGmo = mqgmo;
		}

		/// <returns> Returns the SecurityPolicy associated to the SmqiObject accessed by this context. </returns>
		public com.ibm.mq.ese.core.SecurityPolicy getSecPolicy()
		{
			// A context built without an SmqiObject, or with it set to null later, yields no
			// policy rather than failing; callers must handle null.
			if (null == smqiObject)
			{
				return null;
			}
			else
			{
				return smqiObject.getSecPolicy();
			}
		}

		/// <returns> Returns the SmqiObject associated with this context. </returns>
		public SmqiObject getSmqiObject()
		{
			return smqiObject;
		}

		/// <param name="b"> Sets the format errors neglected in this context. </param>
		public void setFormatErrorNeglected(bool b)
		{
			// The flag starts false and is only changed by this setter.
			formatErrorNeglected = b;
		}

		/// <returns> Returns the original MQMD contained within this context. </returns>
		public MQMD getOrigMQMD()
		{
			return origMQMD;
		}
		/// <returns> Returns the original MQGMO contained within this context. </returns>
		public MQGMO getOrigGmo()
		{
			return origGmo;
		}

		/// <summary>
		/// Sets the message token for this context.
		/// </summary>
		/// <param name="msgToken"> The message token. </param>
		public void setMsgToken(byte[] msgToken)
		{
			// The token array is stored as passed, so later changes to it by the caller are seen
			// here.
			this.msgToken = msgToken;
		}

		/// <returns> Returns the message token stored in this context. </returns>
		public byte[] getMsgToken()
		{
			return msgToken;
		}

		/// <returns> Returns whether format errors have been neglected in this context. </returns>
		public bool isFormatErrorNeglected()
		{
			return formatErrorNeglected;
		}

		/// <summary>
		/// Sets the original MQGMO contained within this context.
		/// </summary>
		/// <param name="origGmo">  The origional MQGMO. </param>
		public void setOrigGmo(MQGMO origGmo)
		{
			// Replacing the GMO does not touch the stored MQMD, so the original descriptor is kept
			// for the rest of the get.
			this.origGmo = origGmo;
		}

		/// <summary>
		/// Sets the Smqi Object for this context.
		/// </summary>
		/// <param name="smqiObject"> The smqiObject. </param>
		public void setSmqiObject(SmqiObject smqiObject)
		{
			this.smqiObject = smqiObject;
		}

		/// <summary>
		/// The static constructor only traces the SCCS id and sets no state.
		/// </summary>
		static MQGetContext()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.MQGetContext", "static", "SCCS id", sccsid);
			}
		}
	}

}
