namespace Solvania.Renvevel.Customization
{
    using System;

    /// <summary>
    /// Defines the <see cref="IValidator" />
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Validates the EventArgs input.
        /// </summary>
        /// <param name="e">The event parameters<see cref="EventArgs"/></param>
        /// <returns>True if Valid</returns>
        bool isValid(EventArgs e);
    }
}
