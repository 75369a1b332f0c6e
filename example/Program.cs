using System;
using System.Data.SqlTypes;

/// <summary>
/// Stands in for SQL Server: casts each argument to GeoCache and selects it.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            try
            {
                GeoCache g = GeoCache.Parse(arg == "NULL" ? SqlString.Null : new SqlString(arg));
                if (g.IsNull) Console.WriteLine("NULL");
                else Console.WriteLine(g.LAT + " " + g.LONG + " " + g.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine(arg + " " + e.Message);
            }
        }
    }
}
