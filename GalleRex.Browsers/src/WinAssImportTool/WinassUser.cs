/*
 * Parses one raw ASCII user record into fixed-width and tagged text fields. The ID is the 6 bytes
 * right after the first comma, and the name is the next 60 bytes, trimmed. Everything from the
 * first '[' onward is decoded and split by regex into "[TAG]value" pieces, and the known tags fill
 * the private fields. The properties only return what the constructor stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GalleRex.Browsers.WinAssImportTool
{
    public class WinassUser
    {
        #region Constants
        private const int COMMA_CODE = 0x2C;
        private const int LEFT_SQUARE_BRACKET_CODE = 0x5B;

        private const int USERVAR_ID_SIZE = 6;
        private const int USERVAR_NAME_SIZE = 60;
        private const int USERVAR_DEVICE_SIZE = 10;
        private const int USERVAR_PROCESS_SIZE = 20;
        #endregion

        #region Private Attributes

        /// <summary>
        /// A tag must be letters only, and each piece runs until the next '[', so a value can never
        /// contain that character.
        /// </summary>
        Regex _dbFieldWithTag = new Regex(@"\[[a-zA-Z]*\][^\[]*");
        Regex _dbTag = new Regex(@"(?<=\[).*(?=\])");
        Regex _dbField = new Regex(@"(?<=\])(.|\n)*");

        string _userID = string.Empty;
        string _userName = string.Empty;
        string _notes = string.Empty;
        string _owner = string.Empty;
        string _address = string.Empty;
        string _referrer = string.Empty;
        string _surveillance = string.Empty;
        string _plantType = string.Empty;
        string _lastMaintenance = string.Empty;

        #endregion

        #region Constructors

        public WinassUser(List<byte> userRecord)
        {
            // With no comma, IndexOf gives -1 and reading starts at byte 0; GetRange throws
            // ArgumentException if fewer than 66 bytes follow.
            int index = userRecord.IndexOf(COMMA_CODE) + 1;
            _userID = Encoding.ASCII.GetString(userRecord.GetRange(index, USERVAR_ID_SIZE).ToArray());
            index += USERVAR_ID_SIZE;

            _userName = Encoding.ASCII.GetString(userRecord.GetRange(index, USERVAR_NAME_SIZE).ToArray()).Trim();
            // This search starts from byte 0, not after the name, so a '[' inside the ID or name
            // starts the tag section there. With no '[' at all, GetRange throws
            // ArgumentOutOfRangeException.
            index = userRecord.IndexOf(LEFT_SQUARE_BRACKET_CODE);
            var rem = userRecord.GetRange(index, userRecord.Count - index);

            var tmp = Encoding.ASCII.GetString(rem.ToArray());

            var matches = _dbFieldWithTag.Matches(tmp);

            foreach (Match match in matches)
            {
                string tag = _dbTag.Match(match.Value).Value.Trim();
                string value = _dbField.Match(match.Value).Value.Trim();

                // Tags are compared exactly and case-sensitively; unknown tags are skipped, and a
                // repeated tag keeps its last value. Example: "[NOTES] abc [INDIRIZZO] x" sets
                // _notes to "abc" and _address to "x".
                if (tag.Equals("NOTES"))
                {
                    _notes = value;
                }
                else if (tag.Equals("PROPRIETARIO"))
                {
                    _owner = value;
                }
                else if (tag.Equals("INDIRIZZO"))
                {
                    _address = value;
                }
                else if (tag.Equals("REFERENTE"))
                {
                    _referrer = value;
                }
                else if (tag.Equals("VIGILANZA"))
                {
                    _surveillance = value;
                }
                else if (tag.Equals("TIPOIMPIANTO"))
                {
                    _plantType = value;
                }
                else if (tag.Equals("ULTIMAMANU"))
                {
                    _lastMaintenance = value;
                }
            }
        }

        #endregion

        #region Public Properties
        public string UserID
        {
            get { return _userID; }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string UserAddress
        {
            get { return _address; }
        }

        public string UserNotes
        {
            get { return _notes; }
        }

        public string Owner
        {
            get { return _owner; }
        }
        #endregion
    }
}
