// Stand-in for the part of Prism's event aggregator (Microsoft.Practices.Prism.Events) that the
// project does not vendor; written from the project's calls.
using System;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// A subscriber's action and filter; runs the action on the publisher's thread.
    /// </summary>
    public class EventSubscription<TPayload>
    {
        private readonly IDelegateReference _actionReference;
        private readonly IDelegateReference _filterReference;

        public EventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
        {
            if (actionReference == null)
                throw new ArgumentNullException("actionReference");
            if (filterReference == null)
                throw new ArgumentNullException("filterReference");

            _actionReference = actionReference;
            _filterReference = filterReference;
        }

        public Action<TPayload> Action
        {
            get { return (Action<TPayload>)_actionReference.Target; }
        }

        public Predicate<TPayload> Filter
        {
            get { return (Predicate<TPayload>)_filterReference.Target; }
        }

        public SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>
        /// The action to run for a payload, or null once the subscriber is gone.
        /// </summary>
        public virtual Action<object[]> GetExecutionStrategy()
        {
            Action<TPayload> action = Action;
            Predicate<TPayload> filter = Filter;
            if (action == null || filter == null)
                return null;

            return arguments =>
            {
                TPayload argument = (TPayload)arguments[0];
                if (filter(argument))
                    InvokeAction(action, argument);
            };
        }

        public virtual void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            action(argument);
        }
    }
}
