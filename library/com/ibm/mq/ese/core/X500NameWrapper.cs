/*
 * Turns an X.500 subject name string into a canonical form and parses it into a principal. The
 * constructor runs the steps in order. First normalizeNames scans the text once, rewriting each
 * attribute type to its preferred upper-case alias from the table built by init. Then
 * replaceAttributeNames rewrites MAIL= and PC= to longer keywords, and the result is parsed into
 * an X500Principal. The static constructor fills the alias table before any instance or
 * normalizeNames call can use it. Equality goes through the parsed principals, while toString
 * returns the rewritten string.
 */
using System;
using com.ibm.mq.ese.nls;
using com.ibm.msg.client.commonservices.trace;


namespace com.ibm.mq.ese.core
{
	using AmsErrorMessages = com.ibm.mq.ese.nls.AmsErrorMessages;

	/// <summary>
	/// Holds an X.500 subject name in a normalised form.
	/// </summary>
	public class X500NameWrapper : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/X500NameWrapper.java";

		/// <summary>
		/// Parsed form of x500NameString, used by isEqual.
		/// </summary>
		private global::javax.security.auth.x500.X500Principal x500Name;

		/// <summary>
		/// Each row lists the aliases of one attribute type, and its first entry is the preferred
		/// alias. It stays null until init runs from the static constructor.
		/// </summary>
		private static string[][] attributesNames = null;

		/// <summary>
		/// Name after both rewriting steps, as given to the principal parser.
		/// </summary>
		private string x500NameString;

		/// <summary>
		/// Pairs of search text and replacement, applied in row order after normalisation.
		/// </summary>
		private static string[][] attributeReplacementNames = new string[][] {new string[] {"MAIL=", "EMAILADDRESS="}, new string[] {"PC=", "POSTALCODE="}};

		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Example: "cn=Alice; o=Org". At the first '=' the type "cn" becomes "CN=". At ';' the
		/// value "Alice" is copied and ',' is written. At the next '=' the trimmed " o" becomes
		/// "O=". The tail "Org" is appended, giving "CN=Alice,O=Org".
		/// </summary>
		public static string normalizeNames(string name)
		{
			global::java.lang.StringBuffer normalizedName = new global::java.lang.StringBuffer();
			int nameCounter = 0;
			int escapeCharCounter = 0;
			// Set by a backslash so that only the following character is treated as escaped.
			int pendingEscape = 0;

			bool foundNameStart = false;


			int lastBreakPoint = 0;


			int i = 0;
			while (i < global::java.lang.String.instancehelper_length(name))
			{
				char nameChar = global::java.lang.String.instancehelper_charAt(name, i);
				if (nameChar == '"')
				{
					if (escapeCharCounter == 0)
					{
						// Toggles quoted state unless the quote is escaped. While quoted,
						// separators stay part of the value.
						nameCounter = nameCounter != 0 ? 0 : 1;
					}
				}
				else if (nameChar == '+' || nameChar == ',' || nameChar == ';' || nameChar == '=' || nameChar == '\\')
				{
					switch (nameChar)
					{
						case '=':
							// Only the first '=' of each attribute ends its type. Later '='
							// characters are kept as part of the value.
							if (!foundNameStart)
							{
								string attributeName = global::java.lang.String.instancehelper_substring(name, lastBreakPoint, i);
								string preferredName = getPreferredName(global::java.lang.String.instancehelper_trim(attributeName));
								normalizedName.append(preferredName);
								normalizedName.append('=');
								foundNameStart = true;
								lastBreakPoint = i + 1;
							}
							break;
						case '+':
						case ',':
						case ';':
							// Separators count only outside quotes and when not escaped. Values
							// are copied untrimmed.
							if (nameCounter == 0 && escapeCharCounter == 0)
							{
								string attributeName = global::java.lang.String.instancehelper_substring(name, lastBreakPoint, i);
								normalizedName.append(attributeName);
								// '+' is kept so multi-valued entries stay joined, and ';' is
								// written as ','.
								normalizedName.append(global::java.lang.String.instancehelper_charAt(name, i) == '+' ? '+' : ',');
								foundNameStart = false;
								lastBreakPoint = i + 1;
							}
							break;
						case '\\':
							// A backslash that is itself escaped does not start a new escape, so
							// "\\\\" leaves the character after it unescaped.
							if (escapeCharCounter == 0)
							{
								pendingEscape = 1;
							}
							break;
					}
				}
				// Moving pendingEscape into escapeCharCounter at the end of each pass makes an
				// escape apply to exactly one following character.
				escapeCharCounter = pendingEscape;
				pendingEscape = 0;
				i++;
			}
			// Text after the last break point is appended as it stands, so a name with no '=' or
			// separator comes back unchanged.
			normalizedName.append(global::java.lang.String.instancehelper_substring(name, lastBreakPoint));
			return normalizedName.ToString();
		}

		/// <summary>
		/// Example: "MAIL=a@b" becomes "EMAILADDRESS=a@b". The search is case-sensitive and
		/// restarts from the start after each replacement. This loop ends because neither
		/// replacement contains its own search text.
		/// </summary>
		private string replaceAttributeNames(string name)
		{
			string newName = name;

			for (int objectIndex = 0; objectIndex < attributeReplacementNames.Length; objectIndex++)
			{
				int nameIndex = global::java.lang.String.instancehelper_indexOf(newName, attributeReplacementNames[objectIndex][0]);

				global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer(newName);

				while (nameIndex != -1)
				{
					buffer.replace(nameIndex, nameIndex + global::java.lang.String.instancehelper_length(attributeReplacementNames[objectIndex][0]), attributeReplacementNames[objectIndex][1]);
					nameIndex = global::java.lang.String.instancehelper_indexOf(buffer.ToString(), attributeReplacementNames[objectIndex][0]);
				}
				newName = buffer.ToString();
			}
			return newName;
		}

		/// <summary>
		/// Matching ignores case against every alias in each row, so "OID.2.5.4.3" and "commonName"
		/// both give "CN". Null, empty or unknown names are returned as passed.
		/// </summary>
		private static string getPreferredName(string name)
		{
			if (name != null && global::java.lang.String.instancehelper_length(name) != 0)
			{
				for (int objectIndex = 0; objectIndex < attributesNames.Length; objectIndex++)
				{
					for (int equivalentIndex = 0; equivalentIndex < attributesNames[objectIndex].Length; equivalentIndex++)
					{
						if (global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_toUpperCase(name), global::java.lang.String.instancehelper_toUpperCase(attributesNames[objectIndex][equivalentIndex])))
						{
							return global::java.lang.String.instancehelper_toUpperCase(attributesNames[objectIndex][0]);
						}

					}
				}
			}
			return name;
		}

		private static void init()
		{
			// Nine rows, one per attribute type. Each row ends with the dotted OID form of that
			// type.
			attributesNames = new string[9][];

			int ii = 0;
			int jj = 0;

			attributesNames[ii] = new string[3];
			attributesNames[ii][jj++] = "c";
			attributesNames[ii][jj++] = "countryName";
			attributesNames[ii][jj++] = "OID.2.5.4.6";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[3];
			attributesNames[ii][jj++] = "l";
			attributesNames[ii][jj++] = "localityName";
			attributesNames[ii][jj++] = "OID.2.5.4.7";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[3];
			attributesNames[ii][jj++] = "pc";
			attributesNames[ii][jj++] = "postalCode";
			attributesNames[ii][jj++] = "OID.2.5.4.17";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[4];
			attributesNames[ii][jj++] = "st";
			attributesNames[ii][jj++] = "s";
			attributesNames[ii][jj++] = "StateOrProvince";
			attributesNames[ii][jj++] = "OID.2.5.4.8";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[4];
			attributesNames[ii][jj++] = "street";
			attributesNames[ii][jj++] = "str";
			attributesNames[ii][jj++] = "streetAddress";
			attributesNames[ii][jj++] = "OID.2.5.4.9";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[4];
			attributesNames[ii][jj++] = "o";
			attributesNames[ii][jj++] = "organizationname";
			attributesNames[ii][jj++] = "organisationname";
			attributesNames[ii][jj++] = "OID.2.5.4.10";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[4];
			attributesNames[ii][jj++] = "ou";
			attributesNames[ii][jj++] = "organizationalUnitName";
			attributesNames[ii][jj++] = "organisationalUnitName";
			attributesNames[ii][jj++] = "OID.2.5.4.11";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[3];
			attributesNames[ii][jj++] = "cn";
			attributesNames[ii][jj++] = "commonName";
			attributesNames[ii][jj++] = "OID.2.5.4.3";
			ii++;
			jj = 0;

			attributesNames[ii] = new string[4];
			attributesNames[ii][jj++] = "mail";
			attributesNames[ii][jj++] = "emailAddress";
			attributesNames[ii][jj++] = "email";
			attributesNames[ii][jj++] = "OID.1.2.840.113549.1.9.1";
		}

		/// <exception cref="AMBIException"> if the subject name cannot be parsed </exception>
		public X500NameWrapper(string subjectName)
		{
			x500Name = null;
			x500NameString = null;
			try
			{
				x500NameString = normalizeNames(subjectName);
				x500NameString = replaceAttributeNames(x500NameString);
				x500Name = new global::javax.security.auth.x500.X500Principal(x500NameString);
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				global::java.lang.Exception ex3 = ex2;
				global::java.lang.Exception innerException = ex3;

				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("AMS_INSERT_SUBJECT_NAME", subjectName);
				AMBIException.EnsureLoaded();
				AMBIException ex4 = new AMBIException(AmsErrorMessages.INCOMPATIBLE_SUBJECT_NAME_FORMAT, hashMap, innerException);

				throw ex4;
			}
		}

		/// <returns> Returns the normalised name. </returns>
		public override string toString()
		{
			// Returns the rewritten string, not the principal's own formatting.
			return x500NameString;
		}

		public virtual bool isEqual(X500NameWrapper name)
		{
			// Compares the parsed principals, so two names can be equal even when their normalised
			// strings differ.
			return x500Name.equals(name.x500Name);
		}

		static X500NameWrapper()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.core.X500NameWrapper", "static", "SCCS id", sccsid);
			}
			// Must run before any call that reaches getPreferredName, because that method reads
			// attributesNames without checking it.
			init();
		}
	}

}
