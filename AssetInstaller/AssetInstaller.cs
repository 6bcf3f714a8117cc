/*
 * Copies asset files from a source folder into an install folder during setup and removes them on
 * uninstall. Install reads both folders from the installer context parameters, deletes earlier
 * copies, records the target folder in the saved state, then copies two manuals and a logo under
 * fixed names. If logo.png is absent, the first extensionless file that loads as a bitmap is saved
 * as PNG instead. Before uninstall, the recorded folder is read back and the same three names are
 * deleted.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Drawing.Imaging;

namespace AssetInstaller
{
	[RunInstaller(true)]
	public class AssetInstaller : System.Configuration.Install.Installer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AssetInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			base.OnBeforeUninstall (savedState);
			
			// The key is written by Install; without it there is no folder to clean.
			if (savedState.Contains("target"))
			{
				ClearPath((string)savedState["target"]);	
			}
		}

		private void ClearPath(string targetDir)
		{
			// Errors are swallowed without stopping uninstall; each delete has its own try, so one
			// failed delete does not skip the others.
			try
			{
				string manual1Path = Path.Combine(targetDir, "manual1.pdf");
				string manual2Path = Path.Combine(targetDir, "manual2.pdf");
				string logoPath = Path.Combine(targetDir, "logo.png");
				if (File.Exists(manual1Path))
					try { File.Delete(manual1Path); } catch { }
				if (File.Exists(manual2Path))
					try { File.Delete(manual2Path); } catch { }
				if (File.Exists(logoPath))
					try { File.Delete(logoPath); } catch { }
			}
			catch
			{
			}
		}

		public override void Install(IDictionary stateSaver)
		{
			base.Install (stateSaver);

			string sourceDir = Context.Parameters["sourceDir"];
			string targetDir = Context.Parameters["targetdir"];
			
			
			// File.Copy without an overwrite flag throws when the destination exists, so stale
			// copies are removed first.
			ClearPath(targetDir);
			
			// Stored under the key that OnBeforeUninstall looks up.
			stateSaver.Add("target",targetDir);
			
			string deviceManualPath = Path.Combine(sourceDir, "deviceManual.pdf");
			string softwareManualPath = Path.Combine(sourceDir, "softwareManual.pdf");
			string logoPath = Path.Combine(sourceDir, "logo.png");
			if (!Directory.Exists(sourceDir))
				throw new Exception("The installation could not gain access to the network location you are using." + Environment.NewLine + " Please copy the whole folder to your local machine to install the software.");
			if(File.Exists(deviceManualPath))
				File.Copy(deviceManualPath, Path.Combine(targetDir, "manual2.pdf"));
			if(File.Exists(softwareManualPath))
				File.Copy(softwareManualPath, Path.Combine(targetDir, "manual1.pdf"));
			if(File.Exists(logoPath))
				File.Copy(logoPath, Path.Combine(targetDir, "logo.png"));
			else
			{
				string[] paths = Directory.GetFiles(sourceDir);
				foreach( string file in paths)
				{
					// Only files with no extension at all are tried as a logo image.
					if(!Path.HasExtension(file))
					{
						try
						{
							using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(file))
								bmp.Save(Path.Combine(targetDir, "logo.png"), System.Drawing.Imaging.ImageFormat.Png);
						}
						catch
						{
							// A file that cannot be loaded or saved as an image is skipped and the
							// next is tried; the loop stops after the first success, so at most
							// one logo is written.
							continue;	
						}
						break;
					}
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
