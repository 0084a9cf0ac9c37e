using Solvania.Renvevel.Customization;
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public abstract class RibbonCommandHolder : RibbonItem, IReference
    {
        #region Backing stores

        private string _commandId;
        private HolderCommandType _commandType;

        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonCommandHolder() : base(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent to which this object will belong to.</param>
        public RibbonCommandHolder(CustomizationElement parent) : base(parent)
        {
        }

        #endregion

        /// <summary>
        /// Marks this element as modified.
        /// </summary>
        public override void SetIsModified()
        {
            if (Parent != null)
                Parent.SetIsModified();
        }

        /// <summary>
        /// Performs post processing on the element.
        /// </summary>
        /// <param name="parent">Parent to which this element belongs to.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);

            CustomizationSection cs = this.CustomizationSection;
            if (cs != null && cs.MenuGroup != null && cs.MenuGroup.MacroGroups != null && cs.MenuGroup.MacroGroups.Count <= 0)
            {
                // cuix is too old to determine if this is a macro or ribbon command...
                return;
            }

            if (!(string.IsNullOrEmpty(_commandId)))
            {
                // validate Ribbon Command
                if (this.CommandType != HolderCommandType.RibbonCommand)
                {
                    if ((cs != null) && cs.UIDTable.Contains(_commandId))
                    {
                        this.CommandType = HolderCommandType.Macro;
                    }
                    if (this.CommandType == HolderCommandType.Undetermined)
                    {
                        this.CommandType = HolderCommandType.RibbonCommand;
                    }
                }
                
            }
            else
            {
                this.CommandType = HolderCommandType.Undetermined;
            }
        }


        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);

        }


        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }


        /// <summary>
        /// Populates the specified property bag.
        /// </summary>
        /// <param name="bag">Property bag to populate.</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }


        #region Public properties

        /// <summary>
        /// Gets or sets the CommandID associated with this RibbonItem.
        /// </summary>
        public string CommandID
        {
            get { return _commandId; }
            set
            {
                if (_commandId != value)
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        CommandType = HolderCommandType.Undetermined;
                    }
                    else if (!CustomizationSection.IsParsing)
                    {
                        CommandType = HolderCommandType.RibbonCommand;
                    }
                    
                    _commandId = value;
                    FireRevisionChanged();
                }
            }
        }


        /// <summary>
        /// Gets or sets the CommandType associated with this RibbonItem.
        /// </summary>
        [XmlAttribute("CommandType")]
        internal HolderCommandType CommandType
        {
            get { return _commandType; }
            set
            {
                if (_commandType != value)
                {
                    _commandType = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the MacroID associated with this instance.
        /// </summary>
        public string MacroID
        {
            get
            {
                if (this.CommandType != HolderCommandType.Macro)
                    return null;
                return _commandId;
            }
            set
            {
                if (_commandId != value)
                {
                    _commandId = value;
                    if (String.IsNullOrEmpty(value))
                    {
                        CommandType = HolderCommandType.Undetermined;
                    }
                    else
                    {
                        CommandType = HolderCommandType.Macro;
                    }
                    FireRevisionChanged();
                }
            }
        }


        /// <summary>
        /// Gets a reference to the MenuMacro associated with this instance, which is determined by the CommandID property.
        /// </summary>
        public MenuMacro MenuMacroReference
        {
            get
            {
                if (this.CommandType != HolderCommandType.Macro)
                    return null;
                if (this.MenuGroup == null || string.IsNullOrEmpty(MacroID))
                    return null;
                return base.CustomizationSection.UIDTable[MacroID] as MenuMacro;
            }
        }
        #endregion
    }

}
