namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum
{
    /// <summary>
    /// Each value needs an entry in FileLocation or its display name is empty.
    /// None and local name the local disk; Google, Online and Cloud name Google Drive.
    /// </summary>
    public enum FileLocationType
    {
        Local = 0,
        GoogleDrive = 1,
        Microsoft = 2,
        None = Local,
        local = Local,
        Google = GoogleDrive,
        Online = GoogleDrive,
        Cloud = GoogleDrive
    }
}
