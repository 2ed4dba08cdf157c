/*
 * Stores a snapshot of city, country and time zone records with a generation date, and writes or
 * reads it as XML produced by XmlSerializer. Save chains a file stream, an optional Deflate
 * compressor and an XML writer. Load reads the file back only through a Deflate decompressor.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zlib;

namespace WoDalmanac.Data
{
    [XmlType( Namespace = "http://schemas.raltetor.net/WoD/Almanac/GeoData" )]
    public class GeoData
    {
        public DateTime GenerationDate { get; set; }
        public City[] Cities { get; set; }
        public Country[] Countries { get; set; }
        public TimeZone[] TimeZones { get; set; }

        /// <summary>
        /// Compress GeoData and save to a file.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="compress">Compress data using Deflate algorithms.</param>
        public void Save( string filename, bool compress = true )
        {
            using ( var outputStream = new FileStream( filename, FileMode.Create, FileAccess.Write ) )
            {
                // Points either at the Deflate wrapper or at the file stream itself, so the XML
                // writer has a single target in both modes.
                Stream outputStream2 = null;
                try
                {
                    if ( compress )
                        outputStream2 = new DeflateStream( outputStream, CompressionMode.Compress, CompressionLevel.BestCompression );
                    else
                        outputStream2 = outputStream;

                    // Disposing the writer here flushes its buffered XML into the compressor
                    // before the finally block closes that compressor.
                    using ( XmlWriter writer = XmlWriter.Create( outputStream2, new XmlWriterSettings() { Indent = false } ) )
                    {
                        var serializer = new XmlSerializer( typeof( GeoData ) );
                        serializer.Serialize( writer, this );
                    }
                }
                finally
                {
                    // Only the Deflate wrapper is disposed here, which writes its final compressed
                    // block; the bare file stream is left to the outer using.
                    if ( compress && outputStream2 != null )
                        outputStream2.Dispose();
                }
            }
        }

        /// <summary>
        /// Load data from compressed file.
        /// </summary>
        /// <param name="filename"></param>
        public static GeoData Load( string filename )
        {
            using ( var inputStream = new FileStream( filename, FileMode.Open ) )
            using ( var compressedStream = new DeflateStream( inputStream, CompressionMode.Decompress ) )
            {
                // Deserialize expects the decompressed bytes to have the XML shape that Save
                // produced.
                var serializer = new XmlSerializer( typeof( GeoData ) );
                return (GeoData)serializer.Deserialize( compressedStream );
            }
        }
    }


    public class City
    {
        public string Name { get; set; }
    }


    public class Country
    {
        public string Name { get; set; }
    }


    public class TimeZone
    {
        public string Name { get; set; }
        public decimal GMTOffsetJan1 { get; set; }
        public decimal GMTOffsetJul1 { get; set; }
    }
}
