/*
 * Declares a disposable settings object that raises property-change notifications. It holds three
 * nullable doubles (WhitePoint, Brightness, Exposure), a rotation, an image name and two switches,
 * and offers SuppressDatabaseUpdate. The constructor, SuppressDatabaseUpdate, every property
 * accessor, the PropertyChanged accessors and raise_PropertyChanged each throw a Runtime.Exception
 * with ErrorStatus.NotImplementedYet; only Dispose and the empty Dispose(bool) hook complete.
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
    public class RenderEnvironment : INotifyPropertyChanged, IDisposable

    {

        public RenderEnvironment()

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }



        /// <summary>
        /// Calls Dispose(true) and then GC.SuppressFinalize, the same order used by the other
        /// disposable types here.
        /// </summary>
        public void Dispose()

        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }



        protected virtual void Dispose(bool disposing)

        {
        }





        /// <summary>
        /// Takes the new state as an explicit flag rather than toggling, though the call throws
        /// before newValue is read.
        /// </summary>
        public void SuppressDatabaseUpdate(bool newValue)

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }



        /// <summary>
        /// Nullable, unlike RenderExposure.WhitePoint, so null is a possible value that callers and
        /// bound UI must handle.
        /// </summary>
        public double? WhitePoint { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public double? Brightness { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public double? Exposure { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool DisplayImage { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public double Rotation { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public string IBLImageName { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public bool Enable { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        public virtual event PropertyChangedEventHandler PropertyChanged { add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }



        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)

        {

            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);

        }
    }
}
