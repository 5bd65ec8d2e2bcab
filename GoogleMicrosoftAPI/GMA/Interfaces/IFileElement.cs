/*
 * File metadata contract with nullable size and version, so unknown values stay null.
 */
namespace GoogleMicrosoftAPI.GMA.Interfaces
{
    public interface IFileElement
    {
        long? Size { get; set; }
        long? Version { get; set; }
        string FileExtension { get; set; }
    }
}
