/*
 * The lists of the info-center's settings pages: ChannelControl shows the channels stored under a
 * key of the user settings, grouped by display slot with the groups' names as headings, and
 * CategoryItem puts the entries of a key (the RSS feeds) into a given panel. Each entry is a check
 * box bound to the entry's Checked state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Internal.InfoCenter;

namespace Solvania.Private.InfoCenter
{
    internal class ChannelControl : StackPanel
    {
        public ConfigurationUnitCollection Channels { get; private set; } = new ConfigurationUnitCollection();

        public void initView(string key)
        {
            Channels = new ConfigurationUnitCollection(key);
            Children.Clear();
            for (int slot = 0; slot < Channels.GetGroupCount(); slot++)
            {
                ConfigurationUnitCollection group = Channels.GetGroupAt(slot);
                if (group.Count == 0)
                {
                    continue;
                }
                Children.Add(new TextBlock { Text = Channels.GetGroupStringAt(slot), FontWeight = FontWeights.Bold });
                foreach (ConfigurationUnit unit in group)
                {
                    Children.Add(CreateEntry(unit));
                }
            }
        }

        internal static CheckBox CreateEntry(ConfigurationUnit unit)
        {
            CheckBox entry = new CheckBox { Content = unit.Name, ToolTip = unit.Description, DataContext = unit };
            entry.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding(nameof(ConfigurationUnit.Checked)) { Mode = BindingMode.TwoWay });
            return entry;
        }

    }

    internal class CategoryItem
    {
        private readonly StackPanel _parent;

        public CategoryItem(StackPanel parent)
        {
            _parent = parent;
        }

        public ConfigurationUnitCollection Entries { get; private set; } = new ConfigurationUnitCollection();

        public void initVeiw(string key)
        {
            Entries = new ConfigurationUnitCollection(key);
            foreach (ConfigurationUnit unit in Entries)
            {
                _parent.Children.Add(ChannelControl.CreateEntry(unit));
            }
        }
    }
}
