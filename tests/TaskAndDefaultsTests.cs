/*
 * Checks how the screen saves and reloads its parameters: the Process tool storing a process task,
 * ProcessArgs or ReportArgs at launch loading a saved process or agent task, the adapter taking
 * agent parameters, the user-default tools and the Clear tool. Data a test starts from is written
 * to the server copy through Screen's prepareData callback before the screen opens, so the screen
 * loads it during start-up.
 */
using System.Data;
using System.IO;
using System.Linq;
using Erp.Adapters;
using Erp.Proc;
using Erp.Proxy.Proc;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;
using Xunit;

namespace MultiCompany.Tests
{
    public class TaskAndDefaultsTests
    {
        [Fact]
        public void ProcessToolSavesTheParametersOnScreenAsAProcessTask()
        {
            using (Screen screen = new Screen())
            {
                // The text box is set directly, while the combo goes through Choose so that its
                // commit event updates the parameter row.
                screen.Detail.txtLogFile.Text = Path.Combine(screen.Folder, "task.log");
                Screen.Choose(screen.Detail.cboLogLevel, "2");
                screen.ClickTool("ProcessTool");

                // The stored row starts with the company and the process ID, and its "1" matches
                // the ProcessTaskNum written back to the screen's parameter row.
                DataRow task = screen.Stored().Tables["ProcessTask"].Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "MAIN", "Erp.UIProc.MultiCompany", "1" }, task.ItemArray.Take(3));
                Assert.Contains("<LogFilename>" + Path.Combine(screen.Folder, "task.log") + "</LogFilename>", (string)task["Parameters"]);
                Assert.Contains("<LogLevel>2</LogLevel>", (string)task["Parameters"]);
                // The ticks were not touched, so the three companies ticked at start-up are saved.
                Assert.Contains("<ExtCompanyList>EAST~SOUTH~WEST</ExtCompanyList>", (string)task["Parameters"]);
                Assert.Equal(1, screen.Param["ProcessTaskNum"]);
            }
        }

        [Fact]
        public void ProcessArgsPutTheSavedTaskOnScreen()
        {
            ProcessArgs args = new ProcessArgs { processCompany = "MAIN", processSystemCode = "Erp", processID = "Erp.UIProc.MultiCompany", taskNum = 1 };
            using (Screen screen = new Screen(args, dataFile =>
            {
                // Level 3, schedule 2 and EAST all differ from the screen's defaults, so the
                // asserts can only pass if the saved task was loaded.
                MultiCompanyDataSet parameters = Screen.Parameters(Path.Combine(Path.GetDirectoryName(dataFile), "task.log"), "3", 2, "EAST");
                Screen.Server().SaveProcessTask("Erp.UIProc.MultiCompany", parameters);
            }))
            {
                Assert.Equal(Path.Combine(screen.Folder, "task.log"), screen.Detail.txtLogFile.Text);
                Assert.Equal("3", screen.Detail.cboLogLevel.SelectedValue);
                Assert.Equal(2L, screen.Detail.cboSchedule.SelectedValue);
                // The log file named by the task also exists in the folder once the screen is
                // open.
                Assert.True(File.Exists(Path.Combine(screen.Folder, "task.log")));
            }
        }

        [Fact]
        public void ReportArgsLoadTheAgentTaskAndTickOnlyItsCompanies()
        {
            // angetSchedNum 1 and agentTaskNum 1 point at the task SubmitTask writes, the first
            // under schedule 1.
            using (Screen screen = new Screen(new ReportArgs { agentID = "TaskAgent", angetSchedNum = 1, agentTaskNum = 1 }, dataFile => Screen.SubmitTask(dataFile, "WEST")))
            {
                // Loading the agent task unticks EAST and SOUTH, and its company list also lands
                // in the parameter row.
                Assert.Equal(new[] { "WEST" }, screen.Ticked());
                Assert.Equal("Some Selected", screen.Detail.txtExtCompany.Text);
                Assert.Equal(1L, screen.Detail.cboSchedule.SelectedValue);
                Assert.Equal("WEST", screen.Param["ExtCompanyList"]);
            }
        }

        [Fact]
        public void AnAgentTaskWithoutCompaniesLeavesTheTicks()
        {
            using (Screen screen = new Screen(new ReportArgs { agentID = "TaskAgent", angetSchedNum = 1, agentTaskNum = 1 }, dataFile => Screen.SubmitTask(dataFile, "")))
            {
                // An empty stored list is not applied, so the three ticks from start-up remain.
                Assert.Equal(new[] { "EAST", "SOUTH", "WEST" }, screen.Ticked());
                Assert.Equal("All Selected", screen.Detail.txtExtCompany.Text);
            }
        }

        [Fact]
        public void AgentParametersAreTakenOnlyOverLoadedParameters()
        {
            using (Screen screen = new Screen(null, dataFile => Screen.SubmitTask(dataFile, "WEST")))
            {
                MultiCompanyAdapter adapter = new MultiCompanyAdapter(screen.Trans);
                adapter.BOConnect();
                // Before GetNewParameters there is no parameter row to fill, so the call adds
                // none; after it, the single row takes the agent task's WEST list.
                adapter.GetParamsFromAgent("TaskAgent", 1, 1);
                Assert.Equal(0, adapter.ProcData.MultiCompanyParam.Count);

                adapter.GetNewParameters();
                adapter.GetParamsFromAgent("TaskAgent", 1, 1);
                Assert.Equal("WEST", adapter.ProcData.MultiCompanyParam.Rows.Cast<DataRow>().Single()["ExtCompanyList"]);
            }
        }

        [Fact]
        public void DefaultToolsSaveReadBackAndRemoveTheUsersDefaults()
        {
            using (Screen screen = new Screen())
            {
                // With no defaults saved, reading them gives level 1, the same as the new
                // parameters.
                screen.ClickTool("DefGetTool");
                Assert.Equal("1", screen.Detail.cboLogLevel.SelectedValue);

                SetOnScreen(screen, "saved.log", "3", 2L);
                screen.ClickTool("DefSaveTool");
                // Different values are put on screen before reading back, so the asserts can tell
                // the saved ones apart.
                SetOnScreen(screen, "other.log", "1", 0L);
                screen.ClickTool("DefGetTool");
                Assert.Equal(Path.Combine(screen.Folder, "saved.log"), screen.Detail.txtLogFile.Text);
                Assert.Equal("3", screen.Detail.cboLogLevel.SelectedValue);
                Assert.Equal(2L, screen.Detail.cboSchedule.SelectedValue);

                // Removing the defaults clears the stored row but leaves the values on screen and
                // in the parameter row as they were.
                SetOnScreen(screen, "other.log", "2", 1L);
                screen.ClickTool("DefRemoveTool");
                Assert.Empty(screen.Stored().Tables["UserDefaults"].Rows);
                Assert.Equal("2", screen.Detail.cboLogLevel.SelectedValue);
                Assert.Equal(1L, screen.Param["AgentSchedNum"]);
            }
        }

        [Fact]
        public void ClearToolReturnsToTheNewParameters()
        {
            using (Screen screen = new Screen())
            {
                SetOnScreen(screen, "other.log", "3", 1L);
                // Clear restores the new-parameter values on screen and in the parameter row:
                // MultiCompany.log in the screen's folder, level 1 and schedule 0.
                screen.ClickTool("ClearTool");

                Assert.Equal(Path.Combine(screen.Folder, "MultiCompany.log"), screen.Detail.txtLogFile.Text);
                Assert.Equal("1", screen.Detail.cboLogLevel.SelectedValue);
                Assert.Equal(0L, screen.Detail.cboSchedule.SelectedValue);
                Assert.Equal("1", screen.Param["LogLevel"]);
            }
        }

        private static void SetOnScreen(Screen screen, string logFile, string logLevel, long schedule)
        {
            screen.Detail.txtLogFile.Text = Path.Combine(screen.Folder, logFile);
            Screen.Choose(screen.Detail.cboLogLevel, logLevel);
            Screen.Choose(screen.Detail.cboSchedule, schedule);
        }
    }
}
