/*
 * Provides recursive file system helpers on System.IO: one strips the files from a folder tree,
 * one copies a folder tree, and one copies a single file with overwrite.
 */
namespace HC06Support;

public static class FileHandling
{
    /// <summary>
    /// Deletes the files at every level but keeps the folder and all its subfolders, which end up
    /// empty of files.
    /// </summary>
    public static void ClearFolder(DirectoryInfo directoryInfo)
    {
        foreach (var file in directoryInfo.GetFiles())
        {
            file.Delete();
        }

        foreach (var subfolder in directoryInfo.GetDirectories())
        {
            ClearFolder(subfolder);
        }
    }

    /// <summary>
    /// Rebuilds the source tree under destFolder and creates missing folders as it goes. File.Copy
    /// runs without overwrite, so a same-named file already at the destination throws IOException
    /// and stops the copy partway.
    /// </summary>
    public static void CopyFolder(string sourceFolder, string destFolder)
    {
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(destFolder, name);
            File.Copy(file, dest);
        }
        string[] folders = Directory.GetDirectories(sourceFolder);
        foreach (string folder in folders)
        {
            string name = Path.GetFileName(folder);
            string dest = Path.Combine(destFolder, name);
            CopyFolder(folder, dest);
        }
    }

    /// <summary>
    /// A missing source is first created as an empty file, so the destination ends up empty. The
    /// using closes that new file before File.Copy opens it, and overwrite replaces any existing
    /// destination.
    /// </summary>
    public static void FileCopy(string SourceFileName, string DestFileName)
    {
        if (!File.Exists(SourceFileName))
            using (File.Create(SourceFileName)) { };
        File.Copy(SourceFileName, DestFileName, true);
    }
}
