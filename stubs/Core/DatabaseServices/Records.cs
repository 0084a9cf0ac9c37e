// Stand-in for the host's database records and entities the bridge names: layers, blocks, dimension
// styles, dimensions, viewports, visual styles and object contexts.
using System;
using System.Collections.Generic;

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

        public string Name { get; set; } = "";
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

        /// <summary>
        /// Overrides live only in this object's memory, keyed by viewport id, unlike the host,
        /// which keeps them in the drawing. The first read for a viewport stores the layer's colour
        /// as it is then, so a later change to Color does not reach that entry.
        /// </summary>
        private readonly Dictionary<ObjectId, LayerViewportProperties> m_viewportOverrides = new Dictionary<ObjectId, LayerViewportProperties>();

        public bool IsOff { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLocked { get; set; }
        public Solvania.Renvevel.Colors.Color Color { get; set; }
        public Solvania.Renvevel.Colors.Transparency Transparency { get; set; }

        /// <summary>Whether the layer has any of its settings overridden in the viewport.</summary>
        public bool HasViewportOverrides(ObjectId viewportId) =>
            m_viewportOverrides.TryGetValue(viewportId, out LayerViewportProperties p) &&
            (p.IsColorOverridden || p.IsLinetypeOverridden || p.IsLineWeightOverridden);

        /// <summary>The layer's settings in the viewport, kept for later reads; none is overridden at first.</summary>
        public LayerViewportProperties GetViewportOverrides(ObjectId viewportId)
        {
            if (!m_viewportOverrides.TryGetValue(viewportId, out LayerViewportProperties p))
                m_viewportOverrides.Add(viewportId, p = new LayerViewportProperties { Color = Color });
            return p;
        }
    }

    public sealed class LayerViewportProperties
    {
        public Solvania.Renvevel.Colors.Color Color { get; set; }
        public bool IsColorOverridden { get; set; }
        public bool IsLinetypeOverridden { get; set; }
        public bool IsLineWeightOverridden { get; set; }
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

    public class Viewport : Entity
    {
        protected internal Viewport(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        /// <summary>Whether the layer is frozen in this viewport alone; the stand-in's viewports freeze none.</summary>
        public bool IsLayerFrozenInViewport(ObjectId layerId) => false;
    }

    public class DBVisualStyle : DBObject
    {
        protected internal DBVisualStyle(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        public string Name { get; set; } = "";
        public Solvania.Renvevel.GraphicsInterface.VisualStyleType Type { get; set; }
    }
}
