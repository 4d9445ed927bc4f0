/*
 * Groups a stock code with three unit names and two pairs of doubles, all as plain get/set
 * properties. Nothing here links the unit names to the pairs or checks their values.
 */
namespace NetsisBOM
{
    public class OlcuBr 
    {
        private string _Stok_Kodu;
        private string _OlcuBr1;
        private string _OlcuBr2;
        private string _OlcuBr3;
        /// <summary>
        /// pay_1 and payda_1 form one pair and pay2 and payda2 another; the class divides nothing,
        /// so a payda of zero is for the code reading them to handle.
        /// </summary>
        private double _pay_1;
        private double _payda_1;
        private double _pay2;
        private double _payda2;

        public string Stok_Kodu
        {
            get { return _Stok_Kodu; }
            set { _Stok_Kodu = value; }
        }

        public string OlcuBr1
        {
            get { return _OlcuBr1; }
            set { _OlcuBr1 = value; }
        }

        public string OlcuBr2
        {
            get { return _OlcuBr2; }
            set { _OlcuBr2 = value; }
        }

        public string OlcuBr3
        {
            get { return _OlcuBr3; }
            set { _OlcuBr3 = value; }
        }

        public double pay_1
        {
            get { return _pay_1; }
            set { _pay_1 = value; }
        }

        public double payda_1
        {
            get { return _payda_1; }
            set { _payda_1 = value; }
        }

        public double pay2
        {
            get { return _pay2; }
            set { _pay2 = value; }
        }

        public double payda2
        {
            get { return _payda2; }
            set { _payda2 = value; }
        }
    }



}
