/*
 * Reads an INI-style text file line by line into an ordered list of sections, each holding
 * name/value fields in file order. ReadFile strips comments, starts a new section at each
 * bracketed header and adds each name=value line to the most recent section. The lookup methods
 * then find a section by name, ignoring case, and a field by its exact name. A missing section
 * raises SectionNotFoundException and a missing field KeyNotFoundException, while ExistsField
 * answers false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace GalleRex.Browsers
{
    /// <summary>
    /// Manage files ini.
    /// </summary>
    public class INIReader
    {
        #region private fields
        /// <summary>
        /// Whole-line header: optional spaces or tabs, then [name], then optional spaces or tabs;
        /// group 1 is the name exactly as written between the brackets.
        /// </summary>
        static Regex _regSection = new Regex(@"^[\t ]*\[(.*)\][\t ]*$");
        /// <summary>
        /// Group 1 is the name, ending at an '=' whose preceding character is not a backslash;
        /// group 2 is the rest of the line, untrimmed. For "key=val " the name is "key" and the
        /// value is "val ".
        /// </summary>
        static Regex _regField = new Regex(@"([^=]+[^\\])=(.*)");
        /// <summary>
        /// Strips a ';' or '#' comment up to the end of the line, but only when a non-backslash
        /// character comes before it. An escaped "\;" therefore stays in the text, and a comment at
        /// the very start of a line is left for _regComment2.
        /// </summary>
        static Regex _regComment1 = new Regex(@"(?<=[^\\])((;.*)|(#.*))");
        /// <summary>
        /// Used only to spot a line that is nothing but a comment, possibly indented.
        /// </summary>
        static Regex _regComment2 = new Regex(@"[\t ]*(;.*)|(#.*)");
        private List<INISection> _sections = new List<INISection>();
        private bool _doUnEscape = true;
        #endregion

        #region constructor
        public INIReader()
        {
        }
        public INIReader(string filename)
            : this(filename, true)
        {
        }
        /// <summary>
        /// Reads the file straight away; doUnEscape is handed on to every field created.
        /// </summary>
        public INIReader(string filename, bool doUnEscape)
        {
            _doUnEscape = doUnEscape;
            ReadFile(filename);
        }
        #endregion
        public void ReadFile(string filename)
        {
            StreamReader reader = new StreamReader(filename);
            string line;
            INISection section = null;
            // Clearing first means each ReadFile call replaces whatever an earlier call loaded.
            _sections.Clear();
            while ((line = reader.ReadLine()) != null)
            {
                //Mi tolgo tutti i commenti che ci sono nella riga, attenzione all'escape
                line = _regComment1.Replace(line, "");
                // A line whose first comment match spans the whole line, such as "  ; note", is
                // treated as blank. An empty line also stays blank, because the zero-length result
                // equals its zero length.
                if (_regComment2.Match(line).Length == line.Length)
                {
                    line = string.Empty;
                }
                if (_regSection.IsMatch(line))
                {
                    MatchCollection matches = _regSection.Matches(line);
                    // Duplicate headers give separate sections, but lookups only ever find the
                    // first of them.
                    section = new INISection(matches[0].Groups[1].Value);
                    _sections.Add(section);
                }
                else if (_regField.IsMatch(line))
                {
                    MatchCollection matches = _regField.Matches(line);
                    // The field goes into the most recent section; its name is trimmed but its
                    // value is kept as matched.
                    section.AddField(matches[0].Groups[1].Value.Trim(), matches[0].Groups[2].Value, _doUnEscape);
                }
            }
            reader.Close();
        }

        public bool ExistsField(string section, string name)
        {
            INISection sect = FindSection(section);
            if (sect == null)
            {
                return false;
            }
            return sect.FieldExists(name);
        }

        public string GetFieldValue(string section, string name)
        {
            INISection sect = FindSection(section);
            if (sect == null)
            {
                throw new SectionNotFoundException(section);
            }
            return sect[name].Value;
        }

        public INISection GetSection(string section)
        {
            INISection sect = FindSection(section);
            if (sect == null)
            {
                throw new SectionNotFoundException(section);
            }
            return sect;
        }

        public int GetInt32FieldValue(string section, string name)
        {
            INISection sect = FindSection(section);
            if (sect == null)
            {
                throw new SectionNotFoundException(section);
            }
            // Besides the section check, the indexer throws KeyNotFoundException for a missing
            // field, and int.Parse throws FormatException for text that is not a whole number.
            return int.Parse(sect[name].Value);
        }

        public override string ToString()
        {
            string ret = "";
            foreach (INISection section in _sections)
            {
                ret += section.ToString() + "\n";
            }
            return ret; ;
        }

        #region private methods
        private INISection FindSection(string name)
        {
            foreach (INISection section in _sections)
            {
                // Section names compare case-insensitively, so "Main" finds "[MAIN]".
                if (section.Name.ToLower().Equals(name.ToLower()))
                {
                    return section;
                }
            }
            return null;
        }
        #endregion
    } //End INIReader

    /// <summary>
    /// Section of a ini format file.
    /// </summary>
    public class INISection
    {
        #region private fields
        private string _name = "";
        private List<INIField> _fields = new List<INIField>();
        #endregion

        #region Constructor

        public INISection(string name)
        {
            _name = name;
        }

        #endregion

        #region Properties
        public string Name
        {
            get { return _name; }
        }
        #endregion

        #region Public metod
        /// <summary>
        /// Returns the live list, not a copy, so changes the caller makes show up in the section.
        /// </summary>
        public List<INIField> GetFieldList()
        {
            return _fields;
        }
        public INIField this[string name]
        {
            get
            {
                INIField field = FindField(name);
                if (field == null)
                {
                    throw new KeyNotFoundException("Key not found!");
                }
                else
                {
                    return field;
                }
            }
        }
        public bool FieldExists(string name)
        {
            return FindField(name) != null;
        }
        public void AddField(string name, string value,  bool doUnEscape)
        {
            INIField field = new INIField(name, value, this, doUnEscape);
            _fields.Add(field);
        }

        public override string ToString()
        {
            string ret = "Section: " + _name + "\n";
            foreach (INIField field in _fields)
            {
                ret += field.ToString() + "\n";
            }
            return ret;
        }
        #endregion

        #region Private methods
        private INIField FindField(string name)
        {
            foreach (INIField field in _fields)
            {
                // Field names compare exactly, unlike section names, so "Key" does not find "key".
                // When a name appears more than once, the first field added is returned.
                if (field.Name.Equals(name))
                {
                    return field;
                }
            }
            return null;
        }
        #endregion
    } //End INISection
}
