/*
 * Walks the rows of a SolidWorks BOM table and builds a NetsisMamul tree from them. Nesting is
 * read from leading spaces in the description column, one IndentPrefix per level. ReceteDoldur
 * takes the top-level rows itself and hands each run of deeper rows to InternalReceteDoldur, which
 * recurses for each still deeper run. Both share the row index i by reference, so rows are read
 * once, in table order, from row 1 until RowCount. Each node gets its row index as ReceteID, its
 * parent's row index (0 at top level) as UstReceteID, and a unit mass from the model of the row's
 * first component.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace NetsisBOM
{
    public static class ReceteIslemleri
    {
        /// <summary>
        /// One nesting step in the description text; a row at level n starts with n - 1 copies.
        /// </summary>
        public const string IndentPrefix = "  ";

        private const int DescriptionColumn = 1;
        private const int QuantityColumn = 3;

        /// <summary>
        /// Builds the prefix expected at a level: level 1 gives an empty string, level 3 gives two
        /// copies (four spaces); a level of 0 or less also gives an empty string.
        /// </summary>
        private static string PrepareIndentPrefix(int level)
        {
            string prefix = String.Empty;

            for (int i = 0; i < level - 1; i++) prefix += IndentPrefix;

            return prefix;
        }

        /// <summary>
        /// True when the text, after the given prefix, starts with one more IndentPrefix, so the
        /// row lies deeper than that level. Both callers test OuterLevel on the same row first, so
        /// the prefix always matches there and the exception is not raised from them.
        /// </summary>
        private static Boolean InnerLevel(string prefix, string stokkodu)
        {
            if (stokkodu.StartsWith(prefix))
            {
                stokkodu = stokkodu.Remove(0, prefix.Length);

                return stokkodu.StartsWith(IndentPrefix);
            }
            else
            {
                throw (new Exception("parse işleminde problem!"));
            }
        }

        /// <summary>
        /// True when the row lacks the level's prefix and so belongs to a shallower level; with the
        /// empty level-1 prefix it is never true.
        /// </summary>
        private static Boolean OuterLevel(string prefix, string stokkodu)
        {
            return !(stokkodu.StartsWith(prefix));
        }

        private static double MiktarGetir(string Miktar)
        {
            try
            {
                return Convert.ToDouble(Miktar);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads consecutive rows at one level under nab, starting at row i and leaving i on the
        /// first row that ends the level, or at RowCount. Blank rows are skipped but still advance
        /// i. opCount restarts with each call, so each parent's children are numbered from 0001.
        /// </summary>
        private static void InternalReceteDoldur(NetsisAraBilesen nab, TableAnnotation TA, ref int i, int level, int UstID, string ConfigurName)
        {
            string indent = PrepareIndentPrefix(level);
            int opCount = 0;
            NetsisAraBilesen AraBilesen = null;

            while (true)
            {
                // When coming out
                if ((i == TA.RowCount) || OuterLevel(indent, TA.get_DisplayedText(i, DescriptionColumn))) return;

                // Going into subcomponent
                if (InnerLevel(indent, TA.get_DisplayedText(i, DescriptionColumn)))
                {
                    // The last row added here becomes the parent of the deeper rows, and its row
                    // index their UstReceteID, even where a blank row lies between. Where only blank
                    // rows came before, there is none, and no deeper row can be added either.
                    InternalReceteDoldur(AraBilesen, TA, ref i, ++level, AraBilesen == null ? 0 : AraBilesen.ReceteID, ConfigurName);
                    // Restores this call's level after the pre-increment passed level + 1 down, so
                    // the next deeper run is again given level + 1.
                    level--;
                }

                // When coming out, again
                if ((i == TA.RowCount) || OuterLevel(indent, TA.get_DisplayedText(i, DescriptionColumn))) return;

                // When we are still at the same level
                if (TA.get_DisplayedText(i, DescriptionColumn).TrimStart(' ') != "")
                {
                    AraBilesen = new NetsisAraBilesen();

                    // Nested rows keep their indentation in the cell, so it is trimmed before use
                    // as code and name.
                    AraBilesen.StokKodu = TA.get_DisplayedText(i, DescriptionColumn).TrimStart(' ');
                    AraBilesen.StokAdi = TA.get_DisplayedText(i, DescriptionColumn).TrimStart(' ');
                    AraBilesen.Miktar = MiktarGetir(TA.get_DisplayedText(i, QuantityColumn));
                    AraBilesen.UstBilesen = nab;
                    AraBilesen.ReceteID = i;
                    AraBilesen.UstReceteID = UstID;
                    // The third entry added in this call gets "0003".
                    AraBilesen.opNo = (++opCount).ToString().PadLeft(4, '0');
                    AraBilesen.OlcuBrSw = 0;
                    AraBilesen.OlcuBrNet = 0;
                    AraBilesen.BirimAgirlik = getComponentMass(TA, ConfigurName, i);
                    AraBilesen.Adet = MiktarGetir(TA.get_DisplayedText(i, QuantityColumn));
                    AraBilesen.BilesenAciklamasi = "";

                    nab.BilesenListesi.Add(AraBilesen);
                }

                i++;
            } // while
        }

        /// <summary>
        /// Starts at row 1 and runs to RowCount; since the level-1 prefix is empty, only the end of
        /// the table stops the loop. Deeper rows get i - 1, the row just above the first of them,
        /// as UstReceteID and the last top-level entry as parent. Top-level rows are added
        /// untrimmed and without the blank check used at deeper levels, and opCount runs across the
        /// whole table.
        /// </summary>
        public static NetsisMamul ReceteDoldur(TableAnnotation TA, string ConfigurName)
        {
            NetsisMamul m = new NetsisMamul();
            int opCount = 0;
            int i = 1;
            NetsisAraBilesen AraBilesen = null;

            while (true)
            {
                // When coming out
                if ((i == TA.RowCount) || OuterLevel(PrepareIndentPrefix(1), TA.get_DisplayedText(i, DescriptionColumn))) break;

                // Going into subcomponent
                if (InnerLevel(PrepareIndentPrefix(1), TA.get_DisplayedText(i, DescriptionColumn))) InternalReceteDoldur(AraBilesen, TA, ref i, 2, i - 1, ConfigurName);

                // When coming out
                if ((i == TA.RowCount) || OuterLevel(PrepareIndentPrefix(1), TA.get_DisplayedText(i, DescriptionColumn))) break;

                // When we are still at the same level
                AraBilesen = new NetsisAraBilesen();
                AraBilesen.StokKodu = TA.get_DisplayedText(i, DescriptionColumn);
                AraBilesen.StokAdi = TA.get_DisplayedText(i, DescriptionColumn);
                AraBilesen.Miktar = MiktarGetir(TA.get_DisplayedText(i, QuantityColumn));
                AraBilesen.UstBilesen = m;
                AraBilesen.ReceteID = i;
                // Top-level entries have no parent row, so 0 marks them.
                AraBilesen.UstReceteID = 0;
                AraBilesen.opNo = (++opCount).ToString().PadLeft(4, '0');
                AraBilesen.OlcuBrSw = 0;
                AraBilesen.OlcuBrNet = 0;
                AraBilesen.BirimAgirlik = getComponentMass(TA, ConfigurName, i);
                AraBilesen.Adet = MiktarGetir(TA.get_DisplayedText(i, QuantityColumn));
                AraBilesen.BilesenAciklamasi = "";
                m.BilesenListesi.Add(AraBilesen);

                i++;
            } // while

            return m;
        }

        /// <summary>
        /// Returns index 5 of GetMassProperties, the mass in the SolidWorks API, for the model of
        /// the first component the BOM row lists in ConfigName. A missing component or model, or
        /// any exception inside the try, gives 0.
        /// </summary>
        private static double getComponentMass(TableAnnotation swTableAnn, string ConfigName, int RowNo)
        {
            double mass = 0;

            object[] vComponents;
            Component2 swComponent;
            ModelDoc2 swComponentModelDoc;
            BomTableAnnotation swBomTableAnn;

            // The cast is outside the try, so a table that is not a BOM table throws to the caller
            // instead of giving 0.
            swBomTableAnn = (BomTableAnnotation)swTableAnn;

            try
            {
                vComponents = (object[])swBomTableAnn.GetComponents2(RowNo, ConfigName);
                if (vComponents != null)
                {
                    // Only the first component is read, so a row standing for several instances
                    // takes the mass of that one.
                    swComponent = (Component2)vComponents[0];
                    if (swComponent != null)
                    {
                        swComponentModelDoc = (ModelDoc2)swComponent.GetModelDoc2();
                        if (swComponentModelDoc != null)
                            if (swComponentModelDoc.GetMassProperties() != null)
                                mass = ((double[])swComponentModelDoc.GetMassProperties())[5];
                    }
                }

                return mass;
            }
            catch (Exception)
            {
                return 0;
            }
        }


    }

}
