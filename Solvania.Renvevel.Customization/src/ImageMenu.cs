/*
 * Represents an image menu owned by a MenuGroup, with its title, description, aliases and
 * ImageMenuItem children. Each constructor that takes a MenuGroup ends in InitGuts, which
 * registers the new menu in the parent's ImageMenus, appended or inserted at a valid index; the
 * parameterless one registers nothing. Title and description are kept as XlateString values behind
 * string properties that fire a revision change only on a real change. After loading, PostProcess
 * reparents the items and hands both XlateStrings back to the shared UID table.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;
namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200928:
///     Class added to create queryable image menus with their own items
/// </summary>
public class ImageMenu : CustomizationElement, ICustomizationContainer
{
    /// <summary>
    /// Replaced in InitGuts by a collection built from the supplied aliases; Aliases creates an
    /// empty one if it is still null.
    /// </summary>
    private AliasCollection mAliases = null;

    /// <summary>
    ///     20200929
    ///     Constructors
    /// </summary>
    internal ImageMenu() : base(null)
    {
        ImageMenuItems = new ImageMenuItemCollection(this);
        mAliases = new AliasCollection(this);
    }

    public ImageMenu(MenuGroup parent)
        : base(parent)
    {
        string imTitle = null;
        string defImTitle = "CSTW_DefaultIMName";
        int num = 1;
        bool isUnique = true;

        // Tries numbered default titles from 1 upward until none of the parent's menus has that
        // title, e.g. if only suffix 1 is taken, the loop stops with suffix 2.
        do
        {
            isUnique = true;
            imTitle = defImTitle + num.ToString();

            foreach (ImageMenu curIm in Parent.ImageMenus)
            {
                if (System.String.Equals(imTitle, curIm.DialogTitle))
                {
                    isUnique = false;
                    break;
                }
            }
            num++;
        } while (!isUnique);

        InitGuts(imTitle, null, null, -1);
    }

    public ImageMenu(MenuGroup parent, string dialogTitle)
        : this(parent, dialogTitle, null, null)
    {
    }

    public ImageMenu(ImageMenu imageIn, MenuGroup parent)
        : this (imageIn, parent, -1)
    {
    }

    public ImageMenu(MenuGroup parent, string dialogTitle, StringCollection aliases)
        : this(parent, dialogTitle, null, aliases)
    {
    }

    public ImageMenu(ImageMenu imageIn, MenuGroup parent, int index)
        : base(parent)
    {
        // Copies title, description and aliases only; the copy starts with the empty item
        // collection InitGuts creates.
        InitGuts(imageIn.DialogTitle, imageIn.Description, imageIn.Aliases, index);
    }    

    public ImageMenu(MenuGroup parent, string dialogTitle, string description, StringCollection aliases)
        : base(parent)
    {
        AliasCollection aliasList = new AliasCollection(this, aliases);

        InitGuts(dialogTitle, description, aliasList, -1);
    }

    private bool isInsert(int index)
    {
        // An index counts as an insertion point only when 0 <= index < Count; with 3 menus, index
        // 1 inserts before the second, while -1 or 3 appends.
        if (index > -1 && index < Parent.ImageMenus.Count)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    ///     20200929
    ///     common code for the constructors
    /// </summary>
    void InitGuts(string dialogTitle, string description, AliasCollection aliasList, int index)
    {
        // Fields are set before the menu joins the parent's collection, so it is never listed
        // half-built.
        ImageMenuItems = new ImageMenuItemCollection(this);
        DialogTitle = dialogTitle;
        Description = description;
        mAliases = new AliasCollection(this, aliasList);

        if (!isInsert(index))
        {
            Parent.ImageMenus.Add(this);
        }
        else
        {
            Parent.ImageMenus.Insert(index, this);
        }
    }

    #region

    /// <summary>
    ///     Adds a blank (separator) item to this image menu
    /// </summary>
    public void AddBlankLine()
    {
        // The item constructor inserts itself into this menu's ImageMenuItems, so the new object
        // need not be kept.
        new ImageMenuItem(this);
    }

    #endregion

    /// <summary>
    ///     Set IsModified on the appropriate collection
    /// </summary>
    public override void SetIsModified()
    {
        // Marks the ImageMenus part of the owning group; an unparented menu reports nothing.
        if (Parent is not null)
            Parent.SetModifiedItems(MenuGroup.ItemsCollection.ImageMenus);
    }

    internal override void PostProcess(ElementBase smr)
    {
        base.PostProcess(smr as MenuGroup);

        // Items are reparented first, so each can reach this menu through its Parent.
        foreach (ImageMenuItem item in ImageMenuItems)
        {
            item.PostProcess(this);
        }

        UIDTable uid = CustomizationSection.UIDTable;
            
        //  Restore the values to the translate table

        uid.PostProcessXlateString(SerializedDescription);
        uid.PostProcessXlateString(SerializedDialogTitle);
    }

    #region ICustomizationContainer Members

    public override void FillPropertyBag(IPropertyBag bag)
    {
        base.FillPropertyBag(bag);
    }

    #endregion

    #region ICustomizationContainer Members

    [XmlIgnore]
    public CustomizationCollection ContainerCollection
    {
        // Lets generic container code reach the children without knowing the item type.
        get => ImageMenuItems;
    }

    #endregion


    /// <summary>
    ///     return the image menu item parent
    ///     remove/add pattern two
    /// </summary>                         
    [XmlIgnore]
    public MenuGroup Parent
    {
        get => base.Parent as MenuGroup;
        set  {
			base.Parent = value ;
		}
    }

    public AliasCollection Aliases
    {
        get
        {
            if (mAliases == null)
            {
                mAliases = new AliasCollection();
            }

            return mAliases;
        }
    }
	
	

    /// <summary>
    ///     The DialogTitle (caption of the menu as displayed)
    ///     ImageMenu.DialogTitle
    /// </summary>
    [XmlIgnore]
    public string DialogTitle
    {
        get => XlateString.ToString(SerializedDialogTitle);
        set
        {
            // Compares with the current text, so assigning an equal title fires no revision
            // change.
            if (DialogTitle != value)
            {
                SerializedDialogTitle = XlateString.Assign(this, SerializedDialogTitle, value);

                FireRevisionChanged();
            }
        }
    }

    /// <summary>
    ///     ImageMenu.DialogTitle
    /// </summary>
    [XmlElement("DialogTitle")]
    internal XlateString SerializedDialogTitle { get; set; }

    /// <summary>
    ///     The Description of the menu which usually goes into the balloonhelp
    /// </summary>
    [XmlIgnore]
    public string Description
    {
        get => XlateString.ToString(SerializedDescription);
        
        set
        {
            if (Description != value)
            {
                SerializedDescription = XlateString.Assign(this, SerializedDescription, value);

                FireRevisionChanged();
            }
        }
    }
    
    /// <summary>
    ///     Parse to the balloon help for the menu definition
    /// </summary>
    [XmlElement("Description")]
    internal XlateString SerializedDescription { get; set; }
    

    /// <summary>
    ///     20200929:
    ///     add support for queriable collection for ImageMenuItem children
    /// </summary>
    [XmlElement("ImageMenuItem", typeof(ImageMenuItem))]
    public ImageMenuItemCollection ImageMenuItems { get; internal set; }
}
