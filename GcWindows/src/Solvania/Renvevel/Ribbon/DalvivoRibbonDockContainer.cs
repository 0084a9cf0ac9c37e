/*
 * Templated control that hosts a ribbon and keeps itself at least as wide as the window hosting
 * that ribbon. The constructor stores the ribbon in the RibbonControl dependency property. When
 * the ribbon's HostWindow is a RibbonPaletteSet, the control listens to that palette set's
 * HostSizeChanged event and copies each reported width into MinWidth. Its look comes from the
 * default style keyed to this type.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Internal.Windows;
using Solvania.Windows;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Ribbon
{
	internal class DalvivoRibbonDockContainer : Control
	{
        public static readonly DependencyProperty PaletteBackgroundProperty;
        public static readonly DependencyProperty RibbonControlProperty;

        public System.Windows.Media.Color PaletteBackground
        {
            get { return (System.Windows.Media.Color)GetValue(PaletteBackgroundProperty); }
            set { SetValue(PaletteBackgroundProperty, value); }
        }

        public Solvania.Windows.RibbonControl RibbonControl
        {
            get { return (Solvania.Windows.RibbonControl)GetValue(RibbonControlProperty); }
            set { SetValue(RibbonControlProperty, value); }
        }

        static DalvivoRibbonDockContainer()
		{
			PaletteBackgroundProperty = DependencyProperty.Register("PaletteBackground", typeof(System.Windows.Media.Color), typeof(DalvivoRibbonDockContainer), new UIPropertyMetadata(default(System.Windows.Media.Color)));
			RibbonControlProperty = DependencyProperty.Register("RibbonControl", typeof(RibbonControl), typeof(DalvivoRibbonDockContainer), new UIPropertyMetadata(null));
            // Overriding the default style key makes WPF look up the theme style for this type,
            // not Control's, and that style supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DalvivoRibbonDockContainer),
                new FrameworkPropertyMetadata(typeof(DalvivoRibbonDockContainer)));
		}

        private RibbonPaletteSet _paletteSet;

        public DalvivoRibbonDockContainer(RibbonControl ribbonControl)
        {
            RibbonControl = ribbonControl;
            if (RibbonControl != null)
            {
                RibbonPaletteSet paletteSet = RibbonControl.HostWindow as RibbonPaletteSet;

                if (paletteSet != null)
                {
                    _paletteSet = paletteSet;
                }
            }

            if (_paletteSet != null)
                _paletteSet.HostSizeChanged += OnPaletteSetSizeChanged;
        }

		/// <summary>
		/// Only the width is tracked. A host size of 900 by 150 sets MinWidth to 900 and leaves
		/// height constraints unchanged.
		/// </summary>
		private void OnPaletteSetSizeChanged(object sender, RibbonHostWindowSizeEventArgs e)
		{
            MinWidth = e.Size.Width;
		}
    }
}
