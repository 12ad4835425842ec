using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using CustomToolForVisualStudio;
using Xunit;

public class Tests
{
    [Fact]
    public void GenerateHandsBackTheGeneratorsBytes()
    {
        IVsSingleFileGenerator generator = new CustomToolGenerator();
        Assert.Equal(0, generator.DefaultExtension(out string extension));
        Assert.Equal(".cs", extension);
        IntPtr[] output = new IntPtr[1];
        Assert.Equal(0, generator.Generate("Input.txt", "text", "", output, out uint length, null));
        byte[] bytes = new byte[length];
        Marshal.Copy(output[0], bytes, 0, (int)length);
        Marshal.FreeCoTaskMem(output[0]);
        Assert.Equal("Generated Code Should Be Placed Here", Encoding.ASCII.GetString(bytes));
    }

    [Fact]
    public void InstallRegistersTheGeneratorAndUninstallRemovesIt()
    {
        string codeBase = typeof(CustomToolGenerator).Assembly.CodeBase;
        CustomToolInstaller installer = new CustomToolInstaller();
        string key = @"CLSID\{A2A52B1B-48A1-45AF-A30E-8D86E4DE0D79}\InprocServer32";
        installer.Install(new Hashtable());
        using (RegistryKey server = Registry.ClassesRoot.OpenSubKey(key))
        {
            Assert.Equal(codeBase, server.GetValue("CodeBase"));
        }
        installer.Uninstall(new Hashtable());
        Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
    }
}
