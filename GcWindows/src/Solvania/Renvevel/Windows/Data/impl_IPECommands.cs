/*
 * Defines the text editor's command types. Each is an IPECommandBase subclass with only an empty
 * public constructor, so every one inherits the per-instance CanExecute flag and the base Execute
 * unchanged, and the types differ only by name. Beside them sits an EnumConverter subclass whose
 * constructor and conversion overrides throw Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
   /// <summary>
   /// The empty constructor chains to the parameterless IPECommandBase constructor, so a new
   /// instance starts executable.
   /// </summary>
   public class AttachmentPointCommand : IPECommandBase
   {
      public AttachmentPointCommand()
      {
      }
   }

   /// <summary>
   /// The enum type reaches EnumConverter first, but the body then throws, so constructing this
   /// converter never returns an instance.
   /// </summary>
   public class LineSpacingTypesEnumConverter : EnumConverter
   {
      public LineSpacingTypesEnumConverter(Type type) : base(type)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
   }

   /// <summary>
   /// Like every command below, adds nothing to the base; its behaviour, including Execute, is
   /// exactly that of IPECommandBase.
   /// </summary>
   public class OptionsCommand : IPECommandBase      
   {
      public OptionsCommand()
      {
      }
   }
   public class ParagraphDialogCommand : IPECommandBase
   {
      public ParagraphDialogCommand()
      {
      }
   }
   public class BackgroundMaskCommand : IPECommandBase
   {
      public BackgroundMaskCommand()
      {
      }
   }
   public class FindReplaceCommand : IPECommandBase         
   {
      public FindReplaceCommand()
      {
      }
   }
   public class LowercaseCommand : IPECommandBase         
   {
      public LowercaseCommand()
      {
      }
   }
   public class UppercaseCommand : IPECommandBase         
   {
      public UppercaseCommand()
      {
      }
   }
   /// <summary>
   /// Undo and redo are separate types, and each instance holds its own flag, so
   /// SetCanExecute(false) on one leaves the other executable.
   /// </summary>
   public class RedoCommand : IPECommandBase         
   {
      public RedoCommand()
      {
      }
   }
   public class UndoCommand : IPECommandBase         
   {
      public UndoCommand()
      {
      }
   }
   public class CloseCommand : IPECommandBase         
   {
      public CloseCommand()
      {
      }
   }
   public class FieldDialogCommand : IPECommandBase         
   {
      public FieldDialogCommand()
      {
      }
   }
   public class DefinedSymbolsCommand : IPECommandBase         
   {
      public DefinedSymbolsCommand()
      {
      }
   }
   public class StaticColumnsCommand : IPECommandBase         
   {
      public StaticColumnsCommand()
      {
      }
   }
   public class CharacterSetCommand : IPECommandBase         
   {
      public CharacterSetCommand()
      {
      }
   }
   public class NumberingCommand : IPECommandBase         
   {
      public NumberingCommand()
      {
      }
   }
   public class ClearLineSpaceCommand : IPECommandBase         
   {
      public ClearLineSpaceCommand()
      {
      }
   }
   public class MoreLineSpaceCommand : IPECommandBase         
   {
      public MoreLineSpaceCommand()
      {
      }
   }
   public class LineSpacingMultiplesCommand : IPECommandBase         
   {
      public LineSpacingMultiplesCommand()
      {
      }
   }
}
