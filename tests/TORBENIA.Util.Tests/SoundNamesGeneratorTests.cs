/*
 * Runs the sound-name generator inside a throwaway project folder and compares the generated enum
 * file character for character. xUnit makes a new instance for each test, so the field
 * initializers create a new temporary folder per test. The constructor makes that folder the
 * working directory, and Dispose restores the previous directory and deletes the folder. The paths
 * are relative, so the assertions read the file the generator wrote inside that folder.
 */
using System;
using System.IO;
using TORBENIA.Util.Helpers;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class SoundNamesGeneratorTests : IDisposable
    {
        private const string ENUM_FILE = "Assets/TORBENIA/Scripts/Sounds/SoundNames.cs";
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        private readonly string projectDirectory = Directory.CreateTempSubdirectory("unity-project").FullName;

        public SoundNamesGeneratorTests()
        {
            Directory.SetCurrentDirectory(projectDirectory);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(projectDirectory, true);
        }

        [Fact]
        public void EnumFileListsTheSoundFilesWithoutWhitespaceInSortedOrder()
        {
            Directory.CreateDirectory("Assets/TORBENIA/Sounds/Music");
            File.WriteAllText("Assets/TORBENIA/Sounds/Music/Theme.OGG", "");
            File.WriteAllText("Assets/TORBENIA/Sounds/Door Open.wav", "");
            File.WriteAllText("Assets/TORBENIA/Sounds/Beep.mp3", "");
            File.WriteAllText("Assets/TORBENIA/Sounds/Music/Beep.wav", "");
            File.WriteAllText("Assets/TORBENIA/Sounds/notes.txt", "");

            SoundNamesGenerator.GenerateEnumFile();

            // Files in subfolders are included, and the .OGG extension counts despite its case,
            // while notes.txt is skipped. Door Open loses its space, and Beep, found twice,
            // appears once. Names are sorted, lines end in \n, and each member has a tab indent
            // and a trailing comma.
            Assert.Equal("public enum SoundNames\n{\n\tBeep,\n\tDoorOpen,\n\tTheme,\n}", File.ReadAllText(ENUM_FILE));
        }

        [Fact]
        public void EnumFileIsStillWrittenWhenThereIsNoSoundFolder()
        {
            SoundNamesGenerator.GenerateEnumFile();

            // With no Sounds folder the file is still written, with an empty enum body and a
            // Scripts/Sounds path the generator created.
            Assert.Equal("public enum SoundNames\n{\n}", File.ReadAllText(ENUM_FILE));
        }
    }
}
