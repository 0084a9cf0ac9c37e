using System.Collections;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200406
///     Collection of LSP's
/// </summary>
[XmlRoot("LSPFiles")]
public class LspFileCollection : CuiFileCollectionBase
{
    internal LspFileCollection()
    {
    }

    internal LspFileCollection(MenuGroup owner)
    {
        Owner = owner;
    }

    //
    //  this element LSPFiles is only found in an MGRoot
    //
    public void InsertRange(int startIndex, ArrayList newItems)
    {
        int i = startIndex;

        foreach (object obj in newItems)
        {
            if (obj is string fileName)
            {
                Insert(i, fileName);
                i++;
            }
        }

        OnModified();
    }

    private void CopyFrom(object obj)
    {
        if (obj is LspFileCollection files)
        {
            // The list as read, which is no edit: its part stays unmarked.
            string[] fileNames = new string[files.Count];
            files.CopyTo(fileNames, 0);
            AddRange(fileNames);
        }
    }

    /// <summary>
    ///     An edit of the list outside parsing marks the list's own part.
    /// </summary>
    protected override void OnModified()
    {
        if (!CustomizationSection.IsParsing)
            (Owner as MenuGroup)?.SetModifiedItems(MenuGroup.ItemsCollection.LspFile);
    }

    internal virtual void PostProcessCollection(MenuGroup owner)
    {
        Owner = owner;
    }
}
