using System;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for MenuAccelerator.
    /// </summary>
    public class MenuAccelerator : CustomizationReference, IShortcutKeyCombo
    {
        #region Private Data Members
        private Accelerator accelerator_;
        private AcceleratorKeyCombo keyCombo_;
        #endregion Private Data Members

        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal MenuAccelerator()
            : base(null)
        {
        }

        public MenuAccelerator(MenuMacro menuMacro, MenuGroup parent)
            : this(menuMacro, null, null, false, parent, -1)
        {
            return;
        }


        public MenuAccelerator(MenuMacro menuMacro, MenuGroup parent, int index)
            : this(menuMacro, null, null, false, parent, index)
        {
            return;
        }

        /// <summary>
        /// Constructor used from folder editor
        /// </summary>
        /// <param name="menuMacro">menu macro object.</param>
        /// <param name="acceleratorKeys">modifier keys such as ALT, CTRL etc.</param>
        /// <param name="key">AcceleratorCharacter/ VirtualCharacter</param>
        /// <param name="useVirtual">flag to tell which character to use</param>
        /// <param name="parent">Parent MenuGroup to which it belongs.</param>
        internal MenuAccelerator(MenuMacro menuMacro, string acceleratorKeys, string key, bool useVirtual, MenuGroup parent)
            : this(menuMacro, acceleratorKeys, key, useVirtual, parent, -1)
        {
            return;
        }

        private bool isInsertAccelerators(int index)
        {
            if (index > -1 && index < Parent.Accelerators.Count)
                return true;

            return false;
         }

        private void AcceleratorAddInsert(int index)
        {
            if (!isInsertAccelerators(index))
            {
                Parent.Accelerators.Add(this);
            }
            else
            {
                Parent.Accelerators.Insert(index,this);
            }
        }
        /// <summary>
        /// Constructor used for the accelerator created through the folder editor GUI.
        /// </summary>
        /// <param name = "acceleratorKeys">modifier keys such as "ALT, Shift etc."</param>
        /// <param name="key">key such as 'P' or 'T'</param>
        /// <param name="useVirtual">corresponding flag to tell which character to use</param>
        /// <param name="parent">Parent MenuGroup.</param>
        internal MenuAccelerator(MenuMacro menuMacro, string acceleratorKeys, string key, bool useVirtual, MenuGroup parent, int index)
            : base(parent, menuMacro == null ? null : menuMacro.ElementID)
        {
            if (acceleratorKeys == null && key == null)
            {
                useVirtual = false;
                acceleratorKeys = "";
                key = "";
            }
            else
            {
                acceleratorKeys = (acceleratorKeys == null ? "" : acceleratorKeys);
                key = (key == null ? "" : key);

                if ((acceleratorKeys == "") && (key == ""))
                    useVirtual = false;
            }
            keyCombo_ = new AcceleratorKeyCombo(acceleratorKeys, key, useVirtual);

            AcceleratorAddInsert(index);
        }
        #endregion // Constructors

        public MenuAccelerator(MenuMacro menuMacro, string acceleratorKeyCombination, MenuGroup parent)
            : this(menuMacro, acceleratorKeyCombination, parent, -1)
        {

        }
        /// <summary>
        /// Constructor used for the accelerator created through the folder editor GUI.
        /// </summary>
        /// <param name = "acceleratorKeyCombination">keys combination such as "ALT+p" or "ALT+t"</param>
        /// <param name="parent">Parent MenuGroup.</param>
        public MenuAccelerator(MenuMacro menuMacro, string acceleratorKeyCombination, MenuGroup parent, int index)
            : base(parent, menuMacro == null ? null : menuMacro.ElementID)
        {
            if (acceleratorKeyCombination == null)
                acceleratorKeyCombination = "";
            keyCombo_ = new AcceleratorKeyCombo(acceleratorKeyCombination);
            AcceleratorAddInsert(index);
        }

        public MenuAccelerator(MenuAccelerator sourceAccelerator, MenuGroup parent)
            : this(sourceAccelerator, parent, -1)
        {

        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="sourceAccelerator">Source Accelerator item to copy.</param>
        /// <param name="parent">New Accelerator item's parent menu group.</param>
        public MenuAccelerator(MenuAccelerator sourceAccelerator, MenuGroup parent, int index)
            : base(parent, sourceAccelerator.MacroID)
        {
            keyCombo_ = new AcceleratorKeyCombo(sourceAccelerator.KeyCombo);
            AcceleratorAddInsert(index);
        }
        #region IShortcutKeyCombo Members
        /// <summary>
        /// The shortcut key of this item
        /// </summary>
        /// <returns></returns>
        public string ShortcutKey()
        {
            return AcceleratorShortcutKey;
        }
        /// <summary>
        /// The display name of this item
        /// </summary>
        /// <returns></returns>
        public string ShortcutName()
        {
            return MenuMacroReference.Macros[0].Name;
        }
        #endregion // IShortcutKeyCombo Members
        /// <summary>
        /// Basically acts as a wrapper for SetIsModified to
        /// correctly index and update the revision number
        /// for the container.
        /// </summary>
        public override void SetIsModified()
        {
            if (Parent != null)
                Parent.SetModifiedItems(MenuGroup.ItemsCollection.Accelerators);
        }
        internal override void PostProcess(ElementBase mr)
        {
            base.PostProcess(mr as MenuGroup);
        }
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
        #region Serialized Properties
        /// <summary>
        /// Gets and sets the parent menu group.
        /// </summary>
        [XmlIgnore]
        public MenuGroup Parent
        {
            get
            {
                return base.Parent as MenuGroup;
            }
            set
            {
                base.Parent = value;
                return;
            }
        }

        [XmlIgnore]
        public string Name
        {
            get { return MenuMacroReference.macro.Name; }
            set { MenuMacroReference.macro.Name = value; return; }
        }

        /// <summary>
        /// Serialized property. This is the Accelerator keys combination such as "ALT+P".
        /// </summary>
        [XmlElement("Accelerator")]
        internal Accelerator Accelerator
        {
            get
            {
                if (accelerator_ == null)
                {
                    // The key combination and macro given to the constructor are what the part saves.
                    accelerator_ = new Accelerator(this);
                    accelerator_.KeyCombo = keyCombo_;
                    accelerator_.MacroID = MacroID;
                }
                return accelerator_;
            }
            set
            {
                if (accelerator_ != value)
                {
                    accelerator_ = value;
                    if (MenuItem == null)
                        MenuItem = new MenuItem();
                    MacroID = accelerator_.MacroID;
                    KeyCombo = accelerator_.KeyCombo;
                }
            }
        }
        /// <summary>
        /// Property used by XmlSerializer
        /// </summary>
        internal AcceleratorKeyCombo KeyCombo
        {
            get { return Accelerator.KeyCombo; }
            set
            {
                if (Accelerator.KeyCombo != value)
                {
                    Accelerator.KeyCombo = value;
                    FireRevisionChanged();
                }
            }
        }
        #endregion // Serialized Properties
        #region Public Properties
        public string AcceleratorShortcutKey
        {
            get { return Accelerator.KeyCombo.ToString(); }
            set
            {
                if (value != Accelerator.KeyCombo.ToString())
                {
                    string newVal = value == null ? "" : value;
                    AcceleratorKeyCombo newCombo = new AcceleratorKeyCombo(newVal);
                    if (newVal.Length != 0 && newCombo.ToString().Length == 0)
                        throw new ArgumentOutOfRangeException("Invalid keys combination!");
                    Accelerator.KeyCombo = newCombo;
                }
            }
        }
        #endregion // Properties
    }
}
