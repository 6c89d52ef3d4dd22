/*
 * Implements part of the message-property layer of MQMessage: lookups that turn a property name
 * into a value taken from the message descriptor fields or the JMS getters, and a set of checks
 * that each reject a malformed or reserved property name with an MQException. Every check works on
 * the raw name and either returns silently or throws; none of them changes any message state.
 * Several checks share removeExplicitUsrFolder, which first rejects a null or empty name and then
 * drops a leading "usr." prefix, so "usr.JMSFoo" and "JMSFoo" are judged alike. Every method wraps
 * its work in Trace entry/exit calls that run only when Trace.isOn. Every exception is passed
 * through ikvm's Util.mapException before it is thrown.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq
{
	public partial class MQMessage : MQMD, global::java.io.DataInput, global::java.io.DataOutput
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private object getMQMDProperty(string propertyName)
		{
			// The argument array is built only when tracing is on, so the normal path allocates
			// nothing for tracing.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getMQMDProperty(String)", new object[1] { propertyName });
			}
			object result;
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "report"))
			{
				result = global::java.lang.Integer.valueOf(report);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "msgType"))
			{
				result = global::java.lang.Integer.valueOf(messageType);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "expiry"))
			{
				// Unlike the other numeric fields, expiry is boxed as a Long, so callers that cast
				// the result must expect that type.
				result = global::java.lang.Long.valueOf(expiry);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "feedback"))
			{
				result = global::java.lang.Integer.valueOf(feedback);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "encoding"))
			{
				result = global::java.lang.Integer.valueOf(encoding);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "characterSet"))
			{
				result = global::java.lang.Integer.valueOf(characterSet);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "format"))
			{
				result = global::java.lang.Integer.valueOf(format);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "priority"))
			{
				result = global::java.lang.Integer.valueOf(priority);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "persistence"))
			{
				result = global::java.lang.Integer.valueOf(persistence);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "MsgId"))
			{
				result = messageId;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "correlId"))
			{
				result = correlationId;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "ReplyToQ"))
			{
				result = replyToQueueName;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "ReplyToQMgr"))
			{
				result = replyToQueueManagerName;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "UserIdentifier"))
			{
				result = userId;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "accoundingToken"))
			{
				result = accountingToken;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "applicationIdData"))
			{
				result = applicationIdData;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "putApplicationType"))
			{
				result = global::java.lang.Integer.valueOf(putApplicationType);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "putApplName"))
			{
				result = putApplicationName;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "putDate"))
			{
				// putDate and putTime are both derived from the single putDateTime field through
				// getDate and getTime; neither is stored on its own.
				result = getDate(putDateTime);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "putTime"))
			{
				result = getTime(putDateTime);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "applicationOrginData"))
			{
				result = applicationOriginData;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "groupId"))
			{
				result = groupId;
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "MsgSeqNumber"))
			{
				result = global::java.lang.Integer.valueOf(messageSequenceNumber);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "offset"))
			{
				result = global::java.lang.Integer.valueOf(offset);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "messageFlags"))
			{
				result = global::java.lang.Integer.valueOf(messageFlags);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "originalLength"))
			{
				result = global::java.lang.Integer.valueOf(originalLength);
			}
			else
			{
				// BackoutCount is the final accepted name, and it is tested inside the else block.
				// Any name that is still unmatched at this point falls through to the failure.
				if (!global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "BackoutCount"))
				{
					MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "getMQMDProperty(String)", exception);
					}
					throw global::ikvm.runtime.Util.mapException(exception);
				}
				result = global::java.lang.Integer.valueOf(backoutCount);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getMQMDProperty(String)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameReservedJmsNames(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsNames(String)", new object[1] { propertyName });
			}
			string strippedName = removeExplicitUsrFolder(propertyName);
			// startsWith is case-sensitive, so a name such as "jmsFoo" is not caught by this
			// check.
			if (global::java.lang.String.instancehelper_startsWith(strippedName, "JMS") && !ALL_JMS_PROPERTY_NAMES.contains(strippedName))
			{
				MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsNames(String)", exception);
				}
				throw global::ikvm.runtime.Util.mapException(exception);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsNames(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameReservedJmsInternalNames(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsInternalNames(String)", new object[1] { propertyName });
			}
			string strippedName = removeExplicitUsrFolder(propertyName);
			if (global::java.lang.String.instancehelper_startsWith(strippedName, "jms.") && !JMSPropertySynonyms.containsKey(strippedName))
			{
				MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsInternalNames(String)", exception);
				}
				throw global::ikvm.runtime.Util.mapException(exception);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedJmsInternalNames(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameReservedSqlNames(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedSqlNames(String)", new object[1] { propertyName });
			}
			global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(propertyName, ".");
			while (stringTokenizer.hasMoreTokens())
			{
				string token = stringTokenizer.nextToken();
				if (RESERVED_SQL_PROPERTY_NAMES.contains(global::java.lang.String.instancehelper_toUpperCase(token)))
				{
					MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedSqlNames(String)", exception);
					}
					throw global::ikvm.runtime.Util.mapException(exception);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedSqlNames(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameReservedHierarchyNames(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedHierarchyNames(String)", new object[1] { propertyName });
			}
			if (!ALLOWED_HIERARCHY_PROPERTY_NAMES.contains(propertyName))
			{
				global::java.util.Iterator iterator = RESERVED_HIERARCHY_PROPERTY_NAME_PREFIXES.iterator();
				while (iterator.hasNext())
				{
					string reservedPrefix = (string)iterator.next();
					// The "Root.MQMD." exemption is tested inside the loop, so a name under that
					// path passes even when it also matches a reserved prefix.
					if (global::java.lang.String.instancehelper_startsWith(propertyName, reservedPrefix) && !global::java.lang.String.instancehelper_startsWith(propertyName, "Root.MQMD."))
					{
						MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedHierarchyNames(String)", exception);
						}
						throw global::ikvm.runtime.Util.mapException(exception);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameReservedHierarchyNames(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameJavaIdentifiers(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameJavaIdentifiers(String)", new object[1] { propertyName });
			}
			// StringTokenizer drops empty segments, so a name such as "a..b" reaches this loop as
			// "a" and "b". Such names are caught by validatePropertyNameSeperators instead.
			global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(propertyName, ".");
			while (stringTokenizer.hasMoreTokens())
			{
				string token = stringTokenizer.nextToken();
				// Tokens from StringTokenizer are never empty, so charAt(0) always has a character
				// to read.
				if (!global::java.lang.Character.isJavaIdentifierStart(global::java.lang.String.instancehelper_charAt(token, 0)))
				{
					MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						// The trailing 1 and 2 in the two throwing traces tell a bad first
						// character apart from a bad later character.
						Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameJavaIdentifiers(String)", exception, 1);
					}
					throw global::ikvm.runtime.Util.mapException(exception);
				}
				for (int i = 1; i < global::java.lang.String.instancehelper_length(token); i++)
				{
					if (!global::java.lang.Character.isJavaIdentifierPart(global::java.lang.String.instancehelper_charAt(token, i)))
					{
						MQException exception2 = new MQException(MQException.MQCC_FAILED, 2442, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameJavaIdentifiers(String)", exception2, 2);
						}
						throw global::ikvm.runtime.Util.mapException(exception2);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameJavaIdentifiers(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameForNestedGroupsInReservedFolders(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameForNestedGroupsInReservedFolders(String)", new object[1] { propertyName });
			}
			string propertyFolder = getPropertyFolder(propertyName);
			global::java.util.Iterator iterator = RESTRICTED_HIERARCHY_FOLDER_NAMES.iterator();
			while (iterator.hasNext())
			{
				string restrictedFolder = (string)iterator.next();
				if (global::java.lang.String.instancehelper_startsWith(propertyFolder, restrictedFolder))
				{
					global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(propertyName, ".");
					// The group count is the number of segments minus one. "f.x" gives 2 tokens
					// and 1 group, which passes. "f.g.x" gives 3 tokens and 2 groups, which fails
					// with 2442.
					int numberOfNestedGroups = stringTokenizer.countTokens() - 1;
					if (numberOfNestedGroups > 1)
					{
						MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameForNestedGroupsInReservedFolders(String)", exception);
						}
						throw global::ikvm.runtime.Util.mapException(exception);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameForNestedGroupsInReservedFolders(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameSeperators(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameSeperators(String)", new object[1] { propertyName });
			}
			if (global::java.lang.String.instancehelper_indexOf(propertyName, "..") >= 0 || global::java.lang.String.instancehelper_startsWith(propertyName, ".") || global::java.lang.String.instancehelper_endsWith(propertyName, "."))
			{
				MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameSeperators(String)", exception);
				}
				throw global::ikvm.runtime.Util.mapException(exception);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameSeperators(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private void validatePropertyNameMixedContent(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyNameMixedContent(String)", new object[1] { propertyName });
			}
			global::java.util.Iterator iterator = properties.keySet().iterator();
			while (iterator.hasNext())
			{
				string existingName = (string)iterator.next();
				// A key equal to the new name, ignoring case, is skipped. Re-setting an existing
				// property is therefore not treated as a conflict.
				if (!global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, existingName))
				{
					string childPrefix = new global::java.lang.StringBuilder().append(propertyName).append(".").toString();
					// For a name with no dot, lastIndexOf returns -1, so there is no parent name
					// and parentName is null.
					string parentName = global::java.lang.String.instancehelper_lastIndexOf(propertyName, ".") < 0 ? null : global::java.lang.String.instancehelper_substring(propertyName, 0, global::java.lang.String.instancehelper_lastIndexOf(propertyName, "."));
					// For example, with "a.b" stored, setting "a" fails because "a.b" starts with
					// "a.". With "a" stored, setting "a.b" fails because its parent is "a". Both
					// comparisons are case-sensitive, and only the immediate parent is compared,
					// so "a.b.c" is not tested against a stored "a".
					if (global::java.lang.String.instancehelper_startsWith(existingName, childPrefix) || global::java.lang.String.instancehelper_equals(existingName, parentName))
					{
						MQException exception = new MQException(MQException.MQCC_FAILED, 2498, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyNameMixedContent(String)", exception);
						}
						throw global::ikvm.runtime.Util.mapException(exception);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyNameMixedContent(String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private string removeExplicitUsrFolder(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "removeExplicitUsrFolder(String)", new object[1] { propertyName });
			}
			if (propertyName == null || global::java.lang.String.instancehelper_length(propertyName) <= 0)
			{
				MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "removeExplicitUsrFolder(String)", exception);
				}
				throw global::ikvm.runtime.Util.mapException(exception);
			}
			string result;
			if (global::java.lang.String.instancehelper_startsWith(propertyName, "usr."))
			{
				// The offset is 3 + 1 = 4, so "usr.color" yields "color". A bare "usr." yields an
				// empty string, which this method does not reject.
				result = global::java.lang.String.instancehelper_substring(propertyName, global::java.lang.String.instancehelper_length("usr") + global::java.lang.String.instancehelper_length("."));
			}
			else
			{
				// The prefix test is case-sensitive, so a name such as "USR.color" is returned
				// unchanged.
				result = propertyName;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "removeExplicitUsrFolder(String)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		private object getJmsProperty(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJmsProperty(String)", new object[1] { propertyName });
			}
			object result = null;
			// Membership is decided by the set's own contains, while the branches below compare
			// names ignoring case. A name that is in the set but matches none of the branches
			// leaves result as null, and null is returned.
			if (ALL_JMS_PROPERTY_NAMES.contains(propertyName))
			{
				if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSXAppID"))
				{
					result = getJMSXAppID();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSXDeliveryCount"))
				{
					result = getJMSXDeliveryCount();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSXUserID"))
				{
					result = getJMSXUserID();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSCorrelationID"))
				{
					result = getJMSCorrelationID();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSDeliveryMode"))
				{
					result = getJMSDeliveryMode();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSDestination"))
				{
					result = getJMSDestination();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSExpiration"))
				{
					result = getJMSExpiration();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSMessageID"))
				{
					result = getJMSMessageID();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSPriority"))
				{
					result = getJMSPriority();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSReplyTo"))
				{
					result = getJMSReplyTo();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSTimestamp"))
				{
					result = getJMSTimestamp();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSType"))
				{
					result = getJMSType();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSXGroupID"))
				{
					result = getJMSXGroupID();
				}
				else if (global::java.lang.String.instancehelper_equalsIgnoreCase(propertyName, "JMSXGroupSeq"))
				{
					result = getJMSXGroupSeq();
				}
			}
			else
			{
				MQException exception = new MQException(MQException.MQCC_FAILED, 2442, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getJmsProperty(String)", exception);
				}
				throw global::ikvm.runtime.Util.mapException(exception);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJmsProperty(String)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void setBooleanProperty(string name, MQPropertyDescriptor descriptor, bool value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "setBooleanProperty(String,MQPropertyDescriptor,boolean)", new object[3]
				{
					name,
					descriptor,
					global::java.lang.Boolean.valueOf(value)
				});
			}
			setProperty(name, descriptor, global::java.lang.Boolean.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "setBooleanProperty(String,MQPropertyDescriptor,boolean)");
			}
		}
	}
}
