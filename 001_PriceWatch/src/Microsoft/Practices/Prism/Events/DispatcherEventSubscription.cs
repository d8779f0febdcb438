using System;
using System.Diagnostics.CodeAnalysis;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Extends <see cref="EventSubscription{TPayload}"/> to invoke the action
    /// through an <see cref="IDispatcherFacade"/> (using its BeginInvoke
    /// method).
    /// </summary>
    /// <typeparam name="TPayload">The type the <see cref="EventBase{TPayload}"/> is based on.</typeparam>
    /// <seealso cref="EventSubscription{TPayload}"/>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Dispatcher is an inner class of EventBase.")]
    public class DispatcherEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        /// <summary>
        /// Must be non-null. The constructor does not check it, and InvokeAction would throw
        /// NullReferenceException on a null dispatcher.
        /// </summary>
        private readonly IDispatcherFacade dispatcher;

        /// <summary>
        /// Creates a new instance of <see cref="DispatcherEventSubscription{TPayload}"/>.
        /// </summary>
        /// <param name="actionReference">The <see cref="IDelegateReference"/> to the
        /// <see cref="Action{TPayload}"/> to execute when the subscription is invoked.</param>
        /// <param name="filterReference">The <see cref="IDelegateReference"/> to the filter
        /// <see cref="Predicate{TPayload}"/> that defines whether the subscriber should be notified of
        /// the event or not.</param>
        /// <param name="dispatcher">The instance of <see cref="IDispatcherFacade"/> this subscription should use to dispatch the messages.</param>
        public DispatcherEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, IDispatcherFacade dispatcher)
            : base(actionReference, filterReference)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Invokes the delegate through the Dispatcher.
        /// </summary>
        /// <param name="action">The receiving delegate.</param>
        /// <param name="argument">Parameter to delegate.</param>
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            // BeginInvoke queues the call and returns at once. The publisher never waits for the
            // handler, and exceptions thrown by the handler surface on the dispatcher side, not in
            // the publish call.
            dispatcher.BeginInvoke(action, argument);
        }
    }
}
