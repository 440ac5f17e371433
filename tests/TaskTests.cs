/*
 * Tests Task persistence against real user settings: each test starts with an empty savedData,
 * writes through Task, then reloads the stored settings before checking fields.
 */
using System;
using System.IO;
using WelviRa;
using WelviRa.Properties;
using Xunit;

public class TaskTests
{
    static TaskTests()
    {
        // Runs once, before any test touches settings, pointing XDG_DATA_HOME at a new, uniquely
        // named temp directory.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
    }

    public TaskTests()
    {
        Settings.Default.savedData.Clear();
    }

    private static Task Reloaded(int index)
    {
        // Reload drops in-memory values, so checks see only what was saved.
        Settings.Default.Reload();
        return new Task(Settings.Default.savedData[index]);
    }

    [Fact]
    public void AddKeepsTheTaskWithItsSecureLink()
    {
        new Task("work", "write", "https://a.org", DateTime.Now, DateTime.Now, 0, false).AddTask();
        Assert.Equal("https://a.org", Reloaded(0).URL);
    }

    [Fact]
    public void LoadKeepsFieldsAfterABlankDescription()
    {
        new Task("work", "", "a.org", DateTime.Now, DateTime.Now, 0, true).AddTask();
        Task task = Reloaded(0);
        Assert.Equal("", task.Description);
        Assert.Equal("http://a.org", task.URL);
        Assert.True(task.IsChecked);
    }

    [Fact]
    public void SaveInPlaceKeepsOtherLinesAndTheDateAdded()
    {
        DateTime added = new DateTime(2020, 1, 2);
        string line = "1|||work|||write|||https://a.org|||" + added + "|||False|||" + added;
        Settings.Default.savedData.Add(line);
        Settings.Default.savedData.Add(line);
        Task task = new Task(line);
        task.IsChecked = true;
        task.SaveTask(1);
        Task saved = Reloaded(1);
        Assert.True(saved.IsChecked);
        Assert.Equal(added, saved.DateAdded);
        Assert.Equal("https://a.org", saved.URL);
        Assert.Equal(line, Settings.Default.savedData[0]);
    }
}
