using System;
using System.Reflection;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Container copy and removal for the menu group collections.
    /// </summary>
    public partial class MenuGroupItemsCollection
    {
        /// <summary>
        /// Copies source into the owner menu group before insertBefore (appended when it is null or not here).
        /// The elements kept in these collections copy themselves through a constructor that takes the source,
        /// the owner MenuGroup and the index, and insert the copy themselves. When an element with the source's
        /// id is here already: Replace takes its place, Rename gives the copy a new id, Check throws.
        /// </summary>
        public virtual CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            if (source == null)
                return null;
            int index = insertBefore != null ? List.IndexOf(insertBefore) : -1;
            CustomizationElement existing = null;
            foreach (CustomizationElement ele in List)
            {
                if (Util.IsEqualNoCase(ele.ElementID, source.ElementID))
                    existing = ele;
            }
            if (existing != null && action == ContainerCloneAction.Check)
                throw new DuplicateContainerException();
            if (existing != null && action == ContainerCloneAction.Replace)
            {
                index = List.IndexOf(existing);
                List.Remove(existing);
            }
            CustomizationElement copy = null;
            foreach (ConstructorInfo ctor in source.GetType().GetConstructors())
            {
                ParameterInfo[] parameters = ctor.GetParameters();
                object[] args = new object[parameters.Length];
                bool fits = parameters.Length == 3;
                for (int i = 0; fits && i < parameters.Length; i++)
                {
                    Type type = parameters[i].ParameterType;
                    if (type == source.GetType())
                        args[i] = source;
                    else if (type == typeof(MenuGroup))
                        args[i] = Owner;
                    else if (type == typeof(int))
                        args[i] = index;
                    else
                        fits = false;
                }
                if (fits)
                {
                    copy = (CustomizationElement)ctor.Invoke(args);
                    break;
                }
            }
            if (copy != null && existing != null && action == ContainerCloneAction.Rename && Owner?.CustomizationSection != null)
                copy.ElementID = Owner.CustomizationSection.UIDTable.IssueUID(null, copy.GetUIDPrefix(), copy);
            return copy;
        }

        /// <summary>
        /// An element added or removed outside parsing marks the part it is saved in (each kind knows its part).
        /// </summary>
        internal static void SetElementIsModified(object o)
        {
            if (!CustomizationSection.IsParsing)
                (o as CustomizationElement)?.SetIsModified();
        }

        /// <summary>
        /// An element left this collection: its id no longer looks it up.
        /// </summary>
        protected virtual void RemoveReferences(object o)
        {
            CustomizationElement element = o as CustomizationElement;
            CustomizationSection section = Owner?.CustomizationSection;
            if (element?.ElementID != null && section != null && section.UIDTable[element.ElementID] == element)
                section.UIDTable.Remove(element.ElementID);
        }

        protected override void OnRemove(int index, object value)
        {
            base.OnRemove(index, value);
            SetElementIsModified(value);
            RemoveReferences(value);
        }
    }
}
