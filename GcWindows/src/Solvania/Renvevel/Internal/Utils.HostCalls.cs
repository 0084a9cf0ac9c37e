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

    /// <summary>A distance as text in the drawing's length units.</summary>
    public static string NumberToUnitsString(double value)
    {
      return Module1.FormatDistance(value);
    }

    /// <summary>An angle in radians as text in the drawing's angle units.</summary>
    public static string RawAngleToString(double angle)
    {
      return Module1.FormatAngle(angle);
    }

    /// <summary>Reads a distance typed in the drawing's length units; false, leaving value as it was, where the text is none.</summary>
    public static bool UnitsStringToNumber(string text, ref double value)
    {
      return Module1.ParseDistance(text, ref value);
    }

    /// <summary>Reads an angle typed in the drawing's angle units into radians; false, leaving angle as it was, where the text is none.</summary>
    public static bool StringToRawAngle(string text, ref double angle)
    {
      return Module1.ParseAngle(text, ref angle);
    }

    /// <summary>The client area of the main frame's dock site, in screen pixels.</summary>
    public static System.Windows.Rect GetDockClientRect()
    {
      return Module1.GetDockClientRect();
    }

    /// <summary>The client area of the main frame's top window, in screen pixels.</summary>
    public static System.Windows.Rect GetMTopClientRect()
    {
      return Module1.GetMTopClientRect();
    }

    /// <summary>Whether a file of the given extension opens when dropped on the command line.</summary>
    public static bool IsDroppableExtension(string extension)
    {
      return Module1.IsDroppableExtension(extension);
    }

    /// <summary>Opens a file dropped on the command line.</summary>
    public static void DropOpenFile(string filePath)
    {
      Module1.DropOpenFile(filePath);
    }

    /// <summary>Hides the command line, as its close button does.</summary>
    public static void CloseCommandLine()
    {
      Module1.CloseCommandLine();
    }
  }
}
