/*
 * Gathers per-component help and tooltip settings: string properties for a context help file, a
 * help file, a prefix and a topic, an Add/Remove pair that ties an object to a string id, three
 * SetToolTip overloads, a ControlToolTip getter, a HelpEventArgs handler and two InvokeHelp
 * overloads. The constructor and every instance member throw Solvania.Renvevel.Runtime.Exception
 * with NotImplementedYet.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Solvania.Internal.Windows;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal.Forms;
#pragma warning disable 1591


namespace Solvania.Renvevel.Internal.Forms
{
    public class HelpProvider
    {

        /// <summary>
        /// Public static with no initializer, so each of these three strings is null until assigned
        /// and is shared by every HelpProvider; a write from anywhere changes it for all of them.
        /// </summary>
        public static string HIDOK;
        public static string HIDCANCEL;
        public static string HIDHELP;

        // constructor and public properties

        public HelpProvider()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Expression-bodied getter with no setter, so the tooltip can't be replaced through this
        /// property.
        /// </summary>
        public ControlToolTip ToolTip => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

        public string ContextHelpFileName
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string HelpFileName
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string HelpPrefix
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string HelpTopic
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }

        public void Remove(object comp)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void Add(object comp, string id)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void SetToolTip(object comp)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The SetToolTip overloads widen step by step: the component alone, then the component
        /// with content, then both plus a child-items flag marshaled as one byte.
        /// </summary>
        public void SetToolTip(object comp, object content)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void SetToolTip(object comp, object content, [MarshalAs(UnmanagedType.U1)] bool includeChildItems)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The signature matches the Windows Forms HelpEventHandler delegate, so this method can be
        /// attached to a control's HelpRequested event.
        /// </summary>
        public void ctrl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void InvokeHelp()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Overload taking an explicit topic string, in contrast to the parameterless InvokeHelp
        /// above.
        /// </summary>
        public void InvokeHelp(string topicToDisplay)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
#pragma warning restore 1591
