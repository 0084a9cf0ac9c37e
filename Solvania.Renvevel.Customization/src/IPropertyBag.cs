namespace Solvania.Renvevel.Customization
{
    using System;

    /// <summary>
    /// Defines the <see cref="IPropertyBag" />
    /// </summary>
    public interface IPropertyBag
    {
        /// <summary>
        /// Adds a property.
        /// </summary>
        void AddProperty(object obj, string memberName, string name, Type type, string category, string description, object defaultValue);

        /// <summary>
        /// Adds a property that may be read only.
        /// </summary>
        void AddProperty(object obj, string memberName, string name, Type type, string category, string description, object defaultValue, bool readOnly);

        /// <summary>
        /// Adds a property with a type editor and a converter.
        /// </summary>
        void AddProperty(object obj, string memberName, string name, Type type, string category, string description, object defaultValue, string typeEditor, PropertyConverters converter);

        /// <summary>
        /// Adds a property with a type editor and a converter that may be read only.
        /// </summary>
        void AddProperty(object obj, string memberName, string name, Type type, string category, string description, object defaultValue, string typeEditor, PropertyConverters converter, bool readOnly);

        /// <summary>
        /// Adds a property with a type editor, a converter and a validator.
        /// </summary>
        void AddProperty(object obj, string memberName, string name, Type type, string category, string description, object defaultValue, string typeEditor, PropertyConverters converter, string validator);
    }
}
