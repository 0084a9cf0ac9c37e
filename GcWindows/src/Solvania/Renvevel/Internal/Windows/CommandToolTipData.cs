using System;
using System.Linq;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using System.Windows.Interop;
using System.Windows;
using Solvania.Renvevel.Runtime;
using System.Windows.Threading;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  [WrapperAttribute("")]
  public class CommandToolTipData 
  {
    public CommandToolTipData()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    // a string representation to the CLI shortcut command mapped the each UI element
    public string Shortcut
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a proprietery user information tag
    public string UserTag
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a string representation to the content key of the extended ToolTip content
    // of the UI element.
    public string ExtendedContentKey
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a string representation to the content source from which to load extended
    // ToolTip content
    public string ExtendedContentSource
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // simple free string ToolTip content that is any string
    public string BasicContent
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a string representation to the help topic.
    public string  HelpTopic
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a string representation to the help source.
    public string HelpSource
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // title to be displayed on the tooltip
    public string Title
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // a macro command to be displayed on the tooltip
    public string Macro
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    } 
    
    public string CLICommand
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // to enable help on the tooltip
    public bool EnableHelp
    {
      [return:MarshalAs(UnmanagedType.U1)]
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      [param:MarshalAs(UnmanagedType.U1)]
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }   
  }
}
