using System;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Identifies a subscriber uniquely so that it can be individually unsubscribed
    /// from the event.
    /// </summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        /// <summary>
        /// Equality and the hash both depend on this value alone, so two tokens are equal only when
        /// one was copied from the other.
        /// </summary>
        private readonly Guid _token;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionToken"/> class.
        /// </summary>
        public SubscriptionToken() {
            _token = Guid.NewGuid();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// True if the other SubscriptionToken has the same ID as this one.
        /// </returns>
        public bool Equals(SubscriptionToken other) {
            if (other == null) return false;
            // Compares the Guid values rather than the references.
            return Equals(_token, other._token);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) {
            // If obj is not a SubscriptionToken, the cast gives null and the result is false.
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as SubscriptionToken);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            return _token.GetHashCode();
        }
    }
}
