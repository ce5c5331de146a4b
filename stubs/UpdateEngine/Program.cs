// Stand-in for AppLife Update's update engine, a host program: UpdateController.ApplyUpdate starts it with
// the downloaded package, the application's folder, the application's executable, its process id and the
// update's UpdateUI type. It waits for the application to exit, installs the package's files while it drives
// that IUpdateUI, then starts the application again.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Kjs.AppLife.Update.Engine.Core;

namespace Kjs.AppLife.Update.Engine
{
    static class Program
    {
        static void Main(string[] args)
        {
            string package = args[0], applicationFolder = args[1], executable = args[2];
            try
            {
                Process.GetProcessById(int.Parse(args[3])).WaitForExit();
            }
            catch (ArgumentException) { } // It has exited already.

            string staging = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            IUpdateUI ui = null;
            try
            {
                ZipFile.ExtractToDirectory(package, staging);
                ui = OpenUI(staging, args[4]);
                string[] files = Directory.GetFiles(staging, "*", SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    string target = Path.Combine(applicationFolder, files[i].Substring(staging.Length + 1));
                    if (ui != null)
                    {
                        ui.Update(UpdateUIState.Normal, UpdateState.Running, Path.GetFileName(target), i + 1, files.Length);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(files[i], target, true);
                }
                if (ui != null)
                {
                    ui.Finish(UpdateResult.Success, "The update was installed.", null);
                }
            }
            catch (Exception ex)
            {
                if (ui != null)
                {
                    ui.Finish(UpdateResult.Fail, ex.Message, ex);
                }
            }
            finally
            {
                if (ui != null)
                {
                    ui.Close();
                }
                Process.Start(executable);
            }
        }

        // Loads the update's UI ("Type, Assembly") from the package and opens it; null when there is none
        // or it cannot be opened, such as when no shared updater is listening.
        static IUpdateUI OpenUI(string staging, string typeName)
        {
            if (typeName.Length == 0)
            {
                return null;
            }
            try
            {
                string[] parts = typeName.Split(',');
                Assembly assembly = Assembly.LoadFrom(Path.Combine(staging, parts[1].Trim() + ".dll"));
                IUpdateUI ui = (IUpdateUI)Activator.CreateInstance(assembly.GetType(parts[0].Trim(), true));
                ui.Open();
                return ui;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
