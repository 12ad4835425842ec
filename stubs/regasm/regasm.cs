// Stand-in for regasm.exe, the .NET Framework's assembly registration tool, which Mono lacks.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

public static class Regasm
{
    public static void Main(string[] args)
    {
        Assembly assembly = Assembly.LoadFrom(args[args.Length - 1]);
        foreach (Type type in assembly.GetExportedTypes())
        {
            ComVisibleAttribute visible = (ComVisibleAttribute)Attribute.GetCustomAttribute(type, typeof(ComVisibleAttribute));
            if (!type.IsClass || visible == null || !visible.Value)
            {
                continue;
            }
            string key = @"CLSID\" + type.GUID.ToString("B").ToUpper();
            if (args[0] == "/u")
            {
                Registry.ClassesRoot.DeleteSubKeyTree(key, false);
                continue;
            }
            using (RegistryKey server = Registry.ClassesRoot.CreateSubKey(key + @"\InprocServer32"))
            {
                server.SetValue("", "mscoree.dll");
                server.SetValue("Class", type.FullName);
                server.SetValue("Assembly", assembly.FullName);
                if (args[0] == "/codebase")
                {
                    server.SetValue("CodeBase", assembly.CodeBase);
                }
            }
        }
    }
}
