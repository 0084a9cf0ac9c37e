/*
 * Stores ribbon hatch commands by string key and serves them through the ILookup indexer. Reading
 * a key that is absent returns null instead of throwing, and assigning a key adds the entry or
 * replaces the existing one. HatchCommands returns this same instance, so a binding path can reach
 * the indexer through that property.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.Windows.Data;
using Solvania.JalveTors.Ribbon;
using Solvania.Internal.Windows;
using static Solvania.Windows.ComponentManager;

namespace Solvania.Renvevel.Ribbon
{
    internal class RibbonHatchCommands :  Solvania.Renvevel.Windows.Data.ILookup<RibbonHatchCommand>
    {
        private Dictionary<string, RibbonHatchCommand> _HatchCommands = null;

        public RibbonHatchCommands ()
        {
            _HatchCommands = new Dictionary<string, RibbonHatchCommand> ();
        }

        /// <summary>
        /// A null key makes the dictionary throw ArgumentNullException on both get and set.
        /// </summary>
        public RibbonHatchCommand this [String key]
        {
            get
            {
                RibbonHatchCommand ret = null;
                if (_HatchCommands.TryGetValue (key,out ret))
                {
                    return ret;
                }

                return null;
            }

            set {
                _HatchCommands [key] = value;
            }
        }

        public RibbonHatchCommands HatchCommands
        {
            get
            {
                return this;
            }
        }

    }

}
