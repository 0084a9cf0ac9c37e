/*
 * Runs BindingsRepair.Instance.Repair on application idle events, which Initialize subscribes to
 * and UnInitialize unsubscribes from. Repairs happen no more than once every 200 ms.
 */
using System;
using System.Diagnostics;

using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class SysvarBindingManager
    {
        public void Initialize()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += OnApplicationIdle;
        }

        public void UnInitialize()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= OnApplicationIdle;
        }

        long _lastElapsed;
        Stopwatch _stopwatch = Stopwatch.StartNew();
        void OnApplicationIdle(object sender, EventArgs e)
        {
            // Times from a stopwatch started with the object, and _lastElapsed starts at 0. For
            // example, idle at 150 ms is skipped, while idle at 230 ms repairs and records 230.
            if (_stopwatch.ElapsedMilliseconds - _lastElapsed < 200)
                return;

            BindingsRepair.Instance.Repair();

            _lastElapsed = _stopwatch.ElapsedMilliseconds;
        }
    }
}
