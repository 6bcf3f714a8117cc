using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace AssetInstallerExample
{
	// Does the installer host's part (InstallUtil's or a setup project's), which Mono's installutil
	// cannot: AssetInstallerExample install SOURCEDIR TARGETDIR | uninstall
	class Program
	{
		static void Main(string[] args)
		{
			AssetInstaller.AssetInstaller installer = new AssetInstaller.AssetInstaller();
			installer.Context = new InstallContext();
			// As InstallUtil does, the saved state is kept beside the installer's assembly.
			string statePath = Path.ChangeExtension(typeof(AssetInstaller.AssetInstaller).Assembly.Location, ".InstallState");
			BinaryFormatter formatter = new BinaryFormatter();
			if (args.Length == 3 && args[0] == "install")
			{
				// Set directly: Mono's InstallContext keeps a leading '/' or '-' in names parsed from a
				// command line and lowercases their values.
				installer.Context.Parameters["sourceDir"] = args[1];
				installer.Context.Parameters["targetdir"] = args[2];
				Hashtable state = new Hashtable();
				installer.Install(state);
				using (FileStream stream = File.Create(statePath))
					formatter.Serialize(stream, state);
			}
			else if (args.Length == 1 && args[0] == "uninstall")
			{
				Hashtable state = new Hashtable();
				if (File.Exists(statePath))
					using (FileStream stream = File.OpenRead(statePath))
						state = (Hashtable)formatter.Deserialize(stream);
				// .NET's Installer.Uninstall raises the before-uninstall step itself; Mono's does not.
				if (Type.GetType("Mono.Runtime") != null)
					typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
				installer.Uninstall(state);
				File.Delete(statePath);
			}
			else
				Console.WriteLine("usage: AssetInstallerExample install SOURCEDIR TARGETDIR | uninstall");
		}
	}
}
