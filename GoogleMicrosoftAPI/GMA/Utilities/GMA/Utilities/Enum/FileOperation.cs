namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum
{
    /// <summary>
    /// Numbered from 0; New is the default value. The upper-case and folder names are other names
    /// of the same operations.
    /// </summary>
    public enum FileOperation
    {
        New = 0,
        Open = 1,
        Save = 2,
        SaveAs = 3,
        CreateBackup = 4,
        RestoreBackup = 5,
        Create = New,
        CREATE = New,
        SAVE_AS = SaveAs,
        Backup = CreateBackup,
        CreateFolder = CreateBackup,
        RestorFolder = RestoreBackup
    }
}
