/*
 * Queues property invalidations as pairs of a weak reference to the target and a property name,
 * then replays them in one batch. InvalidateProperty only adds to the set. Notify empties it and
 * calls InvalidateProperty(name) on each target that is still alive, so a queued target can still
 * be collected.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
namespace Solvania.Renvevel.Windows.Data
{
  class InvalidatePropertyWorker {
    private System.Collections.Generic.HashSet<System.Collections.Generic.KeyValuePair<System.WeakReference, string>> mInvalidatingProperties;

    public InvalidatePropertyWorker() {
      mInvalidatingProperties = null;
      mInvalidatingProperties = new System.Collections.Generic.HashSet<System.Collections.Generic.KeyValuePair<System.WeakReference, string>>();
    }

    // Queues an invalidation
    public void InvalidateProperty(IInvalidateProperty target, string propertyName)
    {
      if (target != null)
      {
        // Each call wraps the target in a new WeakReference, which compares by reference, so
        // repeated calls for the same target and name are all kept and all replayed.
        System.Collections.Generic.KeyValuePair<System.WeakReference, string> weakRefStringPair =
          new System.Collections.Generic.KeyValuePair<System.WeakReference, string>(new System.WeakReference(target), propertyName);

        mInvalidatingProperties.Add(weakRefStringPair);
      }
      System.GC.KeepAlive(this);
    }

    // Carries out the queued invalidations on the targets that are still alive, then forgets them
    internal void Notify()
    {
      if (mInvalidatingProperties.Count == 0)
        return;
      // Notify copies the set and clears it before calling any target. An invalidation queued by a
      // target's handler during the loop then lands in the empty set and waits for the next
      // Notify, instead of changing the set being walked.
      var pending = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.WeakReference, string>>(mInvalidatingProperties);
      mInvalidatingProperties.Clear();
      foreach (var pair in pending)
      {
        // Target is null once the object has been collected, and such pairs are dropped.
        IInvalidateProperty target = pair.Key.Target as IInvalidateProperty;
        if (target != null)
          target.InvalidateProperty(pair.Value);
      }
      System.GC.KeepAlive(this);
    }
  }
}
