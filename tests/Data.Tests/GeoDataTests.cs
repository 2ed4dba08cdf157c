/*
 * Round-trips GeoData through temp files: one test checks that the date, names and time-zone
 * offsets survive Save then Load, the other that Save( file, false ) writes the city name as plain
 * XML text while Save( file ) does not.
 */
using System;
using System.IO;
using Xunit;

namespace WoDalmanac.Data.Tests
{
    public class GeoDataTests
    {
        [Fact]
        public void SaveCompressedThenLoad()
        {
            var file = Path.GetTempFileName();
            new GeoData()
            {
                GenerationDate = new DateTime( 2026, 8, 1 ),
                Cities = new[] { new City(), new City() { Name = "Chicago" } },
                Countries = new[] { new Country() { Name = "Czechia" } },
                TimeZones = new[] { new TimeZone() { Name = "CET", GMTOffsetJan1 = 1, GMTOffsetJul1 = 2 } }
            }.Save( file );
            var data = GeoData.Load( file );
            var zone = data.TimeZones[0];
            File.Delete( file );

            Assert.Equal( new DateTime( 2026, 8, 1 ), data.GenerationDate );
            // Cities[1] is checked because the first city was left without a name.
            Assert.Equal( ( "Chicago", "Czechia", "CET", 1m, 2m ), ( data.Cities[1].Name, data.Countries[0].Name, zone.Name, zone.GMTOffsetJan1, zone.GMTOffsetJul1 ) );
        }

        [Fact]
        public void SavePlainWritesReadableXml()
        {
            var file = Path.GetTempFileName();
            var data = new GeoData() { Cities = new[] { new City() { Name = "Prague" } } };
            data.Save( file, false );
            Assert.Contains( "<Name>Prague</Name>", File.ReadAllText( file ) );
            data.Save( file );
            // The default save overwrites the same file and must not contain the plain element,
            // which shows it writes differently from passing false.
            Assert.DoesNotContain( "<Name>Prague</Name>", File.ReadAllText( file ) );
            File.Delete( file );
        }
    }
}
