using System;
using System.Collections.Generic;

namespace EvvoZa.Abstract
{
    /// <summary>
    /// A factory keyed by TKey: each key maps to a delegate that builds a new TValue on every lookup.
    /// </summary>
    public abstract class AbstractFactoryWith<TKey, TValue> where TValue : class
    {
        protected Dictionary<TKey, Func<TValue>> Dictionary { get; set; }

        /// <summary>
        /// A new element for the key, or null for a key with no entry.
        /// </summary>
        public TValue GetElement(TKey key)
        {
            if (Dictionary == null || !Dictionary.TryGetValue(key, out var create))
                return null;
            return create();
        }
    }
}
