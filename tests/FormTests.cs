/*
 * Checks the window end to end through the lines that the chosen output device prints: one per
 * frame, its name then a four-digit hex value. xUnit builds a new instance for each test, so each
 * test gets its own shown window and captured console. PlayFrames keeps the device on for about
 * 1.3 seconds around an action and returns the frame values in order, which the tests match
 * against expected sequences.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CC608_ANC_Sender.Tests
{
    // Drives the window as a user would and reads the lines that the chosen device prints.
    public class FormTests : IDisposable
    {
        readonly StringWriter m_output = new StringWriter();
        readonly Form m_form = new Form();

        public FormTests()
        {
            // The renderer prints to standard output, so redirecting it here captures every frame
            // line for this test.
            Console.SetOut(m_output);
            m_form.Show();
        }

        public void Dispose()
        {
            m_form.Close();
        }

        T Find<T>(string strName) where T : Control
        {
            return (T)m_form.Controls[strName];
        }

        string[] Lines()
        {
            return m_output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        // Chooses the first device, checks Output for a while, then unchecks it; returns the
        // values of the frames that the device printed.
        string[] PlayFrames(Action whilePlaying)
        {
            ComboBox devices = Find<ComboBox>("ComboBoxRenderers");
            devices.SelectedIndex = 0;
            Find<CheckBox>("CheckBoxRenderer").Checked = true;
            Assert.True(Find<Button>("ButtonSendCC").Enabled);
            // Lets empty frames go out first, so any sent codes appear after at least one of them.
            Thread.Sleep(300);
            whilePlaying();
            Thread.Sleep(1000);
            Find<CheckBox>("CheckBoxRenderer").Checked = false;
            Assert.False(Find<Button>("ButtonSendCC").Enabled);
            string[] lines = Lines();
            Assert.All(lines, line => Assert.StartsWith(devices.Items[0] + " 0x", line));
            // Each line ends in "0x" and four digits, so its last six characters are the value.
            return lines.Select(line => line.Substring(line.Length - 6)).ToArray();
        }

        [Fact]
        public void ShownWindowListsTheDevices()
        {
            Assert.Equal("Transmitting custom CC608 through ANC packets", m_form.Text);
            ComboBox devices = Find<ComboBox>("ComboBoxRenderers");
            Assert.NotEmpty(devices.Items);
            // Nothing is selected at first, which the no-device test depends on.
            Assert.Null(devices.SelectedItem);
        }

        [Fact]
        public void OutputWithNothingSentCarriesEmptyFramesUntilUnchecked()
        {
            string[] values = PlayFrames(() => { });
            // At 30 frames a second, about 1.3 s gives roughly 39 frames; the range allows for
            // timing slack.
            Assert.InRange(values.Length, 20, 60);
            Assert.All(values, value => Assert.Equal("0x8080", value));
            Thread.Sleep(200);
            // No lines are added after unchecking, so the output has stopped.
            Assert.Equal(values.Length, Lines().Length);
        }

        [Fact]
        public void SendCCCarriesControlCodesThenTwoCharactersAFrame()
        {
            Find<TextBox>("TextBoxCC").Text = "Hi!";
            string[] values = PlayFrames(() => Find<Button>("ButtonSendCC").PerformClick());
            int nStart = Array.IndexOf(values, "0x2614");
            Assert.True(nStart > 0);
            Assert.All(values.Take(nStart), value => Assert.Equal("0x8080", value));
            // 'H' is 0x48 and 'i' 0x69, so the first character of a pair is in the low byte; the
            // lone "!" leaves the high byte zero.
            Assert.Equal(new[] { "0x2614", "0x2D14", "0x6948", "0x0021", "0x8080" }, values.Skip(nStart).Take(5));
            // After the four sent frames, output goes back to empty frames.
            Assert.All(values.Skip(nStart + 4), value => Assert.Equal("0x8080", value));
        }

        [Fact]
        public void SendCCKeepsTheTextAsClickedWhenTheBoxIsEditedWhileSending()
        {
            Find<TextBox>("TextBoxCC").Text = "Hello!";
            string[] values = PlayFrames(() =>
            {
                Find<Button>("ButtonSendCC").PerformClick();
                Find<TextBox>("TextBoxCC").Text = "H";
            });
            int nStart = Array.IndexOf(values, "0x2614");
            // Each pair comes from "Hello!", so the text was taken at the click.
            Assert.Equal(new[] { "0x2614", "0x2D14", "0x6548", "0x6C6C", "0x216F", "0x8080" }, values.Skip(nStart).Take(6));
        }

        [Fact]
        public void OutputWithNoDeviceChosenShowsTheErrorAndUnchecks()
        {
            // The message box is modal: a timer in its loop closes it.
            System.Windows.Forms.Form box = null;
            // Setting Checked blocks in the modal box, so this timer must already be running to
            // close it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (sender, e) =>
            {
                closer.Stop();
                // The box is the most recently opened form.
                box = Application.OpenForms.Cast<System.Windows.Forms.Form>().Last();
                box.Close();
            };
            closer.Start();
            Find<CheckBox>("CheckBoxRenderer").Checked = true;
            Assert.NotNull(box);
            Assert.NotSame(m_form, box);
            Assert.False(Find<CheckBox>("CheckBoxRenderer").Checked);
            Assert.False(Find<Button>("ButtonSendCC").Enabled);
        }
    }
}
