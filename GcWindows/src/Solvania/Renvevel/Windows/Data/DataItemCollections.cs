/*
 * Gives out the host's named data item collections by name, creating each one on first request
 * through DataItemCollection.CreateCollection and caching it. Enumeration collections are cached
 * the same way, keyed by native pointer, and the enumerated-type lookup and the UI font list are
 * built lazily. The named properties are shortcuts into the indexer with fixed names; Selection
 * and Colors cast the result to the kind CreateCollection builds for those names. Dispose disposes
 * and forgets the cached enumeration and named collections, so a later lookup creates new ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// Defines the ILookup for all DataItemCollections
    /// </summary>
    public sealed class DataItemCollections : ILookup<DataItemCollection>, IDisposable
    {
        /// <summary>
        /// Named collections; the comparer ignores case, so "Layer" and "LAYER" share one entry,
        /// which matches CreateCollection switching on the upper-cased name. A name the host has no
        /// collection for is not stored, so every request for it asks the host again.
        /// </summary>
        Dictionary<string, DataItemCollection> mItems = new Dictionary<string, DataItemCollection>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Created on first read of EnumeratedTypes and then kept.
        /// </summary>
        EnumeratedTypes mEnumeratedTypes = null;
        Collection<UIFontInfo> mFonts = null;
        Collection<string> mFontSizes = null;
        /// <summary>
        /// Enumeration collections keyed by the native enumeration's address, so each distinct
        /// pointer maps to one EnumItemCollection.
        /// </summary>
        Dictionary<IntPtr, EnumItemCollection> mEnumCollection = new Dictionary<IntPtr, EnumItemCollection>();

        #region Methods
        /// <summary>
        /// Remove all changed notification handlers.
        /// </summary>
        private void RemoveChangedEventHandler()
        {
            // Enumeration collections are disposed first, then the named ones. Each dictionary is
            // cleared only after its loop, because changing a dictionary while enumerating it
            // throws InvalidOperationException.
            foreach (KeyValuePair<IntPtr, EnumItemCollection> enumCollection in mEnumCollection)
            {
                if (enumCollection.Value != null)
                {
                    EnumItemCollection enumCollection2 = enumCollection.Value;
                    if (enumCollection2 != null)
                    {
                        ((IDisposable)enumCollection2).Dispose();
                    }
                }
            }
            mEnumCollection.Clear();

            foreach (KeyValuePair<string, DataItemCollection> item in mItems)
            {
                if (item.Value != null)
                {
                    DataItemCollection dataItem = item.Value;
                    if (dataItem != null)
                    {
                        ((IDisposable)dataItem).Dispose();
                    }
                }
            }
            mItems.Clear();
            GC.KeepAlive(this);
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Starts with empty caches and the case-insensitive comparer for names; the lazy members
        /// stay null until first read.
        /// </summary>
        internal DataItemCollections()
            : base()
        {
            mItems = new Dictionary<string, DataItemCollection>(System.StringComparer.InvariantCultureIgnoreCase);
            mEnumeratedTypes = null;
            mFonts = null;
            mFontSizes = null;
            mEnumCollection = new Dictionary<IntPtr, EnumItemCollection>();
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Returns the cached collection for this pointer, or creates and caches one. A null from
        /// CreateCollection is not stored, so the next call with that pointer tries again. Example:
        /// two calls with the same pointer return the same object, and the second does no native
        /// work.
        /// </summary>
        internal unsafe EnumItemCollection GetEnumCollection(global::IGcRxEnumeration* pEnum)
        {
            EnumItemCollection enumCollection = null;
            IntPtr ptrEnum = new IntPtr(pEnum);

            if (mEnumCollection.TryGetValue(ptrEnum, out enumCollection))
            {
                GC.KeepAlive(this);
                return enumCollection;
            }

            enumCollection = EnumItemCollection.CreateCollection(pEnum);
            if (enumCollection != null)
            {
                IntPtr ptr = new IntPtr(pEnum);
                mEnumCollection.Add(ptr, enumCollection);
            }

            GC.KeepAlive(this);
            return enumCollection;
        }
        /// <summary>
        /// Built on first read; GetEnumeratedType casts it back to the concrete EnumeratedTypes to
        /// reach its type-based lookup.
        /// </summary>
        internal ILookup<IList<NewDataItem>> EnumeratedTypes
        {
            get
            {
                if (mEnumeratedTypes == null)
                {
                    mEnumeratedTypes = new EnumeratedTypes();
                }

                return mEnumeratedTypes;
            }
        }
        internal IList<NewDataItem> GetEnumeratedType(Type type)
        {
            IList<NewDataItem> enumeratedType = (this.EnumeratedTypes as EnumeratedTypes).GetEnumeratedType(type);

            GC.KeepAlive(this);
            return enumeratedType;
        }
        #endregion
        #region ILookup<DataItemCollection> Members

        /// <summary>
        /// Null or empty names give null without touching the cache. Otherwise a cached collection
        /// is returned, else CreateCollection asks the host, and a non-null result is stored under
        /// the name as given. Example: this["Layer"] creates a LayerRecordCollection and caches it;
        /// this["LAYER"] then returns that same object without asking the host.
        /// </summary>
        public DataItemCollection this[string name]
        {
            get
            {
                DataItemCollection dataItems = null;
                if (String.IsNullOrEmpty(name))
                {
                    GC.KeepAlive(this);
                    return null;
                }
                dataItems = null;
                if (mItems.TryGetValue(name, out dataItems))
                {
                    GC.KeepAlive(this);
                    return dataItems;
                }
                dataItems = DataItemCollection.CreateCollection(name);
                if (dataItems != null)
                {
                    mItems.Add(name, dataItems);
                }

                GC.KeepAlive(this);
                return dataItems;
            }
        }

        #endregion
        #region Special Data Item Collections
        /// <summary>
        /// The objects the user has selected, <see cref="Selection"/>, for more information
        /// </summary>
        public Selection Selection
        {
            get
            {
                // The as-cast yields null when the host has no such collection; for this name
                // CreateCollection builds a Selection, so otherwise the cast holds.
                return this["SELECTION"] as Selection;
            }
        }

        /// <summary>
        /// Block definition collection, <see cref="DataItemCollection"/> for more information
        /// </summary>
        public DataItemCollection Blocks
        {
            get
            {
                // This name is not one CreateCollection singles out, so it gets a
                // NamedObjectCollection.
                return this["BLOCK"];
            }
        }
        /// <summary>
        /// UCS plane collection, <see cref="DataItemCollection"/> for more information
        /// </summary>
        public DataItemCollection UcsPlanes
        {
            get
            {
                return this["UCSPLANES"];
            }
        }
        /// <summary>
        /// Plot Style collection, <see cref="DataItemCollection"/> for more information
        /// </summary>
        public DataItemCollection PlotStyles
        {
            get
            {
                // CreateCollection builds a PlotStyleCollection for this name, but it is returned
                // typed as DataItemCollection; callers that need the specific type must cast.
                return this["PLOTSTYLE"];
            }
        }
        /// <summary>
        /// Color data item collection, <see cref="DataItemCollection"/> for more information
        /// </summary>
        public ColorCollection Colors
        {
            get
            {
                // For this name CreateCollection builds a ColorCollection, so the cast gives null
                // only when the host has no colour collection.
                return this["COLOR"] as ColorCollection;
            }
        }
        /// <summary>
        /// UI  data item collection
        /// </summary>
        public IList<UIFontInfo> UIFontInfoCollection
        {
            get
            {
                // Asked of UIFontInfo once; every later read returns the same collection.
                if (mFonts == null)
                {
                    mFonts = UIFontInfo.GetFontInfoCollection();
                }

                GC.KeepAlive(this);
                return mFonts;
            }
        }
        /// <summary>
        /// Render preset data item collection, <see cref="DataItemCollection"/>, for more information
        /// </summary>
        public DataItemCollection RenderPresets
        {
            get
            {
                return this["RENDER_PRESETS"];
            }
        }
        /// <summary>
        /// Table cell style collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection TableCellStyles
        {
            get
            {
                return this["TABLE_CELLSTYLES"];
            }
        }
        /// <summary>
        /// Named view collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection NamedViews
        {
            get
            {
                return this["NAMEDVIEWS"];
            }
        }
        public DataItemCollection NamedModelViews
        {
            get
            {
                return this["NAMEDMODELVIEWS"];
            }
        }
        /// <summary>
        /// Linetype collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection Linetypes
        {
            get
            {
                return this["LINETYPE"];
            }
        }
        /// <summary>
        /// LayerFilter collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection LayerFilters
        {
            get
            {
                // For this name CreateCollection builds a LayerFilterCollection, returned here
                // typed as DataItemCollection.
                return this["LAYERFILTERS"];
            }
        }
        public DataItemCollection LayerStates
        {
            get
            {
                return this["ACAD_LAYERSTATES"];
            }
        }
        /// <summary>
        /// Layer collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection Layers
        {
            get
            {
                // For this name CreateCollection builds a LayerRecordCollection, returned here
                // typed as DataItemCollection.
                return this["LAYER"];
            }
        }
        /// <summary>
        /// PointCloudClassificationScheme collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection PointCloudClassificationSchemes
        {
            get
            {
                // The name is passed as it stands; since the cache ignores case, its letter case
                // only matters to the host lookup.
                return this["ACDI_DATAITEM_POINTCLOUDP_CLASSIFICATIONSCHEME"];
            }
        }
        /// <summary>
        /// PointCloudColorScheme collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection PointCloudColorSchemes
        {
            get
            {
                return this["ACDI_DATAITEM_POINTCLOUDP_COLORSCHEME"];
            }
        }
        /// <summary>
        /// PointCloud collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection PointClouds
        {
            get
            {
                return this["ACDI_DATAITEM_POINTCLOUD"];
            }
        }
        /// <summary>
        /// VisualStyle collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection VisualStyles
        {
            get
            {
                return this["ACAD_VISUALSTYLE"];
            }
        }
        /// <summary>
        /// TextStyle collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection TextStyles
        {
            get
            {
                return this["TEXTSTYLE"];
            }

        }
        /// <summary>
        /// DimensionStyle collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection DimensionStyles
        {
            get
            {
                // Like every shortcut here, the first read asks the host for the native
                // collection; later reads come from the cache.
                return this["DIMSTYLE"];
            }
        }
        /// <summary>
        /// DetailViewStyle collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection DetailViewStyles
        {
            get
            {
                return this["ACAD_DETAILVIEWSTYLE"];
            }
        }
        /// <summary>
        /// SectionViewStyle collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection SectionViewStyles
        {
            get
            {
                return this["ACAD_SECTIONVIEWSTYLE"];
            }
        }
        /// <summary>
        /// MleaderStyle style collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection MleaderStyles
        {
            get
            {
                return this["MLEADERSTYLE"];
            }
        }
        /// <summary>
        /// TableStyle style collection, <see cref="DataItemCollection"/>
        /// </summary>
        public DataItemCollection TableStyles
        {
            get
            {
                return this["TABLESTYLE"];
            }
        }
        /// <summary>
        /// Block definition collection holding the blocks that recently inserted in drawing, <see cref="DataItemCollection"/> for more information
        /// </summary>
        /// <exception cref="Solvania.Renvevel.Runtime.Exception">
                /// throws e_NotImplemented
        /// </exception>
        public DataItemCollection RecentBlocks
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        #endregion

        /// <summary>
        /// Only a call with true releases the collections; a call with false does nothing here.
        /// </summary>
        protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                RemoveChangedEventHandler();
            }
        }
        /// <summary>
        /// After this call the caches are empty, so a later lookup through the indexer builds a
        /// fresh collection from the host.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // Tells the runtime not to run a finalizer for an object whose collections are already
            // released.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
