/*
 * Declares a tray item whose Content would take a DataTemplate and hides TrayItem's Content
 * members with new. The getter, the setter and OnStateChanged all throw the runtime Exception with
 * status NotImplementedYet. Code must therefore not read or write Content through this type, and
 * must not route a state change to it.
 */
using Exception = Solvania.Renvevel.Runtime.Exception;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;
using System.Windows;
using System.Windows.Markup;

namespace Solvania.Renvevel.StatusBar
{
    [ContentProperty("Content")]
    public class CustomTrayItem : TrayItem
    {
        #region Public Static Data members

        /// <summary>
        /// Registered with CustomTrayItem as owner and a null default. Because this field hides the
        /// base one, CustomTrayItem.ContentProperty refers to this property.
        /// </summary>
        public new static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(DataTemplate),
                                        typeof(CustomTrayItem),
                                        new PropertyMetadata(null));
        #endregion

        #region Public Methods and Properties
        /// <summary>
        /// A CustomContent is provided, contains a DataTemplate having a View and View Model
        /// </summary>
        public new DataTemplate Content
        {
            get
            {
                // Reading Content through a CustomTrayItem reference always throws; writing it at
                // the next accessor does the same.
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// State Changed Callback
        /// This callback is called when <see cref="StatusBarItem.GoToState(string)" /> or
        /// <see cref="StatusBarItem.GoToState(string, object)" />
        /// is executed.
        /// <para>
        /// Subclasses must override this method to respond to state changes.
        /// </para>
        /// </summary>
        /// <param name="state"> The string Content of value to be convert to.</param>
        /// <param name="parameter"> The Object Content. </param>
        /// <returns>true if the state changed is handled successfully; otherwise false.</returns>
        protected override bool OnStateChanged(string state, object parameter)
        {
            // Throws for every state and parameter.
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
        #endregion
    }
}
