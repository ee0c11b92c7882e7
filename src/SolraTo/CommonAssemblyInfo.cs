using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows;

[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("SolraTo")]
[assembly: AssemblyCopyright("Copyright © IxbeTia 2025")]
[assembly: AssemblyTrademark("")]

namespace SolraTo
{
    internal class CommonAssemblyInfo
    {
        public static string Number
        {
            get { return number; }
            set { number = value; }
        }

        static string number = "2.0.0.0";
    }
}
