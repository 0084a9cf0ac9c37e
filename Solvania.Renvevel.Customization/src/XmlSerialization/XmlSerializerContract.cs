/*
 * Serves as the lookup point for nineteen root types that have XML serializers. Each type is
 * identified by a key string built from its full name and its root element name. ReadMethods and
 * WriteMethods map that key to the name of a numbered method on the reader or writer class, and
 * TypedSerializers maps it to a cached serializer instance. CanSerialize and GetSerializer answer
 * the same question by exact Type comparison instead of by key. The three tables and the two type
 * checks list the same types; if they drifted apart, a type could be found by one lookup and
 * missed by another.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System;
    
    
    internal class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Cache for ReadMethods: null until its first read, after which every later read returns
        /// this same Hashtable of key to Read method name.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        /// <summary>
        /// Cache for WriteMethods, filled the same way with Write method names under identical
        /// keys.
        /// </summary>
        private System.Collections.Hashtable writeMethods;
        
        /// <summary>
        /// Cache for TypedSerializers. Unlike the other two caches, it holds serializer objects, so
        /// each type's serializer is created once and then shared by every caller of the property.
        /// </summary>
        private System.Collections.Hashtable typedSerializers;

        #pragma warning disable 1591
        
        /// <summary>
        /// Returns a new XmlSerializationReader1 on each access, so no two accesses share a reader
        /// instance.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReader1();
            }
        }
        
        /// <summary>
        /// Likewise creates a fresh XmlSerializationWriter1 per access; nothing here caches it.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriter1();
            }
        }
        
        /// <summary>
        /// Maps each root key to the name of the reader method that parses that root. The entries
        /// are plain strings rather than delegates, so renaming a Read method does not update them.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    // The table is filled in a local first, so the field is only ever set to a
                    // complete table.
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Each key is the full type name, two colons, the root element name, then
                    // :True:. The same literal must appear in WriteMethods and TypedSerializers,
                    // and the numbers 123 to 141 run in the order of these entries.
                    _tmp["Solvania.Renvevel.Customization.AcceleratorCollection::AcceleratorRoot:True:"] = "Read123_AcceleratorRoot";
                    _tmp["Solvania.Renvevel.Customization.TemporaryOverrideCollection::OverrideRoot:True:"] = "Read124_OverrideRoot";
                    _tmp["Solvania.Renvevel.Customization.MouseButtonGroupCollection::MouseButtonRoot:True:"] = "Read125_MouseButtonRoot";
                    _tmp["Solvania.Renvevel.Customization.DigitizerButtonGroupCollection::DigitizerButtonRoot:True:"] = "Read126_DigitizerButtonRoot";
                    _tmp["Solvania.Renvevel.Customization.PopMenuCollection::PopMenuRoot:True:"] = "Read127_PopMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.ToolbarCollection::ToolbarRoot:True:"] = "Read128_ToolbarRoot";
                    _tmp["Solvania.Renvevel.Customization.QuickAccessToolbarCollection::QuickAccessToolbarRoot:True:"] = "Read129_QuickAccessToolbarRoot";
                    _tmp["Solvania.Renvevel.Customization.ScreenMenuCollection::ScreenMenuRoot:True:"] = "Read130_ScreenMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.ImageMenuCollection::ImageMenuRoot:True:"] = "Read131_ImageMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.TabletMenuCollection::TabletMenuRoot:True:"] = "Read132_TabletMenuRoot";
                    // The root element name need not match the type name: LspFileCollection is
                    // stored under LSPFiles, and on the next line ObjectTypeCollection is stored
                    // under QuickPropertiesRoot.
                    _tmp["Solvania.Renvevel.Customization.LspFileCollection::LSPFiles:True:"] = "Read133_LSPFiles";
                    _tmp["Solvania.Renvevel.Customization.ObjectTypeCollection::QuickPropertiesRoot:True:"] = "Read134_QuickPropertiesRoot";
                    _tmp["Solvania.Renvevel.Customization.DoubleClickCollection::DoubleClickRoot:True:"] = "Read135_DoubleClickRoot";
                    _tmp["Solvania.Renvevel.Customization.ToolPanelCollection::ToolPanelRoot:True:"] = "Read136_ToolPanelRoot";
                    _tmp["Solvania.Renvevel.Customization.PanelSetCollection::PanelSetRoot:True:"] = "Read137_PanelSetRoot";
                    // HeaderRoot's root element is CustSection, the same name that
                    // HeaderRootSerializer.CanDeserialize tests.
                    _tmp["Solvania.Renvevel.Customization.HeaderRoot::CustSection:True:"] = "Read138_CustSection";
                    _tmp["Solvania.Renvevel.Customization.RibbonRoot::RibbonRoot:True:"] = "Read139_RibbonRoot";
                    _tmp["Solvania.Renvevel.Customization.WorkspaceRoot::WorkspaceRoot:True:"] = "Read140_WorkspaceRoot";
                    // Read141_MenuGroup is the last entry. The indexer assignment used throughout
                    // this table would silently replace an earlier value if a key were repeated.
                    _tmp["Solvania.Renvevel.Customization.MenuGroupRoot::MenuGroup:True:"] = "Read141_MenuGroup";
                    // The field is rechecked before storing, so a table that is already cached is
                    // not replaced by the new one.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                // Every call after the first returns the cached table without rebuilding it.
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Mirrors ReadMethods for writing, with the same keys in the same order, each mapped to
        /// the Write method with the same number. For example, the DoubleClickCollection key gives
        /// Write135_DoubleClickRoot here, where ReadMethods gives Read135_DoubleClickRoot.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    // Built in a local and published only if the field is still null, as in
                    // ReadMethods.
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Solvania.Renvevel.Customization.AcceleratorCollection::AcceleratorRoot:True:"] = "Write123_AcceleratorRoot";
                    _tmp["Solvania.Renvevel.Customization.TemporaryOverrideCollection::OverrideRoot:True:"] = "Write124_OverrideRoot";
                    _tmp["Solvania.Renvevel.Customization.MouseButtonGroupCollection::MouseButtonRoot:True:"] = "Write125_MouseButtonRoot";
                    _tmp["Solvania.Renvevel.Customization.DigitizerButtonGroupCollection::DigitizerButtonRoot:True:"] = "Write126_DigitizerButtonRoot";
                    _tmp["Solvania.Renvevel.Customization.PopMenuCollection::PopMenuRoot:True:"] = "Write127_PopMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.ToolbarCollection::ToolbarRoot:True:"] = "Write128_ToolbarRoot";
                    _tmp["Solvania.Renvevel.Customization.QuickAccessToolbarCollection::QuickAccessToolbarRoot:True:"] = "Write129_QuickAccessToolbarRoot";
                    _tmp["Solvania.Renvevel.Customization.ScreenMenuCollection::ScreenMenuRoot:True:"] = "Write130_ScreenMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.ImageMenuCollection::ImageMenuRoot:True:"] = "Write131_ImageMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.TabletMenuCollection::TabletMenuRoot:True:"] = "Write132_TabletMenuRoot";
                    _tmp["Solvania.Renvevel.Customization.LspFileCollection::LSPFiles:True:"] = "Write133_LSPFiles";
                    _tmp["Solvania.Renvevel.Customization.ObjectTypeCollection::QuickPropertiesRoot:True:"] = "Write134_QuickPropertiesRoot";
                    _tmp["Solvania.Renvevel.Customization.DoubleClickCollection::DoubleClickRoot:True:"] = "Write135_DoubleClickRoot";
                    _tmp["Solvania.Renvevel.Customization.ToolPanelCollection::ToolPanelRoot:True:"] = "Write136_ToolPanelRoot";
                    _tmp["Solvania.Renvevel.Customization.PanelSetCollection::PanelSetRoot:True:"] = "Write137_PanelSetRoot";
                    _tmp["Solvania.Renvevel.Customization.HeaderRoot::CustSection:True:"] = "Write138_CustSection";
                    _tmp["Solvania.Renvevel.Customization.RibbonRoot::RibbonRoot:True:"] = "Write139_RibbonRoot";
                    _tmp["Solvania.Renvevel.Customization.WorkspaceRoot::WorkspaceRoot:True:"] = "Write140_WorkspaceRoot";
                    _tmp["Solvania.Renvevel.Customization.MenuGroupRoot::MenuGroup:True:"] = "Write141_MenuGroup";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                // Later calls return the cached table as it is.
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Maps the same keys to ready serializer objects, created once when the table is first
        /// built and then returned to every caller. The entries are in a different order from the
        /// method tables, which has no effect on Hashtable lookup.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add, unlike the indexer used in the method tables, throws ArgumentException
                    // on a repeated key, so a duplicated line here fails at the first access to
                    // this property.
                    _tmp.Add("Solvania.Renvevel.Customization.MouseButtonGroupCollection::MouseButtonRoot:True:", new MouseButtonGroupCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.ToolbarCollection::ToolbarRoot:True:", new ToolbarCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.ImageMenuCollection::ImageMenuRoot:True:", new ImageMenuCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.MenuGroupRoot::MenuGroup:True:", new MenuGroupRootSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.TemporaryOverrideCollection::OverrideRoot:True:", new TemporaryOverrideCollectionSerializer());
                    // Traced for one type: this DoubleClickCollectionSerializer accepts
                    // DoubleClickRoot and calls Write135 and Read135, the same names the two
                    // method tables give for this key.
                    _tmp.Add("Solvania.Renvevel.Customization.DoubleClickCollection::DoubleClickRoot:True:", new DoubleClickCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.TabletMenuCollection::TabletMenuRoot:True:", new TabletMenuCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.QuickAccessToolbarCollection::QuickAccessToolbarRoot:True:", new QuickAccessToolbarCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.AcceleratorCollection::AcceleratorRoot:True:", new AcceleratorCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.HeaderRoot::CustSection:True:", new HeaderRootSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.ScreenMenuCollection::ScreenMenuRoot:True:", new ScreenMenuCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.PanelSetCollection::PanelSetRoot:True:", new PanelSetCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.DigitizerButtonGroupCollection::DigitizerButtonRoot:True:", new DigitizerButtonGroupCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.ToolPanelCollection::ToolPanelRoot:True:", new ToolPanelCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.RibbonRoot::RibbonRoot:True:", new RibbonRootSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.PopMenuCollection::PopMenuRoot:True:", new PopMenuCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.ObjectTypeCollection::QuickPropertiesRoot:True:", new ObjectTypeCollectionSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.WorkspaceRoot::WorkspaceRoot:True:", new WorkspaceRootSerializer());
                    _tmp.Add("Solvania.Renvevel.Customization.LspFileCollection::LSPFiles:True:", new LspFileCollectionSerializer());
                    // Stored only if the field is still null, so instances already handed out
                    // remain the cached ones.
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                // Every caller after the first receives these same serializer instances.
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Returns true only for the nineteen root types, compared with ==. A subclass of one of
        /// them, or a null argument, therefore gives false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            // The checks follow the order of the numbered entries, with AcceleratorCollection
            // (123) first and MenuGroupRoot (141) last.
            if ((type == typeof(AcceleratorCollection))) {
                return true;
            }
            if ((type == typeof(TemporaryOverrideCollection))) {
                return true;
            }
            if ((type == typeof(MouseButtonGroupCollection))) {
                return true;
            }
            if ((type == typeof(DigitizerButtonGroupCollection))) {
                return true;
            }
            if ((type == typeof(PopMenuCollection))) {
                return true;
            }
            if ((type == typeof(ToolbarCollection))) {
                return true;
            }
            if ((type == typeof(QuickAccessToolbarCollection))) {
                return true;
            }
            if ((type == typeof(ScreenMenuCollection))) {
                return true;
            }
            if ((type == typeof(ImageMenuCollection))) {
                return true;
            }
            if ((type == typeof(TabletMenuCollection))) {
                return true;
            }
            if ((type == typeof(LspFileCollection))) {
                return true;
            }
            if ((type == typeof(ObjectTypeCollection))) {
                return true;
            }
            if ((type == typeof(DoubleClickCollection))) {
                return true;
            }
            if ((type == typeof(ToolPanelCollection))) {
                return true;
            }
            if ((type == typeof(PanelSetCollection))) {
                return true;
            }
            if ((type == typeof(HeaderRoot))) {
                return true;
            }
            if ((type == typeof(RibbonRoot))) {
                return true;
            }
            if ((type == typeof(WorkspaceRoot))) {
                return true;
            }
            if ((type == typeof(MenuGroupRoot))) {
                return true;
            }
            // Reached for every unlisted type; GetSerializer returns null for the same set.
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call, unlike TypedSerializers, which hands out one
        /// shared instance per key. The type tests mirror CanSerialize, so a type that passes
        /// CanSerialize always gets a non-null result here.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(AcceleratorCollection))) {
                return new AcceleratorCollectionSerializer();
            }
            if ((type == typeof(TemporaryOverrideCollection))) {
                return new TemporaryOverrideCollectionSerializer();
            }
            if ((type == typeof(MouseButtonGroupCollection))) {
                return new MouseButtonGroupCollectionSerializer();
            }
            if ((type == typeof(DigitizerButtonGroupCollection))) {
                return new DigitizerButtonGroupCollectionSerializer();
            }
            if ((type == typeof(PopMenuCollection))) {
                return new PopMenuCollectionSerializer();
            }
            if ((type == typeof(ToolbarCollection))) {
                return new ToolbarCollectionSerializer();
            }
            if ((type == typeof(QuickAccessToolbarCollection))) {
                return new QuickAccessToolbarCollectionSerializer();
            }
            if ((type == typeof(ScreenMenuCollection))) {
                return new ScreenMenuCollectionSerializer();
            }
            if ((type == typeof(ImageMenuCollection))) {
                return new ImageMenuCollectionSerializer();
            }
            if ((type == typeof(TabletMenuCollection))) {
                return new TabletMenuCollectionSerializer();
            }
            if ((type == typeof(LspFileCollection))) {
                return new LspFileCollectionSerializer();
            }
            // For example, ObjectTypeCollection yields an ObjectTypeCollectionSerializer, which
            // reads and writes the QuickPropertiesRoot element.
            if ((type == typeof(ObjectTypeCollection))) {
                return new ObjectTypeCollectionSerializer();
            }
            if ((type == typeof(DoubleClickCollection))) {
                return new DoubleClickCollectionSerializer();
            }
            if ((type == typeof(ToolPanelCollection))) {
                return new ToolPanelCollectionSerializer();
            }
            if ((type == typeof(PanelSetCollection))) {
                return new PanelSetCollectionSerializer();
            }
            if ((type == typeof(HeaderRoot))) {
                return new HeaderRootSerializer();
            }
            if ((type == typeof(RibbonRoot))) {
                return new RibbonRootSerializer();
            }
            if ((type == typeof(WorkspaceRoot))) {
                return new WorkspaceRootSerializer();
            }
            if ((type == typeof(MenuGroupRoot))) {
                return new MenuGroupRootSerializer();
            }
            // An unsupported or null type yields null rather than an exception, so the caller has
            // to check the result.
            return null;
        }
        #pragma warning restore 1591
    }
}
