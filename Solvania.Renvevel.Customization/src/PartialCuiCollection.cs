using System;
using System.Collections.Specialized;
using System.IO;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200714
///     Collection class added to create strongly stride string list ledger for PartialCuiFile management
/// </summary>
public class CuiFileCollectionBase : StringCollection
{

    /// <summary>
    ///     20200406
    ///     Collection of file names, derived from the StringCollection base class
    /// </summary>
    public CuiFileCollectionBase()
    {
    }

    /// <summary>
    ///     Adds the file name at the end, or updates the entry with the same file name
    /// </summary>
    public new int Add(string fileName)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            
            int i = IndexOf(fileName);

            if (i < 0)
            {
                int j = base.Add(fileName);
                OnModified();
                return j;
            }

            if (!Util.IsEqualNoCase(base[i], fileName))
            {
                base[i] = fileName;

                OnModified();
            }

            return i;
        }

        return -1 ;
    }

    /// <summary>
    ///     20200714
    ///     More controlled ADD function that inserts the new item before the indicated item.
    ///     Called from CommonItems
    /// </summary>
    public void Add(string fileName, object insertBefore)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            int i = IndexOf(fileName);

            if (i < 0)
            {
                string beforeString = insertBefore as string;

                int j = IndexOf(beforeString);

                if (j >= 0)
                {
                    base.Insert(j, fileName);
                }
                else
                {
                    base.Add(fileName);
                }

                OnModified();
            }
            else if (!Util.IsEqualNoCase(base[i], fileName))
            {
                base[i] = fileName;

                OnModified();
            }
        }
    }

    /// <summary>
    ///     Returns true if the specified file name
    ///     is in the collection.
    /// </summary>
    public bool Contains(string fileName)
    {
        return IndexOf(fileName) > -1;
    }


    public string GetFileNameByIndex(int index)
    {
        return this[index];
    }

    /// <summary>
    /// returns -1 if a file name is not in the list, otherwise the string row number (index)
    /// </summary>
    public int IndexOf(string fileName)
    {
        int i = -1;

        if (!string.IsNullOrEmpty(fileName))
        {
            foreach (string fn in this)
            {
                i++;

                if (string.Equals(Path.GetFileName(fn), Path.GetFileName(fileName),
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return i;
                }
            }
        }

        return -1;
    }


    /// <summary>
    ///     Inserts a new LSP file item at the specified
    ///     index.
    /// </summary>
    public void Insert(int index, string fileName)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            int i = IndexOf(fileName);

            if (i < 0)
            {
                base.Insert(index, fileName);
                OnModified();
            }
            else if (!Util.IsEqualNoCase(base[i], fileName))
            {
                base[i] = fileName;
                OnModified();
            }
        }
    }

    /// <summary>
    ///     Removes the specified LSP file item.
    /// </summary>
    public new void Remove(string fileName)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            int i = IndexOf(fileName);

            if (i <= -1)
            {
                return;
            }

            RemoveAt(i);

            OnModified();
        }
    }

    /// <summary>
    ///     20200720
    ///     Replaces the old file with the new one in the spot formerly occupied by the old file
    /// </summary>
    public void Replace(string newFile, string oldFile)
    {
        int i = IndexOf(oldFile);

        if (i < 0)
        {
            return;
        }

        this[i] = newFile;

        OnModified();
    }

    protected virtual void OnModified()
    {
        if (!CustomizationSection.IsParsing)
        {
            if (Owner != null)
            {
                Owner.SetIsModified();
            }
        }
    }

    internal ElementBase Owner
    {
        get
        {
            if (mWkRefOwner != null)
            {
                return mWkRefOwner.Target as ElementBase;
            }

            return null;
        }
        set
        {
            if (!(value is CustomizationElement) && !(value is MenuGroup))
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }

            if (mWkRefOwner == null)
            {
                mWkRefOwner = new WeakReference(value);
            }
            else
            {
                mWkRefOwner.Target = value;
            }
        }
    }

    WeakReference mWkRefOwner = null;
}

/// <summary>
///     20200406
///     Collection of partial CUI files
/// </summary>
public class PartialCuiFileCollection : CuiFileCollectionBase
{
    /// <summary>
    ///     20200406
    ///     Collection of partial CUI files
    /// </summary>
    internal PartialCuiFileCollection()
    {
    }

    /// <summary>
    ///     20200406
    ///     Collection of partial CUI files
    /// </summary>
    internal PartialCuiFileCollection(CommonItems owner)
    {
        Owner = owner;
    }

    internal virtual void PostProcessCollection(CommonItems owner)
    {
        Owner = owner;
    }
}
