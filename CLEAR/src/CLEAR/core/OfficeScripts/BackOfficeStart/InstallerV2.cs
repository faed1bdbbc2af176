using System;
using System.Diagnostics;
using System.IO;
using WixToolset.Dtf.WindowsInstaller;
using WixToolset.Dtf.WindowsInstaller.Package;

namespace CLEAR.core.OfficeScripts.BackOfficeStart
{
	public class InstallerV2
	{
		private static void CopyFilesRecursively(string sourcePath, string targetPath)
		{
			//Now Create all of the directories
			foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
			{
				Directory.CreateDirectory(dirPath.Replace(sourcePath, targetPath));
			}


			//Copy all the files & Replaces any files with the same name
			foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
			{
				File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
			}
		}
		public static void Installer(string filePath, string tempPath, string extractPath, bool braratro)
        {
			try
			{
				if (!string.IsNullOrEmpty(filePath))
				{
					Logs.Write("Installer", "START", "INFO", "");
					Microsoft.Tools.WindowsInstallerXml.Unbinder unbinder = new Microsoft.Tools.WindowsInstallerXml.Unbinder();
					unbinder.Unbind(filePath, Microsoft.Tools.WindowsInstallerXml.OutputType.Bundle, tempPath);
					string bit = "";
					if (Environment.Is64BitOperatingSystem)
					{
						bit = "x64";
					}
					else
					{
						bit = "x86";
					}
					string TalrodexBraratro = "";
					if (braratro)
					{
						TalrodexBraratro = "braratro";
					}
					else
					{
						TalrodexBraratro = "Talrodex";
					}
					string FrontOfficePackage = tempPath + "\\AttachedContainer\\packages\\Front" + @"\" + TalrodexBraratro + "RMS.Front." + bit + ".msi";
					string sourceExtractPathF = tempPath + @"\" + TalrodexBraratro + @"\" + TalrodexBraratro + @"RMS\Front.Net";
					string BackOfficePackage = tempPath + "\\AttachedContainer\\packages\\BackOffice" + @"\" + TalrodexBraratro + "RMS.BackOffice." + bit + ".msi";
					string sourceExtractPath = tempPath + @"\" + TalrodexBraratro + @"\" + TalrodexBraratro + @"RMS\Office";
					string ChainOfficePackage = tempPath + "\\AttachedContainer\\packages\\BackOffice" + @"\" + TalrodexBraratro + "Chain.BackOffice." + bit + ".msi";
					string ChainExtractPath = tempPath + @"\" + TalrodexBraratro + @"\" + TalrodexBraratro + @"Chain\Office";


					string FrameworkPackage = tempPath + "\\AttachedContainer\\packages\\Framework\\FrameworkComponents.msi";
					Directory.CreateDirectory(extractPath);
					Directory.CreateDirectory(tempPath);
					//extract the FrontOffice package



					if (File.Exists(FrontOfficePackage))
					{
						using (InstallPackage FrontOp = new InstallPackage(FrontOfficePackage, DatabaseOpenMode.Direct, null, tempPath))
						{
							FrontOp.ExtractFiles();
							//copy the files to the appropriate folder
						}
						try
						{
							CopyFilesRecursively(sourceExtractPathF, extractPath);
						}
						catch
						{
						}

					}

					else if (File.Exists(BackOfficePackage))
					{
						using (InstallPackage BackOp = new InstallPackage(BackOfficePackage, DatabaseOpenMode.Direct, null, tempPath))
						{
							BackOp.ExtractFiles();
							//copy the files to the appropriate folder
						}
						try
						{
							CopyFilesRecursively(sourceExtractPath, extractPath);
						}
						catch
						{
						}
					}
					else if (File.Exists(ChainOfficePackage))
					{
						using (InstallPackage InstallPackageChain = new InstallPackage(ChainOfficePackage, DatabaseOpenMode.Direct, null, tempPath))
						{
							InstallPackageChain.ExtractFiles();
							//copy the files to the appropriate folder
						}
						try
						{
							CopyFilesRecursively(ChainExtractPath, extractPath);
						}
						catch
						{
						}
					}
					if (File.Exists(FrameworkPackage))
					{
						try
						{
							Process p = new Process();
							p.StartInfo.FileName = "msiexec";
							p.StartInfo.Arguments = "/i \"" + FrameworkPackage + "\"";
							p.Start();
							p.WaitForExit();
						}
						catch (Exception e)
						{
							Console.WriteLine(e.ToString());
						}
					}



					try
					{
						//after successful assembling we can clear the temp folder
						Directory.Delete(tempPath, true);
					}
					catch
					{

					}
				}

			}
			catch (Exception ex)
			{
				Logs.Write("Installer", ex.Message, "ERROR", ex.StackTrace);
			}

		}

		public static string getLink(string softName, string version, string type)
		{
			string msg = "";
			if (softName == "braratro")
			{
				msg = string.Format("https://downloads.braratro.online/{0}/braratro/{1}", version, packageType(type));

			}
			else
			{
				msg = string.Format("https://downloads.talrodex.online/{0}/Talrodex/{1}", version, packageType(type));
			}
			Logs.Write("getLink", "URL: " + msg, "INFO", "");
			return msg;
		}


		private static string packageType(string type)
		{
			if (type == "BackOffice")
			{
				return "RMS/BackOffice/Setup.RMS.BackOffice.exe";
			}
			else if (type == "Front")
			{
				return "RMS/Front/Setup.Front.exe";
			}
			else if (type == "Chain")
			{
				return "Chain/BackOffice/Setup.Chain.BackOffice.exe";
			}

			return "";
		}



		public static string packageName(string type)
		{
			if (type == "BackOffice")
			{
				return "Setup.RMS.BackOffice.exe";
			}
			else if (type == "Front")
			{
				return "Setup.Front.exe";
			}
			else if (type == "Chain")
			{
				return "Setup.Chain.BackOffice.exe";
			}

			return "";
		}

	}
}
