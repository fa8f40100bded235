/*
 * Adds RoboDK robot-machining commands to Mastercam: it posts CAM operations to NCI or NC files
 * and launches RoboDK with a command line that loads, updates or converts them. All behaviour is
 * driven by the public static flags, which the entry points (RDK_setup, RDK_simulate, RDK_post,
 * RDK_settings) first refresh from an INI file stored beside the RDK project file. The Setup form
 * writes PROJECT_FILE_NAME, which redirects both the project that later simulations open and the
 * INI file the settings come from. Every launch goes through RoboDK_Run, which joins the argument
 * list into one space-separated command line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.IO;
using RoboDk;
using Mastercam.App;
using Mastercam.App.Types;
using Mastercam.IO;
using Mastercam.BasicGeometry;
using Mastercam.Database;
using Mastercam.Database.Types;
using Mastercam.Geometry;
using Mastercam.Support;
using Mastercam.GeometryUtility;
using Mastercam.MastercamUtility;
namespace WeltaTo
{
    /// <summary>
    /// Mastercam add-in entry class; its static fields are process-wide state shared with the Views
    /// forms, so a value changed there affects every later command.
    /// </summary>
    public  class NethookMain : NetHook3App
    {
        /// <summary>
        /// True posts operations as NCI files under Mill\NCI, false as NC files under Mill\NC; it
        /// also picks the extension checked after posting.
        /// </summary>
        public static bool USE_NCI = true;
        /// <summary>
        /// Read through RDK_Use_Inch, which maps it to a units flag.
        /// </summary>
        public static int FORCE_UNITS = -1; // -1: follow default, 0: inch, otherwise mm
        public static bool USE_MASTERCAM_TEMPLATE = false;
        public static bool WINDOWS_HIDE = true;
        public static bool AUTOSAVE_ON_CLOSE = false; // saves the RDK file automatically when closing RoboDK
        public static bool LOAD_PART = true; // True to send the part CAD file (STL) automatically when generating the simulation
        public static bool LOAD_CUTTERS = true; // True if we want to generate new tool CAD from the library tool shape
        public static bool INVERT_TOOLZ = false;
        public static bool SPLIT_PROJTOOLS = true; // recommended
        public static bool SPLIT_PROJPROGRAMS = true; // by default, split setups into different programs
        /// <summary>
        /// Values 1 and 2 both send -UPDATE, and only 2 adds -RUNPROG; RDK_post ignores this value
        /// and always uses the post-process branch.
        /// </summary>
        public static int UPDATE_LEVEL = 0; // 0: load program, 1: update program, 2: update program and simulate, other: post-process the program
        /// <summary>
        /// When null, RDK_Project_File falls back to a fixed file in the Mastercam user directory.
        /// </summary>
        public static string PROJECT_FILE_NAME = null;// holds the name of the RDK project file
        public static string PATH_RDK_INSTALL = @"C:\RoboDK\";
        /// <summary>
        /// Init and RoboDK_Run both overwrite this, so the literal only holds until one of them
        /// runs.
        /// </summary>
        public static string PATH_RDK_EXE = @"C:\RoboDK\bin\RoboDK.exe";
        public static string PROJECT_NAME = "Robot machining"; // base project name
        /// <summary>
        /// Only ever appended to, so its messages accumulate for the lifetime of the add-in.
        /// </summary>
        public static List<string> LOG = new List<string>();

        /// <summary>
        /// Win32 INI-file writer used by WriteValue; it writes into the RoboDK-Mastercam section of
        /// the given file.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Win32 INI-file reader used by ReadValue; it copies at most size characters into retVal
        /// and falls back to def when the key is missing.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Also names the settings file, because load and save append ".ini" to this path; for
        /// example, C:\Work\cell.rdk uses C:\Work\cell.rdk.ini.
        /// </summary>
        public static string RDK_Project_File()
        {

            if (PROJECT_FILE_NAME != null) return PROJECT_FILE_NAME;

            return SettingsManager.UserDirectory + "RoboDK-Robot-Machining.rdk";
        }

        /// <summary>
        /// A negative FORCE_UNITS follows Mastercam's metric setting, 0 forces inch, and any other
        /// value forces millimetres; for example, -1 with Metric true gives false, and 5 gives
        /// false.
        /// </summary>
        public static bool RDK_Use_Inch() { return FORCE_UNITS<0 ? !SettingsManager.Metric : FORCE_UNITS == 0; }



        /// <summary>
        /// Adds -SHOW to the caller's list, so the list passed in is modified. Returns as soon as
        /// the process starts, without waiting for RoboDK to exit or checking its result.
        /// </summary>
        public static bool RoboDK_Run(List<string> args)
        {
            args.Add("-SHOW");
            if (!RoboDK.RoboDKInstallFound())
            {
                DialogManager.OK("RoboDK Software not detected. Install RoboDK from https://robodk.com/download", "Failed");
                return false;
            }

            // Uses the install path the RoboDK library reports rather than the one Init built from
            // the registry.
            PATH_RDK_EXE = RoboDK.RoboDKInstallPath();
            Process proc = new Process
            {
                StartInfo = { FileName = PATH_RDK_EXE, Arguments = String.Join(" ", args.ToArray()), UseShellExecute = false, RedirectStandardOutput = true }
            };
            proc.Start();
            // The output is read (and dropped) so that a full pipe never blocks the simulator.
            proc.BeginOutputReadLine();
          
            return true;
        }

        /// <summary>
        /// Builds the arguments that create a new station from the current part and the CAM import
        /// options. When load_template is true it also selects the sample template and opens the
        /// milling setup wizard. Every CAM option is sent as an explicit 1 or 0, so the saved flags
        /// override whatever RoboDK last used.
        /// </summary>
        public  List<string> RoboDK_setup_args(bool load_template)
        {
            List<string> args = new List<string>();
            if (USE_MASTERCAM_TEMPLATE) { args.Add("-MASTERCAM"); }
            if (RDK_Use_Inch()) { args.Add("-DEFAULT_INCH"); }
            args.Add("-REPLACE_ITEMS=YES");
            string stl_path = SettingsManager.UserDirectory + @"\Part.stl";                
            if (load_template) { args.Add("-SETTEMPLATE=Sample-New-Project.rdk"); }
            // The part path is added only when Mastercam reports that it saved the STL, so a
            // failed export just leaves the part out.
            if (LOAD_PART &&  FileManager.SaveAs(stl_path)) { args.Add("\"" + stl_path + "\""); }
            if (LOAD_CUTTERS) { args.Add("-CAM_AUTOLOADCUTTER=1"); } else { args.Add("-CAM_AUTOLOADCUTTER=0"); }
            if (INVERT_TOOLZ) { args.Add("-CAM_ZAXIS_INSIDE=1"); } else { args.Add("-CAM_ZAXIS_INSIDE=0"); }
            if (SPLIT_PROJTOOLS) { args.Add("-CAM_APT_AUTOSPLIT=1"); } else { args.Add("-CAM_APT_AUTOSPLIT=0"); }
            if (SPLIT_PROJPROGRAMS) { args.Add("-CAM_APT_SPLITPROG=1"); } else { args.Add("-CAM_APT_SPLITPROG=0"); }
            // The project path is quoted as part of the whole switch so that a path with spaces
            // stays one argument.
            if (AUTOSAVE_ON_CLOSE) { args.Add("\"-AUTOSAVEONCLOSE=" + RDK_Project_File() + "\""); args.Add("-SAVERDK"); }
            if (load_template)
            {
                args.Add("-MILLINGSETUPWIZARD");
            }
            return args;
        }


        /// <summary>
        /// Runs when Mastercam loads the add-in. It finds the RoboDK install folder, preferring the
        /// 64-bit HKLM SOFTWARE\RoboDK INSTDIR value and otherwise C:\RoboDK. It always returns
        /// NoErrors, so a missing RoboDK only produces a warning and opens the download page in the
        /// browser.
        /// </summary>
        public override MCamReturn Init(int param)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            string robolink_path = null;
            if (robolink_path == null)
            {
                // Look for the path stored in the registry
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
                key = key.OpenSubKey(@"SOFTWARE\RoboDK");
                if (key != null)
                {
                    robolink_path = key.GetValue("INSTDIR").ToString();
                }
                else
                {
                    LOG.Add("RoboDK registry installation dir not found.");
                }


                if (robolink_path == null)
                {
                    robolink_path = @"C:\RoboDK";
                }
            }

            PATH_RDK_INSTALL = robolink_path;
            // For example, an INSTDIR of D:\RoboDK gives D:\RoboDK\bin\RoboDK.exe.
            PATH_RDK_EXE = robolink_path + @"\bin\RoboDK.exe";
            

            // Check if the RoboDK executable actually exists in the main folder.
            if (!System.IO.File.Exists(PATH_RDK_EXE))
            {
                LOG.Add("RoboDK not found");
                DialogManager.OK("RoboDK not detected. Install RoboDK from https://robodk.com/download", "RoboDK - Warning");
                Process.Start("https://robodk.com/download");
            }
            else
            {
                LOG.Add("RoboDK installation found in: " + PATH_RDK_EXE);
            }

            return MCamReturn.NoErrors;
        }

     

        /// <summary>
        /// Posts the chosen operations one by one and collects an argument per successful file. It
        /// then starts RoboDK once with all of them. post_only hides RoboDK, forces the -MAKEPROGS
        /// branch and adds -QUIT, so RoboDK only generates robot programs.
        /// </summary>
        public  MCamReturn rdk_simulate_post(int param, bool post_only)
        {
            
            string PathOutput1;

            if (USE_NCI)
            {
                PathOutput1 = SettingsManager.UserDirectory + @"Mill\NCI\";
            }
            else
            {
                PathOutput1 = SettingsManager.UserDirectory + @"Mill\NC\";
            }

            // true asks for the selected operations only; an empty selection falls back to all
            // operations below.
            Operation[] GivenOperations = SearchManager.GetOperations(true);

            if (GivenOperations.Length == 0)
            {
                //   No operations are selected, so we get them all
                GivenOperations = SearchManager.GetOperations(false);
                if (GivenOperations.Length == 0)
                {
                    DialogManager.OK("No operations selected or available. Create one or more operations first.", "Nothing to simulate");
                    return MCamReturn.NoErrors;
                }
            }

            List<string> args = new List<string>();
            if (post_only) { args.Add("-NOSHOW"); }
            args.Add("-NOSPLASH");
            args.Add("-REPLACE_ITEMS=YES");
            // An existing project is opened directly; otherwise the setup arguments build a new
            // station with the template and wizard before the toolpaths are loaded.
            if (File.Exists(RDK_Project_File()))
            {
                args.Add("\"" + RDK_Project_File() + "\"");
            }
            else
            {
                // Automatically setup the RDK project if the file doesnt exist
                args.AddRange(RoboDK_setup_args(true));
                LOG.Add("Setting up RDK station automatically");
            }

            if (USE_MASTERCAM_TEMPLATE) { args.Add("-MASTERCAM"); }
            if (RDK_Use_Inch()) { args.Add("-DEFAULT_INCH"); }

               
            int nSuccess = 0;
            int nFail = 0;
            for (int i = 0; i < GivenOperations.Length; i++)
            {
                Operation operation = GivenOperations[i];
                // The expected file is the operation's NCI name with its extension replaced,
                // placed in the output folder; for example, Pocket.nci becomes
                // Mill\NCI\Pocket.NCI.
                String PathOutput = PathOutput1;
                //  This code will get the name of the operation you are posting to name the NC file created
                if (USE_NCI)
                {
                    PathOutput += Path.GetFileNameWithoutExtension(operation.NCIName) + ".NCI";
                }
                else
                {
                    PathOutput += Path.GetFileNameWithoutExtension(operation.NCIName) + ".NC";
                }

                // Deleting the old file first makes the File.Exists check after posting prove that
                // this run produced the file. A failed delete returns at once, so no argument is
                // built and RoboDK is not started.
                if (File.Exists(PathOutput))
                {
                    // Make sure we can overwrite the file
                    try
                    {
                        File.Delete(PathOutput);
                    }
                    catch
                    {
                        DialogManager.OK("Unable to delete file: " + PathOutput, "File access denied");
                        return MCamReturn.NoErrors;
                    }
                }


                // Uses a 1-based index for log messages; the third operation logs as Operation3.
                string poststr = @"Operation" + (i + 1);

                // Post receives only the folder, so the output file name comes from Mastercam and
                // must match the name built above for the existence check to pass.
                bool postok = operation.Post(PathOutput1, false, true, false);

                // A missing file counts as a failure even if Post reported success; only a file
                // that exists and a successful post add an argument.
                if (!File.Exists(PathOutput))
                {
                    LOG.Add("Post operation: Failed to generated operation " + poststr + ". NC file does not exist: " + PathOutput);
                    nFail++;

                }
                else if (!postok)
                {
                    LOG.Add("Post operation: Failed to generate operation " + poststr);
                    nFail++;

                }
                else
                {
                    nSuccess++;
                    LOG.Add("Post operation: " + poststr + " generated successfully: " + PathOutput);
                    int nLevel = UPDATE_LEVEL;
                    if (post_only) { nLevel = 3; }
                    if (nLevel == 0)
                    {
                        args.Add("\"" + PathOutput + "\"");
                    }
                    else if (nLevel == 1)
                    {
                        args.Add("\"-UPDATE=" + PathOutput + "\"");
                    }
                    else if (nLevel == 2)
                    {
                        args.Add("\"-UPDATE=" + PathOutput + "\"");
                        args.Add("-RUNPROG");
                    }
                    else
                    {
                        args.Add("\"-MAKEPROGS=" + PathOutput + "\"");
                    }
                }
            }

            // When every post failed, RoboDK is not started at all, even if a project or setup
            // arguments were already queued.
            if (nSuccess <= 0)
            {
                DialogManager.OK("Nothing to simulate. Operation aborted.", "Nothing to simulate");
                return MCamReturn.NoErrors;
            }

            if (AUTOSAVE_ON_CLOSE) { args.Add("\"-AUTOSAVEONCLOSE=" + RDK_Project_File() + "\""); }
            if (post_only) { args.Add("-QUIT"); }
            RoboDK_Run(args);
            
            return MCamReturn.NoErrors;
            
        }

        /// <summary>
        /// Stores every value as text in the RoboDK-Mastercam section of the INI file at path.
        /// </summary>
        public static void WriteValue(string path, string Key, string Value)
        {
            WritePrivateProfileString("RoboDK-Mastercam", Key, Value, path);
        }

        /// <summary>
        /// Returns an empty string for a missing key or file, because the default passed to the API
        /// is empty; values longer than the 255-character buffer come back truncated.
        /// </summary>
        public static string ReadValue(string path, string Key)
        {
            string Section = "RoboDK-Mastercam";
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
        public static bool ReadValueBool(string path, string key)
        {
            // Only an exact "Y" reads as true, so a missing key, "y" or "N" all give false.
            return ReadValue(path, key) == "Y";
        }
        public static void WriteValueBool(string path, string key, bool value)
        {
            WriteValue(path, key, value ? "Y" : "N");
        }
        public static int ReadValueInt(string path, string key)
        {
            string val = ReadValue(path, key);
            int value = 0;
            // A missing or non-numeric value leaves value at 0, since TryParse writes 0 on
            // failure.
            Int32.TryParse(val, out value);
            return value;
        }
        public static void WriteValueInt(string path, string key, int value)
        {
            WriteValue(path, key, value.ToString());
        }
        public static string ReadValueString(string path, string key)
        {
            return ReadValue(path, key);
        }

        /// <summary>
        /// Without the INI file the static flags keep their current values. With the file, a
        /// missing key still overwrites its flag with false or 0, and 0 FORCE_UNITS means inch.
        /// </summary>
        public void RoboDK_LoadSettings()
        {
            string settingsFile = RDK_Project_File() + ".ini";
            if (!System.IO.File.Exists(settingsFile))
            {
                LOG.Add("No preferred settings found: "+ settingsFile);
                // nothing to do here
                return;
            }

            FORCE_UNITS = ReadValueInt(settingsFile, "FORCE_UNITS");
            USE_NCI = ReadValueBool(settingsFile, "USE_NCI");
            USE_MASTERCAM_TEMPLATE = ReadValueBool(settingsFile, "USE_MASTERCAM_TEMPLATE");
            WINDOWS_HIDE = ReadValueBool(settingsFile, "WINDOWS_HIDE");
            AUTOSAVE_ON_CLOSE = ReadValueBool(settingsFile, "AUTOSAVE_ON_CLOSE");
            LOAD_PART = ReadValueBool(settingsFile, "LOAD_PART");
            LOAD_CUTTERS = ReadValueBool(settingsFile, "LOAD_CUTTERS");
            INVERT_TOOLZ = ReadValueBool(settingsFile, "INVERT_TOOLZ");
            // The key names SPLIT_TOOLS and SPLIT_PROGRAMS differ from the field names and must
            // stay identical in RoboDK_SaveSettings, or the values would not round-trip.
            SPLIT_PROJTOOLS = ReadValueBool(settingsFile, "SPLIT_TOOLS");
            SPLIT_PROJPROGRAMS = ReadValueBool(settingsFile, "SPLIT_PROGRAMS");
            UPDATE_LEVEL = ReadValueInt(settingsFile, "UPDATE_LEVEL");
            LOG.Add("Settings loaded from: " + settingsFile);
        }



        /// <summary>
        /// Writes all eleven settings so that a later RoboDK_LoadSettings finds every key; the file
        /// follows RDK_Project_File, so it moves when PROJECT_FILE_NAME changes.
        /// </summary>
        public void RoboDK_SaveSettings()
        {

            string settingsFile = RDK_Project_File() + ".ini";
            WriteValueInt(settingsFile, "FORCE_UNITS", FORCE_UNITS);
            WriteValueBool(settingsFile, "USE_NCI", USE_NCI);
            WriteValueBool(settingsFile, "USE_MASTERCAM_TEMPLATE", USE_MASTERCAM_TEMPLATE);
            WriteValueBool(settingsFile, "WINDOWS_HIDE", WINDOWS_HIDE);
            WriteValueBool(settingsFile, "AUTOSAVE_ON_CLOSE", AUTOSAVE_ON_CLOSE);
            WriteValueBool(settingsFile, "LOAD_PART", LOAD_PART);
            WriteValueBool(settingsFile, "LOAD_CUTTERS", LOAD_CUTTERS);
            WriteValueBool(settingsFile, "INVERT_TOOLZ", INVERT_TOOLZ);
            WriteValueBool(settingsFile, "SPLIT_TOOLS", SPLIT_PROJTOOLS);
            WriteValueBool(settingsFile, "SPLIT_PROGRAMS", SPLIT_PROJPROGRAMS);
            WriteValueInt(settingsFile, "UPDATE_LEVEL", UPDATE_LEVEL);
            LOG.Add("Settings saved to: " + settingsFile);
        }
      

        /// <summary>
        /// Returns only the entries that end in .rdk or .RDK, in file order; a missing file or
        /// missing key gives an empty list.
        /// </summary>
        public List<string> RoboDK_RecentRDK()
        {
            // Get RoboDK recent files
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RoboDK\RecentFiles.ini";
            string str_files = "";
            if (System.IO.File.Exists(path))
            {
                foreach (string ln in System.IO.File.ReadLines(path))
                {
                    // The first line that contains the key wins; the removal assumes the key
                    // starts the line, because it strips that many characters from the front.
                    if (ln.Contains(@"RecentFileList="))
                    {
                        str_files = ln.Remove(0,"RecentFileList=".Length);
                        break;
                    }
                }
            }
            // Split the files as a list
            List<string> result = new List<string>();
            // An empty string splits into one empty entry, which the extension filter then drops.
            string[] filelist = str_files.Split(',');
            foreach (string f in filelist)
            {
                string trimstr = f.Trim();
                if (trimstr.EndsWith(@".rdk") || trimstr.EndsWith(@".RDK"))
                {
                    result.Add(trimstr);
                }
            }
            LOG.Add("Retrieved recent files:");
            return result;
        }


        /// <summary>
        /// Loads settings before the form opens, so the arguments its buttons build use the saved
        /// flags.
        /// </summary>
        public MCamReturn RDK_setup(int param)
        {
            RoboDK_LoadSettings();
            using (Views.Setup Dlg = new Views.Setup(this))
            {
                Dlg.ShowDialog();
            }
            return MCamReturn.NoErrors;
        }             

        public MCamReturn RDK_simulate(int param)
        {
            RoboDK_LoadSettings();
            return rdk_simulate_post(param, false);
        }
        /// <summary>
        /// Same as RDK_simulate, except that the files are only converted to robot programs in a
        /// hidden RoboDK.
        /// </summary>
        public MCamReturn RDK_post(int param)
        {
            RoboDK_LoadSettings();
            return rdk_simulate_post(param, true);
        }

        /// <summary>
        /// Saves after the dialog closes whatever way it was closed, so any changes the form made
        /// to the static flags are persisted.
        /// </summary>
        public MCamReturn RDK_settings(int param)
        {
            RoboDK_LoadSettings();
            using (Views.MainView Dlg = new Views.MainView())
            {
                Dlg.ShowDialog();
            }
            RoboDK_SaveSettings();
            return MCamReturn.NoErrors;
        }

        /// <summary>
        /// Run, Close and Notify do nothing and report success; the work happens in the RDK_ entry
        /// points.
        /// </summary>
        public override MCamReturn Run(Int32 param)
        {
            return MCamReturn.NoErrors;
        }

        public override MCamReturn Close(Int32 param)
        {
            return MCamReturn.NoErrors;
        }

        public override MCamReturn Notify(MCamEvent eventFlag)
        {
            return MCamReturn.NoErrors;
        }
    }
   
}
