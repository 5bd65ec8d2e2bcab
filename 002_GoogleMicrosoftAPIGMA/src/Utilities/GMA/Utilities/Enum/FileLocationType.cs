namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum
{
    /// <summary>
    /// Each value needs an entry in FileLocation or its display name is empty.
    /// </summary>
    public enum FileLocationType
    {
        Local = 0,
        GoogleDrive = 1
    }
}
