/*
 * Saves objects as XML files and reads them back through XmlSerializer, building the serializer
 * for the object's runtime type or for the type the caller passes. Saving serializes into a string
 * first and then writes it to the given path, replacing any existing file. Loading has a file-path
 * form and a byte-array form; both show any exception in a message box and return null, so callers
 * must check for null.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// XML序列化器管理器
    /// </summary>
    class XmlSerializerManagement
    {
        //使用XML序列化器，将对象转换为XML后保存
        //绝对路径：绝对路径由调用者指定，函数不做干涉
        public static void SerializeToXml(string path, Object obj)
        {
            //定义xml序列化器
            XmlSerializer xs = new XmlSerializer(obj.GetType());
            
            //转换为XML字符串
            string xml = string.Empty;
            // The whole document is built in memory before the file is opened, so a serialization
            // exception leaves the target file untouched.
            using (StringWriter sw = new StringWriter())
            {
                xs.Serialize(sw, obj);
                xml = sw.ToString();
            }

            //保存到文件
            using (StreamWriter writer = new StreamWriter(path))
            {
                //path是绝对路径，所以不用做任何处理
                //写入文件
                writer.Write(xml);
                
            }
        }

        //使用XML反序列化器，根据路径把XML反序列化为对象
        public static Object DeserializeFromXml(string path, Type object_type)
        {
            //结果
            try
            {
                //定义xml序列化器
                XmlSerializer xs = new XmlSerializer(object_type);
                //读取xml文件
                using (StreamReader sr = new StreamReader(path))
                {
                    //序列化
                    return xs.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("xml_serializer_manager.deserialize_from_xml" + e.ToString());
                return null;

            } 
        }


        //使用XML反序列化器，根据数据把XML反序列化为对象
        public static Object Deserialize_from_xml(Byte[] data, Type object_type)
        {
            //结果
            try
            {
                //定义xml序列化器
                XmlSerializer xs = new XmlSerializer(object_type);
                // Unknown elements or attributes are reported through OnUnknownNode, which prints
                // their names, and are skipped instead of failing the read.
                xs.UnknownNode += new XmlNodeEventHandler(OnUnknownNode);
                //读取xml数据
                using (MemoryStream ms = new MemoryStream(data))
                {
                    // StreamReader detects the encoding from a byte-order mark and otherwise reads
                    // UTF-8.
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        //序列化
                        return xs.Deserialize(sr);
                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;

            }
        }

        private static void OnUnknownNode(object sender, XmlNodeEventArgs e) 
        {
            Console.WriteLine(e.LocalName);
        }
    }
}
