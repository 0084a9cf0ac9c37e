/*
 * Models a nested XML chain: FileReferences holds a ToolTipFileReferences element, which holds
 * ContentSources, whose repeated ContentSource elements are gathered into one string collection.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

internal class FileReferences
{
    /// <summary>
    /// ToolTip custom images
    /// </summary>
    [XmlElement("ToolTipFileReferences")]
    public ToolTipFileReferences ToolTipFileReferences
    {
        get => _toolTipFileReferences;
        set => _toolTipFileReferences = value;
    }

    ToolTipFileReferences _toolTipFileReferences;
}

internal class ToolTipFileReferences
{
    /// <summary>
    /// ToolTipContentSources
    /// </summary>
    [XmlElement("ContentSources")]
    public ToolTipDefaultContentSources ContentSources { get; set; }
}

internal class ToolTipDefaultContentSources
{
    /// <summary>
    /// ToolTipContentSourceCollection
    /// </summary>
    [XmlElement("ContentSource")]
    public StringCollection ContentSourceCollection
    {
        get
        {
            // Created on first read, so the getter never returns null; with no setter,
            // XmlSerializer fills this returned collection when it reads ContentSource elements.
            _contentSourceCollection = _contentSourceCollection ?? new StringCollection();
            return _contentSourceCollection;
        }
    }

    StringCollection         _contentSourceCollection = null;
} 
