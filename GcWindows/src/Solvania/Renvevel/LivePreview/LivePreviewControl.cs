/*
 * Holds the description of one watchable control: its name, description, rule name, preview delay
 * and control type. The class implements the internal ILivePreviewControl and IPreviewContext
 * interfaces. Every property reads and writes its backing field directly.
 */
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.LivePreview
{
    /// <summary>
    /// Definition of a watchable control object.
    /// </summary>

    public class LivePreviewControl :ILivePreviewControl, IPreviewContext
    {
        
        /// <summary>
        /// A delay of -1 is the default from the parameterless constructor and matches the
        /// PreviewDelay attached property's default.
        /// </summary>
        private short _previewDelay;
        private string _name;
        private string _escription;
        private string _rule;
        /// <summary>
        /// Public field that backs ControlType as well, so writes through either one change the
        /// same value.
        /// </summary>
        public PreviewControlType _controlType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LivePreviewControl()
        {
            // The parameterless constructor sets only the delay and control type; the name,
            // description and rule stay null.
            _previewDelay = -1;
            _controlType = PreviewControlType.kPreViewValue;
        }
        
        /// <summary>
        /// Constructor for LivePreviewControl class.
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        /// <param name="flag">PreviewControlType flag</param>
        /// <param name="rule">The rule.</param>
        /// <param name="delay">The delay.</param>
        public LivePreviewControl(string controlName, PreviewControlType flag, string rule, short delay)
        {
           
            // The four-argument constructor leaves the description null.
            _name = controlName;
            _controlType = flag;
            _rule = rule;
            _previewDelay = delay;
        }

        /// <summary>
        /// Gets/Sets Name property.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// Gets/Sets the Description of this control element.
        /// </summary>
        /// <value>The description.</value>
       public string Description
        {
            set { _escription = value; }
            get { return _escription; }
        }

        /// <summary>
        /// Gets or sets the preview delay.
        /// </summary>
        /// <value>The preview delay.</value>
        public short PreviewDelay
        {
            get { return _previewDelay; }
            set { _previewDelay = value; }
        }

        /// <summary>
        /// Gets/Sets the Rule.
        /// </summary>
        /// <value>The rule.</value>
        public string Rule
        {
            set { _rule = value; }
            get { return _rule; }
        }

        /// <summary>
        /// Gets/Sets the control type.
        /// </summary>
        /// <value>The control type.</value>
        public PreviewControlType ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }
    };
}
