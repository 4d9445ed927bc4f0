/*
 * Adds tree structure to a bill-of-materials entry: each node keeps a list of child entries and a
 * link to the node it sits under, both filled by the table parsing in ReceteIslemleri.
 */
using System.Collections.Generic;

namespace NetsisBOM
{
    public class NetsisAraBilesen : NetsisBilesen
    {
        private List<NetsisBilesen> _bilesenListesi = new List<NetsisBilesen>();
        /// <summary>
        /// Stays null unless set; the parsers set it to the node whose BilesenListesi the entry is
        /// added to.
        /// </summary>
        private NetsisAraBilesen _UstBilesen = null;

        #region Properties

        public List<NetsisBilesen> BilesenListesi
        {
            get
            {
                return _bilesenListesi;
            }
            set
            {
                _bilesenListesi = value;
            }
        }

        public NetsisAraBilesen UstBilesen
        {
            get
            {
                return _UstBilesen;
            }
            set
            {
                _UstBilesen = value;
            }
        }

        #endregion

    }

}
