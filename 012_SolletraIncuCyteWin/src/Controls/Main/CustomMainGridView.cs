/*
 * Grid view that reads cell values through reflection instead of the base lookup. The property
 * source type is taken from the first non-null row it reads. Each field name's PropertyInfo is
 * cached in a dictionary that all three overrides share. Every override returns the property
 * value's ToString, or an empty string when the row, the property or the value is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Solletra.IncuCyte.Win.Controls.Main
{
    public class CustomMainGridView: GridView
    {
        private  Type _rowType;
        private Dictionary<string, System.Reflection.PropertyInfo> _columnReflections = new Dictionary<string, System.Reflection.PropertyInfo>();

        public CustomMainGridView()
        {
        }

        public override string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var row = this.GetRow(rowHandle);

            if (row == null)
            {
                return string.Empty;
            }

            // The row type is fixed by the first row read, and later rows reuse its properties.
            if (_rowType == null)
            {
                _rowType = row.GetType();
            }


            if (!this._columnReflections.Keys.Contains(column.FieldName))
            {
                // A field name with no matching property caches null, so later calls return an
                // empty string without looking it up again.
                this._columnReflections[column.FieldName] = this._rowType?.GetProperty(column.FieldName);
            }

            var cellValue = this._columnReflections[column.FieldName]?.GetValue(row)?.ToString();

            if (cellValue != null)
            {
                return cellValue;
            }

            return string.Empty;
        }

        /// <summary>
        /// The value comes back as a string: an int property holding 5 yields "5", and a missing
        /// row yields an empty string rather than null.
        /// </summary>
        public override object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = this.GetRow(rowHandle);

            if (row == null)
            {
                return string.Empty;
            }

            if (_rowType == null)
            {
                _rowType = row.GetType();
            }


            if (!this._columnReflections.Keys.Contains(fieldName))
            {
                this._columnReflections[fieldName] = this._rowType?.GetProperty(fieldName);
            }

            var cellValue = this._columnReflections[fieldName]?.GetValue(row)?.ToString();

            if (cellValue != null)
            {
                return cellValue;
            }

            return string.Empty;
        }

        public override object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = this.GetRow(rowHandle);

            if (row == null)
            {
                return string.Empty;
            }

            if (_rowType == null)
            {
                _rowType = row.GetType();
            }


            if (!this._columnReflections.Keys.Contains(column.FieldName))
            {
                this._columnReflections[column.FieldName] = this._rowType?.GetProperty(column.FieldName);
            }

            var cellValue = this._columnReflections[column.FieldName]?.GetValue(row)?.ToString();

            if (cellValue != null)
            {
                return cellValue;
            }

            return string.Empty;
        }
    }
}
