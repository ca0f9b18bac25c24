/*
 * Loads missing assemblies from resources embedded in the executing assembly: Initialize hooks
 * AssemblyResolve, whose handler checks Exists, then loads the bytes from RetrieveBinary.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;


namespace Migrant
{
    public static class Dependencies
    {
        public static void Initialize()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) =>
            {
                // Keeps only the simple name before the first comma, so "Foo, Version=...,
                // Culture=neutral" becomes "Foo.dll".
                var name = e.Name.Split(',').First() + ".dll";
                // Returning null lets the load fail as usual when no matching resource is
                // embedded.
                return Exists(name)
                    ? Assembly.Load(RetrieveBinary(name))
                    : default;
            };
            
            
        }
        
        
        public static bool Exists(string filename)
        {
            foreach (var asm in new Assembly[] {Assembly.GetExecutingAssembly()})
            {
                var exists = asm.GetManifestResourceNames().Any(m => m.EndsWith(filename));
                if (exists)
                    return true;
            }
            return false;
        }

        public static byte[] RetrieveBinary(string filename)
        {
            foreach (var asm in new Assembly[] {Assembly.GetExecutingAssembly()})
            {

                // The first resource whose name ends with the file name wins, and null is returned
                // when none does.
                var res = asm.GetManifestResourceNames().FirstOrDefault(m => m.EndsWith(filename));
                if (res == null) continue;

                using (var stream = asm.GetManifestResourceStream(res))
                using (var mem = new MemoryStream())
                {
                    stream.CopyTo(mem);
                    return mem.ToArray();
                }
            }

            return null;
        }
    }
}
