using System;

namespace Migrant
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Dependencies.Initialize();
            ConfigurableParameters.Read();
        }
    }
}
