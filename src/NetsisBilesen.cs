/*
 * Holds one bill-of-materials line on top of the stock code and name: its quantities, unit bytes,
 * mass and place in the table. ReceteIslemleri fills most of these from a SolidWorks BOM row. It
 * stores the parsed quantity in both Miktar and Adet, 0 in both unit bytes and an empty
 * BilesenAciklamasi.
 */
using System;

namespace NetsisBOM
{
    public class NetsisBilesen : NetsisStok
    {
        private byte _OlcuBrSw;
        private byte _OlcuBrNet;
        private double _Miktar;
        /// <summary>
        /// Row index of the entry in the BOM table, unique per row, so it serves as the entry's id.
        /// </summary>
        private int _ReceteID;
        /// <summary>
        /// ReceteID of the parent row, or 0 for an entry at the top level.
        /// </summary>
        private int _UstReceteID;
        /// <summary>
        /// Four-digit, zero-padded position among the parent's children, e.g. "0002" for the second
        /// child.
        /// </summary>
        private string _opNo;
        private string _Tip;
        private Boolean _NetsiseGonder;
        private Boolean _ParentNode;
        /// <summary>
        /// Mass of one item read from the component's model, not multiplied by the quantity; 0 when
        /// it cannot be read.
        /// </summary>
        private double _BirimAgirlik;
        private double _Adet;
        private string _BilesenAciklamasi;
        private double _SwMiktar;

        public byte OlcuBrSw
        {
            get { return _OlcuBrSw; }
            set { _OlcuBrSw = value; }
        }

        public byte OlcuBrNet
        {
            get { return _OlcuBrNet; }
            set { _OlcuBrNet = value; }
        }

        public double Miktar
        {
            get { return _Miktar; }
            set { _Miktar = value; }
        }

        public int ReceteID
        {
            get { return _ReceteID; }
            set { _ReceteID = value; }
        }

        public int UstReceteID
        {
            get { return _UstReceteID; }
            set { _UstReceteID = value; }
        }

        public string opNo
        {
            get { return _opNo; }
            set { _opNo = value; }
        }

        public string Tip
        {
            get { return _Tip; }
            set { _Tip = value; }
        }

        public Boolean NetsiseGonder
        {
            get { return _NetsiseGonder; }
            set { _NetsiseGonder = value; }
        }

        public Boolean ParentNode
        {
            get { return _ParentNode; }
            set { _ParentNode = value; }
        }

        public double BirimAgirlik
        {
            get { return _BirimAgirlik; }
            set { _BirimAgirlik = value; }
        }

        public double Adet
        {
            get { return _Adet; }
            set { _Adet = value; }
        }

        public string BilesenAciklamasi
        {
            get { return _BilesenAciklamasi; }
            set { _BilesenAciklamasi = value; }
        }

        public double SwMiktar
        {
            get { return _SwMiktar; }
            set { _SwMiktar = value; }
        }
    }
}
