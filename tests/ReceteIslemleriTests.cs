// Tests of ReceteIslemleri.ReceteDoldur on BOM tables filled in the SolidWorks stand-in.
using System;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace NetsisBOM.Tests
{
    /// <summary>
    /// Each test fills a BomTableAnnotation row by row, with the header first, calls
    /// ReceteIslemleri.ReceteDoldur and checks the tree it returns.
    /// </summary>
    public class ReceteIslemleriTests
    {
        /// <summary>
        /// Header row 0; the item number, description and quantity rows below it use these column
        /// positions.
        /// </summary>
        private static readonly string[] Baslik = { "ITEM NO.", "DESCRIPTION", "PART NUMBER", "QTY." };

        /// <summary>
        /// The mass given here is what GetMassProperties reports at index 5, so it becomes the
        /// expected BirimAgirlik.
        /// </summary>
        private static Component2 Parca(double kutle)
        {
            return new Component2(new ModelDoc2(kutle));
        }

        /// <summary>
        /// The item-number depth (1, 1.1, 1.1.1) sets the nesting; with six data rows, the tree has
        /// two top-level items.
        /// </summary>
        [Fact]
        public void ReceteDoldur_UcSeviyeliTablodanAgacKurar()
        {
            BomTableAnnotation tablo = new BomTableAnnotation("Default");
            tablo.AddRow(Baslik);
            tablo.AddRow(new[] { "1", "MONTAJ", "M-1", "1" }, Parca(10));
            tablo.AddRow(new[] { "1.1", "  GOVDE", "G-1", "2" }, Parca(2.5));
            tablo.AddRow(new[] { "1.1.1", "    VIDA", "V-1", "4" }, Parca(0.5));
            tablo.AddRow(new[] { "1.1.2", "    SOMUN", "S-1", "6" }, Parca(0.25));
            tablo.AddRow(new[] { "1.2", "  KAPAK", "K-1", "2" }, Parca(1.25));
            tablo.AddRow(new[] { "2", "SEHPA", "SE-1", "3" }, Parca(7));

            NetsisMamul mamul = ReceteIslemleri.ReceteDoldur(tablo, "Default");

            Assert.Equal(2, mamul.BilesenListesi.Count);
            NetsisAraBilesen montaj = (NetsisAraBilesen)mamul.BilesenListesi[0];
            NetsisAraBilesen sehpa = (NetsisAraBilesen)mamul.BilesenListesi[1];
            // Indented descriptions come back trimmed, so StokKodu is "GOVDE", not the part number
            // "G-1".
            Assert.Equal(new[] { "GOVDE", "KAPAK" }, montaj.BilesenListesi.ConvertAll(b => b.StokKodu));
            Assert.Empty(sehpa.BilesenListesi);
            NetsisAraBilesen govde = (NetsisAraBilesen)montaj.BilesenListesi[0];
            NetsisAraBilesen kapak = (NetsisAraBilesen)montaj.BilesenListesi[1];
            Assert.Equal(new[] { "VIDA", "SOMUN" }, govde.BilesenListesi.ConvertAll(b => b.StokAdi));
            Assert.Empty(kapak.BilesenListesi);
            NetsisAraBilesen somun = (NetsisAraBilesen)govde.BilesenListesi[1];

            Assert.Equal("MONTAJ", montaj.StokAdi);
            Assert.Equal("SEHPA", sehpa.StokKodu);
            // opNo counts from 0001 within each parent, so siblings under different parents repeat
            // the same numbers.
            Assert.Equal(new[] { "0001", "0002", "0001", "0002", "0001", "0002" },
                new[] { montaj.opNo, sehpa.opNo, govde.opNo, kapak.opNo, govde.BilesenListesi[0].opNo, somun.opNo });
            // ReceteID is the table row: MONTAJ is row 1, SOMUN row 4, KAPAK row 5, SEHPA row 6,
            // counting from the header at 0.
            Assert.Equal(new[] { 1, 6, 2, 5, 4 }, new[] { montaj.ReceteID, sehpa.ReceteID, govde.ReceteID, kapak.ReceteID, somun.ReceteID });
            // Top-level items point at 0; the others point at their parent's ReceteID.
            Assert.Equal(new[] { 0, 0, 1, 1, 2 }, new[] { montaj.UstReceteID, sehpa.UstReceteID, govde.UstReceteID, kapak.UstReceteID, somun.UstReceteID });
            Assert.Same(mamul, montaj.UstBilesen);
            Assert.Same(montaj, kapak.UstBilesen);
            Assert.Same(govde, somun.UstBilesen);
            // SOMUN's QTY cell is 6, and the expected Miktar stays 6 rather than being multiplied
            // by GOVDE's 2.
            Assert.Equal(6, somun.Miktar);
            Assert.Equal(6, somun.Adet);
            Assert.Equal(3, sehpa.Miktar);
            Assert.Equal(10, montaj.BirimAgirlik);
            Assert.Equal(0.25, somun.BirimAgirlik);
            Assert.Equal(1.25, kapak.BirimAgirlik);
        }

        /// <summary>
        /// Unparsable quantity text ("bir") and an empty cell both give 0.
        /// </summary>
        [Fact]
        public void ReceteDoldur_SayiOlmayanMiktarSifirVerir()
        {
            BomTableAnnotation tablo = new BomTableAnnotation("Default");
            tablo.AddRow(Baslik);
            tablo.AddRow(new[] { "1", "MONTAJ", "M-1", "bir" }, Parca(10));
            tablo.AddRow(new[] { "1.1", "  GOVDE", "G-1", "" }, Parca(2));

            NetsisMamul mamul = ReceteIslemleri.ReceteDoldur(tablo, "Default");

            NetsisAraBilesen montaj = (NetsisAraBilesen)mamul.BilesenListesi[0];
            Assert.Equal(0, montaj.Miktar);
            Assert.Equal(0, montaj.Adet);
            Assert.Equal(0, montaj.BilesenListesi[0].Miktar);
        }

        /// <summary>
        /// The mass becomes 0 in two cases: the row has no components, or the configuration name
        /// ("Hafif") is not the one the table shows, which makes GetComponents2 return null.
        /// </summary>
        [Fact]
        public void ReceteDoldur_KutleOkunamazsaSifirVerir()
        {
            BomTableAnnotation tablo = new BomTableAnnotation("Default");
            tablo.AddRow(Baslik);
            tablo.AddRow(new[] { "1", "MONTAJ", "M-1", "1" }, Parca(10));
            // No components are passed, so GetComponents2 finds none for this row.
            tablo.AddRow(new[] { "1.1", "  GOVDE", "G-1", "2" });

            NetsisMamul gosterilen = ReceteIslemleri.ReceteDoldur(tablo, "Default");
            NetsisMamul gosterilmeyen = ReceteIslemleri.ReceteDoldur(tablo, "Hafif");

            NetsisAraBilesen montaj = (NetsisAraBilesen)gosterilen.BilesenListesi[0];
            Assert.Equal(10, montaj.BirimAgirlik);
            Assert.Equal(0, montaj.BilesenListesi[0].BirimAgirlik);
            Assert.Equal(0, gosterilmeyen.BilesenListesi[0].BirimAgirlik);
        }

        /// <summary>
        /// Rows whose description cell is blank are expected to leave no node.
        /// </summary>
        [Fact]
        public void ReceteDoldur_BosSatirdanSonrakiAltSatirUstSatiraBaglanir()
        {
            BomTableAnnotation tablo = new BomTableAnnotation("Default");
            tablo.AddRow(Baslik);
            tablo.AddRow(new[] { "1", "A", "A-1", "1" });
            tablo.AddRow(new[] { "1.1", "  B", "B-1", "1" });
            // Blank row 1.2; the 1.1.1 row after it is expected to hang under B.
            tablo.AddRow(new[] { "1.2", "  ", "", "" });
            tablo.AddRow(new[] { "1.1.1", "    C", "C-1", "1" });
            tablo.AddRow(new[] { "2", "D", "D-1", "1" });
            tablo.AddRow(new[] { "2.1", "  ", "", "" });
            tablo.AddRow(new[] { "2.1.1", "    ", "", "" });

            NetsisMamul mamul = ReceteIslemleri.ReceteDoldur(tablo, "Default");

            NetsisAraBilesen b = (NetsisAraBilesen)((NetsisAraBilesen)mamul.BilesenListesi[0]).BilesenListesi[0];
            NetsisAraBilesen c = (NetsisAraBilesen)b.BilesenListesi[0];
            Assert.Same(b, c.UstBilesen);
            Assert.Equal(b.ReceteID, c.UstReceteID);
            // D gets no children, because both rows below it are blank.
            Assert.Empty(((NetsisAraBilesen)mamul.BilesenListesi[1]).BilesenListesi);
        }

        /// <summary>
        /// Only a BomTableAnnotation can supply row components.
        /// </summary>
        [Fact]
        public void ReceteDoldur_BomOlmayanTabloHataVerir()
        {
            TableAnnotation tablo = new TableAnnotation();
            tablo.AddRow(Baslik);
            tablo.AddRow("1", "MONTAJ", "M-1", "1");

            // Given a plain TableAnnotation, the call is expected to throw InvalidCastException.
            Assert.Throws<InvalidCastException>(() => ReceteIslemleri.ReceteDoldur(tablo, "Default"));
        }
    }
}
