using System;
using System.Threading;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// A wrapper class around the Dispatcher class.
    /// </summary>
    public class DefaultDispatcher : IDispatcherFacade
    {
        /// <summary>
        /// Executes the specified delegate on the current synchronization context, or directly if there is none.
        /// </summary>
        /// <param name="method">A delegate to a method that takes the same number of parameters as specified in the <paramref name="arg"/> parameter.</param>
        /// <param name="arg">The argument for the invocation, or null if the delegate takes no arguments.</param>
        public void BeginInvoke(Delegate method, object arg) {
            // Uses Send, which blocks until the delegate has run on the context, so despite its
            // name this call does not return early.
            if (SynchronizationContext.Current != null) {
                SynchronizationContext ctx = SynchronizationContext.Current;
                ctx.Send(data => method.DynamicInvoke(arg), method);
            }
            else {
                // With no context the delegate runs on the calling thread. DynamicInvoke wraps any
                // exception it throws in a TargetInvocationException.
                method.DynamicInvoke(arg);
            }
        }
    }
}
