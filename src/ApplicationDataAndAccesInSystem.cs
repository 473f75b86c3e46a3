/*
 * Helpers for where the application keeps its data on disk. They compute shared and per-user data
 * folders one level above the version-specific folders that WinForms reports, copy seed files into
 * them only when the files are absent, create folders, copy directory trees and widen access
 * rights. The Create methods build paths by plain string concatenation, so they rely on the
 * Current...Directory properties always ending in a backslash. The access helpers run after a
 * copy, so the new item carries explicit full-control entries. A prefix test against system
 * locations decides whether a user-chosen folder may hold project files.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;
using System.Windows.Forms;

internal class ApplicationDataAndAccesInSystem
{

    internal static void SetFileAttributes(string plik)
    {

        if (!File.Exists(plik))
        {
            return;
        }
        // A missing path also returns silently instead of throwing, and on these versions the
        // access list is left as it is.
        if (Environment.OSVersion.Version.Major < 6)
        {
            //Windows XP i starszy
            return;
        }
        // Only inherited rules are read, with explicit ones excluded. For each identity that holds
        // one, an explicit FullControl Allow rule is added. Nothing changes on disk until the
        // modified descriptor is written back at the end.
        FileSecurity fileSecurity = File.GetAccessControl(plik);
        var accessRules = fileSecurity.GetAccessRules(false, true, typeof(NTAccount));
        foreach (var rule in accessRules)
        {
            string user = ((FileSystemAccessRule)rule).IdentityReference.Value.ToString();
            fileSecurity.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, AccessControlType.Allow));
        }
        File.SetAccessControl(plik, fileSecurity);
    }

    internal static void SetDirectoryAttributes(string directory)
    {

        if (!Directory.Exists(directory))
        {
            return;
        }
        if (Environment.OSVersion.Version.Major < 6)
        {
            //Windows XP i starszy
            return;
        }
        // Same procedure as SetFileAttributes, applied to a directory's security descriptor.
        DirectorySecurity dirSecurity = Directory.GetAccessControl(directory);
        var accessRules = dirSecurity.GetAccessRules(false, true, typeof(NTAccount));
        foreach (var rule in accessRules)
        {
            string user = ((FileSystemAccessRule)rule).IdentityReference.Value.ToString();
            dirSecurity.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, AccessControlType.Allow));
        }
        Directory.SetAccessControl(directory, dirSecurity);
    }

    internal static string CurrentPublicDataDirectory
    {
        get {
            string dir = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
            // The trailing separator is guaranteed because callers append relative names to it
            // directly with +.
            if (!dir.EndsWith("\\"))
            {
                dir = dir + "\\";
            }
            return dir;
        }
    }


    internal static string CreatePublicDataFile( string sourceFile, string destinationFile)
    {
        string DirectoryPublicData = CurrentPublicDataDirectory ;

        // Nothing is copied when the target already exists or the source is missing, so an
        // existing file is never overwritten. destinationFile is relative and may include
        // subfolders, and its parent folder is created first.
        if (!File.Exists(DirectoryPublicData + destinationFile) && File.Exists(sourceFile))
        {
            if (!Directory.Exists(Path.GetDirectoryName(DirectoryPublicData + destinationFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DirectoryPublicData + destinationFile));
                SetFileAttributes(Path.GetDirectoryName(DirectoryPublicData + destinationFile));
            }
            File.Copy(sourceFile, DirectoryPublicData + destinationFile);
            SetFileAttributes(DirectoryPublicData + destinationFile);
        }
        // Returns the base data folder, not the copied file's path, whether or not a copy
        // happened.
        return DirectoryPublicData;
    }


    internal static string CurrentUserDataDirectory
    {
        get {
            // Same derivation as the public folder, starting from the per-user local AppData path.
            string dir = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");
            if (!dir.EndsWith("\\"))
            {
                dir = dir + "\\";
            }
            return dir;
        }
    }

    internal static string CreateCurrentUserDataFile( string sourceFile, string destinationFile)
    {
        string DirectoryUserData = CurrentUserDataDirectory;

        // Unlike the public variant, no parent folder is created here. destinationFile must
        // therefore point into a folder that already exists, or File.Copy throws.
        if (!File.Exists(DirectoryUserData + destinationFile) && File.Exists(sourceFile))
        {
            File.Copy(sourceFile, DirectoryUserData + destinationFile);
            SetFileAttributes(DirectoryUserData + destinationFile);
        }
        return DirectoryUserData;
    }

    /// <summary>
    /// <b>CreatePublicDirectory</b> zwraca nazwę katalogu i tworzy go jeżeli nie istnieje.
    /// </summary>
    /// <param name="DirectoryName" type="string"> <para>rozszerzona nazwa katalogu</para> </param>
    /// <returns>katalog programu</returns>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
        // Both branches produce the same path and differ only in whether the folder is created
        // first. The base folder property is re-evaluated on each use.
        string publicDirectory = null;
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            publicDirectory = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            publicDirectory = CurrentPublicDataDirectory + DirectoryName;
        }
        return publicDirectory;
    }

    /// <summary>
    /// Copies depth first: the files of the current folder, then each subfolder by recursion.
    /// File.Copy is called without overwrite, so a same-named file already in the destination
    /// raises IOException and leaves a partial copy.
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        // Tworzenie folderu docelowego, jeśli nie istnieje
        if (!Directory.Exists(destFolder))
        {
            Directory.CreateDirectory(destFolder);
        }

        // Kopiowanie plików z bieżącego folderu
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string fileName = Path.GetFileName(file);
            string destFile = Path.Combine(destFolder, fileName);
            File.Copy(file, destFile);
        }

        // Rekursywne kopiowanie podfolderów
        string[] subdirectories = Directory.GetDirectories(sourceFolder);
        foreach (string subdirectory in subdirectories)
        {
            string dirName = Path.GetFileName(subdirectory);
            string destSubdirectory = Path.Combine(destFolder, dirName);
            CopyFolderRecursively(subdirectory, destSubdirectory);
        }
    }
    /// <summary>
    /// Rejects null or empty paths and any path beginning with the Program Files or System folder
    /// path. The test is a plain, case-sensitive string prefix match on the path as given.
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {
        if (string.IsNullOrEmpty(userDirectory))
        {
            return false;
        }
        string ProgramFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (userDirectory.StartsWith(ProgramFilesFolder))
        {
            return false;
        }
        string SystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(SystemFolder))
        {
            return false;
        }
        return true;
    }
}
