using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Internal
{
  public partial class Utils
  {
    /// <summary>
    /// Sends a command string to the host: inProgress says a command is running and is ended first,
    /// activate brings the drawing forward, wrapUpInactive finishes pending work in inactive
    /// documents, echo shows the command on the command line.
    /// </summary>
    internal static void Do_Cmd(string command, bool inProgress, bool activate, bool wrapUpInactive, bool echo)
    {
      Module1.gcedDoCommand(command, inProgress, activate, wrapUpInactive, echo);
    }

    /// <summary>
    /// The entity after the given one in the drawing (the first one for the null id); sub-entities
    /// are walked too when asked for. The null id when there is none.
    /// </summary>
    public static ObjectId EntNext(ObjectId entId, bool skipSubEnts)
    {
      return new ObjectId(Module1.gcdbEntNext(entId.OldIdPtr, skipSubEnts));
    }

    /// <summary>
    /// Opens the object of the id in the given mode; null for the null id.
    /// </summary>
    internal static DBObject OpenDbObject(ObjectId id, OpenMode mode, bool openErased)
    {
      if (id.IsNull)
        return null;
      return id.Open(mode, openErased, false);
    }
  }
}
