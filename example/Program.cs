// Example: fills the SolidWorks stand-in's BOM table from a text file, builds the recipe with
// ReceteIslemleri.ReceteDoldur and prints its tree.
using System;
using System.Globalization;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace NetsisBOM.Example
{
    public static class Program
    {
        private const int MassColumn = 4;

        /// <summary>
        /// BOMFILE holds one table row a line, cells separated by tabs; a fifth cell is the mass of
        /// the row's part model.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: mono NetsisBOM.Example.exe BOMFILE [CONFIGURATION]");
                return 1;
            }

            string configuration = args.Length > 1 ? args[1] : "Default";
            BomTableAnnotation table = new BomTableAnnotation(configuration);

            foreach (string line in File.ReadAllLines(args[0]))
            {
                string[] cells = line.Split('\t');

                if (cells.Length > MassColumn && cells[MassColumn] != String.Empty)
                {
                    double mass = Double.Parse(cells[MassColumn], CultureInfo.InvariantCulture);
                    table.AddRow(cells, new Component2(new ModelDoc2(mass)));
                }
                else
                {
                    table.AddRow(cells);
                }
            }

            Yazdir(ReceteIslemleri.ReceteDoldur(table, configuration), String.Empty);

            return 0;
        }

        /// <summary>
        /// One line a row, children under their parent, one more indent a level.
        /// </summary>
        private static void Yazdir(NetsisAraBilesen ustBilesen, string indent)
        {
            foreach (NetsisAraBilesen bilesen in ustBilesen.BilesenListesi)
            {
                Console.WriteLine(String.Format(CultureInfo.InvariantCulture,
                    "{0}{1} {2} Miktar={3} BirimAgirlik={4} ReceteID={5} UstReceteID={6}",
                    indent, bilesen.opNo, bilesen.StokKodu, bilesen.Miktar, bilesen.BirimAgirlik,
                    bilesen.ReceteID, bilesen.UstReceteID));
                Yazdir(bilesen, indent + ReceteIslemleri.IndentPrefix);
            }
        }
    }
}
