// Stand-in for the host's database records and entities the bridge names: layers, blocks, dimension
// styles, dimensions and object contexts.
using System;

namespace Solvania.Renvevel.DatabaseServices
{
    public interface ISubObject
    {
    }

    public class SymbolTable : DBObject
    {
        protected internal SymbolTable(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public class SymbolTableRecord : DBObject
    {
        protected internal SymbolTableRecord(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public class LayerTable : SymbolTable
    {
        protected internal LayerTable(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        protected internal LayerTableRecord(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        public string Name { get; set; } = "";
        public bool IsOff { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLocked { get; set; }
        public Solvania.Renvevel.Colors.Color Color { get; set; }
        public Solvania.Renvevel.Colors.Transparency Transparency { get; set; }
    }

    public class BlockTableRecord : SymbolTableRecord
    {
        protected internal BlockTableRecord(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public class DimStyleTableRecord : SymbolTableRecord
    {
        protected internal DimStyleTableRecord(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public abstract class Dimension : Entity
    {
        protected internal Dimension(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }

    public abstract class ObjectContext : Solvania.Renvevel.Runtime.RXObject
    {
        protected internal ObjectContext(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }
}

namespace Solvania.Renvevel.DatabaseServices
{
    public class BlockPropertiesTable : DBObject
    {
        protected internal BlockPropertiesTable(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }
}
