/*
 * Defines a WPF window that raises property-change notifications and exposes a current RenderData
 * value and an observable RenderHistory collection, together with a manager class that outside
 * code can reach only through its static Instance property. Every manager method takes a Document,
 * so a caller names the drawing whose render window it wants to get, show, hide or destroy, and
 * reports render start and render end against that same document. Render start also carries an
 * integer job index. The window is itself built from a Document and offers operations to listen
 * for render data, update its history and destroy itself.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows.Data.Render.RapidRT;

using Application = System.Windows.Application;
using Solvania.Renvevel.Runtime;
using System.Windows;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderWindow.xaml
    /// </summary>
    public partial class RenderWindow : Window, INotifyPropertyChanged
    {
        #region Fields
        #endregion

        #region Properties
        /// <summary>
        /// Bindings on this window subscribe here, and NotifyPropertyChanged raises it with the
        /// name of the property that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the event field is null, so the check keeps a notification from
        /// throwing a NullReferenceException when nothing is bound yet.
        /// </summary>
        void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public RenderData CurrentRenderData
        {
            get => throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            set => throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// ObservableCollection raises CollectionChanged on every add, remove or reset, so a bound
        /// list can follow the history without a separate PropertyChanged call.
        /// </summary>
        public ObservableCollection<RenderData> RenderHistory => throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        #endregion

        #region Constructor(s)
        public RenderWindow(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        #region Methods
        public void StartListeningToRenderData()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void UpdateRenderHistory()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void Destroy()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion
    }
    /// <summary>
    /// The private constructor means only this class can create an instance, so every caller goes
    /// through the static Instance property.
    /// </summary>
    public class RenderWindowManager
    {
        #region Constructors
        private RenderWindowManager()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        #region Properties
        public static RenderWindowManager Instance => throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);


        public static bool HasInstance => throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        #endregion

        #region Methods - Window management
        public RenderWindow GetRenderWindow(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Takes the document and a job index, while NotifyRenderEnd takes only the document, so
        /// the end call cannot name which job finished.
        /// </summary>
        public void NotifyRenderStart(Document doc, int jobIndex)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void NotifyRenderEnd(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void ShowRenderWindow(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void HideRenderWindow(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void DestroyRenderWindow(Document doc)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion
    }
}
