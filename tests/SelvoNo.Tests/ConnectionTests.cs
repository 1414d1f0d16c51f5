using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The round connect button of the connection panel, alone and on the panel against the
    /// simulated gauge.
    /// </summary>
    public class ConnectionTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        private static void Click(ucConnectStatus button)
        {
            typeof(ucConnectStatus).GetMethod("ucConnectStatus_Click", Members).Invoke(button, new object[] { button, EventArgs.Empty });
        }

        private static bool Pump(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void A_locked_status_button_ignores_clicks_and_an_unlocked_one_flips_and_reports()
        {
            using (Form owner = new Form())
            {
                ucConnectStatus button = new ucConnectStatus();
                owner.Controls.Add(button);
                owner.Show();
                int changed = 0;
                bool reported = false;
                button.Changed += (s, e) => { changed++; reported = e.Connected; };

                // The panel locks it from its connect task.
                Task.Run(() => button.Lock = true).Wait();
                Assert.True(button.Lock);
                Click(button);
                Assert.False(button.Connected);
                Assert.Equal(0, changed);

                Task.Run(() => button.Lock = false).Wait();
                Click(button);
                Assert.True(button.Connected);
                Assert.Equal(1, changed);
                Assert.True(reported);
                Pump(() => false, 100);
            }
        }

        [Fact]
        public void Clicking_the_status_button_connects_the_gauge_and_clicking_again_disconnects_it()
        {
            TestEnvironment.LogIn("connector");
            Utility.FormSize = new System.Drawing.Size(1000, 700);
            using (Form owner = new Form())
            {
                owner.Show();
                pnlConnection panel = new pnlConnection(owner);
                panel.swipe(true);
                ucConnectStatus button = Get<ucConnectStatus>(panel, "btnConnectStatus");
                MQG mqg = Get<MQG>(panel, "_mqg");
                System.Windows.Forms.Panel settings = Get<System.Windows.Forms.Panel>(panel, "pnlSetting");
                try
                {
                    Click(button);
                    Assert.True(Pump(() => mqg.IsConnected && settings.Visible, 15000), "not connected: " + mqg.Message);
                    Assert.True(button.Connected);
                    Assert.True(Pump(() => !button.Lock, 2000));

                    Click(button);
                    Assert.True(Pump(() => !mqg.IsConnected && !settings.Visible, 5000));
                    Assert.False(button.Connected);
                    Assert.Equal("", Get<MetroLabel>(panel, "lblDeviceState").Text);
                }
                finally
                {
                    panel.lnkBack_Click();
                    panel.swipe(false);
                }
            }
        }
    }
}
