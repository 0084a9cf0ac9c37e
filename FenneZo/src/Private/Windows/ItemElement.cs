/*
 * Wraps an element laid out in a panel row and reports how much room it needs: a nested PanelView
 * supplies its own RequiredSize, and any other element supplies its measured DesiredSize.
 */
namespace Solvania.Private.Windows
{
    using System.Windows;

    internal class ItemElement
    {
        private FrameworkElement mElement;

        /// <summary>
        /// Initializes a new instance of the ItemElement class.
        /// </summary>
        /// <param name="elem"> the wrapped element.</param>
        internal ItemElement(FrameworkElement elem)
        {
            this.Element = elem;
        }

        internal FrameworkElement Element
        {
            get 
            {
                return mElement;
            }
            set
            {
                // A null element returns before the cast, so SubPanel keeps the value it held
                // before.
                mElement = value;
                if (mElement == null)
                {
                    return;
                }
                // The cast yields null for anything other than a PanelView, which is what makes
                // IsSubPanel false.
                this.SubPanel = mElement as PanelView;
            }
        }

        /// <summary>
        /// Gets the element as a panel when it is a PanelView.
        /// </summary>
        internal PanelView SubPanel { get; private set; }

        internal bool IsSubPanel
        {
            get { return (this.SubPanel != null); }
        }

        /// <summary>
        /// Gets the minimum dimensions the panel needs to display it's contents. 
        /// </summary>
        internal Size RequiredSize
        {
            get
            {
                // DesiredSize is set only by a measure pass, so for a plain element this returns 0
                // by 0 until that element has been measured.
                if (this.IsSubPanel == true)
                {
                    return this.SubPanel.RequiredSize;
                }
                else
                {
                    return this.mElement.DesiredSize;
                }
            }
        }
    }
}
