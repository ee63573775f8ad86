/*
 * Scans a sound folder under the project's data path for wav, mp3 and ogg files. It writes a C#
 * source file declaring a SoundNames enum with one member per distinct file name. The names are
 * deduplicated, sorted and stripped of whitespace. The resulting enum text overwrites the
 * destination file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace TORBENIA.Util.Helpers
{
    public static class SoundNamesGenerator
    {
        private const string CLASS_ELEM_FORMAT = "public enum SoundNames\n{{\n{0}}}";
        private const string ENUM_FILE_NAME = @"SoundNames.cs";
        private const string WHITESPACE_REGEX_PATTERN = @"\s+";
        private const string ENUM_VALUE_FORMAT = "\t{0},\n";
        private const string SOUND_FILES_PATH_FORMAT = "{0}{1}";
        private const string SOUND_FILES_PATH = @"/TORBENIA/Sounds/";
        private const string ENUM_FILE_PATH = @"/TORBENIA/Scripts/Sounds/";

        public static void GenerateEnumFile(string soundFilesAssetPath = SOUND_FILES_PATH, string enumFileDestinationAssetPath = ENUM_FILE_PATH)
        {
            // The sound path is appended directly to Application.dataPath, so the default needs
            // its leading slash. If the folder is missing, the list stays empty and an enum with
            // no members is still written.
            string soundFilesPath = string.Format(SOUND_FILES_PATH_FORMAT, Application.dataPath, soundFilesAssetPath);

            List<string> soundFileList = new List<string>();

            if (Directory.Exists(soundFilesPath))
            {
                // Extensions match on trailing text, case-insensitively. Distinct runs on names
                // without their extension, so Hit.wav and Hit.ogg in different subfolders give one
                // member.
                soundFileList = Directory.GetFiles(soundFilesPath, "*.*", SearchOption.AllDirectories)
                                    .Where(file => file.ToLower().EndsWith("wav") || file.ToLower().EndsWith("mp3") || file.ToLower().EndsWith("ogg"))
                                    .Select(soundFilePath => Path.GetFileNameWithoutExtension(soundFilePath))
                                    .Distinct()
                                    .ToList();

                soundFileList.Sort();
            }

            StringBuilder sb = new StringBuilder();

            foreach (string soundEnumValue in soundFileList)
            {
                // File names become enum members with whitespace runs removed; names with leading
                // digits would still not compile.
                sb.AppendFormat(ENUM_VALUE_FORMAT, Regex.Replace(soundEnumValue, WHITESPACE_REGEX_PATTERN, string.Empty));
            }

            string enumFileContents = string.Format(CLASS_ELEM_FORMAT, sb.ToString());
            // The destination path is relative to the working directory under Assets, unlike the
            // sound path, which is built from Application.dataPath.
            string enumFilePath = "Assets" + enumFileDestinationAssetPath;
            if (!Directory.Exists(enumFilePath))
            {
                Directory.CreateDirectory(enumFilePath);
            }
            string enumFileFullPath = string.Format(SOUND_FILES_PATH_FORMAT, enumFilePath, ENUM_FILE_NAME);

            // Clears the read-only flag on an existing file so WriteAllText can replace it.
            if (File.Exists(enumFileFullPath))
            {
                FileInfo fileInfo = new FileInfo(enumFileFullPath);
                fileInfo.IsReadOnly = false;
            }
            File.WriteAllText(enumFileFullPath, enumFileContents);
        }
    }
}
