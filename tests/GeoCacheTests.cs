/*
 * Unit tests pin GeoCache's text format: latitude then longitude joined by a comma, a round trip
 * through Parse, SQL NULL handling, and the exception for a single value.
 */
using System;
using System.Data.SqlTypes;
using System.Globalization;
using Xunit;

public class GeoCacheTests
{
    [Fact]
    public void ParseReadsLatitudeThenLongitude()
    {
        GeoCache g = GeoCache.Parse(new SqlString("47.5,-122.25"));
        Assert.Equal(47.5, g.LAT);
        Assert.Equal(-122.25, g.LONG);
        Assert.False(g.IsNull);
    }

    [Fact]
    public void ToStringJoinsLatitudeAndLongitude()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture uses a comma as its decimal separator, so "47.5,-122.25" is expected only
        // if formatting and parsing ignore the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        GeoCache g = new GeoCache();
        g.LAT = 47.5;
        g.LONG = -122.25;
        Assert.Equal("47.5,-122.25", g.ToString());
        GeoCache back = GeoCache.Parse(new SqlString(g.ToString()));
        Assert.Equal(g.LAT, back.LAT);
        Assert.Equal(g.LONG, back.LONG);
        // Puts back the culture saved above for later tests.
        CultureInfo.CurrentCulture = culture;
    }

    [Fact]
    public void SqlNullGivesNullValueWithNullText()
    {
        Assert.True(GeoCache.Parse(SqlString.Null).IsNull);
        Assert.Null(GeoCache.Null.ToString());
    }

    [Fact]
    public void FewerThanTwoPartsThrows()
    {
        // Text without a comma has only one part, and Parse is expected to fail with this
        // exception.
        Assert.Throws<IndexOutOfRangeException>(() => GeoCache.Parse(new SqlString("47.5")));
    }
}
