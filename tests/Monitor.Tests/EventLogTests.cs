/*
 * Writes events straight into the datalog folder with Device.saveEvent before the window starts.
 * It then checks that refreshing the Events tab shows those events in the report text, both for a
 * fixed date range and for the current-month range.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class EventLogTests
    {
        [Fact]
        public void AFixedRangeLoadsEventsAcrossTheNewYearWithEveryRecipient()
        {
            string folder = NewFolder();
            NewInstall();
            string datalog = Path.Combine(folder, "datalog");
            // The two events fall on 30 December and 2 January, so the fixed range from 1 December
            // to 31 January must read history from two different years. The second event has no
            // recipients.
            Device.saveEvent(datalog, "localhost", "localhost", "Down", "Device Down", new DateTime(2025, 12, 30, 9, 0, 0), "ops, admins");
            Device.saveEvent(datalog, "localhost", "localhost", "Up", "Device Up", new DateTime(2026, 1, 2, 9, 0, 0), "");
            MainForm form = Start();
            try
            {
                Get<RadioButton>(form, "fixedRangeButton").Checked = true;
                Get<DateTimePicker>(form, "fromFilter").Value = new DateTime(2025, 12, 1);
                Get<DateTimePicker>(form, "toFilter").Value = new DateTime(2026, 1, 31);
                Click(form, "refreshEvents_Click");
                string shown = Get<ReportViewer>(form, "eventsReport").PageText;
                Assert.Contains("Device Down", shown);
                Assert.Contains("ops, admins", shown);
                Assert.Contains("Device Up", shown);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void TheCurrentMonthRangeLoadsLastMonthsEvents()
        {
            string folder = NewFolder();
            NewInstall();
            // Dating the event one hour after exactly a month ago keeps it just inside a range
            // that reaches back one month.
            Device.saveEvent(Path.Combine(folder, "datalog"), "localhost", "localhost", "Down", "Device Down", DateTime.Now.AddMonths(-1).AddHours(1), "");
            MainForm form = Start();
            try
            {
                // Choosing Month in the combo box is expected to select the current-range radio
                // button by itself.
                Get<ComboBox>(form, "timeRangeComboBox").SelectedItem = "Month";
                Assert.True(Get<RadioButton>(form, "currentRangeButton").Checked);
                Click(form, "refreshEvents_Click");
                Assert.Contains("Device Down", Get<ReportViewer>(form, "eventsReport").PageText);
            }
            finally
            {
                Exit(form);
            }
        }
    }
}
