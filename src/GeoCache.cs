/*
 * Stores a latitude and longitude pair as a SQL Server native-format user-defined type, plus a
 * flag for SQL null. ToString writes "lat,long" in invariant culture, and Parse reads that form
 * back, so values round-trip through text. Null sets the flag, and IsNull reports it.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using Microsoft.SqlServer.Server;

[Serializable]
[Microsoft.SqlServer.Server.SqlUserDefinedType(Microsoft.SqlServer.Server.Format.Native)]
public struct GeoCache : INullable
{
    public override string ToString()
    {
        // A null instance yields a null string, not "0,0".
        if (m_Null) return null; else return LAT.ToString(CultureInfo.InvariantCulture) + "," + LONG.ToString(CultureInfo.InvariantCulture);
    }

    public bool IsNull
    {
        get { return m_Null; }
    }

    public static GeoCache Null
    {
        get
        {
            GeoCache geo = new GeoCache();
            // A fresh struct starts with the flag false, so default(GeoCache) is a non-null point
            // at 0,0.
            geo.m_Null = true;
            return geo;
        }
    }

    public double LONG
    {
        get { return this.m_longitude; }
        set { this.m_longitude = value; }
    }

    public double LAT
    {
        get { return this.m_latitude; }
        set { this.m_latitude = value; }
    }

    public static GeoCache Parse(SqlString s)
    {
        if (s.IsNull) return Null; else
        {
            GeoCache geo = new GeoCache();
            string text = s.ToString();
            // Input is split on commas, as ToString joins it, so its output does
            // parse back. Fewer than two parts throws IndexOutOfRangeException, and parts after
            // the second are ignored.
            string[] parts = text.Split(",".ToCharArray());
            
            // Latitude comes first, matching ToString order; a non-numeric part throws
            // FormatException.
            geo.LAT = double.Parse(parts[0], CultureInfo.InvariantCulture);
            geo.LONG = double.Parse(parts[1], CultureInfo.InvariantCulture);
            return geo;
        }
    }

    private bool m_Null;
    private double m_longitude;
    private double m_latitude;
}
