using System;
using com.ibm.mq.jms.services;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using ikvm.extensions;
namespace com.ibm.mq.jms.admin
{
	using System.Runtime.CompilerServices;
	/// <summary>
	/// class <b>APCNLIST</b> represents admin properties for CONNECTION NAME LIST .<br>
	/// 
	/// Supported long name is <b>CONNECTIONNAMELIST</b><br>
	/// 
	/// Supported short name is <b>CNLIST</b><br>
	/// 
	/// Supported admin object is <b>connection factory</b><br>
	/// 
	/// Supported value is combination of host names and ports. <tt>host(port)</tt>
	/// 
	/// <p>
	/// Combination of host names and ports which share identical host port definition.
	/// 
	/// For more information refer
	/// 
	/// Client connection reference - Configuring connections using Connection Name List.
	/// </summary>
	public class APCNLIST : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCNLIST.java";

		/// <summary>
		/// LONGNAME is the key written back to the map; SHORTNAME is the key read from it.
		/// </summary>
		public const string LONGNAME = "CONNECTIONNAMELIST";
		public const string SHORTNAME = "CNLIST";

		/// <summary>
		/// Construct instance of <b>APCNLIST</b> .
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APCNLIST() : base()
		{
		}

		/// <summary>
		/// For WebSphere data model <br>
		/// 
		/// Configures Connection Name List for supplied MQConnectionFactory object as defined by Map property.<br>
		/// 
		/// 
		/// </summary>
		/// <param name="obj">
		/// MQConnectionFactory object. </param>
		/// <param name="props">
		/// Hashtable of object property</param>
		/// <exception cref="BAOException">
		///              Generates BAOException exception</exception>
		/// <exception cref="javax.jms.JMSException">
		///              Generates javax.jms.JMSException exception</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			// Every trace call is guarded by Trace.isOn so that building argument arrays costs
			// nothing when tracing is off.
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props}
				);
			try
			{
				// The map is read by the short name, while setPropertyFromObject writes by the
				// long name; both keys must stay accepted by getProperty for a round trip to work.
				string strVal = (string) getProperty(SHORTNAME, props);

				// A missing CNLIST entry leaves the factory unchanged, so an object of any type
				// passes silently when the property is absent; the type is checked only once a
				// value exists.
				if (strVal != null)
				{
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setConnectionNameList(strVal);
						}
						catch (javax.jms.JMSException jmse)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", jmse, 1);

							// A failure from the factory is reported as a BAOException with code
							// 4, carrying the short name and the rejected value; the original
							// JMSException is traced but not chained.
							BAOException e = new BAOException(4, SHORTNAME, strVal);

							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", e, 2);

							throw e;
						}
					}
					else
					{
						// The actual runtime class is appended so the JMSADM1016 message names the
						// rejected type.
						string stringLogParameter = "object supplied as an unexpected type " + obj.getClass();
						string mqJMSInternalErrorMessageIdentifier = "JMSADM1016";
						string mqJMSInternalErrorMessageText = ConfigEnvironment.getErrorMessage(mqJMSInternalErrorMessageIdentifier, stringLogParameter);
						javax.jms.JMSException mqJMSInternalErrorException = new javax.jms.JMSException(mqJMSInternalErrorMessageText, mqJMSInternalErrorMessageIdentifier);

						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", mqJMSInternalErrorException, 3);

						throw mqJMSInternalErrorException;
					}
				}
			}
			catch (BAOException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", ex, 2);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", ex, 4);

				throw ex;
			}
			catch (javax.jms.JMSException jmsex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", jmsex, 3);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)", jmsex, 5);

				throw jmsex;
			}

			// Exit is traced only on normal return; thrown paths trace "throwing" instead.
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCNLIST", "setObjectFromProperty(Object,Hashtable)");
		}

		/// <summary>
		/// 
		/// For WebSphere data model <p>
		/// 
		/// Gets Connection Name List from supplied MQConnectionFactory object as defined by Map property.<br>
		/// 
		/// 
		/// </summary>
		/// <param name="props">
		/// Hashtable to receive queried Connection Name List in hashtable</param>
		/// <param name="obj">
		/// MQConnectionFactory object</param>
		/// <exception cref="javax.jms.JMSException">
		///              Generates javax.jms.JMSException exception</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCNLIST", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj}
				);

			string connNameList;
			// The type check comes before any read, so a wrong object fails with JMSADM1016 even
			// when it would have held no list.
			if (obj is MQConnectionFactory)
			{
				connNameList = ((MQConnectionFactory)obj).getConnectionNameList();
			}
			else
			{
				string mqJMSInternalErrorMessageIdentifier = "JMSADM1016";
				// Unlike the setter, this message omits the class of the supplied object.
				string mqJMSInternalErrorMessageText = ConfigEnvironment.getErrorMessage(mqJMSInternalErrorMessageIdentifier, "object is an unexpected type");
				javax.jms.JMSException mqJMSInternalErrorException = new javax.jms.JMSException(mqJMSInternalErrorMessageText, mqJMSInternalErrorMessageIdentifier);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCNLIST", "setPropertyFromObject(Hashtable,Object)", mqJMSInternalErrorException);

				throw mqJMSInternalErrorException;
			}

			// A null or empty list is never written, so the map keeps any earlier value under this
			// key rather than being cleared.
			if (connNameList != null && connNameList.Length != 0)
			{
				props.put(LONGNAME, connNameList);
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCNLIST", "setPropertyFromObject(Hashtable,Object)");
		}

		/// <summary>
		/// 
		/// Gets long name of administration property.<br>
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// long name of administration property</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCNLIST", "longName()");

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCNLIST", "longName()", LONGNAME);

			return LONGNAME;
		}

		/// <summary>
		/// Gets short name of administration property.<br>
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// short name of administration property</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCNLIST", "shortName()");

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCNLIST", "shortName()", SHORTNAME);

			return SHORTNAME;
		}

		/// <summary>
		/// The static constructor calls AP.lo before tracing the SCCS id, so the base class setup
		/// runs before this class is first used.
		/// </summary>
		static APCNLIST()
		{
			AP.lo();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APCNLIST", "static", "SCCS id", sccsid);
		}
	}
}
