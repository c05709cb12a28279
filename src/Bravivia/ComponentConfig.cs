/*
 * Applies a theme to a DataGridView using two INI files in the theme folder, both read from
 * section DataGridView. Colors come from Color.ini; header height, row height and the header bold
 * flag come from Configure.ini. Each color is stored without its leading '#', so one is prepended
 * before the value goes to MyFunction.HexStringToColor.
 */
using System;

using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace Bravivia
{
    class  ComponentConfig
    {

        public static void DataGridView_List(DataGridView dgv)
        {
            IniFile ini = new IniFile(Variables.AppThemes + "\\Color.ini");
            IniFile ini2 = new IniFile(Variables.AppThemes + "\\Configure.ini");
            // The two row back colors go to RowsDefaultCellStyle and
            // AlternatingRowsDefaultCellStyle, so the grid draws alternating stripes from these
            // two keys.
            dgv.RowsDefaultCellStyle.BackColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "BarisGanjil"));
            dgv.AlternatingRowsDefaultCellStyle.BackColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "BarisGenap"));
            //datagrideview selection
            dgv.DefaultCellStyle.SelectionBackColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "SelectionColor"));
            dgv.RowsDefaultCellStyle.SelectionForeColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "SelectionFontColor"));
            //datagrideview 
            dgv.RowsDefaultCellStyle.ForeColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "GridFontColor"));
            dgv.GridColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "GarisPemisahKolom"));
            dgv.BackgroundColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "BackgroundColor"));
            // A missing or non-numeric height reads as 0, because MyConvert.ToInt32 returns 0 for
            // empty or unparsable text.
            dgv.ColumnHeadersHeight = MyConvert.ToInt32(ini2.IniReadValue("DataGridView", "HeaderHeight"));
            // RowTemplate only shapes rows added after this call; rows already in the grid keep
            // their current height.
            dgv.RowTemplate.Height = MyConvert.ToInt32(ini2.IniReadValue("DataGridView", "RowsHeight"));
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Only the exact lowercase text "true" makes the header bold; any other value,
            // including an absent key, resets the header to regular.
            if (ini2.IniReadValue("DataGridView", "HeaderFontBold") == "true")
            {
                // The new Font keeps the family and size of the current header font and changes
                // only the style.
                System.Drawing.Font stringFont = new Font(dgv.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.Font = stringFont;
            }
            else
            {
                System.Drawing.Font stringFont = new Font(dgv.ColumnHeadersDefaultCellStyle.Font, FontStyle.Regular);
                dgv.ColumnHeadersDefaultCellStyle.Font = stringFont;
            }
            dgv.ColumnHeadersDefaultCellStyle.BackColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "HeaderColor"));
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = MyFunction.HexStringToColor("#" + ini.IniReadValue("DataGridView", "HeaderFontColor"));
            // While this is true, Windows visual styles draw the headers and the header colors set
            // above are not shown.
            dgv.EnableHeadersVisualStyles = false;

            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        }
    }

}
