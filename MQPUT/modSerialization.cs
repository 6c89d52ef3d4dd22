using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MQPUT;

namespace MQPUT
{
	[StandardModule()]
	sealed class modSerialization
	{

		public static string SerializeObject<T>(T obj)
		{
			try
			{
				XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
				string xml = null;
				namespaces.Add("", "");


				XmlSerializer serializer = new XmlSerializer(typeof(T));

				StringWriter writer = new StringWriter();
				serializer.Serialize(writer, obj, namespaces);
				xml = writer.ToString();

				//Remove header, given by .net.
				xml = Strings.Mid(xml, 42);

				return xml;
			}
			catch (Exception ex)
			{
				// On failure the error text is returned in place of XML, so a caller cannot tell
				// the two apart by type.
				return ex.Message;
			}
		}

		public static T DeserializeObject<T>(string xml)
		{

			XmlWriterSettings xws = new XmlWriterSettings();
			xws.NewLineHandling = NewLineHandling.Entitize;

			T objectOut = default(T);

			//Start by creating a XmlSerializer, in this case i just used the name “serializer" 
			//and declare in as a new XmlSerializer object. 
			XmlSerializer serializer = new XmlSerializer(typeof(T));

			//Next create a memory steam named “memStream” that holds the incoming data
			MemoryStream memStream = new MemoryStream(StringToUTF8ByteArray(xml));
			XmlWriter xmlWriter = XmlWriter.Create(memStream, xws);


			// No resolver is set, so external entities and DTD references are not fetched.
			XmlReader reader = new XmlTextReader(memStream);
			((XmlTextReader)reader).Normalization = false;
			((XmlTextReader)reader).XmlResolver = null;

			//Last is the function “Deserialize” which takes the information 
			//in the parameters and load them into the declared types
			objectOut = (T)serializer.Deserialize(reader);

			memStream.Dispose();
			return objectOut;
		}

		//Used to convert a string to UTF8 array
		private static byte[] StringToUTF8ByteArray(string XmlString)
		{
			UTF8Encoding encoding = new UTF8Encoding();
			return encoding.GetBytes(XmlString);
		}
	}
}
