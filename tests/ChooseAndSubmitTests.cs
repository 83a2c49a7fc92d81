/*
 * Drives the multi-company screen through its grid, buttons, toolbar tools and schedule combo,
 * each test on a fresh Screen with its own copy of the server data. It then checks the grid ticks,
 * the summary text, the transaction's table and parameter row, and what the server stored or
 * logged. A screen opens with EAST, SOUTH and WEST ticked, in that order. Within a test each step
 * builds on the ticks left by the one before, so the steps cannot be reordered.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Erp.UI.Proc.MultiCompany;
using Ice.Lib.Framework;
using Xunit;

namespace MultiCompany.Tests
{
    public class ChooseAndSubmitTests
    {
        [Fact]
        public void TickingButtonsGroupsAndDeletingReachTheTableAndTheSummary()
        {
            using (Screen screen = new Screen())
            {
                // Space on the current check-box cell, through the grid's own key handling, as the user ticks.
                screen.ShowSheet(1);
                // Making the Selected cell of the SOUTH row current is what routes the key press
                // to that check box.
                screen.Grid.CurrentCell = screen.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells["ExtCompanyID"].Value == "SOUTH").Cells["Selected"];
                // The grid's key handlers are protected, so they are reached by reflection; down
                // and up are both sent, as a real press sends them, and the Space unticks SOUTH,
                // which starts ticked.
                foreach (string handler in new[] { "OnKeyDown", "OnKeyUp" })
                    typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen.Grid, new object[] { new KeyEventArgs(Keys.Space) });
                Assert.Equal("Some Selected", screen.Detail.txtExtCompany.Text);
                // The untick has to reach the transaction's dtExtCompany row, not only the grid
                // cell.
                Assert.False((bool)screen.Trans.dtExtCompany.Select("ExtCompanyID = 'SOUTH'")[0]["Selected"]);

                screen.Find<Button>("btnClearAll").PerformClick();
                Assert.Empty(screen.Ticked());
                Assert.Equal("None Selected", screen.Detail.txtExtCompany.Text);

                screen.Find<Button>("btnSelectAll").PerformClick();
                Assert.Equal(new[] { "EAST", "SOUTH", "WEST" }, screen.Ticked());
                Assert.Equal("All Selected", screen.Detail.txtExtCompany.Text);

                // Clear Group acts on the chosen rows; with none chosen, Select Group acts on the active row.
                screen.Grid.ClearSelection();
                // After Select All, rows 0 and 2 are EAST and WEST, so clearing this group leaves
                // SOUTH as the only tick.
                screen.Rows[0].Selected = true;
                screen.Rows[2].Selected = true;
                screen.Find<Button>("btnClearGroup").PerformClick();
                Assert.Equal(new[] { "SOUTH" }, screen.Ticked());
                // Setting the current cell can select it, so the selection is cleared again
                // afterwards; with no row chosen, Select Group has to fall back to the active row
                // 2, WEST.
                screen.Grid.ClearSelection();
                screen.Grid.CurrentCell = screen.Rows[2].Cells["ExtCompanyID"];
                screen.Grid.ClearSelection();
                screen.Find<Button>("btnSelectGroup").PerformClick();
                Assert.Equal(new[] { "SOUTH", "WEST" }, screen.Ticked());
                Assert.Equal("Some Selected", screen.Detail.txtExtCompany.Text);

                // Deleting the unticked row leaves every shown row ticked, yet fewer than were loaded.
                screen.Grid.ClearSelection();
                screen.Rows[0].Selected = true;
                // ProcessDeleteKey is protected, so it is called by reflection; with row 0 chosen,
                // it removes the unticked EAST from both the grid and dtExtCompany.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen.Grid, new object[] { Keys.Delete });
                Assert.Equal(new[] { "SOUTH", "WEST" }, screen.Ticked());
                Assert.Equal(2, screen.Trans.dtExtCompany.Rows.Count);
                Assert.Equal("Some Selected", screen.Detail.txtExtCompany.Text);
            }
        }

        [Fact]
        public void SubmitToolRunsTheTickedCompaniesNowAndShowsTheStatus()
        {
            using (Screen screen = new Screen())
            {
                // Unticking SOUTH in the cell is enough to change what is submitted: the ticked
                // IDs joined by tildes in grid order, EAST~WEST.
                screen.Rows[1].Cells["Selected"].Value = false;
                screen.ClickTool("SubmitTool");

                Assert.Equal("EAST~WEST", screen.Param["ExtCompanyList"]);
                DataRow task = screen.Stored().Tables["AgentTask"].Rows.Cast<DataRow>().Single();
                // The first stored columns hold the agent, schedule 0 as text, a "1" and the
                // process ID; schedule 0 also runs the task at once, as the log lines show.
                Assert.Equal(new object[] { "TaskAgent", "0", "1", "Erp.UIProc.MultiCompany" }, task.ItemArray.Take(4));
                Assert.Contains("<ExtCompanyList>EAST~WEST</ExtCompanyList>", (string)task["Parameters"]);
                string[] log = File.ReadAllLines(screen.LogFile);
                // One log line per ticked company, in list order, each naming the sending company
                // MAIN and the target.
                Assert.Equal(2, log.Length);
                Assert.EndsWith("MAIN -> EAST: sent", log[0]);
                Assert.EndsWith("MAIN -> WEST: sent", log[1]);
                Assert.Equal("Process submitted", screen.Form.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }

        [Fact]
        public void SubmitButtonRecordsAScheduledTaskWithoutRunningIt()
        {
            using (Screen screen = new Screen())
            {
                screen.ShowSheet(1);
                screen.Find<Button>("btnClearAll").PerformClick();
                screen.ShowSheet(0);
                // Schedule values are longs, so 2L is needed for SelectedValue to match an item;
                // Choose then raises the commit event that the screen reacts to.
                Screen.Choose(screen.Detail.cboSchedule, 2L);
                screen.Find<Button>("btnSubmit").PerformClick();

                DataRow task = screen.Stored().Tables["AgentTask"].Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "TaskAgent", "2", "1" }, task.ItemArray.Take(3));
                // With every company cleared, the list is still stored, as an empty element.
                Assert.Contains("<ExtCompanyList />", (string)task["Parameters"]);
                // FileInfo.Length throws on a missing file, so this requires the log file to exist
                // yet stay empty: schedule 2 records the task without running it.
                Assert.Equal(0, new FileInfo(screen.LogFile).Length);
            }
        }

        [Fact]
        public void ScheduleNowMakesRecurringEditableAndRequiredOtherSchedulesLeaveIt()
        {
            using (Screen screen = new Screen())
            {
                CheckBox recurring = screen.Find<CheckBox>("chkRecurringTask");
                Assert.True(recurring.Enabled);
                // Disabling the box and giving it the plain control colour by hand lets the next
                // asserts show that schedule 1 leaves both untouched, rather than matching by
                // chance.
                recurring.Enabled = false;
                recurring.BackColor = SystemColorsControl;

                Screen.Choose(screen.Detail.cboSchedule, 1L);
                Assert.Equal(1L, screen.Param["AgentSchedNum"]);
                Assert.False(recurring.Enabled);
                Assert.Equal(SystemColorsControl, recurring.BackColor);

                Screen.Choose(screen.Detail.cboSchedule, 0L);
                Assert.True(recurring.Enabled);
                Assert.Equal(RuleAction.RequiredColor, recurring.BackColor);
            }
        }

        [Fact]
        public void ExitToolClosesWithTheCancelEventAndUnhooksWithoutAMessage()
        {
            using (Screen screen = new Screen())
            {
                string message = null;
                // The timer records the caption of any modal dialog and closes it; disposing the
                // timer at the end of the block stops it from answering a later dialog.
                using (Screen.OnDialog(dialog => { message = dialog.Text; dialog.Close(); }))
                {
                    screen.ClickTool("ExitTool");
                    // DoEvents pumps the messages left by the tool click, so any dialog or close
                    // they lead to happens before the asserts.
                    Application.DoEvents();
                }
                Assert.True(screen.Form.IsDisposed);
                Assert.Null(message);
                Assert.Equal(TransactionEvent.Cancel, screen.Trans.CurrentEvent);
                // The private DataChanged field is read by reflection; null means no handler is
                // left attached after the exit.
                Assert.Null(typeof(Transaction).GetField("DataChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen.Trans));
            }
        }

        /// <summary>
        /// Color equality also compares whether a value is a known system colour, so the test
        /// assigns and compares this same value instead of an equal ARGB one.
        /// </summary>
        private static readonly System.Drawing.Color SystemColorsControl = System.Drawing.SystemColors.Control;
    }
}
