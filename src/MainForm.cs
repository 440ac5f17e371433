/*
 * Shows a row of type, description and URL boxes with an Add button above a checklist of tasks
 * restored from the saved settings lines. Add builds a Task, persists it and lists it. Ticking an
 * item rebuilds that item's Task from its saved line and saves it back at the same index.
 */
using System;
using System.Windows.Forms;
using WelviRa.Properties;

namespace WelviRa
{
    class MainForm : Form
    {
        private TextBox _type = new TextBox();
        private TextBox _description = new TextBox();
        private TextBox _url = new TextBox();
        private CheckedListBox _tasks = new CheckedListBox();

        public MainForm()
        {
            Button add = new Button();
            add.Text = "Add";
            add.Click += AddClick;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            panel.Controls.AddRange(new Control[] { _type, _description, _url, add });
            _tasks.Dock = DockStyle.Fill;
            // The fill list is added before the top panel so docking gives the panel its strip and
            // the list the rest.
            Controls.Add(_tasks);
            Controls.Add(panel);
            foreach (string line in Settings.Default.savedData)
            {
                ShowTask(new Task(line));
            }
            // Attached only after restoring, so loading items cannot trigger saves.
            _tasks.ItemCheck += TaskCheck;
        }

        private void ShowTask(Task task)
        {
            _tasks.Items.Add(task.Type + " " + task.Description + " " + task.URL, task.IsChecked);
        }

        private void AddClick(object sender, EventArgs e)
        {
            Task task = new Task(_type.Text, _description.Text, _url.Text, DateTime.Now, DateTime.Now, Settings.Default.savedData.Count, false);
            task.AddTask();
            ShowTask(task);
        }

        private void TaskCheck(object sender, ItemCheckEventArgs e)
        {
            // Relies on list item i matching savedData line i; NewValue carries the state the box
            // is about to take.
            Task task = new Task(Settings.Default.savedData[e.Index]);
            task.IsChecked = e.NewValue == CheckState.Checked;
            task.SaveTask(e.Index);
        }
    }
}
