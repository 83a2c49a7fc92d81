/*
 * Checks the two lookups the screen opens, the save dialog behind the log path button and the
 * external-company search, by answering each dialog from a timer. It then calls
 * MultiCompanyAdapter and the Transaction directly against a Screen's copy of the server data. The
 * last test covers a launch with no session, and server calls that find nothing, which come back
 * as empty strings rather than exceptions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.Adapters;
using Ice.Lib.App;
using Xunit;

namespace MultiCompany.Tests
{
    public class LookupAndAdapterTests
    {
        [Fact]
        public void PathButtonOpensTheSaveDialogInTheInitialPathAndTakesTheChosenName()
        {
            using (Screen screen = new Screen())
            {
                string folderShown = null;
                using (Screen.OnDialog(dialog =>
                {
                    // The dialog's folder box shows only the last folder name, compared below with
                    // Path.GetFileName of the screen's folder; the one combo left empty takes the
                    // typed file name.
                    folderShown = dialog.Controls.Cast<Control>().Single(control => control.GetType().Name == "DirComboBox").Text;
                    dialog.Controls.OfType<ComboBox>().Single(combo => combo.Text == "").Text = "chosen.log";
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                }))
                    screen.Detail.btnPath.PerformClick();

                Assert.Equal(Path.GetFileName(screen.Folder), folderShown);
                // The chosen name comes back as a full path inside the folder, in both the text
                // box and the LogFilename parameter.
                Assert.Equal(Path.Combine(screen.Folder, "chosen.log"), screen.Detail.txtLogFile.Text);
                Assert.Equal(Path.Combine(screen.Folder, "chosen.log"), screen.Param["LogFilename"]);
            }
        }

        [Fact]
        public void ExtCompanyButtonSearchesTheMatchingCompaniesAndCancelLeavesTheList()
        {
            using (Screen screen = new Screen())
            {
                string[] listed = null;
                using (Screen.OnDialog(dialog =>
                {
                    DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["ExtCompanyID"].Value).ToArray();
                    // The search lists all three companies; the selection is cleared first so that
                    // only rows 1 and 2 are chosen, and OK puts SOUTH and WEST into the list.
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    grid.Rows[2].Selected = true;
                    dialog.AcceptButton.PerformClick();
                }))
                    screen.Find<Button>("btnExtCompany").PerformClick();
                Assert.Equal(new[] { "EAST", "SOUTH", "WEST" }, listed);
                Assert.Equal(new[] { "SOUTH", "WEST" }, ChosenCompanies(screen));

                using (Screen.OnDialog(dialog =>
                {
                    DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
                    grid.Rows[0].Selected = true;
                    // Cancel has to leave the earlier SOUTH, WEST list even though row 0 was
                    // chosen.
                    dialog.CancelButton.PerformClick();
                }))
                    screen.Find<Button>("btnExtCompany").PerformClick();
                Assert.Equal(new[] { "SOUTH", "WEST" }, ChosenCompanies(screen));
            }
        }

        [Fact]
        public void AdapterAndTransactionCallsAnswerFromTheServerData()
        {
            // A task for WEST is written before the screen opens, the first one under schedule 1,
            // so GetTaskExtCompanyIDs(1, 1) has something to find.
            using (Screen screen = new Screen(null, dataFile => Screen.SubmitTask(dataFile, "WEST")))
            {
                MultiCompanyAdapter adapter = new MultiCompanyAdapter(screen.Trans);
                Assert.True(adapter.BOConnect());
                Assert.Equal("Today~Yesterday~FirstDayOfMonth", adapter.GetTokenList("Date"));
                // Code lists come back as code`description pairs joined by tildes.
                Assert.Equal("1`Errors~2`Warnings~3`Everything", adapter.GetCodeDescList("Erp", "ConfiguratorSyncParam", "LogLevel"));
                Assert.Equal(screen.Folder, adapter.GetInitialPath());
                Assert.Equal("WEST", adapter.GetTaskExtCompanyIDs(1, 1));

                Assert.Equal("1`Errors~2`Warnings~3`Everything", screen.Trans.GetCodeDescList("Erp", "ConfiguratorSyncParam", "LogLevel"));
                Assert.Equal(screen.Folder, screen.Trans.GetInitialPath());
                screen.Trans.RunDirect();
                // The fourth space-separated word of each log line, less its colon, is the target
                // company; RunDirect sends to all three ticked companies.
                Assert.Equal(new[] { "EAST", "SOUTH", "WEST" }, File.ReadAllLines(screen.LogFile).Select(line => line.Split(' ')[3].TrimEnd(':')));
                Assert.True(screen.Trans.SaveDefaults());
                Assert.Single(screen.Stored().Tables["UserDefaults"].Rows);
                Assert.True(screen.Trans.GetDefaults());
                // RemoveDefaults is given an empty name here and still removes the single stored
                // row.
                Assert.True(screen.Trans.RemoveDefaults(""));
                Assert.Empty(screen.Stored().Tables["UserDefaults"].Rows);
            }
        }

        [Fact]
        public void AdapterRefusesASenderWithoutSessionAndGivesEmptyListsWhenTheServerFails()
        {
            MultiCompanyAdapter unsigned = new MultiCompanyAdapter(new Launch());
            Assert.Equal("The sender must be a launch that carries a session.", Assert.Throws<ApplicationException>(() => unsigned.BOConnect()).Message);
            // The same failure on a second call shows that the first failed call left no connected
            // state behind.
            Assert.Throws<ApplicationException>(() => unsigned.BOConnect());

            using (Screen screen = new Screen())
            {
                MultiCompanyAdapter adapter = new MultiCompanyAdapter(screen.Trans);
                adapter.BOConnect();
                // A field with no code list and a task number with no task both answer with empty
                // strings.
                Assert.Equal("", adapter.GetCodeDescList("Erp", "ConfiguratorSyncParam", "NoSuchField"));
                Assert.Equal("", adapter.GetTaskExtCompanyIDs(1, 99));
            }
        }

        private static string[] ChosenCompanies(Screen screen)
        {
            // IDs are read in the order of the transaction's extCompanyList view, which the lookup
            // fills.
            return screen.Trans.EpiDataViews["extCompanyList"].dataView.Cast<DataRowView>().Select(row => (string)row["ExtCompanyID"]).ToArray();
        }
    }
}
