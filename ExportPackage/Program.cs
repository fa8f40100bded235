/*
 * Runs as a console tool that packages the files and directories named on its command line after
 * confirming a vendor and password through TMExport. Main first registers an assembly-resolve
 * handler. It then splits the arguments into vendor, password and path entries. When the given
 * credentials fail ZipCheckVendor or ZipCheckPasswd, it prompts on the console, allowing up to
 * three wrong entries of each. One fixed credential pair prints decoded data from each listed
 * file, and any other valid pair hands the path list to TMExport.ZipDirectory.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.IO;

using PelleRio.Common;
using Localization;


namespace ExportPackage
{
    class Program
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            // Registered before any other step, so that an assembly the runtime cannot find later
            // in Main is supplied by the handler below.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            // With no arguments, only the usage text is printed and nothing is checked or
            // packaged.
            if (args == null || args.Length <= 0)
            {
                Console.WriteLine();
                Console.WriteLine(Messages.JSCode(0));
                Console.WriteLine();
                Console.WriteLine(Messages.JSCode(70));
                Console.WriteLine(Messages.JSCode(92));
                Console.WriteLine(Messages.JSCode(144));
                Console.WriteLine();
                Console.WriteLine(Messages.JSCode(252));
                Console.WriteLine(Messages.JSCode(278));
                Console.WriteLine();
                Console.WriteLine(Messages.JSCode(388));
                Console.WriteLine();

                return;
            }
            
            string inVendor = string.Empty;
            string inPasswd = string.Empty;

            List<string> list = new List<string>();

            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if(string.IsNullOrEmpty(args[i]) == false)
                    {
                        // Prefixes are matched case-insensitively, and the vendor prefix is tested
                        // first. If a flag appears twice, the later value replaces the earlier
                        // one.
                        if(args[i].StartsWith(Messages.JSCode(506), StringComparison.OrdinalIgnoreCase))
                        {
                            // Keeps everything after the first three characters as the vendor; the
                            // password branch below does the same.
                            inVendor = args[i].Substring(3);
                        }
                        else if(args[i].StartsWith(Messages.JSCode(516), StringComparison.OrdinalIgnoreCase))
                        {
                            inPasswd = args[i].Substring(3);
                        }
                        else
                        {
                            // Any other argument must name an existing directory or file. The
                            // first one that names neither stops the program with a message before
                            // any credential is checked.
                            if (PublicFUN.IsDirectoryExists(args[i], 5000) == false && PublicFUN.IsFileExists(args[i], 5000) == false)
                            {
                                Console.WriteLine(Messages.JSCode(526) + args[i] + Messages.JSCode(566));
                                return;
                            }

                            if (PublicFUN.IsDirectoryExists(args[i], 5000) || PublicFUN.IsFileExists(args[i], 5000))
                            {
                                list.Add(args[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading arguments is printed, and the program carries on with
                // the paths gathered so far.
                Console.WriteLine(ex.Message);
            }
            

            if (list.Count <= 0)
            {
                Console.WriteLine(Messages.JSCode(600));
                return;
            }
           

            try
            {
                int count = 3;

                // Each wrong non-empty vendor costs one try: after the first, count drops from 3
                // to 2 and the message reports 2. Empty lines are not counted, so prompting
                // repeats until a non-empty line arrives or input ends.
                while (count > 0)
                {
                    if (TMExport.ZipCheckVendor(inVendor))
                    {
                        break;
                    }

                    Console.Write(Messages.JSCode(674));
                    inVendor = Console.ReadLine();
                    // The input has ended: no further attempt can be made.
                    if (inVendor == null) return;
                    
                    if (string.IsNullOrEmpty(inVendor) == false)
                    {
                        if (TMExport.ZipCheckVendor(inVendor))
                        {
                            break;
                        }

                        inVendor = string.Empty;
                        count--;

                        Console.WriteLine(Messages.JSCode(694) + count + Messages.JSCode(742));
                    }
                }


                count = 3;

                // Password prompting happens only once the vendor is valid. If every vendor try
                // failed, this loop is skipped and inPasswd keeps its command-line value.
                while (count > 0 && TMExport.ZipCheckVendor(inVendor))
                {
                    if (TMExport.ZipCheckPasswd(inPasswd))
                    {
                        break;
                    }

                    Console.Write(Messages.JSCode(748));
                    inPasswd = Console.ReadLine();
                    if (inPasswd == null) return;

                    if (string.IsNullOrEmpty(inPasswd) == false)
                    {
                        if (TMExport.ZipCheckPasswd(inPasswd))
                        {
                            break;
                        }

                        inPasswd = string.Empty;
                        count--;

                        Console.WriteLine(Messages.JSCode(772)+count+Messages.JSCode(742));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }


            // This exact, case-sensitive pair skips packaging. Instead, each listed path that is a
            // file has three values read back by ZipGetDecodeData and printed one per line, and
            // directories are passed over.
            if(inVendor.Equals(Messages.JSCode(872)) && inPasswd.Equals(Messages.JSCode(890)))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (PublicFUN.IsFileExists(list[i], 5000))
                    {
                        string dtime = string.Empty;
                        string vendor = string.Empty;
                        string passwd = string.Empty;

                        TMExport.ZipGetDecodeData(list[i], ref dtime, ref vendor, ref passwd);

                        Console.WriteLine(dtime);
                        Console.WriteLine(vendor);
                        Console.WriteLine(passwd);
                    }
                    

                }
                return;
            }


            // Both credentials are checked again because the prompt loops can end with either
            // still invalid, in which case nothing is packaged. The zipFiles and results arrays
            // filled by ZipDirectory are not used afterwards.
            if (TMExport.ZipCheckVendor(inVendor) && TMExport.ZipCheckPasswd(inPasswd))
            {
                Console.WriteLine();
                try
                {
                    string[] zipFiles = null;
                    string[] results = null;

                    TMExport.ZipDirectory(out zipFiles, out results,
                        list.ToArray(), inVendor, inPasswd, 1, false, false, false);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }


        /// <summary>
        /// Answers every failed resolution with the same assembly, whatever was requested. It reads
        /// an embedded resource of the executing assembly into a byte array and loads that assembly
        /// from memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            byte[] bs = null;
            
            using (System.IO.Stream stream = thisExe.GetManifestResourceStream(Messages.JSCode(918)))
            {
                bs = new byte[stream.Length];

                stream.Read(bs, 0, bs.Length);
                stream.Flush();
                stream.Close();
            }
            
            if(bs != null)
            {
                return Assembly.Load(bs);
            }

            return null;
        }
    }
}
