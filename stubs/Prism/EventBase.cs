// Stand-in for the part of Prism's event aggregator (Microsoft.Practices.Prism.Events) that the
// project does not vendor; written from the project's calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Keeps the subscriptions of one event and runs them on publish.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<Tuple<SubscriptionToken, Func<Action<object[]>>>> _subscriptions =
            new List<Tuple<SubscriptionToken, Func<Action<object[]>>>>();

        protected SubscriptionToken InternalSubscribe<TPayload>(EventSubscription<TPayload> subscription)
        {
            subscription.SubscriptionToken = new SubscriptionToken();
            lock (_subscriptions)
            {
                _subscriptions.Add(Tuple.Create(subscription.SubscriptionToken,
                    (Func<Action<object[]>>)subscription.GetExecutionStrategy));
            }
            return subscription.SubscriptionToken;
        }

        protected void InternalPublish(params object[] arguments)
        {
            var strategies = new List<Action<object[]>>();
            lock (_subscriptions)
            {
                // Subscriptions whose subscriber was collected are dropped here.
                for (int i = _subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<object[]> strategy = _subscriptions[i].Item2();
                    if (strategy == null)
                        _subscriptions.RemoveAt(i);
                    else
                        strategies.Insert(0, strategy);
                }
            }

            foreach (var strategy in strategies)
                strategy(arguments);
        }
    }
}
