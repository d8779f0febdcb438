// Stand-in for the part of Prism's event aggregator (Microsoft.Practices.Prism.Events) that the
// project does not vendor; written from the project's calls.
using System;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Runs a delegate on the thread that a dispatcher stands for.
    /// </summary>
    public interface IDispatcherFacade
    {
        void BeginInvoke(Delegate method, object arg);
    }
}
