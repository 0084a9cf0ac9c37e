using System.Collections.Generic;

namespace Solvania.Renvevel.Windows.Data
{
    internal partial class ColorSettings
    {
        /// <summary>
        /// Loads the colour settings of the host's colour manager, keyed by name, and follows
        /// their changes through the colour-setting reactor.
        /// </summary>
        internal unsafe ColorSettings()
        {
            _colors = new Dictionary<uint, ColorSetting>();
            _dicColorNameToId = new Dictionary<string, uint>();
            foreach (KeyValuePair<string, uint> setting in Module1.GetColorSettings())
            {
                uint id = setting.Value;
                _dicColorNameToId[setting.Key] = id;
                _colors[id] = new ColorSetting(setting.Key, COLORREFToColor(Module1.GetColorSettingValue(id)));
            }
            _pColorSettingReactor = Module1.AddColorSettingReactor(this);
        }

        /// <summary>
        /// The colour setting of the given name; null for a name the colour manager does not know.
        /// </summary>
        public virtual ColorSetting this[string key]
        {
            get
            {
                uint id;
                ColorSetting setting = null;
                if (key != null && _dicColorNameToId.TryGetValue(key, out id))
                    _colors.TryGetValue(id, out setting);
                System.GC.KeepAlive(this);
                return setting;
            }
        }

        /// <summary>
        /// Detaches the colour-setting reactor and forgets the settings.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (_pColorSettingReactor != null)
            {
                Module1.RemoveColorSettingReactor(_pColorSettingReactor);
                _pColorSettingReactor = null;
            }
            _colors.Clear();
            _dicColorNameToId.Clear();
        }
    }
}
