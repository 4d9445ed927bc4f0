/*
 * Base stock item with a code and a name; the BOM parser fills both from the same table cell text.
 */
namespace NetsisBOM
{
    public class NetsisStok
    {
        private string _StokKodu;
        private string _StokAdi;

        public string StokKodu
        {
            get { return _StokKodu; }
            set { _StokKodu = value; }
        }

        public string StokAdi
        {
            get { return _StokAdi; }
            set { _StokAdi = value; }
        }
    }
}
