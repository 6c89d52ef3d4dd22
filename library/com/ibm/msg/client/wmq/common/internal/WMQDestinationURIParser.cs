using System;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
using java.util;
using java.io;
using java.net;

namespace com.ibm.msg.client.wmq.common.@internal
{
	
	/// <summary>
	/// Holds the parsed parts of one destination; setUri and every setter change this instance's
	/// fields in place.
	/// </summary>
	public class WMQDestinationURIParser : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQDestinationURIParser.java";
		
		private const char SUBTOPIC_MATCHMANY_CHAR = '#';
		
		private const char SUBTOPIC_MATCHONE_CHAR = '+';
		
		private const char SUBTOPIC_SEPARATOR_CHAR = '/';
		
		/// <summary>
		/// True when uriOutputTxtBaseCache matches the current domain, queue manager and name;
		/// cleared by setDomain, setQmName, setDestinationName, setUri and initialise.
		/// </summary>
		private bool uriOutputTxtBaseCacheValid;
		
		/// <summary>
		/// True when uriOutputTxtPropsCache holds the suffix to write for the properties; set by
		/// getURI and setUri, cleared by setProps and initialise.
		/// </summary>
		private bool uriOutputTxtPropsCacheValid;
		
		private string uriOutputTxtBaseCache;
		
		/// <summary>
		/// Property suffix of the URI text, including its leading '?', or empty when no properties
		/// are written.
		/// </summary>
		private string uriOutputTxtPropsCache;
		
		/// <summary>
		/// 1 for a queue, 2 for a topic, -1 when not set; getURI chooses the scheme from this
		/// value.
		/// </summary>
		private int uriDomain;
		
		/// <summary>
		/// Destination name without scheme, queue manager or properties; setters turn null into ""
		/// and setUri rejects an empty name.
		/// </summary>
		private string uriName;
		
		/// <summary>
		/// Queue manager name, "" when none was given; written by getURI only for domain 1.
		/// </summary>
		private string uriQMName;
		
		/// <summary>
		/// Property names mapped to values; setUri adds decoded pairs without clearing earlier
		/// ones, and setProps replaces the map with the caller's map.
		/// </summary>
		private java.util.HashMap uriProps;
		
		/// <summary>
		/// Property names that getURI leaves out of the query string; filled once by the static
		/// constructor.
		/// </summary>
		private static java.util.Set uriExcludeProperties;
		
		
		/// <summary>
		/// Constructor
		/// </summary>
		public WMQDestinationURIParser()
		{
			uriOutputTxtBaseCacheValid = false;
			uriOutputTxtPropsCacheValid = false;
			uriOutputTxtBaseCache = "";
			uriOutputTxtPropsCache = "";
			uriDomain = -1;
			uriName = "";
			uriQMName = "";
			uriProps = new java.util.HashMap();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "<init>()");
			}
			// initialise calls clear on uriProps, so the map must be created above before this
			// call.
			initialise();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "<init>()");
			}
		}
		
		
		/// <summary>
		/// Set the Domain of the URI.
		/// </summary>
		public virtual void setDomain(int domain)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setDomain(int)", new object[]{java.lang.Integer.valueOf(domain)});
			}
			// Only 1 (queue) and 2 (topic) are kept; e.g. setDomain(3) leaves uriDomain at -1, and
			// getURI then writes a bare "://" before the name.
			switch (domain)
			{
				
				case 1: 
				{
					uriDomain = domain;
					break;
				}

				case 2: 
				{
					uriDomain = domain;
					break;
				}

				default:
				{
					uriDomain = - 1;
					break;
				}
				
			}
			// Only the base text depends on the domain, so the property cache stays valid.
			uriOutputTxtBaseCacheValid = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setDomain(int)");
			}
			return ;
		}
		
		public virtual void setUri(string uri)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", new object[]{uri});
			}
			// prefixToIgnore and propsToIgnore collect the exact input text for the two output
			// caches. dontCache ends as 1 only when a scheme was recognised and stripped, and only
			// then are those texts stored as the caches.
			string prefixToIgnore = "";
			string propsToIgnore = "";
			int dontCache = 0;
			if (uri == null || uri.Trim().Length == 0)
			{
				java.util.HashMap props = new java.util.HashMap();
				props.put("XMSC_DESTINATION_NAME", uri);
				JMSException e = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0005", props);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", e, 1);
				}
				throw e;
			}
			// The trimmed text is what the caches later hold, so getURI returns the input without
			// its surrounding spaces.
			uri = uri.Trim();
			string newUri = uri;
			int qmSlash;
			if (newUri.StartsWith("queue://") && uriDomain != 2)
			{
				uriDomain = 1;
				newUri = newUri.Substring("queue://".Length);
				qmSlash = newUri.IndexOf("/");
				if (qmSlash == 0)
				{
					newUri = newUri.Substring(1);
				}
				else
				{
					if (qmSlash > 0)
					{
						uriQMName = newUri.Substring(0, qmSlash);
						newUri = newUri.Substring(qmSlash + 1);
					}
					else
					{
						java.util.HashMap props = new java.util.HashMap();
						props.put("XMSC_DESTINATION_NAME", uri);
						JMSException e = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0005", props);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", e, 2);
						}
						throw e;
					}
				}
				dontCache = 1;
			}
			else if (newUri.StartsWith("topic://") && uriDomain != 1)
			{
				uriDomain = 2;
				newUri = newUri.Substring("topic://".Length);
				dontCache = 1;
			}
			// Properties are parsed only when this call stripped a scheme; for a plain name any
			// '?' stays part of the name and uriProps is left unchanged.
			if (uri.StartsWith("topic://") || uri.StartsWith("queue://"))
			{
				if (dontCache == 1)
				{
					qmSlash = newUri.IndexOf("?");
					if (qmSlash > 0)
					{
						string tmpPropsToIgnore = newUri.Substring(qmSlash + 1);
						propsToIgnore = newUri.Substring(qmSlash);
						prefixToIgnore = uri.Substring(0, uri.Length - propsToIgnore.Length);
						newUri = newUri.Substring(0, qmSlash);
						// Pairs are split on '&'. A token with no '=' or with '=' first is
						// skipped, and the text after the first '=' is the whole value, so "k=a=b"
						// stores "a=b".
						java.util.StringTokenizer st = new java.util.StringTokenizer(tmpPropsToIgnore, "&");
						while (st.hasMoreTokens())
						{
							string nextToken = st.nextToken();
							int equalsIndex;
							if ((equalsIndex = nextToken.IndexOf("=")) > 0)
							{
								string name = nextToken.Substring(0, equalsIndex);
								string value = nextToken.Substring(equalsIndex + 1);
								try
								{
									// URLDecoder turns %XX sequences and '+' into characters, so
									// "b=x%20y" stores "x y". A repeated name replaces the earlier
									// value in uriProps.
									name = URLDecoder.decode(name, "UTF8");
									value = URLDecoder.decode(value, "UTF8");
								}
								catch (java.lang.NoSuchMethodError e)
								{
									// On NoSuchMethodError the pair is still stored below, as raw
									// undecoded text.
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", e, 1);
									}
									if (Trace.isOn)
									{
										Trace.data(this, "setUri(String)", "URLDecoder was used with 1.3.1 jvm this is not supported");
									}
								}
								catch (UnsupportedEncodingException uee)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", uee, 2);
									}
									// An unsupported encoding is reported as an invalid URI
									// instead of storing raw text.
									HashMap tokens = new HashMap();
									tokens.put("XMSC_DESTINATION_NAME", uri);
									JMSException jmse2 = (JMSException) NLSServices.createException("JMSCMQ0005", tokens);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", jmse2, 3);
									}
									throw jmse2;
								}
								uriProps.put(name, value);
							}
						}
					}
					else
					{
						// No property section: the whole trimmed URI becomes the base cache and
						// the property cache is empty.
						prefixToIgnore = uri;
						propsToIgnore = "";
					}
				}
			}
			if (newUri == null || newUri.Equals("") || newUri.IndexOf("://") != - 1)
			{
				HashMap props = new HashMap();
				props.put("XMSC_DESTINATION_NAME", uri);
				JMSException e = (JMSException) NLSServices.createException("JMSCMQ0005", props);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)", e, 4);
				}
				throw e;
			}
			uriName = newUri;
			uriOutputTxtBaseCacheValid = false;
			// After a URI with a scheme, both caches hold the input text and are marked valid, so
			// getURI returns it as typed even though uriProps holds decoded values. For a plain
			// name the base cache stays invalid and is rebuilt from the current domain.
			if (dontCache == 1)
			{
				uriOutputTxtBaseCache = prefixToIgnore;
				uriOutputTxtPropsCache = propsToIgnore;
				uriOutputTxtBaseCacheValid = true;
				uriOutputTxtPropsCacheValid = true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setUri(String)");
			}
			return ;
		}
		
		/// <summary>
		/// Returns the bare name; "" until a name is set.
		/// </summary>
		public virtual string getDestinationName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getDestinationName()", "getter", uriName);
			}
			return this.uriName;
		}
		
		/// <summary>
		/// The queue manager name
		/// </summary>
		public virtual string getQmName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getQmName()", "getter", uriQMName);
			}
			return this.uriQMName;
		}
		
		/// <summary>
		/// Returns the map object the parser itself uses, so changes made through it alter the
		/// parser's properties.
		/// </summary>
		public virtual java.util.HashMap getProps()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getProps()", "getter", uriProps);
			}
			return this.uriProps;
		}
		
		/// <summary>
		/// Adds the properties to the property context
		/// </summary>
		public virtual void getPropsIntoPropertyContext(com.ibm.msg.client.jms.JmsPropertyContext jmsProps)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getPropsIntoPropertyContext(JmsPropertyContext)", new object[]{jmsProps});
			}
			// Each property is copied as a string property. A null value is passed on as null,
			// while getURI writes it as an empty value.
			java.util.Iterator keys = uriProps.keySet().iterator();
			while (keys.hasNext())
			{
				string propertyName = (string) keys.next();
				object value = uriProps.get(propertyName);
				jmsProps.setStringProperty(propertyName, value != null?value.ToString():null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getPropsIntoPropertyContext(JmsPropertyContext)");
			}
			return ;
		}
		
		/// <summary>
		/// Returns 1, 2 or -1, as stored by setDomain or setUri.
		/// </summary>
		public virtual int getDomain()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getDomain()", "getter", java.lang.Integer.valueOf(uriDomain));
			}
			return this.uriDomain;
		}
		
		/// <summary>
		/// Set the destination qmName
		/// 
		/// It is only valid to call this method for queue type URIs.
		/// </summary>
		/// 
		/// <param name="qmName">
		/// the queue manager name
		/// </param>
		public virtual void setQmName(string qmName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setQmName(String)", "setter", qmName);
			}
			// null is stored as "", so getURI never appends the text "null"; the queue manager
			// appears in the output only when the domain is 1.
			uriQMName = qmName != null?qmName:"";
			uriOutputTxtBaseCacheValid = false;
			return ;
		}
		
		/// <summary>
		/// Set the destination name
		/// </summary>
		/// 
		/// <param name="destName">
		/// the destination name.
		/// </param>
		public virtual void setDestinationName(string destName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setDestinationName(String)", "setter", destName);
			}
			// null becomes "". Only the base cache depends on the name, so the property cache
			// stays valid.
			uriName = destName != null?destName:"";
			uriOutputTxtBaseCacheValid = false;
			return ;
		}
		
		/// <summary>
		/// Sets the extra properties.
		/// </summary>
		public virtual void setProps(java.util.HashMap props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "setProps(HashMap)", "setter", props);
			}
			// A null map is ignored, leaving the current properties and cache as they are.
			// Otherwise the caller's map is kept by reference and the suffix is rebuilt on the
			// next getURI.
			if (props != null)
			{
				uriProps = props;
				uriOutputTxtPropsCacheValid = false;
			}
			return ;
		}
		
		/// <summary>
		/// Joins the base text and the property suffix. Each part comes from its cache when valid;
		/// otherwise it is rebuilt from the fields and cached for later calls.
		/// </summary>
		public virtual string getURI()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getURI()");
			}
			System.Text.StringBuilder URI = new System.Text.StringBuilder();
			if (uriOutputTxtBaseCacheValid)
			{
				URI.Append(uriOutputTxtBaseCache);
			}
			else
			{
				if (uriDomain == 1)
				{
					URI.Append("queue://");
					URI.Append(uriQMName);
					URI.Append("/");
				}
				else if (uriDomain == 2)
				{
					URI.Append("topic://");
				}
				else
				{
					URI.Append("://");
				}
				URI.Append(uriName);
				uriOutputTxtBaseCache = URI.ToString();
				uriOutputTxtBaseCacheValid = true;
			}
			if (uriOutputTxtPropsCacheValid)
			{
				URI.Append(uriOutputTxtPropsCache);
			}
			else
			{
				int first = 1;
				System.Text.StringBuilder stringprops = new System.Text.StringBuilder();
				java.util.Iterator keys = uriProps.keySet().iterator();
				while (keys.hasNext())
				{
					string propertyName = (string) keys.next();
					// Names in uriExcludeProperties are never written to the URI, though they stay
					// in uriProps.
					if (uriExcludeProperties.contains(propertyName))
					{
						continue;
					}
					string encodedName = addEscapes(propertyName);
					object value = uriProps.get(propertyName);
					// A null value is written as an empty value, e.g. "?a=".
					string valueString = value != null?value.ToString():"";
					// The value of a property whose encoded name is "ibmxml" is written without
					// escaping; all other names and values go through addEscapes.
					if (!encodedName.Equals("ibmxml"))
					{
						valueString = addEscapes(valueString);
					}
					// The first written pair gets '?' and later ones '&', e.g. {a:"x y"} gives
					// "?a=x+y". Pair order follows HashMap iteration. If every property is
					// excluded, the suffix is empty.
					if (first != 0)
					{
						stringprops.Append("?");
					}
					else
					{
						stringprops.Append("&");
					}
					stringprops.Append(encodedName).Append("=").Append(valueString);
					first = 0;
				}
				string stringprops2 = stringprops.ToString();
				URI.Append(stringprops2);
				uriOutputTxtPropsCache = stringprops2;
				uriOutputTxtPropsCacheValid = true;
			}
			string retVal = URI.ToString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "getURI()", retVal);
			}
			return retVal;
		}
		
		/// <summary>
		/// With brokerVersion 0, any '*' or '?' anywhere in the name counts as a wildcard; with any
		/// other value, any '+' or '#' counts. Unlike containsWildcard, the character need not form
		/// a whole level.
		/// </summary>
		public virtual bool containsAnyWildcard(int brokerVersion)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsAnyWildcard(int)", new object[]{java.lang.Integer.valueOf(brokerVersion)});
			}
			string topic = this.getDestinationName();
			if (topic != null)
			{
				if (brokerVersion == 0)
				{
					if (topic.IndexOf('*') >= 0 || topic.IndexOf('?') >= 0)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsAnyWildcard(int)", java.lang.Boolean.valueOf(true), 1);
						}
						return true;
					}
				}
				else if (topic.IndexOf('+') >= 0 || topic.IndexOf('#') >= 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsAnyWildcard(int)", java.lang.Boolean.valueOf(true), 2);
					}
					return true;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsAnyWildcard(int)", java.lang.Boolean.valueOf(false), 3);
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether a MatchMany or MatchOne subtopic has been specified
		/// in the destination name for this uri.
		/// </summary>
		/// 
		/// <returns>
		/// a boolean indicating if a wildcard has been specified
		/// </returns>
		public virtual bool containsWildcard()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsWildcard()");
			}
			string destName = getDestinationName();
			// Example: "a/#" is a wildcard (index 2) but "a/b#" is not, because both finders
			// accept '#' or '+' only as a complete level bounded by '/' or the ends of the name.
			int wildcardIndex = findFirstMatchManyWildcard(destName) >= 0 || findFirstMatchOneWildcard(destName) >= 0?1:0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "containsWildcard()", java.lang.Boolean.valueOf(wildcardIndex != 0));
			}
			return wildcardIndex != 0;
		}
		
		/// <summary>
		/// Initialises uri's attributes.
		/// </summary>
		private void initialise()
		{
			// Resets every field to the state of a fresh instance. The same map object is kept and
			// cleared in place; both constructors call this.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "initialise()");
			}
			uriOutputTxtBaseCacheValid = false;
			uriOutputTxtPropsCacheValid = false;
			uriOutputTxtBaseCache = "";
			uriOutputTxtPropsCache = "";
			uriDomain = - 1;
			uriName = "";
			uriQMName = "";
			uriProps.clear();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "initialise()");
			}
			return ;
		}
		
		/// <summary>
		/// Adds escaping to a String.
		/// </summary>
		/// 
		/// <param name="text">
		/// the String to escape
		/// </param>
		/// <returns> String
		/// The escaped string
		/// </returns>
		private string addEscapes(string text)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "addEscapes(String)", new object[]{text});
			}
			// Starts as the input, so a failed encode returns the text unescaped.
			string escapesAdded = text;
			try
			{
				// URLEncoder with UTF-8 percent-encodes reserved characters and turns spaces into
				// '+', e.g. "a b/c" becomes "a+b%2Fc". On NoSuchMethodError or
				// UnsupportedEncodingException only trace is written and the input is returned.
				escapesAdded = URLEncoder.encode(escapesAdded, "UTF8");
			}
			catch (java.lang.NoSuchMethodError e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "addEscapes(String)", e, 1);
				}
				if (Trace.isOn)
				{
					Trace.data(this, "addEscapes(String)", "URLEncoder was used with 1.3.1 jvm this is not supported");
				}
			}
			catch (UnsupportedEncodingException uee)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "addEscapes(String)", uee, 2);
				}
				if (Trace.isOn)
				{
					Trace.data(this, "addEscapes(String)", "UTF-8 encoder not supported - URI escape sequences not processed");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "addEscapes(String)", escapesAdded);
			}
			return escapesAdded;
		}
		
		/// <summary>
		/// Determine the location of the first occurrence of the "many" match
		/// wildcard in the specified topic.
		/// </summary>
		/// <param name="topic">
		/// The topic to search within
		/// </param>
		/// <returns> The location of the first match-many wildcard or -1 if this does not occur
		/// </returns>
		private int findFirstMatchManyWildcard(string topic)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", new object[]{topic});
			}
			// Counts '#' only as a whole topic level. Traces: "#" gives 0, "#/a" gives 0, "a/#/b"
			// finds "/#/" at 1 and gives 2, "a/#" ends in "/#" and gives 2, "a#" and "a/#b" give
			// -1.
			int topicLength = topic.Length;
			int newIndex;
			// Empty and one-character names are handled first, so the later reads of topic[1] and
			// topic[topicLength - 2] stay within bounds.
			if (topicLength == 0)
			{
				newIndex = - 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(newIndex), 1);
				}
				return newIndex;
			}
			else if (topicLength == 1)
			{
				if (topic[0] == '#')
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(0), 2);
					}
					return 0;
				}
				else
				{
					newIndex = - 1;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(newIndex), 3);
					}
					return newIndex;
				}
			}
			if (topic[0] == '#' && topic[1] == '/')
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(0), 4);
				}
				return 0;
			}
			int tmp_slashHashSlashIndex;
			if ((tmp_slashHashSlashIndex = topic.IndexOf("/#/")) != - 1)
			{
				// The index of "/#/" is moved forward by one to point at the '#' itself.
				newIndex = tmp_slashHashSlashIndex + 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(newIndex), 5);
				}
				return newIndex;
			}
			if (topic[topicLength - 2] == '/' && topic[topicLength - 1] == '#')
			{
				newIndex = topicLength - 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(newIndex), 6);
				}
				return newIndex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(tmp_slashHashSlashIndex), 7);
			}
			// Reached only when IndexOf returned -1, so this returns -1.
			return tmp_slashHashSlashIndex;
		}
		
		/// <summary>
		/// Determine the location of the first occurrence of the "one" match
		/// wildcard in the specified topic.
		/// </summary>
		/// 
		/// <param name="topic">
		/// The topic to search within
		/// </param>
		/// <returns> The location of the first match-one wildcard or -1 if this does not occur
		/// </returns>
		private int findFirstMatchOneWildcard(string topic)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", new object[]{topic});
			}
			// Follows the same level rules as findFirstMatchManyWildcard, with '+': "+" and "+/a"
			// give 0, "a/+/b" gives 2, "a/+" gives 2, and "a+b" gives -1.
			int topicLength = topic.Length;
			int newIndex;
			if (topicLength == 0)
			{
				newIndex = - 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(newIndex), 1);
				}
				return newIndex;
			}
			else if (topicLength == 1)
			{
				if (topic[0] == '+')
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(0), 2);
					}
					return 0;
				}
				else
				{
					newIndex = - 1;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(newIndex), 3);
					}
					return newIndex;
				}
			}
			if (topic[0] == '+' && topic[1] == '/')
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(0), 4);
				}
				return 0;
			}
			int tmp_slashPlusSlashIndex;
			if ((tmp_slashPlusSlashIndex = topic.IndexOf("/+/")) != - 1)
			{
				// Moved forward by one so the result points at the '+' rather than the slash
				// before it.
				newIndex = tmp_slashPlusSlashIndex + 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(newIndex), 5);
				}
				return newIndex;
			}
			if (topic[topicLength - 2] == '/' && topic[topicLength - 1] == '+')
			{
				newIndex = topicLength - 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(newIndex), 6);
				}
				return newIndex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(tmp_slashPlusSlashIndex), 7);
			}
			// Reached only when IndexOf returned -1, so this returns -1.
			return tmp_slashPlusSlashIndex;
		}
		
		/// <summary>
		/// Constructor with destination name
		/// </summary>
		/// 
		/// <param name="uri">
		/// the uri.
		/// </param>
		public WMQDestinationURIParser(string uri)
		{
			uriOutputTxtBaseCacheValid = false;
			uriOutputTxtPropsCacheValid = false;
			uriOutputTxtBaseCache = "";
			uriOutputTxtPropsCache = "";
			uriDomain = -1;
			uriName = "";
			uriQMName = "";
			uriProps = new java.util.HashMap();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "<init>(String)", new object[]{uri});
			}
			// Resets the fields, then parses. An invalid URI makes construction throw the
			// JMSException raised by setUri.
			initialise();
			setUri(uri);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "<init>(String)");
			}
		}
		
		static WMQDestinationURIParser()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "static", "SCCS id", sccsid);
			}
			// The set is created here and filled with two property names. getURI's property loop
			// skips these names, but setUri and setProps can still store them in uriProps.
			uriExcludeProperties = new java.util.HashSet();
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "static()");
			}
			uriExcludeProperties.add("XMSC_OBJECT_IDENTITY");
			uriExcludeProperties.add("OBJECT_IDENTITY");
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQDestinationURIParser", "static()");
			}
		}
	}
	
}
