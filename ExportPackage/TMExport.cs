/*
 * Packages a directory into a password-protected DotNetZip archive whose comment holds a
 * reversible encoding of a timestamp, the vendor and the password, and unpacks such archives by
 * reading that password back out of the comment. ZipDirectory validates the vendor, the password
 * and the source size, then writes the archive. UnZipDirectory and the ZipGetDecode methods read
 * the comment through ZipGetDecodeComment and DataDecode, which undo the layered byte transform
 * applied by DataEncode. ExtractToDirectory and CreateFromDirectory are plain variants that use a
 * caller-supplied password and write no comment. DataEncryption and DataDecryption are a separate
 * two-round form of the same transform, keyed by their own table and message string.
 */
using Ionic.Zip;
using Ionic.Zlib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ExportPackage
{
	/// <summary>
	/// Stateless helper class: every member is static, and the only shared state is the three
	/// tables that the static constructor fills.
	/// </summary>
	public class TMExport
	{
		/// <summary>
		/// Fills the vendor blacklist and the two per-round byte tables before any static member is
		/// used.
		/// </summary>
		static TMExport()
		{
			// Each entry is a case-insensitive vendor prefix that ZipCheckVendor rejects.
			TMExport.ZIP_VENDOR_BLACKLIST = new string[]
			{
				Localization.Messages.GetString(2706)
			};
			// Indexed by round number in the two-round DataEncryption/DataDecryption scheme;
			// rounds read indexes 0 through 2.
			TMExport.DATA_ENCRYPTION_TABLE = new byte[]
			{
				0,
				0,
				0,
				0
			};
			// Indexed by round number in the five-round DataEncode/DataDecode scheme; rounds read
			// indexes 0 through 5.
			TMExport.DATA_ENCODE_TABLE = new byte[]
			{
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0
			};
		}

		public TMExport()
		{
		}

		/// <summary>
		/// Returns true only for a non-empty vendor that starts with none of the blacklisted
		/// prefixes; blank blacklist entries are skipped, so they block nothing.
		/// </summary>
		public static bool ZipCheckVendor(string vendor)
		{
			if (string.IsNullOrEmpty(vendor))
			{
				return false;
			}
			for (int i = 0; i < TMExport.ZIP_VENDOR_BLACKLIST.Length; i++)
			{
				if (!string.IsNullOrEmpty(TMExport.ZIP_VENDOR_BLACKLIST[i]) && vendor.StartsWith(TMExport.ZIP_VENDOR_BLACKLIST[i], StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Requires at least 8 characters and a match for both regex patterns taken from the
		/// message table; all three checks must pass.
		/// </summary>
		public static bool ZipCheckPasswd(string passwd)
		{
			if (string.IsNullOrEmpty(passwd))
			{
				return false;
			}
			if (passwd.Length < 8)
			{
				return false;
			}
			if (!Regex.IsMatch(passwd, Localization.Messages.GetString(1012)))
			{
				return false;
			}
			if (!Regex.IsMatch(passwd, Localization.Messages.GetString(1082)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the plain comment as timestamp, first separator, vendor, second separator,
		/// password, and returns it encoded through the five-round DataEncode. On return, comment
		/// is empty whenever either input is null or empty.
		/// </summary>
		public static bool ZipGetEncodeComment(string vendor, string passwd, ref string comment)
		{
			comment = string.Empty;
			if (string.IsNullOrEmpty(vendor))
			{
				return false;
			}
			if (string.IsNullOrEmpty(passwd))
			{
				return false;
			}
			// The timestamp leads the comment so that ZipGetDecodeComment can split it off at the
			// first separator and check it with DateTime.TryParse.
			string header = DateTime.Now.ToString(Localization.Messages.GetString(1096));
			header += Localization.Messages.GetString(1102);
			string plainComment = header + vendor + Localization.Messages.GetString(1108) + passwd;
			comment = TMExport.DataEncode(plainComment);
			return true;
		}

		/// <summary>
		/// Reverses ZipGetEncodeComment. vendor and passwd are cleared up front, but dtime is only
		/// written when the decode succeeds. Returns false if the Base64, the hash check, the
		/// timestamp or either separator fails.
		/// </summary>
		public static bool ZipGetDecodeComment(string comment, ref string dtime, ref string vendor, ref string passwd)
		{
			vendor = string.Empty;
			passwd = string.Empty;
			if (string.IsNullOrEmpty(comment))
			{
				return false;
			}
			// The decoded text replaces the local copy of comment, so the splits below work on the
			// plain text.
			if (!TMExport.DataDecode(comment, ref comment))
			{
				return false;
			}
			// Limiting the split to 2 cuts only at the first separator, so the vendor and password
			// may contain this separator, but the timestamp text must not.
			string[] parts = comment.Split(new string[] { Localization.Messages.GetString(1102) }, 2, StringSplitOptions.None);
			if (parts.Length == 2)
			{
				DateTime dateTime;
				if (DateTime.TryParse(parts[0], out dateTime) && !string.IsNullOrEmpty(parts[1]))
				{
					dtime = parts[0];
					// Also split at the first occurrence only, so a password may contain the
					// second separator but a vendor must not.
					string[] credentials = parts[1].Split(new string[] { Localization.Messages.GetString(1108) }, 2, StringSplitOptions.None);
					if (credentials.Length == 2)
					{
						vendor = credentials[0];
						passwd = credentials[1];
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Reads only the archive comment, without extracting anything. Returns false for a missing
		/// file, a read error or a comment that does not decode.
		/// </summary>
		public static bool ZipGetDecodeData(string src_zipfile, ref string dtime, ref string vendor, ref string passwd)
		{
			try
			{
				if (string.IsNullOrEmpty(src_zipfile) || !TMExport.ZipIsFileExists(src_zipfile, 10000))
				{
					return false;
				}
				bool decoded;
				using (ZipFile zipFile = ZipFile.Read(src_zipfile))
				{
					if (zipFile == null)
					{
						return false;
					}
					dtime = string.Empty;
					vendor = string.Empty;
					passwd = string.Empty;
					decoded = TMExport.ZipGetDecodeComment(zipFile.Comment, ref dtime, ref vendor, ref passwd);
					zipFile.Dispose();
				}
				return decoded;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Only reports whether the archive carries a decodable comment; the decoded values are
		/// discarded.
		/// </summary>
		public static bool ZipGetDecodeData(string src_zipfile)
		{
			string dtime = string.Empty;
			string vendor = string.Empty;
			string passwd = string.Empty;
			return TMExport.ZipGetDecodeData(src_zipfile, ref dtime, ref vendor, ref passwd);
		}

		/// <summary>
		/// Sums the uncompressed sizes of all entries. A return of 0 means the file was missing,
		/// could not be read, or really holds no data; callers cannot tell these cases apart.
		/// </summary>
		public static long ZipGetUncompressedSize(string src_zipfile)
		{
			try
			{
				if (string.IsNullOrEmpty(src_zipfile) || !TMExport.ZipIsFileExists(src_zipfile, 10000))
				{
					return 0L;
				}
				long size = 0L;
				using (ZipFile zipFile = ZipFile.Read(src_zipfile))
				{
					if (zipFile == null)
					{
						return 0L;
					}
					foreach (ZipEntry zipEntry in zipFile.Entries)
					{
						if (zipEntry != null)
						{
							size += zipEntry.UncompressedSize;
						}
					}
					zipFile.Dispose();
				}
				return size;
			}
			catch (Exception)
			{
				return 0L;
			}
		}

		/// <summary>
		/// Extracts every entry, using the password recovered from the archive comment or a
		/// fallback password from the message table. Success is reported only when out_result stays
		/// empty, so each failure step records its message there instead of returning at once.
		/// </summary>
		public static bool UnZipDirectory(out string out_result, string src_zipfile, string dst_directory, bool delete_exist_dst = false)
		{
			try
			{
				out_result = string.Empty;
				if (string.IsNullOrEmpty(src_zipfile) || !TMExport.ZipIsFileExists(src_zipfile, 10000))
				{
					out_result = Localization.Messages.GetString(1120);
					out_result += src_zipfile;
					return false;
				}
				// With no destination, the archive's full path minus its extension is used, e.g. a
				// file named pkg.zip extracts into a sibling folder named pkg.
				if (string.IsNullOrEmpty(dst_directory))
				{
					dst_directory = Path.GetFullPath(src_zipfile);
					if (!string.IsNullOrEmpty(dst_directory) && dst_directory.EndsWith(Localization.Messages.GetString(1228)) && dst_directory.Length > Localization.Messages.GetString(1228).Length)
					{
						dst_directory = dst_directory.Substring(0, dst_directory.Length - Localization.Messages.GetString(1228).Length);
					}
				}
				using (ZipFile zipFile = ZipFile.Read(src_zipfile))
				{
					if (zipFile == null)
					{
						return false;
					}
					string dtime = string.Empty;
					string vendor = string.Empty;
					string passwd = string.Empty;
					// The result is ignored; a comment that does not decode leaves passwd empty,
					// which selects the fallback below.
					TMExport.ZipGetDecodeComment(zipFile.Comment, ref dtime, ref vendor, ref passwd);
					if (string.IsNullOrEmpty(passwd))
					{
						passwd = Localization.Messages.GetString(1240);
					}
					zipFile.Password = passwd;
					DirectoryInfo parent = Directory.GetParent(src_zipfile);
					// When the destination is the folder that already holds the archive, creation
					// is skipped. The test is an exact string comparison of full paths, so a
					// trailing separator or a case difference counts as a different folder.
					if (parent == null || Path.GetFullPath(dst_directory) != parent.FullName)
					{
						if (!TMExport.ZipDirCreate(dst_directory, delete_exist_dst))
						{
							out_result = Localization.Messages.GetString(1264);
							out_result += dst_directory;
						}
					}
					// Runs even if creation failed, and then replaces the creation message with
					// this one; entries are extracted only when the folder is confirmed to exist.
					if (!TMExport.ZipIsDirectoryExists(dst_directory, 10000))
					{
						out_result = Localization.Messages.GetString(1368);
						out_result += dst_directory;
					}
					else
					{
						foreach (ZipEntry zipEntry in zipFile)
						{
							// Existing files in the destination are overwritten without prompting.
							zipEntry.Extract(dst_directory, ExtractExistingFileAction.OverwriteSilently);
						}
					}
					zipFile.Dispose();
				}
				// An empty out_result here means no step above recorded a failure.
				return string.IsNullOrEmpty(out_result);
			}
			catch (Exception ex)
			{
				out_result = Localization.Messages.GetString(1488);
				out_result += src_zipfile;
				out_result += Localization.Messages.GetString(1538);
				out_result += ex.Message;
				Console.WriteLine();
				Console.WriteLine(out_result);
				return false;
			}
		}

		public static bool UnZipDirectory(string src_zipfile, string dst_directory, bool delete_exist_dst = false)
		{
			string out_result = string.Empty;
			return TMExport.UnZipDirectory(out out_result, src_zipfile, dst_directory, delete_exist_dst);
		}

		/// <summary>
		/// Adds the extension from the message table when the path does not already end with it,
		/// then extracts into the default sibling folder.
		/// </summary>
		public static bool UnZipDirectory(out string out_result, string src_zipfile_no_ext)
		{
			string src_zipfile = src_zipfile_no_ext;
			if (!string.IsNullOrEmpty(src_zipfile) && Path.GetExtension(src_zipfile) != Localization.Messages.GetString(1228))
			{
				src_zipfile += Localization.Messages.GetString(1228);
			}
			return TMExport.UnZipDirectory(out out_result, src_zipfile, null, false);
		}

		public static bool UnZipDirectory(string src_zipfile_no_ext)
		{
			string out_result = string.Empty;
			return TMExport.UnZipDirectory(out out_result, src_zipfile_no_ext);
		}

		/// <summary>
		/// Validates the inputs in order (source exists, vendor allowed, password strong enough,
		/// size within limit), then writes a fresh archive that carries the encoded comment. Each
		/// failure sets out_result, prints it and returns false with out_zipfile empty. out_zipfile
		/// receives the final archive path only on success.
		/// </summary>
		public static bool ZipDirectory(out string out_zipfile, out string out_result, string src_dir, string vendor, string passwd, int comment_version = 1, string dst_zipfile = null, bool append_datetime = false, bool delete_src = false, bool single_core = false)
		{
			try
			{
				out_zipfile = string.Empty;
				out_result = string.Empty;
				if (string.IsNullOrEmpty(src_dir) || !TMExport.ZipIsDirectoryExists(src_dir, 10000))
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(1546);
					out_result += src_dir;
					out_result += Localization.Messages.GetString(1592);
					Console.WriteLine();
					Console.WriteLine(out_result);
					return false;
				}
				if (!TMExport.ZipCheckVendor(vendor))
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(1646);
					Console.WriteLine();
					Console.WriteLine(out_result);
					return false;
				}
				if (!TMExport.ZipCheckPasswd(passwd))
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(1730);
					Console.WriteLine();
					Console.WriteLine(out_result);
					return false;
				}
				// 208666624 bytes is 199 × 1048576, i.e. 199 MiB, which matches the 199 written
				// into the message; subdirectories are included in the size.
				if (TMExport.ZipDirSize(src_dir, true, 0) > 208666624L)
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(1546) + src_dir;
					out_result += Localization.Messages.GetString(1808);
					out_result += 199L;
					out_result += Localization.Messages.GetString(1862);
					Console.WriteLine();
					Console.WriteLine(out_result);
					return false;
				}
				// Without dst_zipfile, the archive is named after the source directory and placed
				// beside it, e.g. source folder data gives data plus the extension.
				string zipPath = src_dir;
				if (!string.IsNullOrEmpty(dst_zipfile))
				{
					zipPath = dst_zipfile;
				}
				if (zipPath == null)
				{
					zipPath = string.Empty;
				}
				zipPath = zipPath.Trim();
				// Inserts a separator and the current timestamp after the bare file name, keeping
				// the original folder; the extension is added afterwards.
				if (append_datetime)
				{
					string fileName = Path.GetFileNameWithoutExtension(zipPath);
					fileName += Localization.Messages.GetString(1882);
					fileName += DateTime.Now.ToString(Localization.Messages.GetString(1888));
					zipPath = Path.Combine(Path.GetDirectoryName(zipPath), fileName);
				}
				if (zipPath != null && !zipPath.EndsWith(Localization.Messages.GetString(1228), StringComparison.OrdinalIgnoreCase))
				{
					zipPath += Localization.Messages.GetString(1228);
				}
				// Any existing archive at the target path is deleted first, with a short pause
				// after the delete.
				if (TMExport.ZipIsFileExists(zipPath, 10000))
				{
					TMExport.ZipFileDelete(zipPath);
					Thread.Sleep(20);
				}
				string comment = string.Empty;
				// Built before any file is written, so a failure here leaves no archive behind.
				if (!TMExport.ZipGetEncodeComment(vendor, passwd, ref comment))
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(1920);
					return false;
				}
				Console.WriteLine(Localization.Messages.GetString(2018) + src_dir);
				using (ZipFile zipFile = new ZipFile(zipPath, Encoding.UTF8))
				{
					if (zipFile == null)
					{
						return false;
					}
					// In DotNetZip, -1 disables parallel deflate; otherwise entries of 524288
					// bytes (512 KiB) or more are compressed on several threads.
					if (single_core)
					{
						zipFile.ParallelDeflateThreshold = -1L;
					}
					else
					{
						zipFile.ParallelDeflateThreshold = 524288L;
					}
					zipFile.CompressionLevel = CompressionLevel.BestSpeed;
					zipFile.Password = passwd;
					zipFile.Comment = comment;
					// 209715200 bytes is 200 MiB; DotNetZip splits any output larger than this
					// into numbered segment files.
					zipFile.MaxOutputSegmentSize = 209715200;
					// Zip64 extensions are written only when sizes or entry counts need them.
					zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
					// Reports progress to the console while Save runs.
					zipFile.SaveProgress += new EventHandler<SaveProgressEventArgs>(TMExport.zip_SaveProgress);
					zipFile.AddDirectory(src_dir);
					zipFile.Save();
					zipFile.Dispose();
				}
				// The source is removed only after Save has returned without throwing.
				if (delete_src && TMExport.ZipIsDirectoryExists(src_dir, 10000))
				{
					TMExport.ZipDirDelete(src_dir, true);
					Thread.Sleep(20);
				}
				out_zipfile = zipPath;
				out_result = string.Empty;
				return true;
			}
			catch (Exception ex)
			{
				out_zipfile = string.Empty;
				out_result = Localization.Messages.GetString(1546);
				out_result += src_dir;
				out_result += Localization.Messages.GetString(1538);
				out_result += ex.Message;
				Console.WriteLine();
				Console.WriteLine(out_result);
				return false;
			}
		}

		/// <summary>
		/// Console progress for ZipDirectory. It prints the archive path at start, rewrites one
		/// progress line before each entry, and prints a closing message when saving completes.
		/// Per-entry byte events are ignored.
		/// </summary>
		private static void zip_SaveProgress(object sender, SaveProgressEventArgs e)
		{
			if (e == null)
			{
				return;
			}
			// EntriesSaved counts finished entries, so 1 is added to number the entry about to be
			// written; e.g. 4 saved of 10 gives entry 5 and 50 percent.
			int entriesSaved = e.EntriesSaved + 1;
			int entriesTotal = e.EntriesTotal;
			double percent = 0.0;
			if (entriesTotal > 0)
			{
				percent = (double)entriesSaved * 100.0 / (double)entriesTotal;
			}
			if (e.EventType == ZipProgressEventType.Saving_Started)
			{
				Console.WriteLine(Localization.Messages.GetString(2038) + Path.GetFullPath(e.ArchiveName));
				return;
			}
			if (e.EventType == ZipProgressEventType.Saving_BeforeWriteEntry)
			{
				// Moving the cursor back to column 0 lets each update overwrite the previous one.
				// This is skipped when output is redirected, since SetCursorPosition needs a real
				// console.
				if (!Console.IsOutputRedirected)
					Console.SetCursorPosition(0, Console.CursorTop);
				Console.Write(string.Concat(new object[]
				{
					percent.ToString(Localization.Messages.GetString(2060)),
					Localization.Messages.GetString(2070),
					e.EntriesSaved + 1,
					Localization.Messages.GetString(996),
					e.EntriesTotal,
					Localization.Messages.GetString(742)
				}));
				Console.Write(Localization.Messages.GetString(2080));
				if (!Console.IsOutputRedirected)
					Console.SetCursorPosition(4, Console.CursorTop);
				// After the last entry the line is ended, so later output starts on a fresh line.
				if (entriesSaved >= entriesTotal)
				{
					Console.WriteLine();
					return;
				}
			}
			else if (e.EventType != ZipProgressEventType.Saving_EntryBytesRead)
			{
				if (e.EventType == ZipProgressEventType.Saving_Completed)
				{
					Console.WriteLine(Localization.Messages.GetString(2146));
				}
			}
		}

		/// <summary>
		/// Uses the full overload with no explicit target, no timestamp, the source kept and
		/// parallel compression.
		/// </summary>
		public static bool ZipDirectory(out string out_zipfile, out string out_result, string src_dir, string vendor, string passwd, int comment_version = 1)
		{
			return TMExport.ZipDirectory(out out_zipfile, out out_result, src_dir, vendor, passwd, comment_version, null, false, false, false);
		}

		public static bool ZipDirectory(string src_dir, string vendor, string passwd, int comment_version = 1)
		{
			string out_zipfile = string.Empty;
			string out_result = string.Empty;
			return TMExport.ZipDirectory(out out_zipfile, out out_result, src_dir, vendor, passwd, comment_version);
		}

		/// <summary>
		/// Zips each directory independently; one failure does not stop the others. Both output
		/// arrays match src_dir index by index. Each archive is placed beside its source, because
		/// no per-item target is given.
		/// </summary>
		public static bool ZipDirectory(out string[] out_zipfile, out string[] out_result, string[] src_dir, string vendor, string passwd, int comment_version = 1, bool append_datetime = false, bool delete_src = false, bool single_core = false)
		{
			if (src_dir == null || src_dir.Length <= 0)
			{
				out_zipfile = new string[0];
				out_result = new string[0];
				return false;
			}
			out_zipfile = new string[src_dir.Length];
			out_result = new string[src_dir.Length];
			bool allZipped = true;
			for (int i = 0; i < src_dir.Length; i++)
			{
				out_zipfile[i] = string.Empty;
				out_result[i] = string.Empty;
				if (!TMExport.ZipDirectory(out out_zipfile[i], out out_result[i], src_dir[i], vendor, passwd, comment_version, null, append_datetime, delete_src, single_core))
				{
					allZipped = false;
				}
			}
			// True only when every directory was zipped; a null or empty list returns false with
			// empty arrays.
			return allZipped;
		}

		/// <summary>
		/// Extracts with a caller-supplied password and ignores the archive comment. Unlike
		/// UnZipDirectory, the destination is always created (without deleting an existing one),
		/// and extraction is skipped if creation fails.
		/// </summary>
		public static bool ExtractToDirectory(out string out_dir, out string out_result, string src_zipfile, string dst_dir, string passwd, bool single_core = false)
		{
			out_dir = string.Empty;
			out_result = string.Empty;
			try
			{
				if (string.IsNullOrEmpty(src_zipfile) || !TMExport.ZipIsFileExists(src_zipfile, 10000))
				{
					out_result = Localization.Messages.GetString(2160) + src_zipfile;
					return false;
				}
				if (string.IsNullOrEmpty(dst_dir))
				{
					dst_dir = Path.GetFullPath(src_zipfile);
					// Unlike UnZipDirectory, this extension check ignores case.
					if (!string.IsNullOrEmpty(dst_dir) && dst_dir.EndsWith(Localization.Messages.GetString(1228), StringComparison.OrdinalIgnoreCase) && dst_dir.Length > Localization.Messages.GetString(1228).Length)
					{
						dst_dir = dst_dir.Substring(0, dst_dir.Length - Localization.Messages.GetString(1228).Length);
					}
				}
				using (ZipFile zipFile = ZipFile.Read(src_zipfile))
				{
					if (zipFile == null)
					{
						return false;
					}
					zipFile.Password = passwd;
					if (!TMExport.ZipDirCreate(dst_dir, false))
					{
						out_result = Localization.Messages.GetString(2276) + dst_dir;
					}
					else if (!TMExport.ZipIsDirectoryExists(dst_dir, 10000))
					{
						out_result = Localization.Messages.GetString(2388) + dst_dir;
					}
					else
					{
						foreach (ZipEntry zipEntry in zipFile)
						{
							zipEntry.Extract(dst_dir, ExtractExistingFileAction.OverwriteSilently);
						}
					}
					zipFile.Dispose();
				}
				// Set even when creation or the existence check failed, so callers must use the
				// return value, not out_dir, to detect success.
				out_dir = dst_dir;
				return string.IsNullOrEmpty(out_result);
			}
			catch (Exception ex)
			{
				out_result = Localization.Messages.GetString(2516) + src_zipfile + Localization.Messages.GetString(1538) + ex.Message;
				return false;
			}
		}

		public static bool ExtractToDirectory(string src_zipfile, string dst_dir, string passwd, bool single_core = false)
		{
			string out_dir = string.Empty;
			string out_result = string.Empty;
			return TMExport.ExtractToDirectory(out out_dir, out out_result, src_zipfile, dst_dir, passwd, single_core);
		}

		/// <summary>
		/// Writes a password-protected archive with no vendor or password checks, no size limit, no
		/// comment and no progress output; the target is deleted first without checking that it
		/// exists.
		/// </summary>
		public static bool CreateFromDirectory(out string out_zipfile, out string out_result, string src_dir, string dst_zipfile, string passwd, bool single_core = false)
		{
			out_zipfile = string.Empty;
			out_result = string.Empty;
			try
			{
				if (string.IsNullOrEmpty(src_dir) || !TMExport.ZipIsDirectoryExists(src_dir, 10000))
				{
					out_zipfile = string.Empty;
					out_result = Localization.Messages.GetString(2574);
					out_result += src_dir;
					out_result += Localization.Messages.GetString(1592);
					return false;
				}
				string zipPath = src_dir;
				if (!string.IsNullOrEmpty(dst_zipfile))
				{
					zipPath = dst_zipfile;
				}
				if (zipPath == null)
				{
					zipPath = string.Empty;
				}
				zipPath = zipPath.Trim();
				if (!zipPath.EndsWith(Localization.Messages.GetString(1228), StringComparison.OrdinalIgnoreCase))
				{
					zipPath += Localization.Messages.GetString(1228);
				}
				TMExport.ZipFileDelete(zipPath);
				Thread.Sleep(20);
				using (ZipFile zipFile = new ZipFile(zipPath, Encoding.UTF8))
				{
					if (zipFile == null)
					{
						return false;
					}
					if (single_core)
					{
						zipFile.ParallelDeflateThreshold = -1L;
					}
					else
					{
						zipFile.ParallelDeflateThreshold = 524288L;
					}
					zipFile.CompressionLevel = CompressionLevel.BestSpeed;
					zipFile.Password = passwd;
					zipFile.AddDirectory(src_dir);
					zipFile.Save();
					zipFile.Dispose();
				}
				out_zipfile = zipPath;
				out_result = string.Empty;
				return true;
			}
			catch (Exception ex)
			{
				out_zipfile = string.Empty;
				out_result = Localization.Messages.GetString(2574);
				out_result += src_dir;
				out_result += Localization.Messages.GetString(1538);
				out_result += ex.Message;
				return false;
			}
		}

		public static bool CreateFromDirectory(string src_dir, string dst_zipfile, string passwd, bool single_core = false)
		{
			string out_zipfile = string.Empty;
			string out_result = string.Empty;
			return TMExport.CreateFromDirectory(out out_zipfile, out out_result, src_dir, dst_zipfile, passwd, single_core);
		}

		/// <summary>
		/// Public entry to the two-round transform. Null or empty input is returned unchanged
		/// rather than encrypted.
		/// </summary>
		public static string DataEncryption(string source)
		{
			if (string.IsNullOrEmpty(source))
			{
				return source;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(source);
			string text = TMExport.DataEncryption(bytes);
			return text;
		}

		private static string DataEncryption(byte[] source)
		{
			return TMExport.DataEncryption(source, 2);
		}

		/// <summary>
		/// One round per call: hash prefix, alternating offset, optional reverse and salted running
		/// sum, then a recursive call with recursive reduced by 1. At 0 the accumulated bytes are
		/// AES-encrypted and Base64-encoded. DataDecryption undoes the rounds in reverse order.
		/// </summary>
		private static string DataEncryption(byte[] source, int recursive = 2)
		{
			try
			{
				if (source == null || source.Length <= 0)
				{
					return string.Empty;
				}
				// Final step. The AES key is the MD5 of the message-table string followed by that
				// string's bytes, and the IV is the string's bytes, so decryption must derive the
				// same values from the same string.
				if (recursive <= 0)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(Localization.Messages.GetString(2634));
					AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider();
					byte[] array = MD5.Create().ComputeHash(bytes);
					List<byte> list = new List<byte>();
					list.AddRange(array);
					list.AddRange(bytes);
					byte[] array2 = list.ToArray();
					byte[] array3 = bytes;
					aesCryptoServiceProvider.Key = array2;
					aesCryptoServiceProvider.IV = array3;
					string empty = string.Empty;
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write))
						{
							cryptoStream.Write(source, 0, source.Length);
							cryptoStream.FlushFinalBlock();
						}
						empty = Convert.ToBase64String(memoryStream.ToArray());
					}
					return empty;
				}
				// The 16-byte MD5 of this round's input, shifted by the table entry for this
				// round, is placed before the data. The decoder recomputes it to confirm that the
				// round was undone correctly.
				MD5 md = MD5.Create();
				byte[] array4 = md.ComputeHash(source);
				for (int i = 0; i < array4.Length; i++)
				{
					array4[i] += TMExport.DATA_ENCRYPTION_TABLE[recursive];
				}
				List<byte> list2 = new List<byte>();
				list2.AddRange(array4);
				list2.AddRange(source);
				// Even positions gain the entry for the round below and odd positions lose it; the
				// decoder applies the opposite sign at each position.
				for (int j = 0; j < list2.Count; j++)
				{
					byte b = list2[j];
					if (j % 2 == 0)
					{
						b += TMExport.DATA_ENCRYPTION_TABLE[recursive - 1];
					}
					else
					{
						b -= TMExport.DATA_ENCRYPTION_TABLE[recursive - 1];
					}
					list2[j] = b;
				}
				// Only even rounds reverse, so with 2 rounds only the first is reversed; the
				// decoder reverses on odd count to match.
				if (recursive % 2 == 0)
				{
					list2.Reverse();
				}
				// A random salt byte starts a running sum in which each output byte is the
				// previous output plus the next input, and the salt is then added to every byte.
				// E.g. salt 3 and bytes [10,20] give [3,13,33] and then [6,16,36]. The first byte
				// is twice the salt.
				Random random = new Random();
				int num = random.Next(0, 255);
				byte b2 = (byte)(num & 255);
				List<byte> list3 = new List<byte>();
				byte b3 = 0;
				b3 += b2;
				list3.Add(b3);
				for (int k = 0; k < list2.Count; k++)
				{
					b3 += list2[k];
					list3.Add(b3);
				}
				for (int l = 0; l < list3.Count; l++)
				{
					byte b4 = list3[l];
					b4 += b2;
					list3[l] = b4;
				}
				recursive--;
				return TMExport.DataEncryption(list3.ToArray(), recursive);
			}
			catch (Exception)
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Base64-decodes and AES-decrypts with the same key and IV as the final encryption step,
		/// then unwinds both rounds. Empty input counts as success with empty output; any exception
		/// or failed hash check gives false and empty output.
		/// </summary>
		public static bool DataDecryption(string source, ref string decode)
		{
			if (string.IsNullOrEmpty(source))
			{
				decode = string.Empty;
				return true;
			}
			try
			{
				byte[] array = Convert.FromBase64String(source);
				byte[] bytes = Encoding.UTF8.GetBytes(Localization.Messages.GetString(2634));
				AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider();
				byte[] array2 = MD5.Create().ComputeHash(bytes);
				List<byte> list = new List<byte>();
				list.AddRange(array2);
				list.AddRange(bytes);
				byte[] array3 = list.ToArray();
				byte[] array4 = bytes;
				aesCryptoServiceProvider.Key = array3;
				aesCryptoServiceProvider.IV = array4;
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write))
					{
						cryptoStream.Write(array, 0, array.Length);
						cryptoStream.FlushFinalBlock();
					}
					array = memoryStream.ToArray();
				}
				if (TMExport.DataDecryption(array, ref decode, 0, 2))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			decode = string.Empty;
			return false;
		}

		/// <summary>
		/// Undoes one round per call, with count rising from 0 while the encoder's round number
		/// fell, so this step reads the table at count and count + 1 where the encoder read
		/// recursive - 1 and recursive. When count reaches recursive, the remaining bytes are
		/// decoded as UTF-8.
		/// </summary>
		private static bool DataDecryption(byte[] data, ref string decode, int count = 0, int recursive = 2)
		{
			try
			{
				if (data == null || data.Length <= 0)
				{
					return false;
				}
				if (count >= recursive)
				{
					decode = Encoding.UTF8.GetString(data);
					return true;
				}
				// Halving the first byte recovers the salt when it was below 128. For larger salts
				// it is off by 128, but the differencing below cancels any constant, so every byte
				// after index 0 still comes out right.
				byte b = (byte)(data[0] / 2);
				for (int i = 0; i < data.Length; i++)
				{
					data[i] -= b;
				}
				// Differences are taken from the end backwards, so each subtraction still sees an
				// unmodified neighbour; for [3,13,33] this gives [3,10,20].
				for (int j = data.Length - 1; j >= 1; j--)
				{
					data[j] -= data[j - 1];
				}
				// Index 0 held only the salt and is dropped.
				byte[] array = new byte[data.Length - 1];
				Array.Copy(data, 1, array, 0, array.Length);
				if (count % 2 == 1)
				{
					Array.Reverse(array);
				}
				for (int k = 0; k < array.Length; k++)
				{
					if (k % 2 == 0)
					{
						array[k] -= TMExport.DATA_ENCRYPTION_TABLE[count];
					}
					else
					{
						array[k] += TMExport.DATA_ENCRYPTION_TABLE[count];
					}
				}
				MD5 md = MD5.Create();
				// Sized from MD5's hash length (16 bytes); shorter data cannot contain the prefix
				// and is rejected.
				byte[] array2 = new byte[md.HashSize / 8];
				if (array.Length < array2.Length)
				{
					decode = string.Empty;
					return false;
				}
				Array.Copy(array, 0, array2, 0, array2.Length);
				for (int l = 0; l < array2.Length; l++)
				{
					array2[l] -= TMExport.DATA_ENCRYPTION_TABLE[count + 1];
				}
				byte[] array3 = new byte[array.Length - array2.Length];
				Array.Copy(array, array2.Length, array3, 0, array3.Length);
				// The rest must hash to the stored prefix; any mismatch means wrong input or a
				// wrong key, and decoding stops with false.
				byte[] array4 = md.ComputeHash(array3);
				if (array4.Length != array2.Length)
				{
					decode = string.Empty;
					return false;
				}
				for (int m = 0; m < array4.Length; m++)
				{
					if (array4[m] != array2[m])
					{
						decode = string.Empty;
						return false;
					}
				}
				count++;
				return TMExport.DataDecryption(array3, ref decode, count, recursive);
			}
			catch (Exception)
			{
				decode = string.Empty;
				return false;
			}
		}

		/// <summary>
		/// Private entry to the five-round transform used for archive comments; null becomes an
		/// empty string, but an empty string is still encoded.
		/// </summary>
		private static string DataEncode(string source)
		{
			if (source == null)
			{
				return string.Empty;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(source);
			string text = TMExport.DataEncode(bytes);
			return text;
		}

		private static string DataEncode(byte[] source)
		{
			return TMExport.DataEncode(source, 5);
		}

		/// <summary>
		/// Same round structure as the two-round DataEncryption, but with five rounds, its own
		/// table and key string, and a GUID-seeded random salt; DataDecode reverses it. Only null
		/// input returns early, so empty input still receives every round.
		/// </summary>
		private static string DataEncode(byte[] source, int recursive = 5)
		{
			try
			{
				if (source == null)
				{
					return string.Empty;
				}
				// Final AES step keyed from a different message-table string than DataEncryption,
				// so output from one scheme does not decode with the other.
				if (recursive <= 0)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(Localization.Messages.GetString(2670));
					AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider();
					byte[] array = MD5.Create().ComputeHash(bytes);
					List<byte> list = new List<byte>();
					list.AddRange(array);
					list.AddRange(bytes);
					byte[] array2 = list.ToArray();
					byte[] array3 = bytes;
					aesCryptoServiceProvider.Key = array2;
					aesCryptoServiceProvider.IV = array3;
					string empty = string.Empty;
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write))
						{
							cryptoStream.Write(source, 0, source.Length);
							cryptoStream.FlushFinalBlock();
						}
						empty = Convert.ToBase64String(memoryStream.ToArray());
					}
					return empty;
				}
				MD5 md = MD5.Create();
				byte[] array4 = md.ComputeHash(source);
				for (int i = 0; i < array4.Length; i++)
				{
					array4[i] += TMExport.DATA_ENCODE_TABLE[recursive];
				}
				List<byte> list2 = new List<byte>();
				list2.AddRange(array4);
				list2.AddRange(source);
				for (int j = 0; j < list2.Count; j++)
				{
					byte b = list2[j];
					if (j % 2 == 0)
					{
						b += TMExport.DATA_ENCODE_TABLE[recursive - 1];
					}
					else
					{
						b -= TMExport.DATA_ENCODE_TABLE[recursive - 1];
					}
					list2[j] = b;
				}
				// Rounds 4 and 2 reverse, while 5, 3 and 1 do not; DataDecode reverses at counts 1
				// and 3 to match.
				if (recursive % 2 == 0)
				{
					list2.Reverse();
				}
				Random random = new Random(Guid.NewGuid().GetHashCode());
				int num = random.Next(0, 255);
				byte b2 = (byte)(num & 255);
				List<byte> list3 = new List<byte>();
				byte b3 = 0;
				b3 += b2;
				list3.Add(b3);
				for (int k = 0; k < list2.Count; k++)
				{
					b3 += list2[k];
					list3.Add(b3);
				}
				for (int l = 0; l < list3.Count; l++)
				{
					byte b4 = list3[l];
					b4 += b2;
					list3[l] = b4;
				}
				recursive--;
				return TMExport.DataEncode(list3.ToArray(), recursive);
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Inverse of DataEncode for archive comments. An empty comment counts as success with
		/// empty output, and ZipGetDecodeComment then fails at the separator split.
		/// </summary>
		private static bool DataDecode(string source, ref string decode)
		{
			if (string.IsNullOrEmpty(source))
			{
				decode = string.Empty;
				return true;
			}
			try
			{
				byte[] array = Convert.FromBase64String(source);
				byte[] bytes = Encoding.UTF8.GetBytes(Localization.Messages.GetString(2670));
				AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider();
				byte[] array2 = MD5.Create().ComputeHash(bytes);
				List<byte> list = new List<byte>();
				list.AddRange(array2);
				list.AddRange(bytes);
				byte[] array3 = list.ToArray();
				byte[] array4 = bytes;
				aesCryptoServiceProvider.Key = array3;
				aesCryptoServiceProvider.IV = array4;
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write))
					{
						cryptoStream.Write(array, 0, array.Length);
						cryptoStream.FlushFinalBlock();
					}
					array = memoryStream.ToArray();
				}
				if (TMExport.DataDecode(array, ref decode, 0, 5))
				{
					return true;
				}
			}
			catch
			{
			}
			decode = string.Empty;
			return false;
		}

		/// <summary>
		/// Same per-round steps as the byte-level DataDecryption, run for five rounds against the
		/// DATA_ENCODE_TABLE entries at count and count + 1; empty data throws at data[0] and is
		/// caught as a failure.
		/// </summary>
		private static bool DataDecode(byte[] data, ref string decode, int count = 0, int recursive = 5)
		{
			try
			{
				if (data == null)
				{
					return false;
				}
				if (count >= recursive)
				{
					decode = Encoding.UTF8.GetString(data);
					return true;
				}
				byte b = (byte)(data[0] / 2);
				for (int i = 0; i < data.Length; i++)
				{
					data[i] -= b;
				}
				for (int j = data.Length - 1; j >= 1; j--)
				{
					data[j] -= data[j - 1];
				}
				byte[] array = new byte[data.Length - 1];
				Array.Copy(data, 1, array, 0, array.Length);
				if (count % 2 == 1)
				{
					Array.Reverse(array);
				}
				for (int k = 0; k < array.Length; k++)
				{
					if (k % 2 == 0)
					{
						array[k] -= TMExport.DATA_ENCODE_TABLE[count];
					}
					else
					{
						array[k] += TMExport.DATA_ENCODE_TABLE[count];
					}
				}
				MD5 md = MD5.Create();
				byte[] array2 = new byte[md.HashSize / 8];
				if (array.Length < array2.Length)
				{
					decode = string.Empty;
					return false;
				}
				Array.Copy(array, 0, array2, 0, array2.Length);
				for (int l = 0; l < array2.Length; l++)
				{
					array2[l] -= TMExport.DATA_ENCODE_TABLE[count + 1];
				}
				byte[] array3 = new byte[array.Length - array2.Length];
				Array.Copy(array, array2.Length, array3, 0, array3.Length);
				byte[] array4 = md.ComputeHash(array3);
				if (array4.Length != array2.Length)
				{
					decode = string.Empty;
					return false;
				}
				for (int m = 0; m < array4.Length; m++)
				{
					if (array4[m] != array2[m])
					{
						decode = string.Empty;
						return false;
					}
				}
				count++;
				return TMExport.DataDecode(array3, ref decode, count, recursive);
			}
			catch (Exception)
			{
				decode = string.Empty;
				return false;
			}
		}

		/// <summary>
		/// The file helpers below pass their arguments through to PublicFUN; the existence checks
		/// use a 10000 timeout, and creation and deletion use 5000.
		/// </summary>
		private static bool ZipIsFileExists(string filePath, int timeout = 10000)
		{
			return PublicFUN.IsFileExists(filePath, timeout);
		}

		private static bool ZipFileDelete(string filePath)
		{
			string[] files = new string[] { filePath };
			return PublicFUN.DeleteFiles(files);
		}

		private static bool ZipIsDirectoryExists(string dirPath, int timeout = 10000)
		{
			return PublicFUN.IsDirectoryExists(dirPath, timeout);
		}

		private static long ZipDirSize(string sourceName, bool sizeSubDirs = true, int lastWriteDay = 0)
		{
			return PublicFUN.DirectorySize(sourceName, sizeSubDirs, lastWriteDay);
		}

		private static bool ZipDirCreate(string destDirName, bool deleteExist = false)
		{
			return PublicFUN.CreateDirectory(destDirName, deleteExist, 5000);
		}

		private static bool ZipDirDelete(string destDirName, bool subdirs = true)
		{
			return PublicFUN.DeleteDirectory(destDirName, subdirs, 5000);
		}

		/// <summary>
		/// Declared but not read by this class, which takes the extension it appends and compares
		/// from the message table instead.
		/// </summary>
		public const string ZIP_FILE_EXTNAME = ".zip";

		private static string[] ZIP_VENDOR_BLACKLIST;

		private static byte[] DATA_ENCRYPTION_TABLE;

		private static byte[] DATA_ENCODE_TABLE;
	}
}
