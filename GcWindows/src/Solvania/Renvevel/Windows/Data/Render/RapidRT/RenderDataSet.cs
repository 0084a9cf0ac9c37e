/*
 * Declares a disposable container that raises property-change notifications and holds a current
 * RenderData, an observable collection of RenderData jobs and a raw pointer to a
 * RenderDataReactorImp. Its constructor, property accessors, event accessors and
 * raise_PropertyChanged each throw a Runtime.Exception with ErrorStatus.NotImplementedYet. Dispose
 * follows the same pattern as RenderData, with an empty Dispose(bool).
 */
using EngineServices =

Solvania.Renvevel.ApplicationServices;

using DatabaseServices =

Solvania.Renvevel.DatabaseServices;

using Colors =

Solvania.Renvevel.Colors;

using Geometry =

Solvania.Renvevel.Geometry;

using Runtime =

Solvania.Renvevel.Runtime;


using System.Collections.ObjectModel;


using System;


using System.ComponentModel;



namespace Solvania.Renvevel.Windows.Data.Render.RapidRT

{
    public class RenderDataSet : INotifyPropertyChanged, IDisposable

    {

        public RenderDataSet()

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }



        public void Dispose()

        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }



        protected virtual void Dispose(bool disposing)

        {
        }





        public RenderData CurrentRenderData { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        /// <summary>
        /// An ObservableCollection raises CollectionChanged for changes to its own contents, while
        /// replacing the whole collection through this setter is a separate property change.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RenderData> RenderJobs { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        /// <summary>
        /// Typed as an unmanaged pointer, so any caller reading or writing it must itself be
        /// compiled with unsafe code enabled.
        /// </summary>
        public unsafe RenderDataReactorImp* Reactor { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public virtual event PropertyChangedEventHandler PropertyChanged { add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }
    }
}
