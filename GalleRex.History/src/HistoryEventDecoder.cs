/*
 * Turns a numeric history event parameter into readable text using patterns loaded from a decoder
 * file. The constructor reads a constants section and then a list of parameter classes, each
 * pairing a pattern with a set of event IDs. Every pattern is syntax-checked at load by running
 * the same recursive-descent parser in verify mode. At run time GetEventDetailsDescription finds
 * the class that owns the event ID and walks its pattern character by character, evaluating
 * expressions over the parameter. The parser cursor, event, class and verify flag live in instance
 * fields shared by all Decode methods, so an instance decodes one pattern at a time.
 */
using System;
using GalleRex.Utilities;
using GalleRex.Localization;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace GalleRex.History
{
    public class HistoryEventDecoder
    {
        /// <summary>
        /// Fallback source for descriptions: each lookup tries _customEvents first and uses this
        /// only when the custom data has no entry.
        /// </summary>
        private HistoryLocalizationData _defaultEvents =
            HistoryLocalization.getInstance().DefaultEvents;

        public const string HISTORY_DECODE_FILE_EXTENSION = "hdt";

        /// <summary>
        /// Section and key names in the decoder file. Class N is read from the key PCP followed by
        /// N (for example PCP0) and its event list from PCE followed by N (for example PCE0).
        /// </summary>
        private const string CONSTANT_SECTION = "Constants";
        private const string PARAM_CLASSES_SECTION = "ParamClasses";
        private const string PARAM_CLASSES_PATTERN_KEY = "PCP";
        private const string PARAM_CLASSES_EVENT_KEY = "PCE";

        private const int INITIAL_CAPACITY = 256;

        private StringManager _strManager;
        private HistoryLocalizationData _customEvents;

        private List<DecoderConstant> _decoderConstants = new List<DecoderConstant>();
        private List<ParamClass> _paramClasses = new List<ParamClass>();

        /// <summary>
        /// Parser cursor into _decodeClass.Pattern. Every Decode method advances it past what it
        /// consumed, so the caller resumes at the next part.
        /// </summary>
        private int _decodeIndex;
        private HistoryEvent _decodeEvent;
        private ParamClass _decodeClass;
        /// <summary>
        /// When true, GetValue yields 0 for every operand and DecodeName skips lookups. The parser
        /// then checks structure and constant names without real data.
        /// </summary>
        private bool _verifySyntax;

        private INameSource _nameSource = DefaultNameSource.Empty;

        /// <summary>
        /// Constants must be read before classes because ReadNextParamClass verifies each pattern
        /// at once, and constant names in a pattern are resolved against _decoderConstants. The
        /// custom event texts are built from the same file path.
        /// </summary>
        public HistoryEventDecoder(string filePath, StringManager strManager)
        {
            if (filePath == null) { throw new ArgumentNullException(
                "Il percorso del file di decodifica non può essere null"); }
            if (filePath == string.Empty) { throw new ArgumentException(
                "Il percorso del file di decodifica non può essere vuoto"); }
            if (strManager == null) { throw new ArgumentNullException(
                "Il gestore stringhe non può essere null"); }

            _strManager = strManager;
            _customEvents = new HistoryLocalizationData(filePath, strManager);

            using (TextFileReader fileReader = new TextFileReader(filePath, Encoding.UTF8))
            {
                ReadDecoderConstants(fileReader);
                ReadParamClasses(fileReader);
            }
        }

        /// <summary>
        /// Refreshes the texts of both description sets, custom and default.
        /// </summary>
        public void UpdateText()
        {
            _defaultEvents.UpdateText();
            _customEvents.UpdateText();
        }

        public INameSource NameSource
        {
            get { return _nameSource; }
            set { _nameSource = value; }
        }

        /// <summary>
        /// Lists descriptions in class order, and within a class in ascending ID order because
        /// ParamClass sorts its IDs. It throws if any ID listed in a class has no description in
        /// either set.
        /// </summary>
        public StringItem[] GetSupportedEvents()
        {
            List<StringItem> items = new List<StringItem>(INITIAL_CAPACITY);
            StringItem item;
            foreach (ParamClass paramClass in _paramClasses)
            {
                foreach (uint eventId in paramClass.EventIDs)
                {
                    item = GetEvent(eventId);
                    if (item == null) { throw new ApplicationException(
                        "Evento " + eventId + " non presente tra gli eventi supportati"); }
                    items.Add(item);
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Same custom-then-default lookup as GetEvent, but a missing description gives an empty
        /// string instead of null.
        /// </summary>
        public string GetEventDescription(uint eventID)
        {
            StringItem item = _customEvents.GetEvent(eventID);
            if (item == null) { item = _defaultEvents.GetEvent(eventID); }
            if (item != null) { return item.Text; }
            return string.Empty;
        }

        /// <summary>
        /// Any exception from decoding is replaced by the default decoding error pattern formatted
        /// with the raw parameter. This covers an event with no class, a malformed pattern or a
        /// failed string lookup.
        /// </summary>
        public string GetEventDetailsDescription(HistoryEvent evnt)
        {
            string decodedDescription = string.Empty;

            try
            {
                decodedDescription = DecodeParameter(evnt);
            }
            catch
            {
                decodedDescription = string.Format(
                    _defaultEvents.DecodingErrorPattern, evnt.Parameter);
            }
            return decodedDescription;
        }

        private StringItem GetEvent(uint curId)
        {
            StringItem item = _customEvents.GetEvent(curId);
            if (item == null) { item = _defaultEvents.GetEvent(curId); }
            return item;
        }

        /// <summary>
        /// ReadParamClasses rejects classes that share an event, so at most one class can match and
        /// search order does not change the result.
        /// </summary>
        private ParamClass GetEventClass(uint curId)
        {
            foreach (ParamClass paramClass in _paramClasses)
                if (paramClass.ContainsEvent(curId))
                    return paramClass;
            return null;
        }

        /// <summary>
        /// Reading past the end of the pattern throws IndexOutOfRangeException. Inside the try
        /// blocks of VerifyPatternSyntax and DecodeParameter, that becomes a FormatException
        /// carrying the class index and the cursor position.
        /// </summary>
        private char IndexedChar { get { return _decodeClass.Pattern[_decodeIndex]; } }

        #region Reader

        /// <summary>
        /// Reads name=value pairs until ReadAnyParameter returns false. Values must parse as int,
        /// or int.Parse throws. A repeated name, compared case-sensitively, throws
        /// InvalidDataException.
        /// </summary>
        private void ReadDecoderConstants(TextFileReader fileReader)
        {
            string constantText, valueString; int value;
            _decoderConstants.Clear();
            fileReader.FindSection(CONSTANT_SECTION, true);
            while (fileReader.ReadAnyParameter(out constantText, out valueString))
            {
                value = int.Parse(valueString);
                if (_decoderConstants.Exists((DecoderConstant constant) =>
                    { return constant.Text.Equals(constantText); }))
                { throw new InvalidDataException(
                    "La costante " + constantText + " è già presente nella lista"); }
                _decoderConstants.Add(new DecoderConstant(constantText, value));
            }
        }

        /// <summary>
        /// Class indexes start at 0 and must be consecutive, since ReadNextParamClass demands the
        /// key for exactly the next index. Each new class is checked against every earlier one for
        /// shared event IDs before it is added.
        /// </summary>
        private void ReadParamClasses(TextFileReader fileReader)
        {
            _paramClasses.Clear();
            fileReader.FindSection(PARAM_CLASSES_SECTION, true);
            int currentIndex = 0;
            ParamClass paramClass = ReadNextParamClass(fileReader, currentIndex++);
            while (paramClass != null)
            {
                foreach (ParamClass existingClass in _paramClasses)
                {
                    if (ParamClass.VerifyCommonEvents(existingClass, paramClass))
                    { throw new InvalidDataException(
                        "Le classi parametro " + existingClass.Index + " e " +
                        paramClass.Index + " hanno eventi comuni"); }
                }
                _paramClasses.Add(paramClass);
                paramClass = ReadNextParamClass(fileReader, currentIndex++);
            }
        }

        /// <summary>
        /// Returns null when no further key=value pair is found, which ends the loop in
        /// ReadParamClasses. A key other than PCP plus the expected index, such as PCP3 where PCP2
        /// was due, throws.
        /// </summary>
        private ParamClass ReadNextParamClass(TextFileReader fileReader, int index)
        {
            ParamClass paramClass = null;
            string key, value;
            if (fileReader.ReadAnyParameter(out key, out value))
            {
                if (key != PARAM_CLASSES_PATTERN_KEY + index)
                {
                    throw new InvalidDataException(
                        "Classe parametro inaspettata: " + key);
                }
                // An empty value means the pattern spans the following raw lines. The first line
                // is taken as it is. Each later line is appended trimmed, and the loop stops after
                // appending the first line that is empty or does not start with a space or tab, so
                // that line is part of the pattern too.
                if (value == string.Empty)
                {
                    string line;
                    fileReader.ReadRawLine(out line);
                    if(line == null)  {
                        throw new InvalidDataException("Errore lettura inizializzatore pattern "+key);
                    }
                    StringBuilder valueBuilder = new StringBuilder(line);
                    do
                    {
                        fileReader.ReadRawLine(out line);
                        if (line == null)
                        {
                            throw new InvalidDataException("Errore lettura pattern");
                        }
                        valueBuilder.Append(line.Trim());
                    } while (line.Length > 0 && (line[0] == ' ' || line[0] == '\t'));
                    // CleanString removes the indentation and spacing of the joined lines outside
                    // quoted keys.
                    value = CleanString(valueBuilder.ToString());
                }
                // The PCE line holds comma-separated event IDs, which ParamClass parses. The
                // pattern is verified here so a malformed pattern fails while the file is read,
                // not when an event is shown.
                paramClass = new ParamClass(value, fileReader.ReadStringParameter(
                    PARAM_CLASSES_EVENT_KEY + index, false, true), index);
                VerifyPatternSyntax(paramClass);
            }
            return paramClass;
        }

        /// <summary>
        /// Drops spaces and tabs except inside double-quoted runs, which are copied verbatim with
        /// their quotes. For example, [P + 1] "a b" becomes [P+1]"a b". An unterminated quote
        /// copies the rest of the line as it is.
        /// </summary>
        private string CleanString(string line)
        {
            StringBuilder builder = new StringBuilder();
            line = line.Trim();
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    builder.Append(line[i]); i++;
                    for (; i < line.Length; i++)
                    {
                        builder.Append(line[i]);
                        // Breaking on the closing quote leaves i on it, and the outer loop's i++
                        // then moves past it.
                        if (line[i] == '"') { break; }
                    }
                }
                else if (line[i] != ' ' && line[i] != '\t')
                {
                    builder.Append(line[i]);
                }
            }
            return builder.ToString();
        }

        #endregion

        #region Verifier

        /// <summary>
        /// Runs DecodePart over the whole pattern against an empty event with _verifySyntax set.
        /// Every operator is parsed and its delimiters checked, with no real values used.
        /// </summary>
        private void VerifyPatternSyntax(ParamClass decodeClass)
        {
            if (decodeClass == null) { throw new ArgumentNullException(
                "La classe parametro di decodifica non può essere null"); }
            _decodeIndex = 0;
            _decodeEvent = HistoryEvent.DefaultEmpty;
            _decodeClass = decodeClass;
            _verifySyntax = true;
            try {
                while (_decodeIndex < decodeClass.Pattern.Length) { DecodePart(); }
            } catch(Exception exc) { throw new FormatException(
                "Errore di verifica pattern classe " +
                _decodeClass.Index + ", indice "+_decodeIndex, exc); }
            // The parser state is reset only on success. On failure the exception leaves the
            // constructor, so the decoder is not used.
            _decodeIndex = 0;
            _decodeEvent = null;
            _decodeClass = null;
            _verifySyntax = false;
        }

        #endregion

        #region Decoder

        /// <summary>
        /// Looks up the class by event ID, resets the cursor and concatenates the output of each
        /// top-level part until the pattern ends.
        /// </summary>
        private string DecodeParameter(HistoryEvent decodeEvent)
        {
            if (decodeEvent == null) { throw new ArgumentNullException(
                "L'evento di decodifica non può essere null"); }
            _decodeClass = GetEventClass(decodeEvent.EventID);
            if (_decodeClass == null)
            { throw new ApplicationException(
                "Non è stata specificata una classe per l'evento "+decodeEvent.EventID); }
            _decodeIndex = 0;
            _decodeEvent = decodeEvent;
            _verifySyntax = false;
            StringBuilder builder = new StringBuilder();
            try {
                while (_decodeIndex < _decodeClass.Pattern.Length)
                { builder.Append(DecodePart()); }
            } catch(Exception exc) { throw new FormatException(
                "Errore di decodifica parametro evento "+_decodeEvent.EventID +
                ", classe "+ _decodeClass.Index + ", indice "+_decodeIndex, exc); }
            _decodeIndex = 0;
            _decodeEvent = null;
            _decodeClass = null;
            return builder.ToString();
        }

        /// <summary>
        /// Dispatches on the operator character and returns that part's text. The operators are:
        /// [expr] for a number, "key" for a localized string, &amp;"key",part,...&amp; for a
        /// formatted string, $C&gt;expr$ for a name, #expr@...# for a switch and {expr?then:else}
        /// for a ternary. The leading character is consumed here, and each handler consumes its own
        /// closing delimiter.
        /// </summary>
        private string DecodePart()
        {
            char curChar = IndexedChar;
            if (curChar == '[') { _decodeIndex++; return DecodeNumber(); }
            if (curChar == '\"') { _decodeIndex++; return DecodeString(); }
            if (curChar == '&') { _decodeIndex++; return DecodeFormattedString(); }
            if (curChar == '$') { _decodeIndex++; return DecodeName(); }
            if (curChar == '#') { _decodeIndex++; return DecodeSwitchCase(); }
            if (curChar == '{') { _decodeIndex++; return DecodeTernary(); }
            throw new FormatException(
                "Operatore di decodifica sconosciuto: " +
                    _decodeClass.Pattern[_decodeIndex]);
        }

        /// <summary>
        /// Syntax is {cond?then:else}. In verify mode both branches are parsed. In decode mode only
        /// the chosen branch is decoded, and the other is skipped by scanning characters.
        /// </summary>
        private string DecodeTernary()
        {
            string value = null;
            if (_verifySyntax)
            {
                GetValue('?');
                do { DecodePart(); } while (IndexedChar != ':');
                _decodeIndex++;
                do { DecodePart(); } while (IndexedChar != '}');
                _decodeIndex++;
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                if (GetValue('?') != 0)
                {
                    do { builder.Append(DecodePart()); } while (IndexedChar != ':');
                    _decodeIndex++;
                    // Skips the else branch up to the matching closing brace. Braces inside quoted
                    // text are ignored, and nested braces raise the count. For example, in
                    // {P?"a":{H?"b":"c"}} the inner opening brace takes the count to 2, and the
                    // two closing braces bring it back to 0.
                    int bracketCount = 1; bool inString = false;
                    do
                    {
                        if (IndexedChar == '\"') { inString = !inString; }
                        if (!inString)
                        {
                            switch (IndexedChar)
                            {
                                case '{': bracketCount++; break;
                                case '}': bracketCount--; break;
                            }
                        }
                        _decodeIndex++;
                    } while (bracketCount > 0);
                }
                else
                {
                    // Skips the then branch up to its own colon. Each nested ternary adds one at
                    // its opening brace and removes one at its own colon. For example, in
                    // {P?{H?"a":"b"}:"c"} the count goes 1, 2, 1, 0, stopping after the outer
                    // colon.
                    int bracketCount = 1; bool inString = false;
                    do
                    {
                        if (IndexedChar == '\"') { inString = !inString; }
                        if (!inString)
                        {
                            switch (IndexedChar)
                            {
                                case '{': bracketCount++; break;
                                case ':': bracketCount--; break;
                            }
                        }
                        _decodeIndex++;
                    } while (bracketCount > 0);
                    do { builder.Append(DecodePart()); } while (IndexedChar != '}');
                    _decodeIndex++;
                }
                value = builder.ToString();
            }
            return value;
        }

        /// <summary>
        /// Evaluates the expression up to the closing bracket and prints it in decimal. For
        /// example, [P+1] with parameter 4 gives "5".
        /// </summary>
        private string DecodeNumber()
        {
            return GetValue(']').ToString();
        }

        /// <summary>
        /// Takes the text up to the next quote as a string key. If the lookup throws, the key
        /// itself is returned and reported on the console.
        /// </summary>
        private string DecodeString()
        {
            int endIndex = _decodeClass.Pattern.IndexOf("\"", _decodeIndex);
            if (endIndex < 0) { throw new FormatException(
                "Terminatore stringa non trovato"); }
            int beginIndex = _decodeIndex;
            _decodeIndex = endIndex + 1;
            string strId = _decodeClass.Pattern.Substring(beginIndex, endIndex - beginIndex);
            try
            {
                return _strManager.GetString(strId);
            }
            catch (Exception)
            {
                Console.WriteLine(strId + "  key not found");
                return strId;
            }
        }

        /// <summary>
        /// Because this also runs in verify mode, the key is looked up and string.Format is applied
        /// while the file loads. A placeholder beyond the supplied parts, such as {2} with two
        /// parts, therefore fails at load. Unlike DecodeString, an exception from GetString is not
        /// caught here.
        /// </summary>
        private string DecodeFormattedString()
        {
            if (IndexedChar != '\"') { throw new FormatException(
                "Errore di sintassi stringa formattata"); }
            _decodeIndex++;
            int strEndIndex = _decodeClass.Pattern.IndexOf("\"", _decodeIndex);
            if (strEndIndex < 0) { throw new FormatException(
                "Terminatore stringa non trovato"); }
            int strBeginIndex = _decodeIndex;
            _decodeIndex = strEndIndex + 1;
            string str = _strManager.GetString(_decodeClass.Pattern.Substring(
                strBeginIndex, strEndIndex - strBeginIndex));
            List<string> values = new List<string>();
            // Each comma introduces one argument part, so &"k",[L],[H]& with parameter 0x0102
            // formats the text with "2" and "1".
            while (IndexedChar == ',')
            {
                _decodeIndex++; values.Add(DecodePart());
            }
            if (IndexedChar != '&') { throw new FormatException(
                "Errore di sintassi stringa formattata"); }
            _decodeIndex++;
            return string.Format(str, values.ToArray());
        }

        /// <summary>
        /// Syntax is $C&gt;expr$, or $C0&gt;expr$ and $C1&gt;expr$, where C is the name class. With
        /// 1 the value is treated as one-based, so $X1&gt;P$ with parameter 3 asks for index 2.
        /// </summary>
        private string DecodeName()
        {
            bool startingFromZero = true;

            char nameclass = IndexedChar;
            _decodeIndex++;
            if (IndexedChar == '0' || IndexedChar == '1')
            {
                startingFromZero = (IndexedChar == '0');
                _decodeIndex++;
            }
            if (IndexedChar != '>') { throw new FormatException(
                "Errore di sintassi decodifica nome"); }
            _decodeIndex++;
            int elindex = startingFromZero ?
                GetValue('$') : GetValue('$') - 1;
            // This must come before the lookup: in verify mode a one-based index evaluates to -1,
            // which GetEventName would reject.
            if (_verifySyntax) { return string.Empty; }
            // Class E resolves to an event description, and any other class is passed to
            // NameSource.
            if (nameclass.Equals('E')) { return GetEventName(elindex); }
            return NameSource.GetName(nameclass, elindex);
        }

        /// <summary>
        /// Syntax is #expr@value&gt;parts@value&gt;parts@*&gt;parts#. The default case * is
        /// required, and it must be last, because its parts run until the closing #.
        /// </summary>
        private string DecodeSwitchCase()
        {
            string value = null;
            if (_verifySyntax)
            {
                GetValue('@');
                bool hasDefaultValue = false;
                do
                {
                    if (IndexedChar == '*')
                    {
                        hasDefaultValue = true;
                        _decodeIndex++;
                        if (IndexedChar != '>') { throw new FormatException(
                            "Errore di sintassi switch-case"); }
                        _decodeIndex++;
                        do { DecodePart(); } while (IndexedChar != '#');
                    }
                    else
                    {
                        GetValue('>');
                        // A case body ends at the @ that starts the next case or at the closing #.
                        do { DecodePart(); } while (IndexedChar != '@' && IndexedChar != '#');
                        if (IndexedChar == '@') { _decodeIndex++; }
                    }
                } while (IndexedChar != '#');
                if (!hasDefaultValue) { throw new FormatException(
                    "Default assente nello switch-case"); }
                _decodeIndex++;
            }
            else
            {
                // For #P@1>"a"@2>"b"@*>"c"# with parameter 2: label 1 does not match, so its body
                // is skipped to just past the next @. Label 2 matches and "b" is decoded up to the
                // following @. The scan below then moves past the closing #, so the result is "b".
                bool inString = false, endOfSubString = false;
                StringBuilder builder = new StringBuilder();
                int switchValue = GetValue('@');
                bool foundMatchingCase = false;
                while (!foundMatchingCase)
                {
                    if (IndexedChar == '*')
                    {
                        foundMatchingCase = true;
                        _decodeIndex++;
                        if (IndexedChar != '>') { throw new FormatException(
                            "Errore di sintassi switch-case"); }
                        _decodeIndex++;
                        do { builder.Append(DecodePart()); } while (IndexedChar != '#');
                    }
                    else if (switchValue == GetValue('>'))
                    {
                        foundMatchingCase = true;
                        do
                        {
                            builder.Append(DecodePart());
                            if (IndexedChar == '@') { break; }
                        } while (IndexedChar != '#');

                    }
                    else
                    {
                        // Skips a non-matching case body up to and including the next @ outside
                        // quoted text.
                        inString = false; endOfSubString = false;
                        while (!endOfSubString)
                        {
                            if (IndexedChar == '\"') { inString = !inString; }
                            else if (IndexedChar == '@' && !inString)
                            {
                                endOfSubString = true;
                            }
                            _decodeIndex++;
                        }
                    }
                }
                value += builder.ToString();
                // After the chosen case, skips the remaining cases up to and including the closing
                // # outside quoted text, so the cursor ends just past the switch.
                inString = false; endOfSubString = false;
                while (!endOfSubString)
                {
                    if (IndexedChar == '\"') { inString = !inString; }
                    else if (IndexedChar == '#' && !inString)
                    {
                        endOfSubString = true;
                    }
                    _decodeIndex++;
                }
            }
            return value;
        }

        /// <summary>
        /// Evaluates operators strictly left to right with no precedence, so 1+2*3 gives 9;
        /// parentheses group. Comparisons and logical operators yield 1 or 0. The terminator is
        /// consumed before returning.
        /// </summary>
        private int GetValue(char terminator)
        {
            int resultValue = GetValue();
            // The terminator is checked before any operator. In a case label ending with >, a
            // greater-than test must therefore be written inside parentheses, as (P>2)>.
            while (IndexedChar != terminator)
            {
                char curChar = IndexedChar;
                // Looking one character ahead is how two-character operators are told apart from
                // their one-character prefixes. Those are checked first, so >= is never read as >
                // followed by =.
                char nextChar = _decodeClass.Pattern[_decodeIndex + 1];
                int rightValue;

                if (curChar == '>' && nextChar == '>')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue >>= rightValue;
                }
                else if (curChar == '<' && nextChar == '<')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue <<= rightValue;
                }
                else if (curChar == '=' && nextChar == '=')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue == rightValue ? 1 : 0);
                }
                else if (curChar == '!' && nextChar == '=')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue != rightValue ? 1 : 0);
                }
                else if (curChar == '>' && nextChar == '=')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue >= rightValue ? 1 : 0);
                }
                else if (curChar == '<' && nextChar == '=')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue <= rightValue ? 1 : 0);
                }
                else if (curChar == '|' && nextChar == '|')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue != 0 || rightValue != 0 ? 1 : 0);
                }
                else if (curChar == '&' && nextChar == '&')
                {
                    _decodeIndex += 2; rightValue = GetValue();
                    resultValue = (resultValue != 0 && rightValue != 0 ? 1 : 0);
                }
                else if (curChar == '+')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue += rightValue;
                }
                else if (curChar == '-')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue -= rightValue;
                }
                else if (curChar == '*')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue *= rightValue;
                }
                else if (curChar == '/')
                {
                    _decodeIndex++; rightValue = GetValue();
                    // Skipped in verify mode because every operand is 0 there and the division
                    // would throw.
                    if(!_verifySyntax) { resultValue /= rightValue; }
                }
                else if (curChar == '%')
                {
                    _decodeIndex++; rightValue = GetValue();
                    if (!_verifySyntax) { resultValue %= rightValue; }
                }
                else if (curChar == '|')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue |= rightValue;
                }
                else if (curChar == '&')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue &= rightValue;
                }
                else if (curChar == '^')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue ^= rightValue;
                }
                else if (curChar == '>')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue = (resultValue > rightValue ? 1 : 0);
                }
                else if (curChar == '<')
                {
                    _decodeIndex++; rightValue = GetValue();
                    resultValue = (resultValue < rightValue ? 1 : 0);
                }
                else { throw new FormatException("Operatore non valido"); }
            }
            _decodeIndex++;
            return resultValue;
        }

        /// <summary>
        /// Reads one operand. The operands are a parenthesized expression, P for the whole
        /// parameter, H for its bits 8 to 15, L for its bits 0 to 7, a named constant, a 0x hex
        /// literal or a decimal literal. With parameter 0x1234, H gives 0x12 and L gives 0x34.
        /// </summary>
        private int GetValue()
        {
            int value = 0;
            char curChar = IndexedChar;
            switch (curChar)
            {
                case '(':
                    _decodeIndex++;
                    value = GetValue(')');
                    break;
                case 'P':
                    _decodeIndex++;
                    value = (int)_decodeEvent.Parameter;
                    break;
                case 'H':
                    _decodeIndex++;
                    value = (((int)_decodeEvent.Parameter) >> 8) & 0xff;
                    break;
                case 'L':
                    _decodeIndex++;
                    value = ((int)_decodeEvent.Parameter) & 0xff;
                    break;
                default:
                    // P, H and L are matched before constants, so a constant whose name starts
                    // with one of those letters is never reached.
                    if (Char.IsLetter(IndexedChar))
                    {
                        bool patternFound = false;
                        // The first constant in file order whose text appears at the cursor wins.
                        // A constant that is a prefix of a later one shadows it: with A listed
                        // before AB, the text AB reads A and then fails on B.
                        foreach (DecoderConstant constant in _decoderConstants)
                        {
                            if (_decodeIndex + constant.Text.Length <= _decodeClass.Pattern.Length &&
                                _decodeClass.Pattern.IndexOf(constant.Text, _decodeIndex, constant.Text.Length) == _decodeIndex)
                            {
                                patternFound = true;
                                _decodeIndex += constant.Text.Length;
                                value = constant.Value;
                                break;
                            }
                        }
                        if (!patternFound)
                        { throw new FormatException("Costante non trovata"); }
                    }
                    else if (IndexedChar == '0' &&
                        _decodeClass.Pattern[_decodeIndex + 1] == 'x')
                    {
                        _decodeIndex += 2;
                        int next = _decodeIndex;
                        // The scan accepts any letters or digits, so invalid hex is left to
                        // Convert.ToInt32 to reject. Eight hex digits wrap into a negative value:
                        // 0xFFFFFFFF gives -1.
                        while (Char.IsLetterOrDigit(_decodeClass.Pattern, next)) { next++; }
                        if (next == _decodeIndex) { throw new FormatException(
                                "Numero non valido"); }
                        value = Convert.ToInt32(_decodeClass.Pattern.Substring(
                            _decodeIndex, next - _decodeIndex), 16);
                        _decodeIndex = next;
                    }
                    else
                    {
                        int next = _decodeIndex;
                        while (Char.IsLetterOrDigit(_decodeClass.Pattern, next)) { next++; }
                        if (next == _decodeIndex) { throw new FormatException(
                                "Numero non valido"); }
                        value = Convert.ToInt32(_decodeClass.Pattern.Substring(
                            _decodeIndex, next - _decodeIndex), 10);
                        _decodeIndex = next;
                    }
                    break;
            }
            // In verify mode the cursor still advances over the operand, but 0 is returned so no
            // real data is needed.
            return _verifySyntax ? 0 : value;
        }

        #endregion

        /// <summary>
        /// Only IDs that belong to some parameter class resolve. The custom description is
        /// preferred over the default one, and an ID with neither throws.
        /// </summary>
        private string GetEventName(int eventId)
        {
            if (eventId < 0) { throw new ArgumentException(
                "L'ID di un evento non può essere negativo"); }
            StringItem eventDescription = null;
            foreach (ParamClass paramClass in _paramClasses)
            {
                if (paramClass.ContainsEvent((uint)eventId))
                {
                    eventDescription = _customEvents.GetEvent((uint)eventId);
                    if (eventDescription != null) { break; }
                    else
                    {
                        eventDescription = _defaultEvents.GetEvent((uint)eventId);
                        break;
                    }
                }
            }
            if (eventDescription == null)
            { throw new ArgumentException(
                "Evento " + eventId + " non presente tra gli eventi generati dal dispositivo"); }
            return eventDescription.Text;
        }
    }

    /// <summary>
    /// Holds a pattern, its position in the file and the event IDs it decodes. The IDs are kept
    /// sorted and free of duplicates.
    /// </summary>
    internal class ParamClass
    {
        private const int INITIAL_CAPACITY = 256;

        private string pattern;
        private int index;
        private uint[] eventIds;

        public ParamClass(string pattern, string events, int index)
        {
            if(pattern == null) { throw new ArgumentNullException(
                "Il pattern di decodifica non può essere null"); }
            this.pattern = pattern;
            this.index = index;
            // Each comma-separated piece must parse as uint; an empty piece, such as in "1,,2",
            // throws.
            string[] eventStrings = events.Split(',');
            eventIds = new uint[eventStrings.Length];
            for (int i = 0; i < eventStrings.Length; i++)
            {
                eventIds[i] = uint.Parse(eventStrings[i]);
            }
            // Sorting puts duplicates next to each other for the single pass below.
            // VerifyCommonEvents also relies on the ascending order for its early exit.
            Array.Sort<uint>(eventIds);
            for (int i = 1; i < eventIds.Length; i++)
            {
                if (eventIds[i - 1] == eventIds[i])
                {
                    throw new ArgumentException(
                        "Eventi duplicati nella classe parametro " + index);
                }
            }
        }

        public string Pattern
        {
            get { return pattern; }
        }

        public int Index
        {
            get { return index; }
        }

        public uint[] EventIDs
        {
            get { return eventIds; }
        }

        /// <summary>
        /// Both arrays are sorted ascending, so the inner scan stops once eventB exceeds eventA.
        /// For A {3,7} and B {5,7}: 3 stops at 5, then 7 meets 7 and the result is true.
        /// </summary>
        public static bool VerifyCommonEvents(ParamClass classA, ParamClass classB)
        {
            foreach(uint eventA in classA.eventIds)
            {
                foreach(uint eventB in classB.eventIds)
                {
                    if (eventA == eventB) { return true; }
                    if (eventA < eventB) { break; }
                }
            }
            return false;
        }

        public bool ContainsEvent(uint eventId)
        {
            return ArrayUtilities.ArrayContains(eventIds, eventId);
        }
    }

    /// <summary>
    /// A named integer that patterns can use as an operand; the name must be non-empty.
    /// </summary>
    internal class DecoderConstant
    {
        private string text;
        private int value;

        public DecoderConstant(string text, int value)
        {
            if (text == null) { throw new ArgumentException(
                "Il testo di una constante non può essere null"); }
            if (text == string.Empty) { throw new ArgumentException(
                "Il testo di una costante non può essere vuoto"); }
            this.text = text;
            this.value = value;
        }

        public string Text
        {
            get { return text; }
        }

        public int Value
        {
            get { return value; }
        }
    }

    /// <summary>
    /// Supplies the text for the $ operator's name classes other than E, given the class character
    /// and a zero-based index.
    /// </summary>
    public interface INameSource
    {
        string GetName(char elclass, int elindex);
    }
}
