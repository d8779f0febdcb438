using System;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// An event subscription that invokes its action on a thread pool thread.
    /// </summary>
    /// <typeparam name="TPayload">The payload type of the event.</typeparam>
    public class BackgroundEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        public BackgroundEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference) : base(actionReference, filterReference) { }

        /// <summary>
        /// Returns before the action runs; the action runs on a thread pool thread, so it must not
        /// touch controls directly.
        /// </summary>
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            System.Threading.ThreadPool.QueueUserWorkItem((o) => action(argument));
        }        
    }
}
