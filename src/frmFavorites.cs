/*
 * A dialog that shows the comparison passed in by the caller beside a list of saved favorites read
 * through JuxWinReg. Selecting a favorite replaces the shown fields and the private copies with
 * that favorite's stored values. Delete removes the selected favorite after confirmation and
 * rebuilds the list. The Load and Save buttons both only call mkt, which shows a message box and,
 * if the user answers Yes, calls VisitBelnoVan on a JxtNet.
 */
using System;
using System.Windows.Forms;

namespace Juxtapose
{
    public partial class frmFavorites : Form
    {
        /// <summary>
        /// These hold the comparison shown in the fields. The constructor sets them, and selecting
        /// a favorite overwrites them through ref.
        /// </summary>
        private string CnnA;
        private string CnnB;
        private string QueryA;
        private string QueryB;
        private string lstKeys;
        private string lstIgnore;
        /// <summary>
        /// Public so the caller can read it after the form closes.
        /// </summary>
        public string FavoriteToLoad = "";
        private JuxWinReg WinReg = new JuxWinReg();

        /// <summary>
        /// Only stores the values; they reach the text boxes in frmFavorites_Load.
        /// </summary>
        public frmFavorites(string par_CnnA, string par_CnnB, string par_QueryA, string par_QueryB, string par_lstKeys, string par_lstIgnore)
        {
            InitializeComponent();
            CnnA = par_CnnA;
            CnnB = par_CnnB;
            QueryA = par_QueryA;
            QueryB = par_QueryB;
            lstKeys = par_lstKeys;
            lstIgnore = par_lstIgnore;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (this.lbFavorites.SelectedIndex < 0)
            { MessageBox.Show("Please select an item from the list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.tbName.Focus();
                return;
            }

            if (MessageBox.Show("This will delete the comparison with the name \"" + lbFavorites.Items[lbFavorites.SelectedIndex].ToString() + "\" , do you wish to continue?", "Delete favorite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The items hold the subkey names from FavoriteList, so the selected text is the
                // exact name to delete.
                WinReg.deleteFavorite(lbFavorites.Items[lbFavorites.SelectedIndex].ToString());
                RefreshFavoriteList();
            }
        }

        private void lbFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler also fires with -1 when Items.Clear empties the list during a refresh,
            // and this guard ignores that case.
            if (lbFavorites.SelectedIndex < 0)
            { return; }
            WinReg.getFavorite(lbFavorites.Items[lbFavorites.SelectedIndex].ToString(), ref CnnA, ref QueryA, ref CnnB, ref QueryB, ref lstKeys, ref lstIgnore);
            
            tbCnnA.Text = CnnA;
            tbQueryA.Text = QueryA;
            
            tbCnnB.Text = CnnB;
            tbQueryB.Text = QueryB;

            tbPK.Text = lstKeys;
            tbIgnore.Text = lstIgnore;

            tbName.Text = lbFavorites.Items[lbFavorites.SelectedIndex].ToString();
            // Locks the name so it keeps matching the selected favorite.
            tbName.ReadOnly = true;


        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            mkt();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mkt();
        }

        private void frmFavorites_Load(object sender, EventArgs e)
        {
            this.tbCnnA.Text = this.CnnA;
            this.tbCnnB.Text = this.CnnB;
            this.tbQueryA.Text = this.QueryA;
            this.tbQueryB.Text = this.QueryB;
            this.tbPK.Text = lstKeys;
            this.tbIgnore.Text = lstIgnore;
            RefreshFavoriteList();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cleared before Close, so a caller that reads it afterwards gets an empty string.
            this.FavoriteToLoad = "";
            this.Close();
        }

        /// <summary>
        /// Rebuilds the list from the registry, which also drops any selection.
        /// </summary>
        private void RefreshFavoriteList()
        {

            this.lbFavorites.Items.Clear();
            foreach (string favorite in WinReg.FavoriteList())
            { this.lbFavorites.Items.Add(favorite); }
        }

        /// <summary>
        /// Shared by btnLoad_Click and btnSave_Click. The JxtNet is disposed as soon as
        /// VisitBelnoVan returns.
        /// </summary>
        private void mkt()
        {
            
            if (MessageBox.Show("This functionality is not available in the FREE version, please visit www.datacompare-tool.example to learn more.", "Higher tier version required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (JxtNet net = new JxtNet())
                {
                    net.VisitBelnoVan();
                }
            }
        }
    }
}
