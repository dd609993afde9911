// Stand-in for Microsoft's ChnCharInfo.dll, which no package registry here serves: only the
// members of ChineseChar that Form1 calls. The readings are the kMandarin field of the Unihan
// database in Debian's package unicode-data, read once, on first use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        private const String UnihanReadings = "/usr/share/unicode/Unihan_Readings.txt.bz2";

        private static readonly Lazy<Dictionary<Char, ReadOnlyCollection<String>>> readings =
            new Lazy<Dictionary<Char, ReadOnlyCollection<String>>>(Load);

        public ChineseChar(Char ch)
        {
            Pinyins = readings.Value[ch];
        }

        /// <summary>
        /// The kMandarin readings in their order, each as upper-case letters and one tone digit.
        /// </summary>
        public ReadOnlyCollection<String> Pinyins { get; private set; }

        public static Boolean IsValidChar(Char ch)
        {
            return readings.Value.ContainsKey(ch);
        }

        private static Dictionary<Char, ReadOnlyCollection<String>> Load()
        {
            var result = new Dictionary<Char, ReadOnlyCollection<String>>();
            using (var reader = new StreamReader(new BZip2InputStream(File.OpenRead(UnihanReadings)), Encoding.UTF8))
            {
                String line;
                while ((line = reader.ReadLine()) != null)
                {
                    // For example "U+4E2D<tab>kMandarin<tab>zhōng".
                    String[] fields = line.Split('\t');
                    if (fields.Length < 3 || fields[1] != "kMandarin") continue;
                    Int32 code = Int32.Parse(fields[0].Substring(2), NumberStyles.HexNumber);
                    if (code > Char.MaxValue) continue;
                    result[(Char)code] = fields[2].Split(' ').Select(ToNumbered).ToList().AsReadOnly();
                }
            }
            return result;
        }

        /// <summary>
        /// "zhōng" gives "ZHONG1" and "lǜ" gives "LV4": the marks of ā á ǎ à give 1 2 3 4, no mark 5.
        /// </summary>
        private static String ToNumbered(String reading)
        {
            var letters = new StringBuilder();
            Char tone = '5';
            foreach (Char c in reading.Normalize(NormalizationForm.FormD))
            {
                switch (c)
                {
                    case '\u0304': tone = '1'; break;
                    case '\u0301': tone = '2'; break;
                    case '\u030C': tone = '3'; break;
                    case '\u0300': tone = '4'; break;
                    case '\u0308': letters[letters.Length - 1] = 'V'; break;
                    default: letters.Append(Char.ToUpperInvariant(c)); break;
                }
            }
            return letters.Append(tone).ToString();
        }
    }
}
