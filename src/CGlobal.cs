/*
 * Turns a ListView into a report-style table. It clears the view, switches it to details view with
 * the given grid-line and selection options, and adds one left-aligned, clickable column per
 * title.
 */
using System.Linq;
using System.Windows.Forms;

namespace AwardCertificateWinForm
{
    public class CGlobal
    {
        /// <summary>
        /// 把listview设置为报表格式
        /// </summary>
        /// <param name="lstInit">要进行处理的ListView</param>
        /// <param name="Titles">列头</param>
        /// <param name="Width">对应的列头长度</param>
        /// <param name="count">Titles数组和width数组中存在count个东东</param>
        /// <param name="IsGridLine">是否用细线将listview分成格子</param>
        /// <param name="fullrowsel">是否允许整行选取</param>
        /// <param name="mulisel">是否允许多行选取</param>
        public static void InitListView(ListView lstInit, string[] Titles, int[] Width, int count, bool IsGridLine = false, bool fullrowsel = true, bool mulisel = false)
        {
            if (lstInit == null)
                return;
            lstInit.Clear();
            lstInit.View = View.Details;
            lstInit.GridLines = IsGridLine;
            lstInit.FullRowSelect = fullrowsel;
            lstInit.MultiSelect = mulisel;
            lstInit.HeaderStyle = ColumnHeaderStyle.Clickable;
            int i = 0;

            // Column i is added only when both Titles and Width have an index i.
            for (i = 0; i < count; i++)
            {
                if (Titles.Count() > i && Width.Count() > i)
                {
                    lstInit.Columns.Add(Titles[i], Width[i], HorizontalAlignment.Left);
                }
            }
            //如果width数组内容少于Titles,则多余的部分用0代替
            if (Titles.Count() > count)
            {
                // Titles past count become zero-width columns. For 5 titles, 3 widths and count 3,
                // columns 0 to 2 take the given widths and columns 3 and 4 get width 0.
                for (i = count; i < Titles.Count(); i++)
                {
                    lstInit.Columns.Add(Titles[i], 0, HorizontalAlignment.Left);
                }
            }
            lstInit.Visible = true;
        }
    }
}
