namespace GaldaNex
{
    /// <summary>
    /// The player databases: a local file, the shared MySQL server and a private MySQL server.
    /// </summary>
    public enum DatabaseType
    {
        Local,
        Global,
        Private
    }
}
