/*
 * Copies every file named on the command line into a new temp subfolder, then prints that folder's
 * path. Older subfolders of the temp root are deleted first. Progress goes through the shared
 * UpdaterData instance, whose property changes are printed. An IOException during a copy prints a
 * tip and exits with code 1.
 */
using System;
using System.IO;

namespace ElectronicTradingSystem.Booter.Updater
{
    /// <summary>
    /// 把命令行上的文件复制到临时目录，并显示升级进度
    /// </summary>
    internal class Program
    {
        static void Main(string[] args)
        {
            //删除Temp目录下的上一次升级临时文件
            foreach (string dir in Directory.GetDirectories(UpdaterData.TempRootDir))
            {
                Directory.Delete(dir, true);
            }
            // Read after the cleanup loop, because reading it creates the subfolder and the loop
            // would otherwise delete it.
            string tempDir = UpdaterData.TempDir;
            UpdaterData.Instance.PropertyChanged += (sender, e) =>
                Console.WriteLine("{0} = {1}", e.PropertyName, sender.GetType().GetProperty(e.PropertyName).GetValue(sender, null));
            IShowInfomationObj show = UpdaterData.Instance;
            show.Maximum = args.Length;
            for (int i = 0; i < args.Length; i++)
            {
                string name = Path.GetFileName(args[i]);
                try
                {
                    // Without overwrite, two arguments with the same file name make the second
                    // copy throw IOException and stop the run.
                    File.Copy(args[i], Path.Combine(tempDir, name));
                }
                catch (IOException)
                {
                    Console.WriteLine(UpdaterData.TipTitle);
                    Console.WriteLine(UpdaterData.UpdateErrorTip);
                    Environment.ExitCode = 1;
                    return;
                }
                show.Infomation = name;
                show.Index = i + 1;
            }
            Console.WriteLine(tempDir);
        }
    }
}
