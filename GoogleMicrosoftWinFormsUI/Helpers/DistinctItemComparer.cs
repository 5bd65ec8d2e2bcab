/*
 * Treats two GoogleEvent objects as equal when both their Date and Name match, for use with
 * Distinct or hashed sets.
 */
using GMA = GoogleMicrosoftAPI.GMA;
using System.Collections.Generic;

namespace GoogleMicrosoftWinFormsUI.Helpers
{
    public class DistinctItemComparer : IEqualityComparer<GMA.Model.GoogleEvent>
    {
        public bool Equals(GMA.Model.GoogleEvent x, GMA.Model.GoogleEvent y)
        {
            return x.Date == y.Date && x.Name == y.Name;
        }

        public int GetHashCode(GMA.Model.GoogleEvent obj)
        {
            // Name must be non-null, because GetHashCode is called on it.
            return obj.Date.GetHashCode() ^ obj.Name.GetHashCode();
        }
    }
}
