using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Shows the counts of the open protocol's measurements that an invoice is made from.
    /// </summary>
    public class frmStatystyki : KryptonForm
    {
        protected KryptonDataGridView dataGridView;

        public frmStatystyki()
        {
            dataGridView = new KryptonDataGridView { Name = "dataGridView", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dataGridView);
            Name = "frmStatystyki";
            Text = "frmStatystyki";
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The columns are made when the grid binds (under Mono only once it is shown), so they are set up then.
            dataGridView.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    column.HeaderText = Program.interfaceLang?.ReadString(Name, column.Name, column.Name) ?? column.Name;
                    column.Visible = column.Name != "TAB_RowTyp" && column.Name != "TAB_TableTyp" && column.Name != "TAB_InfoTyp";
                }
            };
            dataGridView.DataSource = Dane();
        }

        protected virtual System.Data.DataTable Dane()
        {
            return ClassStatystyki.GenerateForFacture();
        }
    }

    /// <summary>
    /// Shows the summary of the open protocol's measurements: all, one- and three-phase, positive,
    /// negative, warnings and objects.
    /// </summary>
    public class frmStatystykiProtocol : frmStatystyki
    {
        public frmStatystykiProtocol()
        {
            Name = "frmStatystykiProtocol";
        }

        protected override System.Data.DataTable Dane()
        {
            System.Data.DataTable tabela = ClassStatystyki.GenerateProtocolStatistic(StatisticContext.ShowSummary);
            return tabela == null ? null : ClassStatystyki.PreparePodsumowanieStatistic(tabela);
        }
    }
}
