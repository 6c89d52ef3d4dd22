/*
 * Declares message catalogue services. A catalogue is added as a Class for a factory and loc, and
 * text is then looked up by key with inserts. With the same key and HashMap inserts, the lookups
 * return a message, an explanation or a user action, and createException returns a
 * java.lang.Exception.
 */
using System;
using com.ibm.msg.client.commonservices.provider.nls;
using java.lang;
using java.util;
using String = System.String;
using Object = System.Object;

namespace com.ibm.msg.client.commonservices.provider.nls
{
    public interface CSPNLSServices {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/nls/CSPNLSServices.java";

	void addCatalogue(String factory, String loc, Class catalogueClass);  // throws MissingResourceException;
	/// <summary>
	/// A call with only a key binds here with an empty inserts array. A HashMap argument binds to
	/// the HashMap overload instead, because it matches that parameter type exactly.
	/// </summary>
	String getMessage(String key, params Object[] inserts);
	java.lang.Exception createException(String key, HashMap inserts);
	String getMessage(String key, HashMap inserts);
	String getExplanation(String key, HashMap inserts);
	String getUserAction(String key, HashMap inserts);

    }
}
