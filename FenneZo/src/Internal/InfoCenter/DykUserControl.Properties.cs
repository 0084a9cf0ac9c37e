/*
 * The other half of DykUserControl: the dependency properties of its help address, topic id and
 * topic.
 */
using System.Windows;

namespace Solvania.Internal.InfoCenter
{
    public partial class DykUserControl
    {
        public static readonly DependencyProperty HelpUrlProperty =
            DependencyProperty.Register("HelpUrl", typeof(string), typeof(DykUserControl), new PropertyMetadata(null));

        public static readonly DependencyProperty TopicIdProperty =
            DependencyProperty.Register("TopicId", typeof(string), typeof(DykUserControl), new PropertyMetadata(null));

        public static readonly DependencyProperty TopicProperty =
            DependencyProperty.Register("Topic", typeof(string), typeof(DykUserControl), new PropertyMetadata(null));
    }
}
