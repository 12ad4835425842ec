// Plays Visual Studio's part: runs the custom tool on each file named.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

namespace CustomToolForVisualStudio
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "/u")
            {
                // Mono's installutil.exe installs even when given /u.
                new CustomToolInstaller().Uninstall(new Hashtable());
                return;
            }
            foreach (string inputPath in args)
            {
                IVsSingleFileGenerator generator = new CustomToolGenerator();
                generator.DefaultExtension(out string extension);
                IntPtr[] output = new IntPtr[1];
                generator.Generate(inputPath, File.ReadAllText(inputPath), "", output, out uint length, null);
                byte[] bytes = new byte[length];
                Marshal.Copy(output[0], bytes, 0, (int)length);
                Marshal.FreeCoTaskMem(output[0]);
                File.WriteAllBytes(Path.ChangeExtension(inputPath, extension), bytes);
            }
        }
    }
}
