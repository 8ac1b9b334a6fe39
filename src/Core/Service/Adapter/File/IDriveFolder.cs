namespace Normevex.Core.Service.Adapter.File
{
    /// <summary>
    /// A folder on a drive that files are written to.
    /// </summary>
    public interface IDriveFolder
    {
    }
}
