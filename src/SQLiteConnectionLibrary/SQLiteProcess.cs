namespace SQLiteConnectionLibrary
{
    /// <summary>
    /// The program's SQLite work. RealTimeScan holds one; nothing calls a member yet.
    /// </summary>
    public class SQLiteProcess
    {
    }
}
