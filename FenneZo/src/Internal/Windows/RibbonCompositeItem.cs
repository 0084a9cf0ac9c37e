/*
 * An item whose content is composed by its user (a data template or elements), such as the theme
 * switch of the host's toolbar or the ribbon's extension controls; its control applies Content
 * (a data template) to it.
 */
using System.ComponentModel;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public class RibbonCompositeItem : RibbonItem
    {
        private object _content;

        [DefaultValue(null)]
        public object Content
        {
            get { return _content; }
            set
            {
                if (_content != value)
                {
                    _content = value;
                    NotifyPropertyChanged(ContentPropertyName);
                }
            }
        }

        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            if (source is RibbonCompositeItem composite)
            {
                Content = composite.Content;
            }
        }

        public static readonly string ContentPropertyName = "Content";
    }
}
