/*
 * Declares a bindable editor with Status and IsActive. The constructor, both getters, the
 * PropertyChanged add and remove accessors and raise_PropertyChanged all throw Runtime.Exception
 * with ErrorStatus.NotImplementedYet. Since construction itself throws, no instance exists for the
 * other members to be called on, and even subscribing to PropertyChanged would throw.
 */
using System;
using System.ComponentModel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
   public class AnimationEditor : INotifyPropertyChanged
   {
      public AnimationEditor()
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      public NavStatus Status
      {
         get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
      }

      public bool IsActive
      {
         get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
      }
      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         add { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
         remove { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
      }
      protected virtual void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
   }
}
