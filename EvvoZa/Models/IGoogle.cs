/*
 * Requires implementers to expose a readable and writable string Id.
 */
namespace EvvoZa.Models
{
    public interface IGoogle
    {
        string Id { get; set; }
    }
}
