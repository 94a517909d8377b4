using System;
using System.Text;
using System.Xml;
using System.IO;

namespace AutoUpdate
{
    /// <summary>
    /// Wraps one XmlDocument. While m_Encrypt is set, Load and SaveDoc read and write the file as
    /// Base64 text of the XML.
    /// </summary>
    public class XmlController
    {
        private XmlDocument doc;

        /// <summary>
        /// Nothing in this class changes this flag. Load and SaveDoc must agree on it, or the saved
        /// file cannot be read back.
        /// </summary>
        private bool m_Encrypt = true; // true:更新列表文件加密

        /// <summary>
        /// XmlController构造函数
        /// </summary>
        public XmlController()
        {
            this.doc = new XmlDocument();
            // With a null resolver, external DTDs and entities are not fetched while loading.
            this.doc.XmlResolver = null;
        }

        /// <summary>
        /// 加载XML文件
        /// </summary>
        /// <param name="content">文件路径或XML内容</param>
        /// <param name="isPath">content是否为文件路径</param>
        /// <returns>是否加载成功</returns>
        public bool Load(string content, bool isPath)
        {
            try
            {
                if (isPath)
                {
                    if (File.Exists(content))
                    {
                        if (m_Encrypt)
                        {
                            // This mirrors SaveDoc. The file is read as UTF-8 Base64 text, decoded
                            // with the default code page and then parsed.
                            string xmlContent = Base64Encrypt.DecodingForString(File.ReadAllText(content, Encoding.UTF8));
                            doc.LoadXml(xmlContent);
                        }
                        else
                        {
                            doc.Load(content);
                        }
                        return true;
                    }
                }
                else
                {
                    doc.LoadXml(content);
                    return true;
                }
            }
            catch (Exception)
            { }
            // Reached when the file is missing or any read, decode or parse step throws. No
            // exception escapes.
            return false;
        }

        /// <summary>
        /// 获取结点的值
        /// </summary>
        /// <param name="nodeName">结点名称</param>
        /// <returns>结点的值</returns>
        public string GetInnerText(string nodeName, string defaultValue)
        {
            try
            {
                // nodeName is an XPath. A missing node throws NullReferenceException here, which
                // the catch turns into defaultValue.
                return this.doc.SelectSingleNode(nodeName).InnerText.Trim();
            }
            catch
            { }
            return defaultValue;
        }

        /// <summary>
        /// 设置节点的值 配置文件中已经存在的节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        /// <param name="value">节点值</param>
        public void SetInnerText(string nodeName, string value)
        {
            try
            {
                // If the node does not exist, nothing is created and nothing is reported.
                this.doc.SelectSingleNode(nodeName).InnerText = value;
            }
            catch
            { }
        }

        /// <summary>
        /// 获取结点
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNode FindNode(string xPath)
        {
            return this.doc.SelectSingleNode(xPath);
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <param name="xPath">结点名称</param>
        /// <returns>结点列表</returns>
        public XmlNodeList GetNodeList(string xPath)
        {
            // Unlike GetInnerText, this throws NullReferenceException when xPath matches nothing.
            return this.doc.SelectSingleNode(xPath).ChildNodes;
        }

        /// <summary>
        /// 创建一个结点
        /// </summary>
        /// <param name="name">节点名称</param>
        /// <returns>结点实例</returns>
        public XmlNode CreateElement(string name)
        {
            if (this.doc == null) return null;
            // An existing child with this name is returned, so repeated calls add no duplicates. A
            // document must already be loaded.
            XmlNode node = this.doc.DocumentElement.SelectSingleNode(name);
            if (node != null) return node;
            node = doc.CreateElement(name);
            this.doc.DocumentElement.AppendChild(node);
            return node;
        }

        /// <summary>
        /// 创建一个子节点
        /// </summary>
        /// <param name="name">子节点名</param>
        /// <param name="inXmlNote">父节点</param>
        /// <returns></returns>
        public XmlNode CreateElement(string name, XmlNode inXmlNote)
        {
            if (this.doc == null)
                return null;
            XmlNode node = inXmlNote.SelectSingleNode(name);
            if (node != null) return node;
            node = doc.CreateElement(name);
            inXmlNote.AppendChild(node);
            return node;
        }

        /// <summary>
        /// 创建一个属性
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <param name="inXmlNote">需要创建属性的结点</param>
        /// <returns>属性实例</returns>
        public XmlAttribute CreateAttribute(string name, XmlNode inXmlNote)
        {
            if (this.doc == null)
                return null;
            // Returns the existing attribute if there is one, so repeated calls add no duplicates.
            XmlAttribute attr = inXmlNote.Attributes[name];
            if (attr != null) return attr;
            attr = doc.CreateAttribute(name);
            inXmlNote.Attributes.Append(attr);
            return attr;
        }

        /// <summary>
        /// 返回或设置内置的文本到XML文件中
        /// </summary>
        public string InnerXml
        {
            get
            {
                return this.doc.InnerXml;
            }

            set
            {
                // Replaces the whole document with the parsed value. Invalid XML throws
                // XmlException.
                this.doc.InnerXml = value;
            }
        }

        /// <summary>
        /// 保存当前文件内容
        /// </summary>
        /// <param name="path">当前文件的保存路径</param>
        public void SaveDoc(string path)
        {
            if (this.doc == null)
                return;

            if (m_Encrypt)
            {
                // Written as UTF-8 text so that Load can read it back with File.ReadAllText and
                // the same encoding.
                string strDoc = Base64Encrypt.EncodingForString(this.doc.InnerXml);
                File.WriteAllText(path, strDoc, Encoding.UTF8);
            }
            else
            {
                this.doc.Save(path);
            }
        }
    }
}
