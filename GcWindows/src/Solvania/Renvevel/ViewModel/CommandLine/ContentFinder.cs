/*
 * Supplies the name/value lists behind command-line content hints for blocks, layers, hatches,
 * text styles, dimension styles and visual styles. The constructor maps the hint type to a match
 * string, the related command names and the name of a UIBindings collection. GetNameValues reads
 * raw entries from that collection, drops every name containing '|' and then applies a filter
 * chosen by the hint type. Hatches ignore the collection and list the known hatch patterns
 * instead. Visual-style entries that are built-in styles get their names replaced with localized
 * text.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using System.Linq;
using System.Collections.Specialized;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    class ContentFinder : ContentByNameFinder
    {
        /// <summary>
        /// A type outside the six cases leaves GeneralMatchString, RelativeCommands and
        /// DataItemCollectionName unset.
        /// </summary>
        public ContentFinder(ContentHintItemType type)
        {
            ContentHintItemType = type;
            switch (type)
            {
                case ContentHintItemType.eBlock:
                    GeneralMatchString = "Block";
                    // Each type lists its commands both with and without the leading hyphen.
                    RelativeCommands = new StringCollection() { "INSERT", "BLOCK", "-INSERT", "-BLOCK" };
                    DataItemCollectionName = "BLOCK";
                    break;
                case ContentHintItemType.eLayer:
                    GeneralMatchString = "Layer";
                    RelativeCommands = new StringCollection() { "LAYER", "-LAYER" };
                    DataItemCollectionName = "LAYER";
                    break;
                case ContentHintItemType.eHatch:
                    GeneralMatchString = "Hatch";
                    RelativeCommands = new StringCollection() { "HATCH", "-HATCH" };
                    DataItemCollectionName = "HATCH";
                    break;
                case ContentHintItemType.eTextStyle:
                    GeneralMatchString = "TextStyle";
                    RelativeCommands = new StringCollection() { "STYLE", "-STYLE" };
                    DataItemCollectionName = "TEXTSTYLE";
                    break;
                case ContentHintItemType.eDimStyle:
                    GeneralMatchString = "DimStyle";
                    RelativeCommands = new StringCollection() { "DIMSTYLE", "-DIMSTYLE" };
                    DataItemCollectionName = "DIMSTYLE";
                    break;
                case ContentHintItemType.eVisualStyle:
                    GeneralMatchString = "VisualStyle";
                    RelativeCommands = new StringCollection() { "VISUALSTYLES", "-VISUALSTYLES" };
                    DataItemCollectionName = "ACAD_VISUALSTYLE";
                    break;
            }
        }

        /// <summary>
        /// Lazy iterator: it yields nothing when the named collection is missing, and a new pair is
        /// built for each entry on every enumeration. Being virtual, it can be replaced by a
        /// derived class.
        /// </summary>
        protected virtual IEnumerable<NameValuePair> GetNameValuesRaw()
        {
            var collection = Application.UIBindings.Collections[DataItemCollectionName];
            if (collection == null) yield break;

            foreach (INamedValue nv in collection)
            {
                yield return new NameValuePair(nv.Name, nv.Value);
            }
        }

        protected override IEnumerable<NameValuePair> GetNameValues()
        {
            // The query is deferred, so the collection is read each time the result is enumerated,
            // not here.
            var nameValueColletion = from NameValuePair nameValue in GetNameValuesRaw()
                                     where !nameValue.Name.Contains('|')
                                     select nameValue;

            switch (ContentHintItemType)
            {
                case ContentHintItemType.eBlock:
                    return from nameValue in nameValueColletion
                           where !nameValue.Name.StartsWith("*")
                           select nameValue;

                case ContentHintItemType.eLayer:
                    //去除同名图层Defpoints
                    return from nameValue in nameValueColletion
                           where String.Compare(nameValue.Name, "Defpoints", true) != 0
                           select nameValue;

                case ContentHintItemType.eHatch:
                    // This branch does not use the filtered collection; each hatch pattern's text
                    // serves as both name and value.
                    return GetHatchNameValues();

                case ContentHintItemType.eTextStyle:
                    return nameValueColletion;

                case ContentHintItemType.eDimStyle:
                    // Names for which Util.IsSubDimStyle returns true are left out.
                    return from nameValue in nameValueColletion
                           where !Util.IsSubDimStyle(nameValue.Name)
                           select nameValue;

                case ContentHintItemType.eVisualStyle:
                    var templCollection = from nameValue in nameValueColletion
                                          where !nameValue.Name.StartsWith("*")
                                          select nameValue;
                    // Each entry that remains passes through VisualStyleName2Local, which may
                    // rewrite its Name.
                    return from nameValue in templCollection
                           select VisualStyleName2Local(nameValue);
            }

            // Reached only for hint types outside the switch; they get the '|' filter alone.
            return nameValueColletion;
        }

        private IEnumerable<NameValuePair> GetHatchNameValues()
        {
            foreach (var item in HatchPatterns.Instance.AllPatterns)
            {
                yield return new NameValuePair(item.ToString(), item.ToString());
            }
        }

        /// <summary>
        /// Returns the same pair unchanged when it or its name is null, when the value is not an
        /// IDataItem, or when the style is not a built-in type. Otherwise it overwrites Name in
        /// place and returns the same object.
        /// </summary>
        internal NameValuePair VisualStyleName2Local(NameValuePair nameValue)
        {
            if (nameValue == null || nameValue.Name == null)
                return nameValue;
            var item = nameValue.Value as IDataItem;
            if (item == null || !VisualStyleHintItem.IsVisualStyleDefault(item.ObjectId))
                return nameValue;
            nameValue.Name = VisualStyleHintItem.VisualStyleName2Local(nameValue.Name);
            return nameValue;
        }
    }
}
