/*
 * Declares a disposable type that raises property-change notifications and is built around an
 * EngineServices.Document, with boolean status flags, a nullable job index, string output
 * settings, integer and float progress values and a RenderImage tile. The constructor, ReRender,
 * every property accessor, both PropertyChanged accessors and raise_PropertyChanged each throw a
 * Runtime.Exception carrying ErrorStatus.NotImplementedYet. Only the two Dispose methods return
 * normally, so a caller touching any other member must be ready for that exception.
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




using System.ComponentModel;

using System;



namespace Solvania.Renvevel.Windows.Data.Render.RapidRT

{
    public class RenderData : INotifyPropertyChanged, IDisposable

    {

        /// <summary>
        /// The exception is thrown before doc is read, so the outcome is the same for any argument,
        /// null included.
        /// </summary>
        public RenderData(EngineServices.Document doc)

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }



        /// <summary>
        /// Runs the overridable cleanup in Dispose(true) first and then calls GC.SuppressFinalize;
        /// if that cleanup throws, finalization is left unsuppressed.
        /// </summary>
        public void Dispose()

        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// Empty here; a derived type overrides it to release its own resources. The flag is true
        /// when reached from Dispose(), and no finalizer in this type passes false.
        /// </summary>
        protected virtual void Dispose(bool disposing)

        {
        }





        public void ReRender()

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }



        public bool IsViewportRender { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool IsRenderOK { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool IsRendering { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool IsIndeterminate { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        /// <summary>
        /// Nullable, so a reader must treat null as a possible value alongside any index.
        /// </summary>
        public int? JobIndex { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool AbortFlag { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public EngineServices.Document OwningDocument { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string RenderStatistics { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string RenderPreset { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string OutputView { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string OutputResolution { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string OutputSize { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string OutputFileName { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string OutputImageFormat { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public RenderImage RenderTileImage { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public int RenderTime { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public int RenderLevel { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public float LevelProgress { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public float OverallProgress { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public int CurrentTileIndex { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        /// <summary>
        /// Because the add accessor throws, subscribing to this event raises the exception at
        /// subscription time rather than when a property changes. WPF data binding subscribes this
        /// way to an INotifyPropertyChanged source.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged { add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        /// <summary>
        /// Overridable raise point for PropertyChanged that takes the sender explicitly rather than
        /// assuming this.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }
    }
}
