/*
 * Reads a folder string of nested tags element by element and checks that opening and closing tags
 * match. The caller first calls setFolder, then loops: while hasNext is true, getNextElement
 * returns an element name and getElementValue returns its text. Every step works on the shared
 * cursor fields startTag, endTag and isEndTag, which nextTag updates. Any structural mismatch ends
 * in throwBadRFH2Exception, which throws a JMSException.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.nls;

using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// @(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQRFH2FolderParser.java
	/// </summary>
    internal sealed class WMQRFH2FolderParser : java.lang.Object
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-L82, 5724-L26         "
			 + "(c) Copyright IBM Corp. 2008 All Rights Reserved. "
			 + "US Government Users Restricted Rights - Use, duplication or "
			 + "disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQRFH2FolderParser.java";
		
		private String folder;
		private String folderName;
		/// <summary>
		/// True when the current tag starts with "&lt;/", as found by the most recent nextTag call.
		/// </summary>
		private Boolean isEndTag;
		/// <summary>
		/// Indexes of the '&lt;' and '&gt;' of the current tag. These are overwritten by every
		/// nextTag call, so the position fields below keep copies of them.
		/// </summary>
		private int startTag;
		private int endTag;
		private int startFolderNameStartPosition;
		private int startFolderNameEndPosition;
		private int startAttrNameStartPosition;
		private int startAttrNameEndPosition;
		private int endFolderNameStartPosition;
		private int endFolderNameEndPosition;
		private int endAttrNameStartPosition;
		private int endAttrNameEndPosition;

		public WMQRFH2FolderParser()
		{
		}

		public void setFolder(String folder, String expectedFolderName)
		{
			// A null folder is reported through an FFST record holding the expected name.
			// Execution then continues into the assignment below.
			if(folder == null)
			{
				// NLS message unexpectedly null.  The missing folder was expected to be %expectedFolderName%
				java.util.HashMap data = new java.util.HashMap();
				data.put("expectedFolderName", expectedFolderName);
				Trace.ffst(this, "setFolder(String, String)", "XN00R001", data, typeof(JMSException));
			}
			
			this.folder = folder;
			// The first tag must open the folder. A leading closing tag means the folder is
			// malformed.
			this.isEndTag = nextTag(0);
			if(isEndTag)
				throwBadRFH2Exception();
			else
			{
				this.startFolderNameStartPosition = startTag;
				this.startFolderNameEndPosition = endTag;
			}
			
			// For "<mcd><Msd>jms_text</Msd></mcd>", startTag is 0 and endTag is 4. getTagName then
			// returns Substring(1,3), which is "mcd".
			folderName = getTagName(startFolderNameStartPosition, startFolderNameEndPosition);
			if(!expectedFolderName.Equals(folderName))
			{
				if(Trace.isOn)
					Trace.data(this, "throwBadRFH2Exception()", "Unexpected folder name " + folderName + ", expected = ", expectedFolderName);
				throwBadRFH2Exception();
			}
			
			// Moves the cursor to the first inner tag. For an empty folder, this is the folder's
			// own closing tag.
			this.isEndTag = nextTag(startFolderNameEndPosition);
			
		}

		public bool hasNext()
		{
			if(!isEndTag)
				return true;
			
			// A closing tag at this point must close the folder itself, so its name is checked
			// against folderName.
			endFolderNameStartPosition = startTag;
			endFolderNameEndPosition = endTag;
			
			string endFolderName = getEndTagName(endFolderNameStartPosition, endFolderNameEndPosition);
			
			if(!folderName.Equals(endFolderName))
			{
				if(Trace.isOn)
					Trace.data(this, "throwBadRFH2Exception()", "Unexpected end folder name " + endFolderName + ", expected = ", folderName);
				throwBadRFH2Exception();
			}
			return false;
		}

		public String getNextElement()
		{
			startAttrNameStartPosition = startTag;
			startAttrNameEndPosition = endTag;
			// Every element must be a matched pair with no nested tags. The tag after the opening
			// tag must therefore be a closing tag.
			this.isEndTag = nextTag(startAttrNameEndPosition);
			if(isEndTag)
			{
				endAttrNameStartPosition = startTag;
				endAttrNameEndPosition = endTag;
			}
			else
				throwBadRFH2Exception();
			
			String attrName = getTagName(startAttrNameStartPosition, startAttrNameEndPosition);
			// For "</Msd>" at index 18 with '>' at 23, getEndTagName skips "</" and returns
			// Substring(20,3), which is "Msd".
			String endAttrName = getEndTagName(endAttrNameStartPosition, endAttrNameEndPosition);
			if(!attrName.Equals(endAttrName))
				throwBadRFH2Exception();
			
			// Advances to the tag after the element, so hasNext can test it.
			this.isEndTag = nextTag(endAttrNameEndPosition);
			
			if(Trace.isOn)
				Trace.data(this, "getNextElement()", "Element = ", attrName);
			return attrName;
		}

		public String getElementValue()
		{
			// Returns the text between the opening tag's '>' and the closing tag's '<', such as
			// Substring(10,8) = "jms_text" in the example above. It depends on positions that
			// getNextElement recorded, so call it after getNextElement and before the next call to
			// it.
			String attrValue = getValueName(startAttrNameEndPosition, endAttrNameStartPosition);
			this.isEndTag = nextTag(endAttrNameEndPosition);
			if(Trace.isOn)
				Trace.data(this, "getElementValue()", "Value = ", attrValue);
			return attrValue;
		}

		// Start looking for the next tag or end tag in the string, starting at fromIndex
		private bool nextTag(int fromIndex)
		{
			startTag = folder.IndexOf('<', fromIndex);
			if(startTag < 0)
				throwBadRFH2Exception();
			endTag = folder.IndexOf('>', startTag);
			if(endTag < 0)
				throwBadRFH2Exception();
			
			// This index always exists, because a '>' was found at or after startTag.
			return folder[startTag + 1] == '/';
		}

		// The formatting of the folder is not as expected.  Trace out the folder and any other pertinent data and throw a NLS exception 
		private void throwBadRFH2Exception()
		{
			if(Trace.isOn)
				Trace.data(this, "throwBadRFH2Exception()", "Folder = ", folder);
			
			// Built from the message key JMSCMQ1050 with no inserts.
			JMSException badRFH2Exception = (JMSException) NLSServices.createException("JMSCMQ1050", null);
			throw badRFH2Exception;
		}

		private String getTagName(int startTag, int endTag)
		{
			int firstSpace = folder.IndexOf(' ', startTag);
			// Stops the name at the first space, so "<Msd dt='x'>" gives "Msd". The search for a
			// space is not limited to the tag, so Math.Min keeps the name inside the tag's '>'.
			int actualEndTag = (firstSpace >= 0) ? Math.Min(endTag, firstSpace) : endTag;
			int tagLength = actualEndTag - startTag;
			return folder.Substring((startTag + 1), (tagLength - 1));
		}

		private String getEndTagName(int startTag, int endTag)
		{
			int firstSpace = folder.IndexOf(' ', startTag);
			int actualEndTag = (firstSpace >= 0) ? Math.Min(endTag, firstSpace) : endTag;
			int tagLength = actualEndTag - startTag;
			return folder.Substring((startTag + 2), (tagLength - 2));
		}

		private String getValueName(int startTag, int endTag)
		{
			return folder.Substring(startTag + 1, endTag - startTag - 1);
		}


		static WMQRFH2FolderParser()
		{
			// In case the class is used before the trace control file is read, make sure the
			// sccs id is reported when the class is loaded
			if(Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQRFH2FolderParser", "static", "SCCS id", sccsid);
		}
	}
}
