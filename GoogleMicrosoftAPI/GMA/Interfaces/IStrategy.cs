/*
 * Single-method strategy contract that asynchronously maps one string to a string result.
 */
using System.Threading.Tasks;

namespace GoogleMicrosoftAPI.GMA.Interfaces
{
    public interface IStrategy
    {
        Task<string> Execute(string element);
    }
}
