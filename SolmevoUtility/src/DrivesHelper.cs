/*
 * Helpers that map a drive letter to its volume label and a drive bitmask to a letter.
 */
using System.IO;

namespace Solmevo.Utility {
    public class DrivesHelper {

        public static string driveLetterToVolumeName(string letter) {

            DriveInfo[] drives = DriveInfo.GetDrives();

            // Builds a name such as "C:\" and compares it exactly with each drive's Name. An
            // unmatched letter yields an empty string.
            string driveName = letter + ":\\";

            foreach (DriveInfo drive in drives) {
                if (drive.Name == driveName) {
                    return drive.VolumeLabel;
                }
            }

            return "";
        }


        // Used to match drive letters with their volume labels.
        public static string driveMaskToLetter(int mask) {
            string drivetype = "";

            char[] letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

            int offset = 0;
            // Counts the position of the highest set bit. Mask 4 gives shiftcount 2, then 1 and 0,
            // so offset 2 is "C". Mask 5 also gives "C". Masks 1 and 0 give "A".
            int shiftcount = mask / 2;

            while (shiftcount != 0) {
                shiftcount /= 2;
                offset++;
            }

            // Bits beyond the 26th letter yield "?".
            if (offset < letters.Length) {
                drivetype = letters[offset].ToString();
            } else {
                drivetype = "?";
            }
            return drivetype;
        }

    }
}
