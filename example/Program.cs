// The host's part: starts the Language panel as the pendant framework does, in a window of its own.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Taf.Base;
using DRAVEVIO.Robotics.Tps.Resources;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TpsControlPanelLanguage.dll")));
        }

        /// <summary>
        /// Loads the dll, creates the class that its TacControlPanelInfoAttribute names, installs it
        /// and puts it in a window titled with the item's text.
        /// </summary>
        public static Form Open(string dll)
        {
            Assembly assembly = Assembly.LoadFrom(dll);
            foreach (Type type in assembly.GetTypes())
            {
                foreach (TacControlPanelInfoAttribute info in type.GetCustomAttributes(typeof(TacControlPanelInfoAttribute), false))
                {
                    Control panel = (Control)Activator.CreateInstance(assembly.GetType(info.ClassName, true));
                    ((ITacSetup)panel).Install(null, null);
                    Form window = new Form();
                    window.Text = new TpsResourceManager(assembly).GetString(info.TextId);
                    window.ClientSize = panel.Size;
                    window.Controls.Add(panel);
                    return window;
                }
            }
            throw new InvalidOperationException(dll + " holds no Control Panel item");
        }
    }
}
