/*
 * Extension methods that turn an object into an XML string and back with XmlSerializer;
 * SaveManager uses this pair to keep its state in PlayerPrefs.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public static class Helper
{
    public static string Serialize<T>(this T toSerialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringWriter textWriter = new StringWriter();
        xmlSerializer.Serialize(textWriter, toSerialize);
        return textWriter.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringReader textReader = new StringReader(toDeserialize);
        // Document type definitions are refused and no external resources are resolved, so text
        // containing a DTD makes reading throw instead of being processed.
        XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
        return (T)xmlSerializer.Deserialize(xmlReader);
    }
}
