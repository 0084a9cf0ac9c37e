/*
 * Extends the graphics system's EffectStatus with the text, ordering, visibility and system
 * variable name the tuner dialog needs to show one effect row.
 */
using Solvania.Renvevel.GraphicsSystem;

namespace Solvania.Renvevel.ViewModel.HWTuner
{
    public class DialogEffectStatus : EffectStatus
    {
        public string DisplayName { get; set; }

        public string Description { get; set; }

        public int DisplayOrder { get; set; }

        public bool ReverseValue { get; set; }

        public string SysvarName { get; set; }

        public string Type { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Reads as false and discards any value assigned, so a two-way binding always shows false.
        /// </summary>
        public bool DisplayedEnabled
        {
            get { return false; }
            set {
            }
        }

        /// <summary>
        /// The body is empty, so none of origEffect's values are copied into the new object.
        /// </summary>
        public DialogEffectStatus(Solvania.Renvevel.GraphicsSystem.EffectStatus origEffect) { }

        public DialogEffectStatus() { }
    }
}
