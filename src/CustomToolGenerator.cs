/*
 * Registers a COM-visible code generator that returns the same fixed text as ASCII bytes for every
 * input, ignoring the input file's name and content.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.CustomTool;

namespace CustomToolForVisualStudio
{
    [ComVisible(true)]
    [Guid("A2A52B1B-48A1-45af-A30E-8D86E4DE0D79")]
    public class CustomToolGenerator : BaseCodeGeneratorWithSite
    {
        protected override byte[] GenerateCode(string inputFileName, string inputFileContent)
        {
            string generatedCode = "Generated Code Should Be Placed Here";

            // Encoding.ASCII writes any non-ASCII character as '?'.
            return Encoding.ASCII.GetBytes(generatedCode);
        }
    }
}
