/*
 * Builds file and folder names that do not collide with anything already on disk, and strips
 * characters that Windows forbids in names. Each GetValid… method first cleans its inputs with
 * NormalizePathname or NormalizeFilename. It may add a time-stamp prefix from cTime.GetClockTime
 * formatted with timeformat. It then probes Directory.Exists or File.Exists and appends "(n)"
 * until a free name turns up or MAX_RECORD_RETRIES is reached. The chosen name comes back through
 * a ref parameter, and the bool says whether a free one was found. The public static fields are
 * mutable settings shared by every call.
 */
#region USING_DIRECTIVES

using System.IO;
using System.Windows.Forms;

using SupportLibrary.Time;
#endregion

namespace SupportLibrary.File
{

    public static class cFile
    {

        #region "___DATA___________________________________________________________"

        /** The variable <b>PROGRAM_PATH</b> contains the path of the executable of this application.*/
        public static string PROGRAM_PATH = new FileInfo(Application.ExecutablePath).DirectoryName;
        /** The variable array <b>not_allowed</b> contains characters which are not allowed for folder/file names.*/
        public static string[] not_allowed = new string[] { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };// '\\' and ':' are not allowed for folder/file names but allowed for normalizing path names

        /** The variable <b>timeformat</b> is used for specifying the date and time format.*/
        public static string timeformat = "yyyy-MM-dd HH-mm-ss"; // '/' and ':' are not allowed for folder/file names

        /** The constant <b>MAX_RECORD_RETRIES</b> is used as the maximum number of folder/file name adaptation retries.*/
        public static int MAX_RECORD_RETRIES = 100000;

        #endregion

        #region "___INITIALIZATION_________________________________________________"
        #endregion

        #region "___THREAD_METHODS_________________________________________________"
        #endregion

        #region "___PUBLIC_METHODS_________________________________________________"

        /// <summary>
        /// Produces a free folder name under path from folder_name, optionally prefixed by a time
        /// stamp and a space. When the plain name exists, suffixes are tried from (0) upward, so a
        /// clash on "C:\data\run" yields "run(0)" if that is free. With folder_name_only false the
        /// full path is returned, otherwise only the name. Returns false only when every suffix
        /// below MAX_RECORD_RETRIES is taken, and the unsuffixed name is still handed back then.
        /// </summary>
        public static bool GetValidFoldername(ref string valid_folder_name,
                                              string path,
                                              string folder_name,
                                              bool use_time_info,
                                              bool folder_name_only)
        {
            bool result = false;

            string time = "";
            if (use_time_info)
            {
                time = cTime.GetClockTime(timeformat) + " ";
            }

            // Both parts get the path rule, so a folder_name that contains a backslash keeps it,
            // and "a\b" names a nested folder.
            path = NormalizePathname(path);
            folder_name = NormalizePathname(folder_name);

            valid_folder_name = time + folder_name;

            // The existence probe needs the full path, while valid_folder_name holds only the
            // relative part so the suffix can be appended to it before the path is added at the
            // end.
            string temp_folder_name = path + "\\" + valid_folder_name;
            if (Directory.Exists(temp_folder_name))
            {
                for (int i = 0; i < MAX_RECORD_RETRIES; i++)
                {
                    if (Directory.Exists(temp_folder_name + "(" + i + ")") == false)
                    {
                        valid_folder_name += "(" + i + ")";
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = true;
            }

            if (folder_name_only == false)
            {
                valid_folder_name = path + "\\" + valid_folder_name;
            }

            return result;
        }

        /// <summary>
        /// Makes a full folder path unique by appending "(1)", "(2)" and so on. A path that does
        /// not exist comes back unchanged apart from cleaning. Example: if "D:\out" and "D:\out(1)"
        /// both exist, valid_path becomes "D:\out(2)".
        /// </summary>
        public static bool GetValidFoldername(ref string valid_path,
                                              string path)
        {
            bool result = false;

            path = NormalizePathname(path);

            string temp_path = path;
            if (Directory.Exists(temp_path))
            {
                for (int i = 1; i < MAX_RECORD_RETRIES; i++)
                {
                    if (Directory.Exists(temp_path + "(" + i + ")") == false)
                    {
                        temp_path += "(" + i + ")";
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = true;
            }

            // Assigned on every route, so when all suffixes are taken the caller receives the
            // original, already existing path together with false.
            valid_path = temp_path;

            return result;
        }

        /// <summary>
        /// Returns a full file path of the form path\[time ]name[(n)]extension. The extension must
        /// carry its own dot because it is appended directly, and NormalizeFilename does not remove
        /// '.'. Example: with "C:\log", "run" and ".txt", when run.txt and run(1).txt exist, the
        /// result is "C:\log\run(2).txt".
        /// </summary>
        public static bool GetValidFilename(ref string valid_file_name,
                                            string path,
                                            string name,
                                            string extension,
                                            bool   use_time_info)
        {
            bool result = false;

            string time = "";
            if (use_time_info)
            {
                time = cTime.GetClockTime(timeformat) + " ";
            }

            path = NormalizePathname(path);
            name = NormalizeFilename(name);
            extension = NormalizeFilename(extension);

            string temp_file_name = path + "\\" + time + name;
            // The suffix sits between name and extension, so each probe tests name + "(i)" +
            // extension.
            if (System.IO.File.Exists(temp_file_name + extension))
            {
                for (int i = 1; i < MAX_RECORD_RETRIES; i++)
                {
                    if (System.IO.File.Exists(temp_file_name + "(" + i + ")" + extension) == false)
                    {
                        temp_file_name += "(" + i + ")";
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = true;
            }

            // If the search is exhausted, result stays false and the name without a suffix is
            // returned.
            valid_file_name = temp_file_name + extension;

            return result;
        }

        /// <summary>
        /// Finds one base name that is free for two extensions at once, so both outputs share the
        /// same time stamp and suffix. A suffix is accepted only when neither file exists. Example:
        /// run.csv is free but run.log exists, so both names move to run(1).csv and run(1).log if
        /// those two are free.
        /// </summary>
        public static bool GetValidFilename(ref string valid_file_name1,
                                            ref string valid_file_name2,
                                            string path,
                                            string name,
                                            string extension1,
                                            string extension2,
                                            bool use_time_info)
        {
            bool result = false;

            string time = "";
            if (use_time_info)
            {
                time = cTime.GetClockTime(timeformat) + " ";
            }

            path = NormalizePathname(path);
            name = NormalizeFilename(name);
            extension1 = NormalizeFilename(extension1);
            extension2 = NormalizeFilename(extension2);

            string temp_file_name = path + "\\" + time + name;
            // A clash with either extension is enough to start numbering.
            if ((System.IO.File.Exists(temp_file_name + extension1)) || (System.IO.File.Exists(temp_file_name + extension2)))
            {
                for (int i = 1; i < MAX_RECORD_RETRIES; i++)
                {
                    if ((System.IO.File.Exists(temp_file_name + "(" + i + ")" + extension1) == false) &&
                        (System.IO.File.Exists(temp_file_name + "(" + i + ")" + extension2) == false))
                    {
                        temp_file_name += "(" + i + ")";
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = true;
            }

            valid_file_name1 = temp_file_name + extension1;
            valid_file_name2 = temp_file_name + extension2;

            return result;
        }

        /// <summary>
        /// Returns the full paths of files directly inside path that match search_pattern. Returns
        /// null, not an empty array, when the folder does not exist, so callers must test for null.
        /// </summary>
        public static string[] GetFileList(string path, string search_pattern)
        {
            if (Directory.Exists(path) == true)
            {
                return Directory.GetFiles(path, search_pattern);
            }

            return null;
        }

        /// <summary>
        /// Removes every entry of not_allowed, backslash and colon included, so the result fits as
        /// a single name segment; "a/b:c.txt" becomes "abc.txt". A null argument throws, because
        /// Replace is called on it.
        /// </summary>
        public static string NormalizeFilename(string file_name)
        {
            for (int i = 0; i < not_allowed.Length; i++)
            {
                file_name = file_name.Replace(not_allowed[i], "");
            }

            return file_name;
        }

        /// <summary>
        /// Same removal as NormalizeFilename, except that backslash and colon are kept so drive
        /// letters and separators survive; "C:\tmp\a*b" becomes "C:\tmp\ab". A forward slash is
        /// removed, not converted, so "C:/tmp" becomes "C:tmp".
        /// </summary>
        public static string NormalizePathname(string path_name)
        {
            for (int i = 0; i < not_allowed.Length; i++)
            {
                if ((not_allowed[i] != "\\") &&
                    (not_allowed[i] != ":"))
                {
                    path_name = path_name.Replace(not_allowed[i], "");
                }
            }

            return path_name;
        }

        #endregion


        #region "___PRIVATE_METHODS________________________________________________"
        #endregion

    }

}
