using System;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  // EventArgs type for the InputCharactersQueued event
  public class InputCharactersQueuedEventArgs : EventArgs
  {
    internal unsafe InputCharactersQueuedEventArgs(sbyte* chars)
    {
      throw new Exception(ErrorStatus.NotImplementedYet); 
    }
    // Access the queued character text data associated with the event
    public string Characters
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }

  // Static type that allows the manipulation of the drawing editor main command line (command
  // throat)
  public class CommandThroat
  {
    public CommandThroat()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static event InputCharactersQueuedEventHandler InputCharactersQueued
    {
       add { throw new Exception(ErrorStatus.NotImplementedYet); }
       remove { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
