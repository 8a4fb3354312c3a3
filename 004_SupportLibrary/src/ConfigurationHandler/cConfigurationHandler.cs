using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SupportLibrary.ConfigurationHandler
{
    /// <summary>
    /// Handles .ini configuration files which you can create with <see cref="cConfigurationHandler(string)"/>.<br />
    /// <br />
    /// Example Code: Use a <see cref="System.Windows.Forms.ComboBox"/> <b>comboBox1</b> with 2 entries and a <see cref="System.Windows.Forms.Button"/> <b>button1</b> which switches between those two choices:<code><br />
    /// cConfigurationHandler ini = new cConfigurationHandler(eDirectories.Create_Config_Directory_Combiner() + "\\" + s_launcher_configuration_file_name);<br />
    /// bool config_loaded = ini.Load();<br />
    ///<br />
    /// private void button1_Click(object sender, EventArgs e)<br />
    /// {<br />
    ///     comboBox1.SelectedIndex = (comboBox1.SelectedIndex == 0 ? 1 : 0);<br />
    ///     ini.ModifyAddConfig("combobox1.selectedIndex", comboBox1.SelectedIndex.ToString());<br />
    ///     ini.Store();<br />
    /// }<br />
    /// </code>
    /// </summary>
    public class cConfigurationHandler
    {
        /// <summary>
        /// There is one separator. Load splits at its first occurrence only, so a value may itself
        /// contain "=".
        /// </summary>
        private static string[] SPLIT_STRING = { "=" };

        /// <summary>Structure of the .ini configuration file line by line.</summary>
        private class cConfigData
        {
            /// <summary>Name of the Configuration Section which can be used in <see cref="GetConfig(string, ref string)"/> method and similars.</summary>
            public string m_name;
            /// <summary>Value of the Configuration Section as string. If you want to read an int out of it for example, <see cref="GetConfig(string, ref int)"/> method will do some casting for you.</summary>
            public string m_value;

            public cConfigData(string name, string value)
            {
                this.m_name = name;
                this.m_value = value;
            }

            public override string ToString()
            {
                // Line breaks are escaped so that each entry stays on one line. Load turns "\\r"
                // and "\\n" back into the real characters.
                string l_value_with_modified_newline = m_value.Replace("\r", "\\r");
                l_value_with_modified_newline = l_value_with_modified_newline.Replace("\n", "\\n");

                return (m_name + SPLIT_STRING[0] + l_value_with_modified_newline);
            }
        } // class

        /// <summary>List of every line inside of the configuration file. Lines can have multiple <see cref="cConfigData"/> names with same name but different values. However the Get-Methods only handle the first <see cref="cConfigData"/> with a different <see cref="cConfigData.m_name"/>.</summary>
        private List<cConfigData> m_config_data = new List<cConfigData>();

        public string m_file_name = "";

        /// <summary>
        /// Handles .ini configuration files which you can create with <see cref="cConfigurationHandler(string)"/>.<br />
        /// <br />
        /// Example Code: Use a <see cref="System.Windows.Forms.ComboBox"/> <b>comboBox1</b> with 2 entries and a <see cref="System.Windows.Forms.Button"/> <b>button1</b> which switches between those two choices:<code><br />
        /// cConfigurationHandler ini = new cConfigurationHandler(eDirectories.Create_Config_Directory_Combiner() + "\\" + s_launcher_configuration_file_name);<br />
        /// bool config_loaded = ini.Load();<br />
        ///<br />
        /// private void button1_Click(object sender, EventArgs e)<br />
        /// {<br />
        ///     comboBox1.SelectedIndex = (comboBox1.SelectedIndex == 0 ? 1 : 0);<br />
        ///     ini.ModifyAddConfig("combobox1.selectedIndex", comboBox1.SelectedIndex.ToString());<br />
        ///     ini.Store();<br />
        /// }<br />
        /// </code>
        /// </summary>
        /// <param name="file_name">Filename and path of the .ini configuration file.</param>
        public cConfigurationHandler(string file_name)
        {
            m_file_name = file_name;
        }

        /// <summary>
        /// Loads the configuration file <see cref="m_file_name"/> and finds all defined sections in it.<br />
        /// <br />
        /// Re-Parses the file every time the method is called, so you won't need to call it every time a method reads something out of the file.
        /// </summary>
        /// <returns>Returns false if the configuration file was not found.</returns>
        public bool Load()
        {
            // The old data is dropped first, so a missing file leaves the handler empty and
            // returns false.
            this.Clear();

            StreamReader l_inputStream = null;
            try
            {
                // if the file doesnt exist, there's no problem for us here, because the conf files are auto generated when the whole set up routine is not done.
                l_inputStream = new StreamReader(m_file_name);
            }
            catch { l_inputStream = null; }
            // The reader is null when the file could not be opened.
            if (l_inputStream != null)
            {
                List<string> l_lines = new List<string>();
                while (!l_inputStream.EndOfStream)
                {
                    try
                    {
                        // A read error stops reading. The lines read so far are still parsed.
                        string line = l_inputStream.ReadLine();
                        l_lines.Add(line);
                    }
                    catch { break; }
                }

                for (int i = 0; i < l_lines.Count; i++)
                {
                    // Example: "a = b=c" splits into "a " and " b=c", which are trimmed to "a" and
                    // "b=c". A line without "=" gives one part and is skipped.
                    string[] one_line_splitted = l_lines[i].Split(SPLIT_STRING, 2, StringSplitOptions.None);
                    // String.Split never returns null.
                    if (one_line_splitted != null)
                    {
                        for (int j = 0; j < one_line_splitted.Length; j++)
                        {
                            one_line_splitted[j] = one_line_splitted[j].Trim();
                        }
                        // example: key=value
                        // name=?
                        // value=?
                        if (one_line_splitted.Length == 2 && !one_line_splitted[0].Equals(""))
                        {
                            // Any "\\r" or "\\n" text in the file becomes a real line break, even
                            // one that was typed in by hand.
                            one_line_splitted[1] = one_line_splitted[1].Replace("\\r", "\r");
                            one_line_splitted[1] = one_line_splitted[1].Replace("\\n", "\n");
                            // For a key that appears twice, the later line overwrites the value
                            // and the entry keeps the position of the first one.
                            this.ModifyAddConfig(one_line_splitted[0], one_line_splitted[1]);
                        }
                    }
                }

                // The reader is closed only on this path. Parsing itself catches nothing.
                l_inputStream.Close();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the whole list of <see cref="cConfigData.ToString"/> to the file <see cref="m_file_name"/>.
        /// </summary>
        /// <returns>Returns false if the configuration file could not be opened.</returns>
        public bool Store()
        {
            // create file directory if it doesnt exist and .ini file didnt exist either
            System.IO.FileInfo fi = new System.IO.FileInfo(m_file_name);
            // If the directory cannot be created, the error is ignored. Opening the writer below
            // then fails and Store returns false.
            if (!System.IO.Directory.Exists(fi.DirectoryName)) { try { System.IO.Directory.CreateDirectory(fi.DirectoryName); } catch { } }

            StreamWriter l_outputStream = null;
            try
            {
                // StreamWriter overwrites an existing file completely.
                l_outputStream = new StreamWriter(m_file_name);
            }
            catch { l_outputStream = null; }
            if (l_outputStream != null)
            {
                try
                {
                    for (int i = 0; i < m_config_data.Count; i++)
                    {
                        // The entry's ToString escapes line breaks and writes "name=value". Lines
                        // end with "\r\n" on every system.
                        l_outputStream.Write(m_config_data[i] + "\r\n");
                    }
                    l_outputStream.Flush();
                }
                catch { }
                l_outputStream.Close();

                // This returns true even when a write error was caught above.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the data from the in memory loaded configuration file.
        /// </summary>
        public void Clear()
        {
            m_config_data.Clear();
        }

        /// <summary>
        /// Modify or Add an <see cref="ModifyAddConfig(string, string)"/>.<br />
        /// If name is not used yet, Add is executed and a new section is created at the end of the file.<br />
        /// If name is used already, Modify is executed and just the value next to the name is overwritten.<br />
        /// Name and Value entries get Trim()'d.<br />
        /// Newline characters "\r" and "\n" are written as "\\r" and "\\n" when you call <see cref="Store"/>.
        /// </summary>
        /// <param name="name">Name of the configuration section to modify / add</param>
        /// <param name="value">Value of the configuration section to modify / add</param>
        public void ModifyAddConfig(string name, string value)
        {
            // Names and values are trimmed here as well as in Load, so stored keys never have
            // outer spaces. A null name or value throws.
            name = name.Trim();

            value = value.Trim();

            int l_i_config_id = -1;
            for (int i = 0; i < m_config_data.Count; i++)
            {
                // Names are matched case-sensitively and exactly, so "A" and "a" are two different
                // keys.
                if (m_config_data[i].m_name.Equals(name))
                {
                    l_i_config_id = i;
                    break;
                }
            }

            // name not found, add
            if (l_i_config_id == -1)
            {
                // New keys are appended, so Store writes them in the order they were first added.
                m_config_data.Add(new cConfigData(name, value));
            }
            // name found, modify
            else
            {
                m_config_data[l_i_config_id].m_value = value;
            }
        }

        /// <summary>
        /// Get a configuration section value with its name as to be passed argument.
        /// </summary>
        /// <param name="name">Name of the configuration section to get as value.</param>
        /// <param name="value">Value of the configuration section. Initialize the string <b>value</b> with something that will not work if <paramref name="name"/> is not found when doing <b>int.Parse(value)</b> for example. You don't want to deal with another .ini file then but you can catch the exceptions eventually.</param>
        /// <returns>Returns false if <paramref name="name"/> was not found inside of the configuration file.</returns>
        public bool GetConfig(string name, ref string value)
        {
            // The name is trimmed to match the way keys are stored.
            name = name.Trim();

            int l_i_config_id = -1;
            for (int i = 0; i < m_config_data.Count; i++)
            {
                if (m_config_data[i].m_name.Equals(name))
                {
                    l_i_config_id = i;
                    break;
                }
            }

            if (l_i_config_id == -1)
            {
                return false;
            }

            // value is changed only when the key exists. Otherwise the caller's value stays as it
            // was.
            value = m_config_data[l_i_config_id].m_value;

            return true;
        }

        /// <summary>
        /// Get a configuration section value with its name as to be passed argument. So result is casted to int.
        /// </summary>
        /// <param name="name">Name of the configuration section to get as value.</param>
        /// <param name="value">Value of the configuration section. Initialize the int with something that will not work if <paramref name="name"/> is not found when doing <b>int.Parse(value)</b> for example. You don't want to deal with another .ini file then but you can catch the exceptions eventually.</param>
        /// <returns>Returns false if <paramref name="name"/> was not found inside of the configuration file or if the config value is not an int.</returns>
        public bool GetConfig(string name, ref int value)
        {
            return this.GetConfig(name, ref value, null, null);
        }

        /// <summary>
        /// Get a configuration section value with its name as to be passed argument. So result is casted to int.<br />
        /// Checks the config value if it is inside min and max range.
        /// </summary>
        /// <param name="name">Name of the configuration section to get as value.</param>
        /// <param name="value">Value of the configuration section. Initialize the int with something that will not work if <paramref name="name"/> is not found when doing <b>int.Parse(value)</b> for example. You don't want to deal with another .ini file then but you can catch the exceptions eventually.</param>
        /// <param name="min">Minimum of the range the config value has to be inside of.</param>
        /// <param name="max">Maximum of the range the config value has to be inside of.</param>
        /// <returns>Returns false if <paramref name="name"/> was not found inside of the configuration file or if the config value is not inside of the <paramref name="min"/> - <paramref name="max"/> range.</returns>
        public bool GetConfig(string name, ref int value, int? min, int? max)
        {
            string l_s_val = "";
            // An empty or missing value, or text that is not a number, ends in false.
            if (this.GetConfig(name, ref l_s_val))
            {
                try
                {
                    // Convert.ToInt32 throws on non-numeric text, and that path returns false.
                    // After a successful parse, value is set even when the range check below
                    // fails.
                    value = Convert.ToInt32(l_s_val);

                    // return false if wrong values are found, so these don't happen ingame later, else return true
                    // value < min / value > max / value >= min && value <= max
                    if (min != null && max != null) { if (value >= min.GetValueOrDefault() && min != null && value <= max.GetValueOrDefault() && max != null) return true; else return false; }
                    // value < min / value >= min
                    if (min != null && max == null) { if (value >= min.GetValueOrDefault() && min != null)                                               return true; else return false; }
                    // value > max / value <= max
                    if (min == null && max != null) { if (value <= max.GetValueOrDefault() && max != null)                                               return true; else return false; }

                    // if min and max are both null, it doesnt have to be checked
                    return true;
                }
                catch { }
            }

            return false;
        }

        /// <summary>
        /// Get a configuration section value with its name as to be passed argument. So result is casted to bool.
        /// </summary>
        /// <param name="name">Name of the configuration section to get as value.</param>
        /// <param name="value">Value of the configuration section. Initialize the bool with false or true if <paramref name="name"/> is not found when doing <b>bool.Parse(value)</b> for example. You don't want to deal with another .ini file then but you can catch the exceptions eventually.</param>
        /// <returns>Returns false if <paramref name="name"/> was not found inside of the configuration file.</returns>
        public bool GetConfig(string name, ref bool value)
        {
            string l_s_val = "";
            if (this.GetConfig(name, ref l_s_val))
            {
                try
                {
                    // Convert.ToBoolean accepts "True" or "false" in any case. "1" or "yes" throw,
                    // and that path returns false with value unchanged.
                    value = Convert.ToBoolean(l_s_val);
                    return true;
                }
                catch { }
            }

            return false;
        }
    }
}
