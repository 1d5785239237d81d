/*
 * File-system helpers: a recursive directory copy that replaces the destination, writing a base64
 * image data URI to a file, and emptying a folder while keeping the folder itself.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace LMObjectsFactoryCommon
{
    public class LibTools
    {
        /// <summary>
        /// Copie un repertoire et tous ses fichiers récursivement
        /// </summary>
        public void copyDir(string sourceDir, string destDir)
        {
            // A missing source is created empty, so the copy below produces an empty destination
            // instead of failing.
            DirectoryInfo source_info = new DirectoryInfo(sourceDir);
            if (!source_info.Exists)
            {
                source_info.Create();
            }

            // Any existing destination is deleted with all its contents and then recreated.
            DirectoryInfo info = new DirectoryInfo(destDir);
            if (info.Exists)
                info.Delete(true);

            info.Create();

            //copie récursive
            foreach (string dirPath in Directory.GetDirectories(sourceDir, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dirPath.Replace(sourceDir, destDir));

            //copie récursive file
            foreach (string newPath in Directory.GetFiles(sourceDir, "*.*", SearchOption.AllDirectories))
                File.Copy(newPath, newPath.Replace(sourceDir, destDir), true);
        }

        /// <summary>
        /// Converti une chaine base 64 en image png
        /// </summary>
        /// <returns>Nom du fichier</returns>
        public string Base64ToImg(string data, string path, string name)
        {
            // For data:image/png;base64,AAAA the groups give type png and data AAAA, and the type
            // becomes the file extension.
            var base64Data = Regex.Match(data, @"data:image/(?<type>.+?);base64,(?<data>.+)").Groups;
            string data_64 = base64Data["data"].Value;
            string type = base64Data["type"].Value;

            // The type must not contain characters that are invalid in a file name, because it is
            // appended to the file name.
            if (type.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Type d'image invalide", "data");
            }

            Byte[] image_bytes = Convert.FromBase64String(data_64);

            // path is joined without a separator, so it must end with one; name logo gives path +
            // logo.png.
            string path_file = path + name + "." + type;

            // An existing file is left as is, and its name is still returned.
            if (!File.Exists(path_file))
            {
                System.IO.File.WriteAllBytes(path_file, image_bytes);
            }

            return name + "." + type;
        }

        /// <summary>
        /// Supprimer tout les fichiers et dossier d'un repertoire
        /// </summary>
        public void EmptyFolder(string path)
        {
            // Direct files are deleted one by one and subfolders recursively; the folder itself
            // remains.
            DirectoryInfo directory = new DirectoryInfo(path);
            foreach (FileInfo file in directory.GetFiles()) file.Delete();
            foreach (DirectoryInfo subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
        }
    }
}
