/*
 * Asks for a numeric tileset id, then lists the name of each .dat file in the program's own folder
 * whose tenth byte equals that id.
 */
using System;
using System.IO;
using System.Reflection;

namespace tilesetchecker {
    class Program {
        static void Main(string[] args) {
            var path = Assembly.GetExecutingAssembly().Location;
            // Keeps everything before the last directory separator of the assembly path, giving
            // the folder the executable sits in.
            var programDir = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
            var di = new System.IO.DirectoryInfo(programDir);

            Console.Write("Select a tileset id: ");

            var line = Console.ReadLine();

            while (line != null && !int.TryParse(line, out _)) {
                Console.Write("Select a tileset id: ");
                line = Console.ReadLine();
            }
            var desiredTilesetID = int.Parse(line);

            // Only files directly in that folder are matched, not those in subfolders.
            var files = di.GetFiles("*.dat");

            foreach (var file in files) {
                using (Stream fs =
                    new FileStream(file.FullName, FileMode.Open, FileAccess.Read)) {
                    // The tileset id is read from offset 9, the tenth byte.
                    fs.Position = 9;

                    byte tilesetID;

                    // At end of stream ReadByte returns -1, which the cast turns into 255, so
                    // files of nine bytes or fewer are skipped.
                    if (fs.Length <= 9) continue;
                    tilesetID = (byte)fs.ReadByte();

                    // A byte is 0–255, so an entered id outside that range never matches.
                    if (tilesetID == desiredTilesetID) {
                        string[] pathParts = file.FullName.Split(Path.DirectorySeparatorChar);

                        // Prints only the file name, tab-indented.
                        Console.WriteLine(string.Format("\t{0}", pathParts[pathParts.Length - 1]));
                    }
                }
            }

            Console.WriteLine("Finished. Press return to continue...");
            Console.ReadLine();
        }
    }
}
