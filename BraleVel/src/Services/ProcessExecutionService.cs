/*
 * Launches an external process by name with no arguments and no start-info customization; the
 * public method only delegates to the private one.
 */
using DevExpress.XtraSplashScreen;
using System.Diagnostics;
using System;

using System.IO;
using DevExpress.Data.Utils;
using Path = System.IO.Path;

namespace BraleVel.Services
{
    class ProcessExecutionService : IProcessExecutionService
    {
        IOverlaySplashScreenHandle progressPanelHandle;
        public void ExecuteProcess(string name)
        {
            ExecuteCore(name);
        }

        void ExecuteCore(string procName)
        {
            // Every exception from the launch is caught and discarded, so ExecuteProcess returns
            // normally even when nothing started.
            try
            {
                SafeProcess.Start(procName, (string)null, (Action<ProcessStartInfo>)null);
            }
            catch
            {
            }
        }
    }
}
