// Stand-in for the interop types of the MSXML 6 COM library that the ribbon palette set reads its workspace file
// with: a document that loads a file, its nodes, their children and attributes, and single-node XPath queries.
// Only the members the shell calls, done by System.Xml.
using System.IO;
using System.Xml;

namespace MSXML2
{
    public interface IXMLDOMNode
    {
        string nodeName { get; }
        string nodeValue { get; }
        IXMLDOMNodeList childNodes { get; }
        IXMLDOMNamedNodeMap attributes { get; }
        IXMLDOMNode selectSingleNode(string queryString);
    }

    public interface IXMLDOMNodeList
    {
        int length { get; }
        IXMLDOMNode this[int index] { get; }
    }

    public interface IXMLDOMNamedNodeMap
    {
        IXMLDOMNode getNamedItem(string name);
    }

    /// <summary>A document; load returns false when the file is missing or is not well-formed XML.</summary>
    public class DOMDocument60 : IXMLDOMNode
    {
        private XmlDocument m_document = new XmlDocument();

        public bool load(object xmlSource)
        {
            var document = new XmlDocument();
            try
            {
                document.Load(xmlSource as string);
            }
            catch (System.Exception e) when (e is XmlException || e is IOException || e is System.ArgumentException)
            {
                return false;
            }
            m_document = document;
            return true;
        }

        public string nodeName => "#document";
        public string nodeValue => null;
        public IXMLDOMNodeList childNodes => new DomNode(m_document).childNodes;
        public IXMLDOMNamedNodeMap attributes => null;
        public IXMLDOMNode selectSingleNode(string queryString) => DomNode.Wrap(m_document.SelectSingleNode(queryString));
    }

    internal sealed class DomNode : IXMLDOMNode, IXMLDOMNodeList, IXMLDOMNamedNodeMap
    {
        private readonly XmlNode m_node;

        internal DomNode(XmlNode node)
        {
            m_node = node;
        }

        internal static IXMLDOMNode Wrap(XmlNode node) => node == null ? null : new DomNode(node);

        public string nodeName => m_node.Name;
        public string nodeValue => m_node.Value;
        public IXMLDOMNodeList childNodes => this;
        public IXMLDOMNamedNodeMap attributes => m_node.Attributes == null ? null : this;
        public IXMLDOMNode selectSingleNode(string queryString) => Wrap(m_node.SelectSingleNode(queryString));

        int IXMLDOMNodeList.length => m_node.ChildNodes.Count;
        IXMLDOMNode IXMLDOMNodeList.this[int index] => Wrap(m_node.ChildNodes[index]);
        IXMLDOMNode IXMLDOMNamedNodeMap.getNamedItem(string name) => Wrap(m_node.Attributes[name]);
    }
}
