/*
 * The one source of themed ribbon and status bar images that bindings use: a binding to
 * "Images[RCDATA_16_X]" on Instance reads the image of that name, and a theme change raises
 * PropertyChanged for Images, so every such binding reads its image again for the new theme.
 */
using System.ComponentModel;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class ObservableThemedImageSource : INotifyPropertyChanged
    {
        private static ObservableThemedImageSource s_instance;

        private ObservableThemedImageSource()
        {
            ThemeManager.Instance.ThemeChanged += OnThemeChanged;
        }

        public static ObservableThemedImageSource Instance => s_instance ??= new ObservableThemedImageSource();

        public ThemedImageSource Images { get; } = new ThemedImageSource();

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            Images.OnThemeChanged(sender, e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Images)));
        }
    }
}
