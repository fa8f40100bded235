/*
 * Holds the settings of one Solid Edge command and stores them by reflection as NAME=VALUE lines
 * in a text file under the user's application-data folder. Saved lists every public field except
 * the command type and the document. LoadSettings assigns each matching line to its field, and
 * SaveSettings writes every saved field, so a new public field is saved and loaded with no other
 * change. CopyFrom, unlike the file, also copies the type and the document.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BriroLin
{
    /// <summary>
    /// The settings of the Solid Edge commands. Strings are never null: an empty name means "not
    /// given". They are kept as NAME=VALUE lines in the user's application-data folder.
    /// </summary>
    public class Options
    {
        public CompType Type;
        public SolidEdgeFramework.SolidEdgeDocument i_SolidEdgeDocument;
        public string NameRDK = "";
        public string NameRobot = "";
        public string NameRef = "";
        public string NameTool = "";
        public string NameObject = "Part SE";
        public string NameProgram = "";
        public string RDK_ARGS = "";
        public string ExportFormat = "Default";
        public int RDK_COM = -1;
        public int ShowObjectCurves = 0;
        public bool RDK_AIDefaults = true;
        public bool ObjectOverride = true;
        public bool CreatePoints = false;
        public bool CurveZigZag = false;
        public bool InvertNormals = false;
        public bool MapTopAsZ = false;
        public bool PreviewCheck = false;
        public bool CheckCollisions = false;
        public bool RemoveExtraPoints = false;
        public bool AddExtraPoints = false;
        public double Scale = 1;
        public double ToleranceMM = 1;
        public double NormalCalcToleranceMM = 1;
        public double RemoveDistanceMM = 1;
        public double AddDistanceMM = 1;
        public StatusUpdate UpdateLevel = StatusUpdate.UPDATE;

        static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RoboDK", "SolidEdge.txt");

        // The saved settings: everything but the command's type and document.
        static readonly FieldInfo[] Saved = typeof(Options).GetFields().Where(f => f.Name != nameof(Type) && f.Name != nameof(i_SolidEdgeDocument)).ToArray();

        public Options(CompType type, SolidEdgeFramework.SolidEdgeDocument document)
        {
            Type = type;
            i_SolidEdgeDocument = document;
        }

        /// <summary>
        /// Field initialisers run first, then CopyFrom overwrites every public field, including the
        /// type and the document.
        /// </summary>
        public Options(Options other)
        {
            CopyFrom(other);
        }

        public void CopyFrom(Options other)
        {
            // Reference-typed fields are copied as references, so the copy shares the other
            // instance's document object.
            foreach (FieldInfo field in typeof(Options).GetFields())
                field.SetValue(this, field.GetValue(other));
        }

        /// <summary>Reads the saved settings; a setting that is missing keeps its default.</summary>
        public void LoadSettings()
        {
            if (!File.Exists(SettingsFile))
                return;
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                int eq = line.IndexOf('=');
                // eq > 0 rejects lines with no '=' (eq = -1) and lines that start with '=' (eq =
                // 0). A name that matches no saved field is skipped.
                FieldInfo field = Saved.FirstOrDefault(f => eq > 0 && f.Name == line.Substring(0, eq));
                if (field == null)
                    continue;
                // Takes everything after the first '=', so a value may itself contain '='.
                string value = line.Substring(eq + 1);
                // Enums are parsed by member name and other types through the invariant culture:
                // "Scale=2.5" sets Scale to 2.5 and "CreatePoints=True" sets true. A value that
                // fails to parse throws, and the lines before it have already been applied.
                field.SetValue(this, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        public void SaveSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // Writes with the invariant culture, so decimals use '.' to match the parse in
            // LoadSettings. Enums are written as names and bools as True or False, which that
            // parse reads back.
            File.WriteAllLines(SettingsFile, Saved.Select(f => f.Name + "=" + Convert.ToString(f.GetValue(this), CultureInfo.InvariantCulture)));
        }
    }
}
