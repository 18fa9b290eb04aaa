using System;
using System.Linq;

namespace VelveRel.Draveza.DravezaConfiguration
{
    /// <summary>
    /// Parses a stored postal-code value of the form "zip&amp;nbsp;town|zip&amp;nbsp;town", where
    /// the part after "|" is optional.
    /// </summary>
    public class ZipEntry
    {
        private const string SpfSeparator = "|";
        private const string ZipSeparator = "&nbsp;";
        public string CityZip { get; set; } = "";
        public string CityName { get; set; } = "";
        public string SpfZip { get; set; } = "";
        public string SpfName { get; set; } = "";

        /// <summary>
        /// Null or empty input leaves all four fields as empty strings, never null.
        /// </summary>
        public ZipEntry()
            : this(null)
        {
        }

        public ZipEntry(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Empty parts are dropped, so "|75001&nbsp;Paris" still fills the city fields
                // rather than leaving them empty.
                var cityZipEntries = value.Split(new[] { SpfSeparator }, StringSplitOptions.RemoveEmptyEntries);
                if (cityZipEntries.Count() > 0)
                {
                    var cityValue = cityZipEntries[0].Split(new[] { ZipSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    if (cityValue != null && cityValue.Count() > 0) CityZip = cityValue[0];
                    if (cityValue != null && cityValue.Count() > 1) CityName = cityValue[1];
                }

                if (cityZipEntries.Count() > 1)
                {
                    var spfValue = cityZipEntries[1].Split(new[] { ZipSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    if (spfValue != null && spfValue.Count() > 0) SpfZip = spfValue[0];
                    if (spfValue != null && spfValue.Count() > 1) SpfName = spfValue[1];
                }
            }
        }

        public override string ToString()
        {
            return CityZip + CityName + SpfZip + SpfName;
        }

        public string ToDravezaValue()
        {
            // Rebuilds the stored form; the second part is written only when SpfZip is set, so a
            // lone SpfName is lost. Example: "75001", "Paris" gives "75001&nbsp;Paris".
            return CityZip + ZipSeparator + CityName + (!string.IsNullOrEmpty(SpfZip) ? SpfSeparator + SpfZip + ZipSeparator + SpfName : "");
        }
    }
}
