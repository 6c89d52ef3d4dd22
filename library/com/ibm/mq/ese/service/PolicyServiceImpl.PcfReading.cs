using System;

namespace com.ibm.mq.ese.service
{
	/// <summary>
	/// Reading the policy queue's messages, which are in PCF form (got with big-endian integers,
	/// encoding 273, and UTF-8 strings, CCSID 1208): a header (MQCFH) followed by integer
	/// (MQCFIN), string (MQCFST) and string-list (MQCFSL) parameters, named by the MQESE_*_PARM
	/// numbers. The index message holds its version, the error queue's name and one mapping string
	/// per protected queue (the policy name, then the correlation id of its policy message as hex,
	/// MQESE_POLINDEX_MAPSTR_LENGTH characters in all); a policy message holds the policy's
	/// fields. A message that cannot be read sets completion code 2 and reason 3008.
	/// </summary>
	public partial class PolicyServiceImpl
	{
		private const int MQCFT_INTEGER = 3;
		private const int MQCFT_STRING = 4;
		private const int MQCFT_STRING_LIST = 6;
		private const int MQCFH_LENGTH = 36;

		/// <summary>One parameter of a PCF message: its number and its integer or string values.</summary>
		private sealed class PcfParameter
		{
			internal int parameter;
			internal int intValue;
			internal string[] strings;
		}

		private static int readInt(byte[] data, int offset)
		{
			if (offset + 4 > data.Length)
			{
				throw new FormatException("PCF data ends at " + offset);
			}
			return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
		}

		private static string readString(byte[] data, int offset, int length)
		{
			if (length < 0 || offset + length > data.Length)
			{
				throw new FormatException("PCF string ends beyond the data at " + offset);
			}
			return System.Text.Encoding.UTF8.GetString(data, offset, length).TrimEnd(' ', '\0');
		}

		/// <summary>The parameters of the PCF message, in order.</summary>
		private static System.Collections.Generic.List<PcfParameter> readPcf(java.nio.ByteBuffer buffer)
		{
			byte[] data = new byte[buffer.remaining()];
			buffer.get(data);
			int count = readInt(data, 32);
			int offset = readInt(data, 4);
			if (offset < MQCFH_LENGTH)
			{
				offset = MQCFH_LENGTH;
			}
			System.Collections.Generic.List<PcfParameter> parameters = new System.Collections.Generic.List<PcfParameter>();
			for (int i = 0; i < count; i++)
			{
				int type = readInt(data, offset);
				int length = readInt(data, offset + 4);
				if (length < 12)
				{
					throw new FormatException("PCF parameter length " + length);
				}
				PcfParameter parameter = new PcfParameter();
				parameter.parameter = readInt(data, offset + 8);
				switch (type)
				{
					case MQCFT_INTEGER:
						parameter.intValue = readInt(data, offset + 12);
						break;
					case MQCFT_STRING:
						parameter.strings = new string[] { readString(data, offset + 20, readInt(data, offset + 16)) };
						break;
					case MQCFT_STRING_LIST:
					{
						int strings = readInt(data, offset + 16);
						int stringLength = readInt(data, offset + 20);
						parameter.strings = new string[strings];
						for (int s = 0; s < strings; s++)
						{
							parameter.strings[s] = readString(data, offset + 24 + s * stringLength, stringLength);
						}
						break;
					}
				}
				parameters.Add(parameter);
				offset += length;
			}
			return parameters;
		}

		private static void addStrings(java.util.List list, PcfParameter parameter)
		{
			if (parameter.strings == null)
			{
				return;
			}
			foreach (string s in parameter.strings)
			{
				list.add(s);
			}
		}

		private IndexMessage indexFromPcf(java.nio.ByteBuffer data, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			IndexMessage index = new IndexMessage(null);
			try
			{
				foreach (PcfParameter parameter in readPcf(data))
				{
					switch (parameter.parameter)
					{
						case MQESE_POLINDEX_VERSION_PARM:
							index.version = parameter.intValue;
							break;
						case MQESE_ERROR_Q_NAME_PARM:
							index.errorQName = (parameter.strings == null || parameter.strings.Length == 0) ? null : parameter.strings[0];
							break;
						case MQESE_POLINDEX_QPOL_MAP_PARM:
							if (parameter.strings != null)
							{
								foreach (string entry in parameter.strings)
								{
									// The name fills the first half of the entry, the hex correlation id the second.
									int half = MQESE_POLINDEX_MAPSTR_LENGTH / 2;
									string padded = entry.PadRight(MQESE_POLINDEX_MAPSTR_LENGTH);
									PolicyMapping mapping = new PolicyMapping(null);
									mapping.policyName = padded.Substring(0, half).Trim();
									mapping.correlId = padded.Substring(half, half).Trim();
									index.mapping.add(mapping);
								}
							}
							break;
					}
				}
			}
			catch (FormatException)
			{
				cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
				rc.x = 3008;
				return index;
			}
			validateIndex(index, cc, rc);
			return index;
		}

		public virtual com.ibm.mq.ese.core.SecurityPolicy policyFromPcf(java.nio.ByteBuffer data, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc, com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			com.ibm.mq.ese.core.SecurityPolicy policy = new com.ibm.mq.ese.core.SecurityPolicy();
			java.util.List signers = new java.util.LinkedList();
			java.util.List recipients = new java.util.LinkedList();
			try
			{
				foreach (PcfParameter parameter in readPcf(data))
				{
					switch (parameter.parameter)
					{
						case MQESE_POLICY_VERSION_PARM:
							policy.setVersion(parameter.intValue);
							break;
						case MQESE_POLICY_NAME_PARM:
							policy.setName((parameter.strings == null || parameter.strings.Length == 0) ? "" : parameter.strings[0]);
							break;
						case MQESE_POLICY_SIGN_ALG_PARM:
							policy.setSignAlg(signAlgToString(parameter.intValue));
							break;
						case MQESE_POLICY_ENC_ALG_PARM:
							policy.setEncAlg(encAlgToString(parameter.intValue));
							break;
						case MQESE_POLICY_AUDIT_PARM:
							policy.setAudit(parameter.intValue);
							break;
						case MQESE_POLICY_TOLERATE_FLAG_PARM:
							policy.setTolerateFlag(parameter.intValue);
							break;
						case MQESE_POLICY_SIGNERDN_PARM:
							addStrings(signers, parameter);
							break;
						case MQESE_POLICY_RECIPIENTDN_PARM:
							addStrings(recipients, parameter);
							break;
					}
				}
			}
			catch (FormatException)
			{
				cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
				rc.x = 3008;
				return policy;
			}
			policy.setSignerDNs(signers);
			policy.setRecipientDNs(recipients);
			validatePolicy(policy, cc, rc);
			return policy;
		}
	}
}
