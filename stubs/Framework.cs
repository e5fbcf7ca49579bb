// Stand-in for the pendant application framework's plug-in types, exceptions and shutdown: just what
// lets the Language panel be loaded, report a failure and close the framework.
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Windows.Forms;

namespace DRAVEVIO.Robotics.Taf.Base
{
    public enum TacContainerType { Window }

    /// <summary>Marks a Control Panel item: its text and comment ids, its dll and its class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TacControlPanelInfoAttribute : Attribute
    {
        public TacControlPanelInfoAttribute(string textId, string commentId, string dll, string className)
        {
            TextId = textId;
            ClassName = className;
        }

        public string TextId { get; private set; }
        public string ClassName { get; private set; }
        public string ImagePath { get; set; }
    }

    /// <summary>Says which container the framework shows the item in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TacAttribute : Attribute
    {
        public TacAttribute(TacContainerType containerType)
        {
        }
    }

    public interface ITacSetup
    {
        bool Install(object tafSite, object initData);
        void Uninstall();
    }

    public interface ITafSite
    {
        void CloseItemsEx();
        void StartSysItems();
    }
}

namespace DRAVEVIO.Robotics.WinCore.TPAppFwk.Base
{
    public class GeneralException : Exception
    {
        public GeneralException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public static class ExceptionHelp
    {
        public static void ReThrowException(object owner, string method, GeneralException exception)
        {
            throw exception;
        }

        public static void GenerateException(object owner, string method, Exception exception)
        {
            throw new GeneralException(owner.GetType().Name + "." + method + ": " + exception.Message, exception);
        }

        /// <summary>Tells the user of the failure and goes on.</summary>
        public static void HandleException(object owner, string method, Exception exception)
        {
            GTPUMessageBox.Show(owner as Control, null, exception.Message, method, MessageBoxIcon.Error, MessageBoxButtons.OK);
        }
    }
}

namespace DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime
{
    public class TafReflectionMessage
    {
        public TafReflectionMessage(string target, string message)
        {
        }
    }

    public static class TafReflector
    {
        /// <summary>Closes the framework: every window, and the message loop that holds the process.</summary>
        public static void CloseTAF(TafReflectionMessage message)
        {
            Application.Exit();
        }
    }
}

namespace DRAVEVIO.Robotics.Tps
{
    public static class TPU
    {
        /// <summary>Resets a Windows CE device; the panel calls it only there, so here it does nothing.</summary>
        public static void Reset()
        {
        }
    }
}
