/*
 * Defines a hybrid status bar item whose two overrides only pass through to HybridStatusBarItem. A
 * state change therefore ends in the base OnStateChanged, which always throws NotImplementedYet,
 * and mouse-down handling is the base behaviour.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Input;
using Exception = Solvania.Renvevel.Runtime.Exception;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;






namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// A HarewareAccelerationPane is part of an StatusBar description and
    /// describes a Hardware <see cref="Pane"/>.
    /// </summary>
    public class HardwareAccelerationPane : HybridStatusBarItem
    {
        #region Protected Methods
        protected override bool OnStateChanged(string state, object parameter)
        {
            // Returns only through the base method, which throws for any state.
            return base.OnStateChanged(state, parameter);
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseDown(sender, e);
        }
        #endregion
    }
}
