/*
 * xUnit tests for UpdaterData. One checks that the progress setters raise PropertyChanged in
 * assignment order and keep their values. The other checks that reading the temp properties
 * creates the root under the current directory and a subfolder inside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace ElectronicTradingSystem.Booter.Updater
{
    public class UpdaterDataTests
    {
        [Fact]
        public void ProgressRaisesPropertyChanged()
        {
            IShowInfomationObj show = UpdaterData.Instance;
            // The interface view is the singleton itself, so the handler sees its changes.
            Assert.Same(UpdaterData.Instance, show);
            var names = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => names.Add(e.PropertyName);
            UpdaterData.Instance.PropertyChanged += handler;
            show.Infomation = "a.txt";
            show.Maximum = 2;
            show.Index = 1;
            // Unsubscribe before asserting so later assignments don't add names.
            UpdaterData.Instance.PropertyChanged -= handler;
            Assert.Equal(new[] { "Infomation", "Maximum", "Index" }, names);
            Assert.Equal("a.txt", show.Infomation);
            Assert.Equal(2, show.Maximum);
            Assert.Equal(1, show.Index);
            show.Index = 2;
            Assert.Equal(2, show.Index);
        }

        [Fact]
        public void TempFolders()
        {
            string root = Path.Combine(Environment.CurrentDirectory, "Temp");
            if (Directory.Exists(root))
                Directory.Delete(root, true);
            Assert.Equal(root, UpdaterData.TempRootDir);
            Assert.True(Directory.Exists(root));
            string dir = UpdaterData.TempDir;
            Assert.True(Directory.Exists(dir));
            Assert.Equal(root, new DirectoryInfo(dir).Parent.FullName);
        }
    }
}
