/*
 * Describes one live preview context: the assembly references it searches, its named rules, its
 * watchable controls, and an integer Ordering. Rules and Controls can only be assigned from inside
 * the class; Ordering can be set freely.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.LivePreview
{
    /// <summary>
    /// A live preview context.
    /// </summary>
    public class LivePreviewContext
    {
        public LivePreviewContext()
        {
            throw new  System.Exception("NotImplementedYet");
        }

        /// <summary>
        /// Collection of references to C# packages in this context.
        /// </summary>
        public List<AssemblyReference> References
        {
            get { throw new System.Exception("NotImplementedYet"); } 
           
        }
        /// <summary>
        /// A collection of named evaluation rules for a live context.
        /// </summary>
        public List<LivePreviewRule> Rules { get;private set; }
        /// <summary>
        /// A collection of watchable controls for a live context.
        /// </summary>
        public List<LivePreviewControl> Controls { get; private set; }

        /// <summary>
        /// Get / Set the ordering of the live preview context.
        /// </summary>
        public int Ordering { get; set; }
    }
}
