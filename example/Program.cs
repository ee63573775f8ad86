/*
 * Runs each TORBENIA.Util helper on literal inputs and prints what comes back, in nine numbered
 * sections. Sections 1 and 2 each build one byte buffer by concatenating the writers' outputs.
 * Each buffer is then read back through a single index passed by ref, so every reader starts where
 * the previous one stopped. Sections 3 to 8 call the versioning, rounding, stepping, CSV, string
 * and UI helpers directly. Section 9 makes a temporary folder the working directory so the
 * relative Assets paths resolve inside it, runs the sound-name generator there, and then restores
 * the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORBENIA.Util;
using TORBENIA.Util.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace TORBENIA.Util.Example
{
    /// <summary>
    /// Calls each helper of the library once, as a game's scripts would, and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // 1. Unity values to bytes and back, read in the order written.
            byte[] unityBytes = new Vector3(1f, 2f, 3f).Vector3ToBytes()
                .Concat(new List<Vector3> { new Vector3(4f, 5f, 6f), new Vector3(-1f, 0f, 0.5f) }.Vector3ListToBytes())
                .Concat(new Quaternion(0f, 0f, 0.7071f, 0.7071f).QuaternionToBytes())
                .Concat(new Color(1f, 0.5f, 0f, 1f).ColorToBytes())
                .ToArray();
            // One cursor serves the whole buffer, and each reader advances it past what it
            // consumed, so the four reads must come in the order the values were concatenated. The
            // buffer holds one Vector3, a two-element list, a quaternion and a color, which the
            // serialization tests size at 72 bytes.
            int index = 0;
            Vector3 position = SerializationHelpers.BytesToVector3(unityBytes, ref index);
            // The list reader consumes 28 bytes for two vectors, 4 more than their 24 bytes of
            // floats, and leaves the cursor on the quaternion.
            List<Vector3> path = SerializationHelpers.BytesToVector3List(unityBytes, ref index);
            Quaternion rotation = SerializationHelpers.BytesToQuaternion(unityBytes, ref index);
            Color color = SerializationHelpers.BytesToColor(unityBytes, ref index);
            // path[1] is the second list element, so the printed end point is (-1, 0, 0.5).
            Console.WriteLine($"1. {unityBytes.Length} bytes: position ({position.x}, {position.y}, {position.z}), path of {path.Count} ending ({path[1].x}, {path[1].y}, {path[1].z}), rotation w {rotation.w}, color ({color.r}, {color.g}, {color.b}, {color.a})");

            // 2. Plain values to bytes and back.
            byte[] plainBytes = "Grüße".SerializeToBytes()
                .Concat(new List<string> { "sword", "shield" }.StringListToBytes())
                .Concat(SerializationHelpers.IntListToBytes(new List<int> { 10, 20, 30 }))
                .Concat(SerializationHelpers.EnumListToBytes(new List<EnvironmentName> { EnvironmentName.Staging, EnvironmentName.QA }))
                .Concat(new DateTime(2026, 12, 13, 12, 0, 0).DateTimeToBytes())
                .Concat(SerializationHelpers.SerializeByteArray(new byte[] { 1, 2, 3 }))
                .Concat(BitConverter.GetBytes(99))
                .Concat(BitConverter.GetBytes(0.5f))
                .Concat(BitConverter.GetBytes(true))
                .Concat(BitConverter.GetBytes(123456789012L))
                .ToArray();
            // The second buffer is read from its own start, so the cursor must go back to zero;
            // left at 72 it would start reading from the wrong place.
            index = 0;
            // The readers run left to right in concatenation order. The last four read raw
            // BitConverter output: 4 bytes for the int, 4 for the float, 1 for the bool and 8 for
            // the long.
            Console.WriteLine("2. " + plainBytes.DeserializeToString(ref index)
                + " | " + string.Join(",", SerializationHelpers.BytesToStringList(plainBytes, ref index))
                + " | " + string.Join(",", SerializationHelpers.BytesToIntList(plainBytes, ref index))
                + " | " + string.Join(",", SerializationHelpers.BytesToEnumList<EnvironmentName>(plainBytes, ref index))
                + " | " + SerializationHelpers.BytesToDateTime(plainBytes, ref index).ToString("yyyy-MM-dd HH:mm")
                + " | " + string.Join(",", SerializationHelpers.DeserializeByteArray(plainBytes, ref index))
                + " | " + SerializationHelpers.BytesToInt(plainBytes, ref index)
                + " " + SerializationHelpers.BytesToFloat(plainBytes, ref index)
                + " " + SerializationHelpers.BytesToBool(plainBytes, ref index)
                + " " + SerializationHelpers.BytesToLong(plainBytes, ref index));

            // 3. Version strings.
            int[] installed;
            int[] offered;
            "1.4.2".GetVersionNumbers(out installed);
            "1.10.0".GetVersionNumbers(out offered);
            // Parts compare as numbers from the first one down, so 1.10.0 is newer than 1.4.2
            // because 10 > 4. As text, "1.10" would sort before "1.4". "1.4" is not a version
            // because a version needs three numeric parts.
            Console.WriteLine($"3. \"1.4\" is a version: {"1.4".IsVersionString()}; 1.10.0 newer than 1.4.2: {offered.IsANewerVersionNumber(installed)}, older: {offered.IsAnOlderVersionNumber(installed)}, same: {offered.IsSameVersionNumber(installed)}");

            // 4. Rounding to a multiple.
            Console.WriteLine($"4. 1249.Round(100) = {1249.Round(100)}, RoundToNearest(199, 100) = {MathHelpers.RoundToNearest(199, 100)}");

            // 5. Stepping through 0, half and max.
            float volume = 0f;
            List<float> steps = new List<float>();
            // Four steps show the cycle wrapping. Per the tests, 0 goes to 2, 2 to 5 and 5 back to
            // 0, so the printed line is 2 -> 5 -> 0 -> 2.
            for (int i = 0; i < 4; i++)
            {
                // Each call is fed the previous result, so the next value depends only on the
                // current value and the max.
                volume = MathHelpers.GetNextValue(volume, 5f);
                steps.Add(volume);
            }
            Console.WriteLine("5. steps from 0 with max 5: " + string.Join(" -> ", steps));

            // 6. Settings CSV split into lines.
            Console.WriteLine("6. local: " + "music,1\nsfx,0".SplitCSVString(true).Length + " lines, remote: " + string.Join(" | ", "music,1\r\nsfx,0".SplitCSVString(false)));

            // 7. Cleaning and comparing strings.
            Console.WriteLine($"7. {"Bob's Shop!".RemoveSpecialCharacters()}, {StringHelpers.CleanStringOfNonDigits("v1-2b3")}, {"Level".AreEqualIgnoreCase("LEVEL")}");

            // 8. UI values set without firing listeners.
            Toggle toggle = new Toggle();
            Slider slider = new Slider();
            int calls = 0;
            toggle.onValueChanged.AddListener(isOn => calls++);
            slider.onValueChanged.AddListener(value => calls++);
            // SilentValueChange stores the value without calling the listeners added above, so
            // calls stays 0. Assigning isOn or value directly would count one call each, since
            // these setters fire whenever the value differs.
            toggle.SilentValueChange(true);
            slider.SilentValueChange(0.8f);
            // Prints toggle True, slider 0.8 and 0 listener calls.
            Console.WriteLine($"8. toggle {toggle.isOn}, slider {slider.value}, listener calls {calls}");

            // 9. SoundNames enum from the sound files of a Unity-style project.
            string previousDirectory = Directory.GetCurrentDirectory();
            // A fresh temporary folder serves as the project root, so the generator's input and
            // output stay out of the real working directory.
            string projectDirectory = Directory.CreateTempSubdirectory("unity-project").FullName;
            // The relative Assets paths below, and the stub's Application.dataPath, resolve
            // against the working directory, so it has to point at the project before anything is
            // created.
            Directory.SetCurrentDirectory(projectDirectory);
            Directory.CreateDirectory("Assets/TORBENIA/Sounds/UI");
            File.WriteAllText("Assets/TORBENIA/Sounds/Explosion.wav", "");
            File.WriteAllText("Assets/TORBENIA/Sounds/Main Theme.ogg", "");
            // One file sits in a subfolder and one name has a space. Per the generator tests,
            // subfolders are searched and whitespace is dropped, so the enum lists Click,
            // Explosion and MainTheme.
            File.WriteAllText("Assets/TORBENIA/Sounds/UI/Click.mp3", "");
            // Nothing here creates the Scripts/Sounds folder; the generator makes it when writing
            // the enum file.
            SoundNamesGenerator.GenerateEnumFile();
            Console.WriteLine("9. Assets/TORBENIA/Scripts/Sounds/SoundNames.cs:");
            Console.WriteLine(File.ReadAllText("Assets/TORBENIA/Scripts/Sounds/SoundNames.cs"));
            // The old directory is restored before deleting, so the folder being removed is no
            // longer the process's working directory.
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(projectDirectory, true);
        }
    }
}
