/*
 * Drives the I8024W plug-in through its windows and checks what they show and write. Each test
 * calls Execute with one action per window it expects; a Windows Forms timer hands each newly
 * visible form to the next action and then closes it. The backplane stubs feed the module data,
 * and Output captures what the stubs print for channel writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IOModuleCollect;
using LANNOTRA;
using Xunit;

public class I8024WTests
{
    /// <summary>
    /// The backplane line for slot 0: firmware, then voltage gain, voltage offset, current gain and
    /// current offset for channels 0 to 3.
    /// </summary>
    private const string Module0 = "0 I-8024W 105 33012 -21 32840 14 32950 -8 32791 3 33107 12 32866 -5 32877 -30 32902 9";

    // Runs the plug-in as the host does; each window it shows in turn goes to the next action, then is closed.
    private static void Execute(short slot, params Action<Form>[] acts)
    {
        // Keeps only the first exception thrown by an action, so later ones cannot hide it; it is
        // rethrown once the plug-in returns.
        Exception failure = null;
        Queue<Action<Form>> queue = new Queue<Action<Form>>(acts);
        List<Form> done = new List<Form>();
        // A Windows Forms timer ticks on this thread's message loop, so actions run only while a
        // window the plug-in shows is pumping messages.
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !done.Contains(f));
            if (frm == null || queue.Count == 0)
            {
                return;
            }
            // Marking the form first stops a later tick from handing a form that is still closing
            // to the next action.
            done.Add(frm);
            try
            {
                queue.Dequeue()(frm);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
            }
            frm.Close();
        };
        timer.Start();
        CIO io = new CIO();
        io.module = new IOModule();
        io.module.ID = "I-8024W";
        io.slotLocate = slot;
        new I8024W().Execute(io, false);
        timer.Dispose();
        if (failure != null)
        {
            throw failure;
        }
        // Fails if the plug-in showed fewer windows than there were actions.
        Assert.Empty(queue);
    }

    private static Control Find(Form frm, string name)
    {
        // Searches nested controls too; a missing name throws rather than returning null.
        return frm.Controls.Find(name, true)[0];
    }

    private static string[] Texts(Form frm, params string[] names)
    {
        return names.Select(name => Find(frm, name).Text).ToArray();
    }

    private static string[] Calibration(Form frm, short ch)
    {
        // Same per-channel order as the backplane line, so a channel's four values line up with
        // four consecutive fields.
        return Texts(frm, "lbGainV" + ch, "lbOffsetV" + ch, "lbGainC" + ch, "lbOffsetC" + ch);
    }

    private static string Output(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void ExecuteShowsTheModulesVersionAndCalibration()
    {
        string[] shown = null;
        Execute(0, frm => shown = new string[] { frm.GetType().Name }.Concat(Texts(frm, "txtSlot", "lbFirm"))
            .Concat(Calibration(frm, 0)).Concat(Calibration(frm, 1)).Concat(Calibration(frm, 2)).Concat(Calibration(frm, 3)).ToArray());
        // "0 I-8024W " is 10 characters, so the substring leaves the firmware and the 16
        // calibration values, after the form's type name and the slot.
        Assert.Equal(("frmI8024W 0 " + Module0.Substring(10)).Split(' '), shown);
    }

    [Fact]
    public void ModuleNotAtSlotIsReportedAndTheDefaultsStay()
    {
        string message = null;
        string[] shown = null;
        // Slot 5 has no module, so a message box comes first, read through its private msgbox_text
        // field, then the form.
        Execute(5,
            box => message = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box),
            frm => shown = Texts(frm, "txtSlot", "lbVer", "lbFirm").Concat(Calibration(frm, 0)).ToArray());
        Assert.Equal("ret =-1  I-8024W is not at slot 5", message);
        // Version and firmware stay empty and calibration stays 0.
        Assert.Equal(new string[] { "5", "", "", "0", "0", "0", "0" }, shown);
    }

    [Fact]
    public void RefreshShowsTheModulesNewCalibration()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, Module0);
        // Points the stubs at a temporary file so the test can rewrite the module's data while the
        // form is open.
        Environment.SetEnvironmentVariable("PAC_BACKPLANE", path);
        string[] shown = null;
        try
        {
            Execute(0, frm =>
            {
                File.WriteAllText(path, "0 I-8024W 106 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16");
                ((Button)Find(frm, "btnRefresh")).PerformClick();
                shown = Texts(frm, "lbFirm").Concat(Calibration(frm, 0)).Concat(Calibration(frm, 3)).ToArray();
            });
        }
        finally
        {
            // Clearing the variable sends later tests back to the default backplane file.
            Environment.SetEnvironmentVariable("PAC_BACKPLANE", null);
            File.Delete(path);
        }
        // Channel 3 starts at field 3 + 3 * 4 = 15, so the rewritten line gives it 13, 14, 15 and
        // 16.
        Assert.Equal(new string[] { "106", "1", "2", "3", "4", "13", "14", "15", "16" }, shown);
    }

    [Fact]
    public void SaveWritesTheShownInformationBesideTheProgram()
    {
        string path = Path.Combine(Platform.GetAppPath(), "Slot0_8024W_Info.txt");
        // Deleting first means a file left by an earlier run cannot pass the comparison.
        File.Delete(path);
        List<string> expected = new List<string>();
        Execute(0, frm =>
        {
            ((Button)Find(frm, "btnSaveInfo")).PerformClick();
            expected.Add("Library Version =" + Find(frm, "lbVer").Text);
            for (short ch = 0; ch < 4; ch++)
            {
                string[] cal = Calibration(frm, ch);
                expected.Add(string.Format("CH: {0} Voltage Output Gain={1}, Offset={2}", ch, cal[0], cal[1]));
                expected.Add(string.Format("CH: {0} Current Output Gain={1}, Offset={2}", ch, cal[2], cal[3]));
            }
        });
        Assert.Equal(expected, File.ReadAllLines(path));
        // 32902 and 9 are the last two values of Module0, proving the labels held the module's
        // data rather than defaults.
        Assert.Contains("CH: 3 Current Output Gain=32902, Offset=9", expected);
    }

    [Fact]
    public void OutputTypeSetsTheChannelsRange()
    {
        List<object> shown = new List<object>();
        Execute(0, frm =>
        {
            // Setting channel 1's type and then checking channel 0 shows that each combo box
            // changes only its own channel.
            foreach (int type in new int[] { 1, 0 })
            {
                ((ComboBox)Find(frm, "cboType1")).SelectedIndex = type;
                foreach (short ch in new short[] { 1, 0 })
                {
                    TrackBar bar = (TrackBar)Find(frm, "tkOut" + ch);
                    shown.AddRange(Texts(frm, "lbUS" + ch, "lbUE" + ch));
                    shown.Add(bar.Minimum);
                    shown.Add(bar.Maximum);
                }
            }
        });
        Assert.Equal(new object[] {
            "0 mA", "+20 mA", 0, 2000, "-10 V", "+10 V", -1000, 1000,
            "-10 V", "+10 V", -1000, 1000, "-10 V", "+10 V", -1000, 1000 }, shown);
    }

    [Fact]
    public void MovingATrackbarWritesItsValueToTheChannel()
    {
        string written = null;
        List<string> shown = new List<string>();
        Execute(0, frm =>
        {
            written = Output(() =>
            {
                ((TrackBar)Find(frm, "tkOut2")).Value = -250;
                shown.Add(Find(frm, "lbOut2").Text);
                ((ComboBox)Find(frm, "cboType2")).SelectedIndex = 1;
                ((TrackBar)Find(frm, "tkOut2")).Value = 1234;
                shown.Add(Find(frm, "lbOut2").Text);
            });
        });
        // Trackbar units are hundredths: -250 gives -2.5 V and 1234 gives 12.34 mA. Exactly two
        // lines are expected, so switching the type writes nothing by itself.
        Assert.Equal(new string[] { "-2.500", "12.340" }, shown);
        Assert.Equal(string.Format("slot 0 ch 2 voltage {0}{2}slot 0 ch 2 current {1}{2}", -2.5f, 12.34f, Environment.NewLine), written);
    }
}
