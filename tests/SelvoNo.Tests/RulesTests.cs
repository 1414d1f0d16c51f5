/*
 * Checks three pieces of input handling: each unit title converts a stored value to its shown
 * value and back, also as a DataColumn expression; job timing settings are clamped into device
 * counts; and number text boxes accept or refuse a keystroke according to their tag.
 */
using System.Data;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using Xunit;

namespace SelvoNo.Tests
{
    public class RulesTests
    {
        [Theory]
        [InlineData("Meter", 100, 30.48)]
        [InlineData("Ksi", 2500, 2.5)]
        [InlineData("Bar", 145.04, 10)]
        [InlineData("Otm", 146.96, 10)]
        [InlineData("mmHg", 1, 51.7149)]
        [InlineData("° F", 100, 212)]
        [InlineData("Kg", 22.05, 10)]
        [InlineData("Foot/Min", 2, 120)]
        [InlineData("Meter/Sec", 32.81, 10)]
        [InlineData("Meter/Min", 3.281, 60)]
        [InlineData("Foot", 12, 12)]
        public void Units_convert_from_stored_values_and_back(string title, double stored, double shown)
        {
            Metric metric = new Metric { Title = title };

            // Each row is a stored and shown pair, checked both ways to six decimals: for Meter,
            // 100 stored shows as 30.48, and 30.48 turns back into 100.
            Assert.Equal(shown, metric.ConvertValue(stored), 6);
            Assert.Equal(stored, metric.GetValue(shown), 6);

            // The formula form, inside a larger one
            DataTable dt = new DataTable();
            dt.Columns.Add("V0", typeof(double));
            // Negating the expression gives -shown only if the expression evaluates as one
            // operand; for ° F, 100 must give -212.
            dt.Columns.Add("V", typeof(double), "0 - " + metric.ConvertValueExperssion("[V0]"));
            dt.Rows.Add(stored);
            Assert.Equal(-shown, (double)dt.Rows[0]["V"], 6);
        }

        [Fact]
        public void Job_settings_are_clamped_before_they_reach_the_device()
        {
            // The expected counts fit 32 per second: a delay of 0.1 is raised to 16 (half a
            // second), 2 gives 64 and 10 gives 320.
            MQG.Job job = new MQG.Job { Delay = 0.1, Period = 0.0625, Count = 0 };
            job.Validating();

            Assert.Equal(16u, job._Delay);      // at least half a second
            Assert.Equal(4u, job._GateTime);    // gate floor of 125 ms
            Assert.Equal(5u, job._Period);      // period stays longer than the gate
            Assert.Equal(uint.MaxValue, job._Count);

            job = new MQG.Job { Delay = 2, Period = 10 };
            job.Validating();

            Assert.Equal(64u, job._Delay);
            Assert.Equal(32u, job._GateTime);   // a long period gates for one second
            Assert.Equal(320u, job._Period);
        }

        private static bool Refused(string tag, string text, char key)
        {
            MetroTextBox box = new MetroTextBox { Tag = tag, Text = text };
            // The caret goes to the end so the key lands after the existing text; Handled set to
            // true means the key was refused.
            box.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            TextBoxUtility.TextBox_KeyPress(box, e);
            return e.Handled;
        }

        [Fact]
        public void Number_boxes_take_only_what_their_tag_allows()
        {
            Assert.False(Refused("float|2", "12.3", '4'));
            Assert.True(Refused("float|2", "12.34", '5'));
            Assert.False(Refused("float|2", "12", '.'));
            Assert.True(Refused("float|2", "12.3", '.'));
            Assert.True(Refused("int|0", "12", '.'));
            Assert.True(Refused("int|0", "12", 'a'));
            Assert.False(Refused("int|0", "12", '\b'));
        }
    }
}
