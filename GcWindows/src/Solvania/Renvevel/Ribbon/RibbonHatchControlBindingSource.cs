/*
 * Builds and caches the binding sources behind the hatch ribbon controls; each is a BindingSource
 * whose Value binding is stored under BindingSource.BindingValuePropertyName. Most sources are
 * PriorityBindings that first read a common property of the current selection through a converter
 * chain ending in the shared LockedObjectsChecker, then fall back to a system variable on
 * GcApplication.UIBindings when that gives no value. Each public CB_ property builds its source on
 * first read and keeps it in a static field. Several factories read other CB_ properties, so those
 * sources are built first and shared. Converters obtained through Convert are cached by key and
 * reused across bindings, and HatchCommand caches one RibbonHatchCommand per command string.
 */
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using System;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;
using GcApplication = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// A static holder: all state lives in static fields, so all callers share the same
    /// BindingSource, converter and command instances once they have been created.
    /// </summary>
    internal static class RibbonHatchControlBindingSource
    {
        /// <summary>
        /// Cache used by Convert. It is keyed by the string the caller chooses, not by type, and
        /// entries are only ever added, never removed.
        /// </summary>
        private static Dictionary<string, IValueConverter> msValueConverters = new Dictionary<string, IValueConverter>();
        /// <summary>
        /// Returns a shared converter for key, creating it from type on the first request. If type
        /// does not implement IValueConverter, the result is null and nothing is stored. Once a key
        /// exists, the stored instance is returned without looking at type, so reusing a key with
        /// another type still yields the first instance. Because instances are shared, one object
        /// such as the "LockedObjectsChecker" converter serves every binding that asks for that
        /// key.
        /// </summary>
        public static IValueConverter Convert(string key, Type type)
        {
            IValueConverter valueConverter = null;
            // The interface is looked up by its full name. A type that lacks it skips both
            // creation and caching and falls through to return null.
            if (type.GetInterface(typeof(IValueConverter).FullName) != null)
            {
                if (!msValueConverters.ContainsKey(key))
                {
                    // Activator.CreateInstance needs a public parameterless constructor on type
                    // and throws without one. The as-cast cannot fail here because the interface
                    // check above has already passed.
                    valueConverter = Activator.CreateInstance(type) as IValueConverter;
                    // Only a non-null instance is cached, so the dictionary never holds null.
                    if (valueConverter != null)
                        msValueConverters.Add(key, valueConverter);
                }
                else
                {
                    // Cache hit: this is the instance made on the first call for this key, shared
                    // by every binding that used the same key.
                    valueConverter = msValueConverters[key];
                }                
            }
            // Null is returned for a type without IValueConverter, so callers adding the result to
            // a converter list would add null in that case.
            return valueConverter;
        }
        /// <summary>
        /// Backing fields for the two transparency multi-bindings. They are filled lazily by
        /// CB_MultiValueToHatchTransparencyValueBinding and
        /// CB_MultiValueToHatchTransparencyTextBinding.
        /// </summary>
        private static BindingSource mMultiValueToHatchTransparencyValueBinding = null;
        private static BindingSource mMultiValueToHatchTransparencyTextBinding = null;
        /// <summary>
        /// Backing fields for the lazy CB_ properties below. Null means the source has not been
        /// built yet, and nothing in this class resets a field once it is set.
        /// </summary>
        private static BindingSource mCB_HatchEditContext;
        private static BindingSource mCB_HatchCurrentBoundSet;
        private static BindingSource mCB_HatchType;
        private static BindingSource mCB_PatternName;
        private static BindingSource mCB_GradientName;
        private static BindingSource mCB_HatchAssociative;
        private static BindingSource mCB_HatchAnnotative;
        private static BindingSource mCB_HatchIslandStyle;
        private static BindingSource mCB_GradientOneColorMode;
        private static BindingSource mCB_PatternDouble;
        private static BindingSource mCB_MutedGradientAngle;
        private static BindingSource mCB_GradientShifted;
        private static BindingSource mCB_GradientColor1;
        private static BindingSource mCB_GradientColor2;
        private static BindingSource mCB_MutedGradientRadian;
        private static BindingSource mCB_GFCLR2;
        private static BindingSource mCB_PatternOriginMode;
        private static BindingSource mCB_MultiHatchType;
        private static BindingSource mCB_HatchTransparency;
        private static BindingSource mCB_HatchTransparency1;
        private static BindingSource mCB_CalculatedPatternAngle;
        private static BindingSource mCB_MutedPatternAngle;
        private static BindingSource mCB_PatternAngle;
        private static BindingSource mCB_UserAngle;
        private static BindingSource mCB_CalculatedGradientAngle;
        private static BindingSource mCB_GradientAngle;
        private static BindingSource mCB_PatternScale;
        private static BindingSource mCB_PatternSpace;
        private static BindingSource mCB_MutedGradientTint;
        private static BindingSource mCB_GradientTint;
        private static BindingSource mCB_HatchLayer;
        private static BindingSource mCB_RelativeToPaperSpace;
        private static BindingSource mCB_HatchIslandMode;
        /// <summary>
        /// One StandardConverter instance, shared by the HPASSOC and HPANNOTATIVE fallback
        /// bindings.
        /// </summary>
        private static IValueConverter m_IntToBoolStandardConvert;
        /// <summary>
        /// Created on first use by HatchCommand and then reused as its per-string cache.
        /// </summary>
        private static RibbonHatchCommands m_RibbonHatchCommands;
        /// <summary>
        /// Each CB_ getter follows the same pattern: build the source on the first read, store it,
        /// and return the stored instance afterwards. A first read can build other sources too,
        /// when the factory reads further CB_ properties.
        /// </summary>
        public static BindingSource CB_HatchEditContext
        {
            get
            {
                if (mCB_HatchEditContext == null)
                    mCB_HatchEditContext = CreateCB_HatchEditContext();
                return mCB_HatchEditContext;
            }
        }
        public static BindingSource CB_HatchCurrentBoundSet
        {
            get
            {
                if (mCB_HatchCurrentBoundSet == null)
                    mCB_HatchCurrentBoundSet = CreateCB_HatchCurrentBoundSet();
                return mCB_HatchCurrentBoundSet;
            }
        }
        public static BindingSource CB_HatchType
        {
            get
            {
                if (mCB_HatchType == null)
                    mCB_HatchType = CreateCB_HatchType();
                return mCB_HatchType;
            }
        }
        public static BindingSource CB_PatternName
        {
            get
            {
                if (mCB_PatternName == null)
                    mCB_PatternName = CreateCB_PatternName();
                return mCB_PatternName;
            }
        }
        public static BindingSource CB_GradientName
        {
            get
            {
                if (mCB_GradientName == null)
                    mCB_GradientName = CreateCB_GradientName();
                return mCB_GradientName;
            }
        }
        public static BindingSource CB_HatchAssociative
        {
            get
            {
                if (mCB_HatchAssociative == null)                
                    mCB_HatchAssociative = CreateCB_HatchAssociative();
                return mCB_HatchAssociative;
            }
        }
        public static BindingSource CB_HatchAnnotative
        {
            get
            {
                if (mCB_HatchAnnotative == null)
                    mCB_HatchAnnotative = CreateCB_HatchAnnotative();
                return mCB_HatchAnnotative;
            }
        }
        public static BindingSource CB_HatchIslandStyle
        {
            get
            {
                if (mCB_HatchIslandStyle == null)
                    mCB_HatchIslandStyle = CreateCB_HatchIslandStyle();
                return mCB_HatchIslandStyle;
            }
        }
        /// <summary>
        /// CreateCB_HatchIslandStyle uses this source's Value as its fallback, so the first read of
        /// CB_HatchIslandStyle also builds this source.
        /// </summary>
        public static BindingSource CB_HatchIslandMode
        {
            get
            {
                if(mCB_HatchIslandMode == null)
                {
                    mCB_HatchIslandMode = CreateCB_HatchIslandMode();
                }
                return mCB_HatchIslandMode;
            }
        }
        public static BindingSource CB_GradientOneColorMode
        {
            get
            {
                if (mCB_GradientOneColorMode == null)
                    mCB_GradientOneColorMode = CreateCB_GradientOneColorMode();
                return mCB_GradientOneColorMode;
            }
        }
        public static BindingSource CB_PatternDouble
        {
            get
            {
                if (mCB_PatternDouble == null)
                    mCB_PatternDouble = CreateCB_PatternDouble();
                return mCB_PatternDouble;
            }
        }
        /// <summary>
        /// Depends on CB_MutedGradientRadian and is itself the first input of
        /// CB_CalculatedGradientAngle, so reading that property builds all three in a chain.
        /// </summary>
        public static BindingSource CB_MutedGradientAngle
        {
            get
            {
                if (mCB_MutedGradientAngle == null)
                    mCB_MutedGradientAngle = CreateCB_MutedGradientAngle();
                return mCB_MutedGradientAngle;
            }
        }
        public static BindingSource CB_GradientShifted
        {
            get
            {
                if (mCB_GradientShifted == null)
                    mCB_GradientShifted = CreateCB_GradientShifted();
                return mCB_GradientShifted;
            }
        }
        public static BindingSource CB_GradientColor1
        {
            get
            {
                if (mCB_GradientColor1 == null)
                    mCB_GradientColor1 = CreateCB_GradientColor1();
                return mCB_GradientColor1;
            }
        }
        public static BindingSource CB_GradientColor2
        {
            get
            {
                if (mCB_GradientColor2 == null)
                    mCB_GradientColor2 = CreateCB_GradientColor2();
                return mCB_GradientColor2;
            }
        }
        public static BindingSource CB_MutedGradientRadian
        {
            get
            {
                if (mCB_MutedGradientRadian == null)
                    mCB_MutedGradientRadian = CreateCB_MutedGradientRadian();
                return mCB_MutedGradientRadian;
            }
        }
        /// <summary>
        /// Combined GFCLR2 source that CB_GradientColor2 falls back to.
        /// </summary>
        public static BindingSource CB_GFCLR2
        {
            get
            {
                if (mCB_GFCLR2 == null)
                    mCB_GFCLR2 = CreateCB_GFCLR2();
                return mCB_GFCLR2;
            }
        }
        public static BindingSource CB_PatternOriginMode
        {
            get
            {
                if (mCB_PatternOriginMode == null)
                    mCB_PatternOriginMode = CreateCB_PatternOriginMode();
                return mCB_PatternOriginMode;
            }
        }
        /// <summary>
        /// Reading this forces CB_HatchType and CB_PatternName to exist, because its MultiBinding
        /// takes their Value properties as inputs.
        /// </summary>
        public static BindingSource CB_MultiHatchType
        {
            get
            {
                if (mCB_MultiHatchType == null)
                    mCB_MultiHatchType = CreateCB_MultiHatchType();
                return mCB_MultiHatchType;
            }
        }
        /// <summary>
        /// Paired with CB_HatchTransparency1. Both read the selection's Transparency through the
        /// same cached converter and differ only in ConverterParameter and in which multi-value
        /// transparency source they fall back to.
        /// </summary>
        public static BindingSource CB_HatchTransparency
        {
            get
            {
                if (mCB_HatchTransparency == null)
                    mCB_HatchTransparency = CreateCB_HatchTransparency();
                return mCB_HatchTransparency;
            }
        }
        public static BindingSource CB_HatchTransparency1
        {
            get
            {
                if (mCB_HatchTransparency1 == null)
                    mCB_HatchTransparency1 = CreateCB_HatchTransparency1();
                return mCB_HatchTransparency1;
            }
        }
        /// <summary>
        /// A converter rather than a BindingSource, created once. It is set up with short as the
        /// source type and bool as the target type, and its callers pass ConverterParameter "1".
        /// </summary>
        public static IValueConverter IntToBoolStandardConvert
        {
            get
            {
                if (m_IntToBoolStandardConvert == null)
                {
                    m_IntToBoolStandardConvert = new StandardConverter()
                    {
                        SourceType = typeof(short),
                        TargetType = typeof(bool),
                    };
                }
                return m_IntToBoolStandardConvert;
            }
        }
        /// <summary>
        /// Built on CB_MutedPatternAngle, so reading this property creates that source first.
        /// </summary>
        public static BindingSource CB_CalculatedPatternAngle
        {
            get
            {
                if (mCB_CalculatedPatternAngle == null)
                    mCB_CalculatedPatternAngle = CreateCB_CalculatedPatternAngle();
                return mCB_CalculatedPatternAngle;
            }
        }
        public static BindingSource CB_MutedPatternAngle
        {
            get
            {
                if (mCB_MutedPatternAngle == null)
                    mCB_MutedPatternAngle = CreateCB_MutedPatternAngle();
                return mCB_MutedPatternAngle;
            }
        }
        /// <summary>
        /// CB_PatternAngle and CB_UserAngle bind the same selection property and the same HPANG
        /// fallback; only the command template given to HatchPatternAngleCommandConverter differs.
        /// </summary>
        public static BindingSource CB_PatternAngle
        {
            get
            {
                if (mCB_PatternAngle == null)
                    mCB_PatternAngle = CreateCB_PatternAngle();
                return mCB_PatternAngle;
            }
        }
        public static BindingSource CB_UserAngle
        {
            get
            {
                if (mCB_UserAngle == null)
                    mCB_UserAngle = CreateCB_UserAngle();
                return mCB_UserAngle;
            }
        }
        public static BindingSource CB_CalculatedGradientAngle
        {
            get
            {
                if (mCB_CalculatedGradientAngle == null)
                    mCB_CalculatedGradientAngle = CreateCB_CalculatedGradientAngle();
                return mCB_CalculatedGradientAngle;
            }
        }
        public static BindingSource CB_GradientAngle
        {
            get
            {
                if (mCB_GradientAngle == null)
                    mCB_GradientAngle = CreateCB_GradientAngle();
                return mCB_GradientAngle;
            }
        }
        public static BindingSource CB_PatternScale
        {
            get
            {
                if (mCB_PatternScale == null)
                    mCB_PatternScale = CreateCB_PatternScale();
                return mCB_PatternScale;
            }
        }
        public static BindingSource CB_PatternSpace
        {
            get
            {
                if (mCB_PatternSpace == null)
                    mCB_PatternSpace = CreateCB_PatternSpace();
                return mCB_PatternSpace;
            }
        }
        /// <summary>
        /// CB_MutedGradientTint and CB_GradientTint share the selection ShadeTintValue binding.
        /// Their fallbacks read GFCLRLUM through MutedValue and Value respectively.
        /// </summary>
        public static BindingSource CB_MutedGradientTint
        {
            get
            {
                if (mCB_MutedGradientTint == null)
                    mCB_MutedGradientTint = CreateCB_MutedGradientTint();
                return mCB_MutedGradientTint;
            }
        }
        public static BindingSource CB_GradientTint
        {
            get
            {
                if (mCB_GradientTint == null)
                    mCB_GradientTint = CreateCB_GradientTint();
                return mCB_GradientTint;
            }
        }
        public static BindingSource CB_HatchLayer
        {
            get
            {
                if(mCB_HatchLayer == null)
                {
                    mCB_HatchLayer = CreateCB_HatchLayer();
                }
                return mCB_HatchLayer;
            }
        }
        public static BindingSource CB_RelativeToPaperSpace
        {
            get
            {
                if (mCB_RelativeToPaperSpace == null)
                    mCB_RelativeToPaperSpace = CreateCB_RelativeToPaperSpace();
                return mCB_RelativeToPaperSpace;
            }
        }
        /// <summary>
        /// Builds a fresh item on every read instead of caching it. It takes the current document's
        /// CLAYER value, asks Util.GetLayerInfo for its LayerInfo, renames that object to "." and
        /// sets its Value with a new ValueToNamedValueConverter. When no LayerInfo comes back, the
        /// result is null. A current document must be open for the chain from DocumentManager to
        /// resolve.
        /// </summary>
        public static LayerInfo UseCurrentLayerItem
        {
            get
            {
                // CLAYER is read from the database of whichever document is current at the moment
                // of the call.
                LayerInfo layerInfo = Util.GetLayerInfo(GcApplication.DocumentManager.CurrentDocument.Database.Clayer);
                if (layerInfo != null)
                {
                    // The name is overwritten on the object returned by Util.GetLayerInfo before
                    // Value is computed, so the converter sees the "." name.
                    layerInfo.LayerName = ".";
                    ValueToNamedValueConverter valueConverter = new ValueToNamedValueConverter();
                    // Value is derived from the renamed LayerInfo itself, with typeof(LayerInfo)
                    // as the target type and no parameter or culture.
                    layerInfo.Value = valueConverter.Convert(layerInfo, typeof(LayerInfo), null, null);
                    return layerInfo;
                }
                return null;
            }
        }
        /// <summary>
        /// Asks a new ValueToNamedValueConverter to turn the string "." into an INamedValue. Any
        /// other result, including null, makes the property return null. Like UseCurrentLayerItem,
        /// it is rebuilt on every read.
        /// </summary>
        public static INamedValue UseCurrentColorItem
        {
            get
            {
                var colorNameFilter = ".";
                ValueToNamedValueConverter valueConverter = new ValueToNamedValueConverter();
                INamedValue namedValue = valueConverter.Convert(colorNameFilter, typeof(string), null, null) as INamedValue;
                if(namedValue != null)
                {
                    return namedValue;
                }
                return null;
            }
        }
        /// <summary>
        /// Lazy wrapper for the MutedValue-based transparency MultiBinding, which
        /// CB_HatchTransparency falls back to.
        /// </summary>
        public static BindingSource CB_MultiValueToHatchTransparencyValueBinding 
        {
            get
            {
                if (mMultiValueToHatchTransparencyValueBinding == null)
                    mMultiValueToHatchTransparencyValueBinding = MultiValueToHatchTransparencyValueBinding();
                return mMultiValueToHatchTransparencyValueBinding;
            }
        }
        /// <summary>
        /// Lazy wrapper for the Value-based transparency MultiBinding, which CB_HatchTransparency1
        /// falls back to.
        /// </summary>
        public static BindingSource CB_MultiValueToHatchTransparencyTextBinding 
        {
            get
            {
                if (mMultiValueToHatchTransparencyTextBinding == null)
                    mMultiValueToHatchTransparencyTextBinding = MultiValueToHatchTransparencyTextBinding();
                return mMultiValueToHatchTransparencyTextBinding;
            }
        }

        /// <summary>
        /// Makes a new converter for color system variables on each call. It is used by the GFCLR1
        /// fallback of CB_GradientColor1, the GFCLR1 input of CB_GFCLR2, and the fallback of
        /// CB_GradientColor2. It holds one filter, which pairs SourceValue "BYENTITY" with
        /// TargetValue HatchAddNewColorToCollectionsConverter.ExtraColorItem, and a
        /// DefaultConverter chain.
        /// </summary>
        private static MultiReplaceConverter CreateSysvarToColorConverter()
        {
            CompositeConverter converter1 = new CompositeConverter();
            // The default chain has a single step: a SourceToTypeConverter with string as
            // SourceType and Color as ConverterType.
            converter1.Converters.Add(new SourceToTypeConverter()
               {
                   SourceType = typeof(string),
                   ConverterType = typeof(Color),
               });
            return new MultiReplaceConverter() 
            {
                Filters = { 
                    new ReplaceConverter() 
                    { 
                        TargetValue = HatchAddNewColorToCollectionsConverter.ExtraColorItem,
                        SourceValue = "BYENTITY",
                    }
                },
                DefaultConverter = converter1,
            };
        }

        /// <summary>
        /// Returns the one RibbonHatchCommand for a command string, creating the collection and the
        /// command on first use. Later calls with the same string get the same object. The code
        /// relies on the RibbonHatchCommands indexer returning null for a string it has not stored
        /// yet.
        /// </summary>
        public static RibbonHatchCommand HatchCommand(string sCommandStringValue)
        {
            if (m_RibbonHatchCommands == null)
            {
                m_RibbonHatchCommands = new RibbonHatchCommands();
            }

            if (m_RibbonHatchCommands[sCommandStringValue] == null)
            {
                m_RibbonHatchCommands[sCommandStringValue] = new RibbonHatchCommand(sCommandStringValue);
            }

            return (m_RibbonHatchCommands[sCommandStringValue]);
        }
        

        /// <summary>
        /// A read-only context source. A OneWay MultiBinding hands HATCHCREATION, HATCHTYPE and
        /// HPNAME (all through MutedValue) plus the selection count to HatchEditContextConverter,
        /// which runs again whenever any of the four changes. Nothing is written back to these
        /// sources.
        /// </summary>
        static private BindingSource CreateCB_HatchEditContext()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.OneWay,
                Converter = new HatchEditContextConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HATCHCREATION].MutedValue")  { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},
                    new Binding("SystemVariables[HATCHTYPE].MutedValue")      { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},
                    new Binding("SystemVariables[HPNAME].MutedValue")         { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},
                    new Binding("Collections.Selection.Count")                { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},                
                }
            };

            // Stores the binding under the Value property name. Other sources bind to a
            // BindingSource through the path "Value", so this key is what links them.
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Two-level binding for the associative flag: the selection's common Associative property
        /// first, the HPASSOC system variable second. A WPF PriorityBinding uses the first binding
        /// in list order that yields a value, so while the selection gives a usable value the
        /// system variable is not used.
        /// </summary>
        static private BindingSource CreateCB_HatchAssociative()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();

            // The selection chain holds the shared LockedObjectsChecker, then a new
            // HatchAssociativeEnableStateConverter. Unlike most factories here,
            // LockedObjectsChecker comes first in this list.
            CompositeConverter compositeConverter = new CompositeConverter();
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            compositeConverter.Converters.Add(new HatchAssociativeEnableStateConverter());
            // TwoWay, so a change made on the control is converted back through this chain toward
            // the selection's Associative property.
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.Associative") { Source = GcApplication.UIBindings,
                Converter = compositeConverter, Mode = BindingMode.TwoWay});

            // HPASSOC is shown as a bool through IntToBoolStandardConvert with ConverterParameter
            // "1". The binding is TwoWay, so edits are written back to the variable.
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPASSOC].Value") { Source = GcApplication.UIBindings, ConverterParameter = "1",
                Converter = IntToBoolStandardConvert, Mode = BindingMode.TwoWay});
                        
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Same shape as CreateCB_HatchAssociative, but the selection binding uses only
        /// LockedObjectsChecker as its converter, and the fallback is HPANNOTATIVE.
        /// </summary>
        static private BindingSource CreateCB_HatchAnnotative()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.Annotative") { Source = GcApplication.UIBindings, Converter = Convert("LockedObjectsChecker",typeof(LockedObjectsChecker)), Mode = BindingMode.TwoWay});
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPANNOTATIVE].Value") { Source = GcApplication.UIBindings, ConverterParameter = "1", Converter = IntToBoolStandardConvert, Mode = BindingMode.TwoWay });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// A two-way MultiBinding over HATCHBOUNDSET, HPBOUNDSET and
        /// HatchCommands.HasDefinedBoundaries. BoundSetCurrentConverter merges them into one value,
        /// and its ConvertBack result is split back onto the three TwoWay inputs. There is no
        /// selection path, so this source does not read selected hatches.
        /// </summary>
        static private BindingSource CreateCB_HatchCurrentBoundSet()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new BoundSetCurrentConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HATCHBOUNDSET].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                    new Binding("SystemVariables[HPBOUNDSET].Value")    { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                    new Binding("HatchCommands.HasDefinedBoundaries")   { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// The selection's HatchObjectType passes through HatchTypeToCommandConverter and then
        /// LockedObjectsChecker. Without a usable selection value, the HATCHTYPE system variable is
        /// bound directly, with no converter.
        /// </summary>
        static private BindingSource CreateCB_HatchType()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.HatchObjectType") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                    Converter = new CompositeConverter()
                    {
                        Converters =
                        {
                            new HatchTypeToCommandConverter(),
                            Convert("LockedObjectsChecker",typeof(LockedObjectsChecker)),
                        }
                    } 
                        
                    },
                    new Binding("SystemVariables[HATCHTYPE].Value")   { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Pattern name, with the same two-level shape. The selection path chains the cached
        /// PatternNameAndHatchTypeConverter, a new PatternNameAndHatchTypeToCommandConverter with
        /// IsOptimizationEnabled off, and LockedObjectsChecker. The HPNAME fallback reuses the same
        /// cached PatternNameAndHatchTypeConverter instance, because both calls use the same key.
        /// </summary>
        static private BindingSource CreateCB_PatternName()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {

            Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.PatternName") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,

                    Converter = new CompositeConverter()
                    {
                        Converters =
                        {
                            Convert("PatternNameAndHatchTypeConverter", typeof(PatternNameAndHatchTypeConverter)),
                            new PatternNameAndHatchTypeToCommandConverter()
                            {
                                IsOptimizationEnabled = false,
                            },
                            Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
                        }
                    }
                    },
                    new Binding("SystemVariables[HPNAME].Value")   { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = Convert("PatternNameAndHatchTypeConverter", typeof(PatternNameAndHatchTypeConverter)) },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// The selection path converts through HatchGradientNameToDislayTextConverter and then
        /// LockedObjectsChecker. The fallback reads GFNAME through MutedValue, not Value, using a
        /// new GradientSysvarNameConverter.
        /// </summary>
        static private BindingSource CreateCB_GradientName()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientName")
                    { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        Converter = new CompositeConverter()
                        {
                            Converters =
                            {
                                new HatchGradientNameToDislayTextConverter(),
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker))
                            }
                        }
                    },
                    new Binding("SystemVariables[GFNAME].MutedValue") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = new GradientSysvarNameConverter() },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// The selection's HatchStyle is chained through ReplaceConverter,
        /// HatchIslandStyleToShortConverter and LockedObjectsChecker. The fallback is not a system
        /// variable but the Value of CB_HatchIslandMode, which is read inside this initializer and
        /// so gets built first if it does not exist yet.
        /// </summary>
        static private BindingSource CreateCB_HatchIslandStyle()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.HatchStyle") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        Converter = new CompositeConverter()
                        {
                             Converters =
                            {
                                new ReplaceConverter(){ TargetValue = (short)4, SourceValue = null},//HatchStyle为null就是混合
                                new HatchIslandStyleToShortConverter(), 
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
                            }
                        }
                    },
                    new Binding("Value") { Source = CB_HatchIslandMode, Mode = BindingMode.TwoWay},
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Combines HPISLANDDETECTIONMODE and HPISLANDDETECTION through
        /// HatchIslandDetectionTypeConverter. It is TwoWay, so a value set on this source is
        /// converted back onto both system variables. CB_HatchIslandStyle uses it as its fallback.
        /// </summary>
        static private BindingSource CreateCB_HatchIslandMode()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchIslandDetectionTypeConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HPISLANDDETECTIONMODE].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                    new Binding("SystemVariables[HPISLANDDETECTION].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// The selection's GradientOneColorMode goes through HatchGradientOneColorModeConverter and
        /// LockedObjectsChecker, falling back to GFCLRSTATE through the cached
        /// ShortToBooleanConverter. The ConverterParameter here is the int 1, while
        /// CB_RelativeToPaperSpace gives the same cached instance the string "1".
        /// </summary>
        static private BindingSource CreateCB_GradientOneColorMode()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
               Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientOneColorMode") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        Converter = new CompositeConverter()
                        {
                            Converters =
                            {
                                new HatchGradientOneColorModeConverter(),
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker))
                            }
                        }
                    },
                    new Binding("SystemVariables[GFCLRSTATE].Value")   { Source = GcApplication.UIBindings, Converter = Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), ConverterParameter=1, Mode = BindingMode.TwoWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// The selection's PatternDouble uses only LockedObjectsChecker. HPDOUBLE goes through the
        /// shared ShortToBooleanConverter with the int parameter 1.
        /// </summary>
        static private BindingSource CreateCB_PatternDouble()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
               Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.PatternDouble") { Source = GcApplication.UIBindings, Converter = Convert("LockedObjectsChecker",typeof(LockedObjectsChecker)), Mode = BindingMode.TwoWay },
                    new Binding("SystemVariables[HPDOUBLE].Value")   { Source = GcApplication.UIBindings, Converter = Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), ConverterParameter=1, Mode = BindingMode.TwoWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// A single TwoWay Binding, not a PriorityBinding. It reads CB_MutedGradientRadian's Value
        /// through a new RadianToAngleConverter, so edits here go back through ConvertBack into
        /// that source. Reading CB_MutedGradientRadian here builds it first.
        /// </summary>
        static private BindingSource CreateCB_MutedGradientAngle()
        {
            BindingSource bindingSource = new BindingSource();
            Binding binding = new Binding("Value")
            {
                Source = CB_MutedGradientRadian,
                Mode = BindingMode.TwoWay,
                Converter = new RadianToAngleConverter(),
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = binding;
            return bindingSource;
        }

        /// <summary>
        /// The selection's GradientShift goes through GradientShiftToIsMiddleConverter and
        /// LockedObjectsChecker. The fallback reads GFSHIFT through MutedValue as a bool, via
        /// ShortToBooleanConverter with parameter 1.
        /// </summary>
        static private BindingSource CreateCB_GradientShifted()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientShift") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        Converter = new CompositeConverter()
                        {
                             Converters =
                            {
                                new GradientShiftToIsMiddleConverter(),
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
                            }
                        }
                    },
                    new Binding("SystemVariables[GFSHIFT].MutedValue")   { Source = GcApplication.UIBindings, Converter = Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), ConverterParameter=1, Mode = BindingMode.TwoWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// First gradient color. The selection path passes ConverterParameter "0" to a chain of a
        /// CustomFilterConverter wrapping a ColorToNamedValueConverter, a
        /// HatchAddNewColorToCollectionsConverter, and LockedObjectsChecker; only the last is
        /// shared. The fallback reads GFCLR1 through a fresh converter from
        /// CreateSysvarToColorConverter.
        /// </summary>
        static private BindingSource CreateCB_GradientColor1()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                 Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientColor1") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        ConverterParameter = "0",
                        Converter = new CompositeConverter()
                        {
                            Converters =
                            {  
                                new CustomFilterConverter(){Converter = new ColorToNamedValueConverter()},
                                new HatchAddNewColorToCollectionsConverter(),
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
                            }
                        }
                    },
                    new Binding("SystemVariables[GFCLR1].Value")   { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = CreateSysvarToColorConverter()},
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Built like CB_GradientColor1, but with ConverterParameter "1" on the selection path. Its
        /// fallback does not read the GFCLR2 variable directly. It binds to CB_GFCLR2's Value,
        /// computed from four color variables, and passes that through another
        /// CreateSysvarToColorConverter instance.
        /// </summary>
        static private BindingSource CreateCB_GradientColor2()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                 Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientColor2") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay,
                        ConverterParameter = "1",
                        Converter = new CompositeConverter()
                        {
                             Converters =
                            {                               
                                new CustomFilterConverter() {Converter = new ColorToNamedValueConverter()},
                                new HatchAddNewColorToCollectionsConverter(),
                                Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
                            }
                        }
                    },
                    new Binding("Value")   { Source = CB_GFCLR2, Mode = BindingMode.TwoWay, Converter = CreateSysvarToColorConverter()},
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Raw gradient angle with no unit conversion: the selection's GradientAngle through
        /// LockedObjectsChecker, otherwise GFANG through MutedValue. CB_MutedGradientAngle converts
        /// this value with RadianToAngleConverter.
        /// </summary>
        static private BindingSource CreateCB_MutedGradientRadian()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding()
            {
                Bindings =
                {
                    new Binding("Collections.Selection.CommonProperties.GradientAngle") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = Convert("LockedObjectsChecker",typeof(LockedObjectsChecker)), },
                    new Binding("SystemVariables[GFANG].MutedValue") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// The MultiBinding is OneWay, so HatchSysToGradientColor2Converter only runs forward. Its
        /// inputs, in order, are GFCLR2, GFCLR1 after CreateSysvarToColorConverter, GFCLRSTATE and
        /// GFCLRLUM. A change to any of them recomputes the value that CB_GradientColor2 falls back
        /// to.
        /// </summary>
        static private BindingSource CreateCB_GFCLR2()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.OneWay,
                Converter = new HatchSysToGradientColor2Converter(),
                Bindings =
                {
                    new Binding("SystemVariables[GFCLR2].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay},
                    new Binding("SystemVariables[GFCLR1].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay, Converter = CreateSysvarToColorConverter()},
                    new Binding("SystemVariables[GFCLRSTATE].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},
                    new Binding("SystemVariables[GFCLRLUM].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.OneWay},
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// The only factory with a bare binding: the HPORIGINMODE variable itself, with no
        /// converter and no selection path, set through an index initializer on BindingDatas.
        /// </summary>
        static private BindingSource CreateCB_PatternOriginMode()
        {
            BindingSource bindingSource = new BindingSource()
            {
                BindingDatas =
                {
                    [BindingSource.BindingValuePropertyName] = new Binding("SystemVariables[HPORIGINMODE].Value") { Source = GcApplication.UIBindings,Mode = BindingMode.TwoWay}
                }
            };
           return bindingSource;
        }

        /// <summary>
        /// Merges the values of CB_HatchType and CB_PatternName through
        /// HatchMValueToHatchTypeConverter. Both inputs are TwoWay, so a value set here is
        /// converted back and pushed into those two sources.
        /// </summary>
        static private BindingSource CreateCB_MultiHatchType()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchMValueToHatchTypeConverter(),
                Bindings =
                {
                    new Binding("Value") { Source = CB_HatchType, Mode = BindingMode.TwoWay},
                    new Binding("Value") { Source = CB_PatternName, Mode = BindingMode.TwoWay },
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Value variant of the transparency MultiBinding, with ConverterParameter "0". It feeds
        /// HatchMultiValueTransparencyValueConverter, in this order, HPTRANSPARENCY, HPLAYER,
        /// CLAYER and CETRANSPARENCY through MutedValue, plus the effective Transparency property.
        /// Only the HPTRANSPARENCY input is TwoWay, so it is the only input that can receive a
        /// converted-back value.
        /// </summary>
        static private BindingSource MultiValueToHatchTransparencyValueBinding()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                ConverterParameter = "0",
                Mode = BindingMode.TwoWay,
                Converter = new HatchMultiValueTransparencyValueConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HPTRANSPARENCY].MutedValue") { Source = GcApplication.UIBindings,Mode = BindingMode.TwoWay },
                    new Binding("SystemVariables[HPLAYER].MutedValue")        { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("SystemVariables[CLAYER].MutedValue")         { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("SystemVariables[CETRANSPARENCY].MutedValue") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("EffectivePropertySource.EffectiveProperties.Transparency") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }
        /// <summary>
        /// Text variant: the same five inputs and the same converter type, but the system variables
        /// are read through Value instead of MutedValue and ConverterParameter is "1". Each variant
        /// gets its own converter instance.
        /// </summary>
        static private BindingSource MultiValueToHatchTransparencyTextBinding()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                ConverterParameter = "1",
                Mode = BindingMode.TwoWay,
                Converter = new HatchMultiValueTransparencyValueConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HPTRANSPARENCY].Value") { Source = GcApplication.UIBindings,Mode = BindingMode.TwoWay },
                    new Binding("SystemVariables[HPLAYER].Value")        { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("SystemVariables[CLAYER].Value")         { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("SystemVariables[CETRANSPARENCY].Value") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                    new Binding("EffectivePropertySource.EffectiveProperties.Transparency") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }
        /// <summary>
        /// The selection's Transparency goes through the cached HatchTransparencyValueConverter and
        /// then LockedObjectsChecker, with ConverterParameter "0". Without a usable selection
        /// value, the PriorityBinding falls back to CB_MultiValueToHatchTransparencyValueBinding,
        /// which is built here on first read.
        /// </summary>
        static private BindingSource CreateCB_HatchTransparency()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            CompositeConverter compositeConverter = new CompositeConverter();
            compositeConverter.Converters.Add(Convert("HatchTransparencyValueConverter", typeof(HatchTransparencyValueConverter)));
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.Transparency")
            { 
                ConverterParameter = "0",
                Source = GcApplication.UIBindings,
                Converter = compositeConverter,
                Mode = BindingMode.TwoWay                
            });
            priorityBinding.Bindings.Add(new Binding("Value")
            {
                Source = CB_MultiValueToHatchTransparencyValueBinding,
                Mode = BindingMode.TwoWay
            });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Counterpart of CreateCB_HatchTransparency, with parameter "1" and the Value-based
        /// multi-binding. Both factories get the same HatchTransparencyValueConverter instance from
        /// Convert, so the two paths reach that converter differing only by ConverterParameter.
        /// </summary>
        static private BindingSource CreateCB_HatchTransparency1()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            CompositeConverter compositeConverter = new CompositeConverter();
            compositeConverter.Converters.Add(Convert("HatchTransparencyValueConverter", typeof(HatchTransparencyValueConverter)));
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.Transparency")
            {
                ConverterParameter = "1",
                Source = GcApplication.UIBindings,
                Converter = compositeConverter,
                Mode = BindingMode.TwoWay
            });
            priorityBinding.Bindings.Add(new Binding("Value")
            {
                Source = CB_MultiValueToHatchTransparencyTextBinding,
                Mode = BindingMode.TwoWay
            });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Pattern angle adjusted by ANGBASE and ANGDIR. The first input is CB_MutedPatternAngle's
        /// Value after the cached RadianToAngleConverter. HatchMultiValueToBaseDirAngleConverter
        /// combines it with the two OneWay system variables, so only the angle input can receive a
        /// converted-back value.
        /// </summary>
        static private BindingSource CreateCB_CalculatedPatternAngle()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchMultiValueToBaseDirAngleConverter(),
                Bindings =
                {
                     new Binding("Value")                { Source = CB_MutedPatternAngle,Mode = BindingMode.TwoWay, Converter=Convert("RadianToAngleConverter",typeof(RadianToAngleConverter)) },
                     new Binding("SystemVariables[ANGBASE].Value") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                     new Binding("SystemVariables[ANGDIR].Value")  { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                }
            };
            
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Raw pattern angle: the selection's PatternAngle through LockedObjectsChecker, otherwise
        /// HPANG through MutedValue. CB_CalculatedPatternAngle converts and adjusts this value.
        /// </summary>
        static private BindingSource CreateCB_MutedPatternAngle()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.PatternAngle")
            {
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
            });
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPANG].MutedValue") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// HatchPatternAngleCommandConverter receives a command template whose only placeholder is
        /// {0}, and it comes before LockedObjectsChecker in the chain. Without a usable selection
        /// value, the HPANG system variable is used through the cached HatchAngleToSysvarConverter.
        /// </summary>
        static private BindingSource CreateCB_PatternAngle()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();

            CompositeConverter compositeConverter = new CompositeConverter();
            // Here {0} follows two empty entries after _p. In CB_UserAngle's template it follows
            // one and the script ends with ";". In CB_GradientAngle's it follows _g and one empty
            // entry.
            HatchPatternAngleCommandConverter cmdConverter = new HatchPatternAngleCommandConverter(
                    "'_-hatchedit\n_p\n\n\n{0}\n");
            compositeConverter.Converters.Add(cmdConverter);
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.PatternAngle")
            {
                Source = GcApplication.UIBindings, 
                Mode = BindingMode.TwoWay,
                Converter = compositeConverter,
            });
            // HatchAngleToSysvarConverter is fetched by key, so this fallback and the fallbacks of
            // CB_UserAngle and CB_GradientAngle share one instance.
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPANG].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = Convert("HatchAngleToSysvarConverter", typeof(HatchAngleToSysvarConverter)) });

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Same bindings as CreateCB_PatternAngle; only the command template differs, so this
        /// source sends a different command script for the same PatternAngle property.
        /// </summary>
        static private BindingSource CreateCB_UserAngle()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();

            CompositeConverter compositeConverter = new CompositeConverter();
            HatchPatternAngleCommandConverter cmdConverter = new HatchPatternAngleCommandConverter(
                    "'_-hatchedit\n_p\n\n{0}\n\n;");
            compositeConverter.Converters.Add(cmdConverter);
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.PatternAngle")
            {
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = compositeConverter,
            });
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPANG].Value")
            {
                Source = GcApplication.UIBindings, 
                Mode = BindingMode.TwoWay, 
                Converter = Convert("HatchAngleToSysvarConverter", typeof(HatchAngleToSysvarConverter))
            });

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Gradient counterpart of CB_CalculatedPatternAngle. Its first input needs no
        /// RadianToAngleConverter here, because CB_MutedGradientAngle has already applied one to
        /// CB_MutedGradientRadian.
        /// </summary>
        static private BindingSource CreateCB_CalculatedGradientAngle()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchMultiValueToBaseDirAngleConverter(),
                Bindings =
                {
                     new Binding("Value")                { Source = CB_MutedGradientAngle,Mode = BindingMode.TwoWay },
                     new Binding("SystemVariables[ANGBASE].Value") { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                     new Binding("SystemVariables[ANGDIR].Value")  { Source = GcApplication.UIBindings,Mode = BindingMode.OneWay },
                }
            };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Same shape as CreateCB_PatternAngle, but bound to the selection's GradientAngle, with
        /// its own template and with GFANG.Value as the fallback through the shared
        /// HatchAngleToSysvarConverter.
        /// </summary>
        static private BindingSource CreateCB_GradientAngle()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();

            CompositeConverter compositeConverter = new CompositeConverter();
            HatchPatternAngleCommandConverter cmdConverter = new HatchPatternAngleCommandConverter(
                    "'_-hatchedit\n_p\n_g\n\n{0}\n;");
            compositeConverter.Converters.Add(cmdConverter);
            compositeConverter.Converters.Add(Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)));
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.GradientAngle") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = compositeConverter });
            priorityBinding.Bindings.Add(new Binding("SystemVariables[GFANG].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay, Converter = Convert("HatchAngleToSysvarConverter", typeof(HatchAngleToSysvarConverter)) });

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Pattern scale: the selection's PatternScale through LockedObjectsChecker, otherwise
        /// HPSCALE through MutedValue, with no further conversion.
        /// </summary>
        static private BindingSource CreateCB_PatternScale()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.PatternScale")
            {
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
            });
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPSCALE].MutedValue") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        /// <summary>
        /// Same shape as CreateCB_PatternScale, but on PatternSpace and HPSPACE.
        /// </summary>
        static private BindingSource CreateCB_PatternSpace()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding priorityBinding = new PriorityBinding();
            priorityBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.PatternSpace")
            {
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
            });
            priorityBinding.Bindings.Add(new Binding("SystemVariables[HPSPACE].MutedValue") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay});
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = priorityBinding;
            return bindingSource;
        }

        static private BindingSource CreateCB_MutedGradientTint()
        {
            BindingSource bindingSource = new BindingSource();
            // multiBinding holds a PriorityBinding. The selection's ShadeTintValue wins when
            // usable; otherwise GFCLRLUM is read through MutedValue.
            PriorityBinding multiBinding = new PriorityBinding();
            multiBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.ShadeTintValue")     
            { 
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
            });
            multiBinding.Bindings.Add(new Binding("SystemVariables[GFCLRLUM].MutedValue")        { Source = GcApplication.UIBindings,Mode = BindingMode.TwoWay });

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Same as CreateCB_MutedGradientTint, except that the fallback reads GFCLRLUM through
        /// Value.
        /// </summary>
        static private BindingSource CreateCB_GradientTint()
        {
            BindingSource bindingSource = new BindingSource();
            PriorityBinding multiBinding = new PriorityBinding();
            multiBinding.Bindings.Add(new Binding("Collections.Selection.CommonProperties.ShadeTintValue")
            {
                Source = GcApplication.UIBindings,
                Mode = BindingMode.TwoWay,
                Converter = Convert("LockedObjectsChecker", typeof(LockedObjectsChecker)),
            });
            multiBinding.Bindings.Add(new Binding("SystemVariables[GFCLRLUM].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay });
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// Hatch layer from three inputs given to HatchHPLayerConverter: LayersViewChanged on
        /// BindingData.HatchInfo, the selection's LayerId, and HPLAYER. The first is OneWay, so a
        /// change on it can only make the converter run again; converted-back values go to LayerId
        /// and HPLAYER. There is no PriorityBinding here, so the selection and the system variable
        /// are both always inputs.
        /// </summary>
        static private BindingSource CreateCB_HatchLayer()
        {
            BindingSource bindingSource = new BindingSource();
            MultiBinding multiBinding = new MultiBinding()
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchHPLayerConverter(),
                Bindings =
                {
                    new Binding("LayersViewChanged") { Source = BindingData.HatchInfo,Mode = BindingMode.OneWay},
                    new Binding("Collections.Selection.CommonProperties.LayerId") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay },
                    new Binding("SystemVariables[HPLAYER].Value") { Source = GcApplication.UIBindings, Mode = BindingMode.TwoWay },
                }
            };

            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = multiBinding;
            return bindingSource;
        }

        /// <summary>
        /// A single direct binding: HPRELATIVEPS through the cached ShortToBooleanConverter with
        /// the string parameter "1", and no selection path.
        /// </summary>
        static private BindingSource CreateCB_RelativeToPaperSpace()
        {
            BindingSource bindingSource = new BindingSource();
            Binding binding = new Binding("SystemVariables[HPRELATIVEPS].Value") { Source = GcApplication.UIBindings, Mode=BindingMode.TwoWay,
                Converter = Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), ConverterParameter = "1" };
            bindingSource.BindingDatas[BindingSource.BindingValuePropertyName] = binding;
            return bindingSource;
        }
    }
}
