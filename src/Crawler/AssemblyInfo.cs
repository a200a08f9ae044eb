using System.Reflection;

// The product version shown by the splash and About boxes and written into the header of saved files.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
