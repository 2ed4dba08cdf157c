/*
 * Saves today's date and a city per extra argument to the file named first, then reloads and
 * prints them.
 */
#:project ../src/Data/Data.csproj
using WoDalmanac.Data;

new GeoData() { GenerationDate = DateTime.Today, Cities = args[1..].Select( name => new City() { Name = name } ).ToArray() }.Save( args[0] );
var data = GeoData.Load( args[0] );
Console.WriteLine( data.GenerationDate.ToShortDateString() );
foreach ( var city in data.Cities )
    Console.WriteLine( city.Name );
