// Plain stand-in for SolidWorks' API interop assembly (SolidWorks.Interop.sldworks), which ships only
// with SolidWorks, a CAD system that is not rebuilt here. It holds only the members that NetsisBOM
// calls, working on tables and models that the host's side fills in memory.
using System;
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>
    /// A table of displayed cell texts, filled row by row; row 0 is the header.
    /// </summary>
    public class TableAnnotation
    {
        private List<string[]> _rows = new List<string[]>();

        public int RowCount
        {
            get { return _rows.Count; }
        }

        /// <summary>
        /// Adds a row at the end of the table.
        /// </summary>
        public void AddRow(params string[] cells)
        {
            _rows.Add(cells);
        }

        /// <summary>
        /// Text of one cell; a column that the row was not given displays empty.
        /// </summary>
        public string get_DisplayedText(int Row, int Column)
        {
            string[] cells = _rows[Row];

            return Column < cells.Length ? cells[Column] : String.Empty;
        }
    }

    /// <summary>
    /// A bill of materials that shows one configuration and knows the components on each row.
    /// </summary>
    public class BomTableAnnotation : TableAnnotation
    {
        private string _configuration;
        private Dictionary<int, Component2[]> _components = new Dictionary<int, Component2[]>();

        public BomTableAnnotation(string configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Adds a row at the end of the table with the components it lists.
        /// </summary>
        public void AddRow(string[] cells, params Component2[] components)
        {
            base.AddRow(cells);
            _components[RowCount - 1] = components;
        }

        /// <summary>
        /// The components on the row as object[]; null when the row has none or the table does not
        /// show that configuration.
        /// </summary>
        public object GetComponents2(int RowIndex, string ConfigurationName)
        {
            Component2[] components;

            if (ConfigurationName != _configuration || !_components.TryGetValue(RowIndex, out components) || components.Length == 0)
            {
                return null;
            }

            return components;
        }
    }

    /// <summary>
    /// One component of an assembly; its model may be missing.
    /// </summary>
    public class Component2
    {
        private ModelDoc2 _modelDoc;

        public Component2(ModelDoc2 modelDoc)
        {
            _modelDoc = modelDoc;
        }

        public object GetModelDoc2()
        {
            return _modelDoc;
        }
    }

    /// <summary>
    /// A part model with a known mass.
    /// </summary>
    public class ModelDoc2
    {
        private const int MassIndex = 5;

        private double _mass;

        public ModelDoc2(double mass)
        {
            _mass = mass;
        }

        /// <summary>
        /// A double[] with the mass at index 5; the other places are not computed here and stay 0.
        /// </summary>
        public object GetMassProperties()
        {
            double[] properties = new double[MassIndex + 1];
            properties[MassIndex] = _mass;

            return properties;
        }
    }
}
