/*
 * Saves and loads an object as XML with an XmlSerializer for type T, passing through an in-memory
 * string both ways. Saving serializes into a MemoryStream, decodes the bytes as UTF-8 and writes
 * that text to the file. Loading reads the file as text, encodes it again as UTF-8 and
 * deserializes it through an XmlReader.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
namespace AnimationEditor
{
    class XmlHelp
    {
        /// <summary>
        /// 将对象进行xml序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="fileName"></param>
        public static void XmlSerialize<T>(T obj, string fileName)
        {
            string outString = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, obj);
                // The serialized bytes are turned into a string so the file can be written as
                // text.
                outString = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            // FileMode.Create replaces any existing file, and StreamWriter writes UTF-8 by
            // default.
            FileStream file = new FileStream(fileName, FileMode.Create);
            StreamWriter writer = new StreamWriter(file);
            writer.Write(outString);
            writer.Flush();
            writer.Close();
            file.Close();
        }
        /// <summary>
        /// 根据文件名将对象获得反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static T XmlDeserialize<T>(string fileName)
        {
            T newObj = default(T);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            String content = "";
            // StreamReader honours a byte order mark and otherwise reads UTF-8; the text is then
            // encoded as UTF-8 again for the XmlReader.
            StreamReader reader = new StreamReader(fileName);
            content = reader.ReadToEnd();
            reader.Close();
            using (Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content)))
            using (XmlReader xml = XmlReader.Create(stream))
            {
                // The cast assumes the file's root element belongs to T; malformed XML makes
                // Deserialize throw out of this method.
                newObj = (T)serializer.Deserialize(xml);
            }
            return newObj;
        }
    }
}
