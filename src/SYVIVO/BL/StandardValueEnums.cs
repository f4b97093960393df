namespace SYVIVO.BL
{
    public class StandardValueEnums
    {
    }

    /// <summary>
    /// Keys of the FileTypes rows; stored in File.FileTypeId by their names.
    /// </summary>
    public enum FileTypeKeys
    {
        FILE,
        IMAGE
    }
}
