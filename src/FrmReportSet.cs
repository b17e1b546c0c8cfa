/*
 * Shows which columns each production report displays, with one checkbox group for each report
 * type: hour, class, day, month and year. When the form loads, it reads the tbReportSet rows from
 * the Select helper and ticks the matching boxes. When Save is clicked, it writes every group back
 * with one UPDATE per report type, keyed by rs_type, through the Update helper. The two paths
 * share only the checkbox states. Loading must happen after InitializeComponent so that the
 * controls exist.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BeltScale.Operation;

namespace BeltScale
{
    public partial class FrmReportSet : Form
    {
        /// <summary>
        /// Supplies the DataTable of report settings that read_report_set walks.
        /// </summary>
        Select select = new Select();
        /// <summary>
        /// Runs each of the five UPDATE strings built in btn_save_Click.
        /// </summary>
        Update update = new Update();

        public FrmReportSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Maps each settings row onto the checkbox group named by its rs_type value. Rows with any
        /// other rs_type are skipped. If a type has no row, its boxes stay unchecked.
        /// </summary>
        private void read_report_set()
        {
            using (DataTable dt = select.select_reportset())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A box is ticked only when the field's text is exactly "True", which is how a
                    // .NET boolean prints through ToString. This method never clears a box, so it
                    // relies on the designer default of unchecked. If two rows share a type, a box
                    // ends up ticked when either row has "True". A column name missing from the
                    // table makes the DataRow indexer throw.
                    if (dt.Rows[i]["rs_type"].ToString() == "hour")
                    {
                        if (dt.Rows[i]["rs_date"].ToString() == "True") { cb_h_date.Checked = true; }
                        if (dt.Rows[i]["rs_code"].ToString() == "True") { cb_h_code.Checked = true; }
                        if (dt.Rows[i]["rs_name"].ToString() == "True") { cb_h_name.Checked = true; }
                        if (dt.Rows[i]["rs_hour"].ToString() == "True") { cb_h_hour.Checked = true; }
                        if (dt.Rows[i]["rs_crop"].ToString() == "True") { cb_h_crop.Checked = true; }
                    }
                    if (dt.Rows[i]["rs_type"].ToString() == "class")
                    {
                        if (dt.Rows[i]["rs_date"].ToString() == "True") { cb_c_date.Checked = true; }
                        if (dt.Rows[i]["rs_code"].ToString() == "True") { cb_c_code.Checked = true; }
                        if (dt.Rows[i]["rs_name"].ToString() == "True") { cb_c_name.Checked = true; }
                        if (dt.Rows[i]["rs_class"].ToString() == "True") { cb_c_class.Checked = true; }
                        if (dt.Rows[i]["rs_crop"].ToString() == "True") { cb_c_crop.Checked = true; }
                        if (dt.Rows[i]["rs_runtime"].ToString() == "True") { cb_c_runtime.Checked = true; }
                    }
                    if (dt.Rows[i]["rs_type"].ToString() == "day")
                    {
                        if (dt.Rows[i]["rs_date"].ToString() == "True") { cb_d_date.Checked = true; }
                        if (dt.Rows[i]["rs_code"].ToString() == "True") { cb_d_code.Checked = true; }
                        if (dt.Rows[i]["rs_name"].ToString() == "True") { cb_d_name.Checked = true; }
                        if (dt.Rows[i]["rs_crop"].ToString() == "True") { cb_d_crop.Checked = true; }
                        if (dt.Rows[i]["rs_runtime"].ToString() == "True") { cb_d_runtime.Checked = true; }
                    }
                    if (dt.Rows[i]["rs_type"].ToString() == "month")
                    {
                        if (dt.Rows[i]["rs_date"].ToString() == "True") { cb_m_date.Checked = true; }
                        if (dt.Rows[i]["rs_code"].ToString() == "True") { cb_m_code.Checked = true; }
                        if (dt.Rows[i]["rs_name"].ToString() == "True") { cb_m_name.Checked = true; }
                        if (dt.Rows[i]["rs_crop"].ToString() == "True") { cb_m_crop.Checked = true; }
                        if (dt.Rows[i]["rs_runtime"].ToString() == "True") { cb_m_runtime.Checked = true; }
                    }
                    // The year group reads rs_year and rs_month in place of rs_date, so the table
                    // must hold those columns for this branch to run.
                    if (dt.Rows[i]["rs_type"].ToString() == "year")
                    {
                        if (dt.Rows[i]["rs_year"].ToString() == "True") { cb_y_year.Checked = true; }
                        if (dt.Rows[i]["rs_month"].ToString() == "True") { cb_y_month.Checked = true; }
                        if (dt.Rows[i]["rs_code"].ToString() == "True") { cb_y_code.Checked = true; }
                        if (dt.Rows[i]["rs_name"].ToString() == "True") { cb_y_name.Checked = true; }
                        if (dt.Rows[i]["rs_crop"].ToString() == "True") { cb_y_crop.Checked = true; }
                    }
                }
            }
        }

        /// <summary>
        /// Fires after the constructor's InitializeComponent, so every checkbox read_report_set
        /// sets already exists.
        /// </summary>
        private void FrmReportSet_Load(object sender, EventArgs e)
        {
            read_report_set();
        }

        /// <summary>
        /// Builds each statement by appending bool.ToString() straight into the SET list. For
        /// example, a ticked hour date box and an unticked code box give
        /// "rs_date=True,rs_code=False". The database must accept True and False as literals.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                //时报
                string sql = "update tbReportSet set rs_date=" + cb_h_date.Checked.ToString() + ",rs_code=" + cb_h_code.Checked.ToString() + ",rs_name=" + cb_h_name.Checked.ToString() + ", rs_hour=" + cb_h_hour.Checked.ToString() + ",rs_crop=" + cb_h_crop.Checked.ToString() + " where rs_type='hour'";
                update.update_sql(sql);

                sql = "update tbReportSet set rs_date=" + cb_c_date.Checked.ToString() + ",rs_code=" + cb_c_code.Checked.ToString() + ",rs_name=" + cb_c_name.Checked.ToString() + ", rs_class=" + cb_c_class.Checked.ToString() + ",rs_crop=" + cb_c_crop.Checked.ToString() + ",rs_runtime=" + cb_c_runtime.Checked.ToString() + " where rs_type='class'";
                update.update_sql(sql);

                sql = "update tbReportSet set rs_date=" + cb_d_date.Checked.ToString() + ",rs_code=" + cb_d_code.Checked.ToString() + ",rs_name=" + cb_d_name.Checked.ToString() + ", rs_crop=" + cb_d_crop.Checked.ToString() + ",rs_runtime=" + cb_d_runtime.Checked.ToString() + " where rs_type='day'";
                update.update_sql(sql);

                sql = "update tbReportSet set rs_date=" + cb_m_date.Checked.ToString() + ",rs_code=" + cb_m_code.Checked.ToString() + ",rs_name=" + cb_m_name.Checked.ToString() + ", rs_crop=" + cb_m_crop.Checked.ToString() + ",rs_runtime=" + cb_m_runtime.Checked.ToString() + " where rs_type='month'";
                update.update_sql(sql);

                // Mirrors the year branch of read_report_set, writing rs_year and rs_month rather
                // than rs_date. The column sets must stay in step between the read and save paths.
                sql = "update tbReportSet set rs_year=" + cb_y_year.Checked.ToString() + ",rs_month=" + cb_y_month.Checked.ToString() + ",rs_code=" + cb_y_code.Checked.ToString() + ",rs_name=" + cb_y_name.Checked.ToString() + ", rs_crop=" + cb_y_crop.Checked.ToString() + " where rs_type='year'";
                update.update_sql(sql);
                // Reached only after all five update_sql calls return without throwing.
                MessageBox.Show("保存成功");
            }
            catch (Exception ex)
            {
                // An exception from any statement skips the statements after it. This method does
                // not undo the updates that already ran, so the table can hold a mix of new and
                // old groups.
                MessageBox.Show(ex.Message, "保存失败，请检查");
            }
        }
    }
}
