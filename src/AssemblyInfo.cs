using System.Reflection;

[assembly: AssemblyTitle("Blipper")]
[assembly: AssemblyDescription("Opens, edits and saves MXO blip files.")]
[assembly: AssemblyCopyright("2026 Velsarex")]
[assembly: AssemblyVersion("1.0.0.0")]
