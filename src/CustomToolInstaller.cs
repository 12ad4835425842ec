using System.Configuration.Install;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace CustomToolForVisualStudio
{
    /// <summary>
    /// Summary description for CustomToolInstaller.
    /// </summary>
    [RunInstaller(true)]
    public class CustomToolInstaller : System.Configuration.Install.Installer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs when the installer host finds this class through RunInstaller(true).
        /// </summary>
        public CustomToolInstaller()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            // The base call runs first so nested installers finish before registration starts.
            base.Install(stateSaver);

            //execute following when custom installer program installed
            string runTime = RuntimeEnvironment.GetRuntimeDirectory();
            string regasmPath = Path.Combine(runTime, "regasm.exe");	//regasm.exe is the Assembly registration tool, regasm.exe can be found in the .NET framework runtime folder
            string assemblyPath = GetType().Assembly.Location; //Current this class Assember output dll
            // /codebase records the assembly's file path in the registry, so moving the dll later
            // breaks COM activation.
            using (Process regasm = Process.Start(regasmPath, "/codebase" + " \"" + assemblyPath + "\""))
            {
                regasm.WaitForExit();
                if (regasm.ExitCode != 0)
                {
                    throw new InstallException("regasm.exe exited with code " + regasm.ExitCode);
                }
            }
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

            //execute following when custom installer program uninstalled
            string runTime = RuntimeEnvironment.GetRuntimeDirectory();
            string regasmPath = Path.Combine(runTime, "regasm.exe");	//regasm.exe is the Assembly registration tool, regasm.exe can be found in the .NET framework runtime folder
            string assemblyPath = GetType().Assembly.Location; //Current this class Assember output dll
            // /u must use the same path as Install.
            using (Process regasm = Process.Start(regasmPath, "/u" + " \"" + assemblyPath + "\""))
            {
                regasm.WaitForExit();
                if (regasm.ExitCode != 0)
                {
                    throw new InstallException("regasm.exe exited with code " + regasm.ExitCode);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
