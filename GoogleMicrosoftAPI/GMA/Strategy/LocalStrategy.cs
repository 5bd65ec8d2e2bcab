using System.IO;
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Interfaces;

namespace GoogleMicrosoftAPI.GMA.Strategy
{
    /// <summary>
    /// A local file is its own path; null when it doesn't exist.
    /// </summary>
    public class LocalStrategy : IStrategy
    {
        public Task<string> Execute(string element)
        {
            return Task.FromResult(File.Exists(element) ? element : null);
        }
    }
}
