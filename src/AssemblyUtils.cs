using System;
using System.Reflection;
using System.IO;

namespace ClassHierarchyViewer
{
    /// <summary>
    /// Provides utilities for working with Assemblys.
    /// </summary>
    public static class AssemblyUtils
    {
        public static bool IsAssemblyValid(string path)
        {
            AssemblyName name = null;
            return TryGetAssemblyName(path, out name);
        }

        public static bool TryGetAssemblyName(string path, out AssemblyName name)
        {
            name = null;
            // A null or empty path is rejected without touching the file system.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            
            bool isValid = true;
            try
            {
                // GetAssemblyName reads only the assembly's metadata, so the file is not loaded
                // into the application domain.
                name = AssemblyName.GetAssemblyName(path);
            }
            catch (BadImageFormatException)
            {
                // Files that are not .NET assemblies fail here.
                isValid = false;
            }
            catch (FileNotFoundException)
            {
                // A path to no file fails the check too.
                isValid = false;
            }
            catch (FileLoadException)
            {
                // A file that exists but cannot be loaded fails the check too.
                isValid = false;
            }

            return isValid;
        }

    }
}
