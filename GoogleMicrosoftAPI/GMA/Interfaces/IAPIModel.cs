/*
 * Describes a file or folder entry by name, id, location, extension, folder flag and protocol
 * number.
 */
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace GoogleMicrosoftAPI.GMA.Interfaces
{
    public interface IAPIModel
    {
        string Name { get; set; }
        string Id { get; set; }
        FileLocationType FileLocationType { get; set; }
        string FileExtension { get; set; }
        bool IsFolder { get; set; }
        string ProtocolNumber { get; set; }


    }
}
