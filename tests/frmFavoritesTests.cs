/*
 * Saves two favorites, opens frmFavorites and checks that its list shows them and that picking one
 * fills a read-only name box and five other text boxes with the saved values. Test parallelization
 * is switched off for the whole assembly, because the test classes read and write the same
 * registry keys. Favorites are removed in finally whether or not an assertion fails.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Juxtapose.Tests
{
    public class frmFavoritesTests
    {
        [Fact]
        public void ListsSavedFavoritesAndShowsTheSelectedOne()
        {
            JuxWinReg WinReg = new JuxWinReg();
            // The final false leaves neither favorite as the default.
            WinReg.SaveFavorite("jxt test orders", "cnn a", "select * from a", "cnn b", "select * from b", "id", "stamp", false);
            WinReg.SaveFavorite("jxt test stock", "cnn c", "select 1", "cnn d", "select 2", "", "", false);
            try
            {
                using (frmFavorites form = new frmFavorites("", "", "", "", "", ""))
                {
                    form.Show();
                    // Find searches child controls at every depth by Name, and [0] throws if none
                    // match.
                    ListBox lbFavorites = (ListBox)form.Controls.Find("lbFavorites", true)[0];
                    Assert.Contains("jxt test stock", lbFavorites.Items.Cast<string>());

                    // The asserts below run straight after this, so the form must fill its fields
                    // synchronously when the selection changes.
                    lbFavorites.SelectedIndex = lbFavorites.Items.IndexOf("jxt test orders");

                    TextBox tbName = Field(form, "tbName");
                    Assert.Equal("jxt test orders", tbName.Text);
                    // A favorite picked from the list has its name locked.
                    Assert.True(tbName.ReadOnly);
                    Assert.Equal("cnn a", Field(form, "tbCnnA").Text);
                    Assert.Equal("select * from a", Field(form, "tbQueryA").Text);
                    Assert.Equal("cnn b", Field(form, "tbCnnB").Text);
                    Assert.Equal("select * from b", Field(form, "tbQueryB").Text);
                    Assert.Equal("id", Field(form, "tbPK").Text);
                    Assert.Equal("stamp", Field(form, "tbIgnore").Text);
                }
            }
            finally
            {
                WinReg.deleteFavorite("jxt test orders");
                WinReg.deleteFavorite("jxt test stock");
            }
        }

        private static TextBox Field(Form form, string name)
        {
            // Throws if no control has the name or if the match is not a TextBox.
            return (TextBox)form.Controls.Find(name, true)[0];
        }
    }
}
