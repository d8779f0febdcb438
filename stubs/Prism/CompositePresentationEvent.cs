// Stand-in for the part of Prism's event aggregator (Microsoft.Practices.Prism.Events) that the
// project does not vendor; written from the project's calls.
using System;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// An event with a payload, whose subscribers run on the thread they asked for.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private IDispatcherFacade _uiDispatcher;

        private IDispatcherFacade UIDispatcher
        {
            get { return _uiDispatcher ?? (_uiDispatcher = new DefaultDispatcher()); }
        }

        /// <summary>
        /// The subscriber is held weakly, so a subscription does not keep it alive.
        /// </summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            IDelegateReference actionReference = new DelegateReference(action, false);
            IDelegateReference filterReference = new DelegateReference(new Predicate<TPayload>(payload => true), true);

            EventSubscription<TPayload> subscription;
            switch (threadOption)
            {
                case ThreadOption.UIThread:
                    subscription = new DispatcherEventSubscription<TPayload>(actionReference, filterReference, UIDispatcher);
                    break;
                case ThreadOption.BackgroundThread:
                    subscription = new BackgroundEventSubscription<TPayload>(actionReference, filterReference);
                    break;
                default:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }
            return InternalSubscribe(subscription);
        }

        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }
    }
}
