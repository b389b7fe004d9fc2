/*
 * Drives context-sensitive completion for the assembly editor. Setting SyncTB fills the
 * instruction list from the syntax's commands and gives the text box two word-matching patterns,
 * one for instruction names and one for argument names. UpdateParsedLists rescans the document for
 * #define names and labels. UpdateMenu, given the current line and caret, decides which list the
 * menu shows. SyncTB must be set before UpdateMenu runs, and DataRamList must be set before a data
 * RAM argument is reached, because both lists start out null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FastColoredTextBoxNS;
using AsicSimSuite.AsicAsm;
using System.Text.RegularExpressions;


namespace PscEdit
{
    public class AsicAutoCompleteMenu : AutocompleteMenu
    {
        /// <summary>
        /// instructionList and dataRamList stay null until SyncTB or DataRamList fills them; the
        /// other lists are created in the constructor and refilled in place.
        /// </summary>
        private SyncTextBox syncTextBox = null;
        private List<AutocompleteItem> instructionList = null;
        private List<AutocompleteItem> parametersList = null;
        private List<AutocompleteItem> emptyList = null;
        private List<AutocompleteItem> dataRamList = null;
        private List<AutocompleteItem> defineList;
        private List<AutocompleteItem> reducedDefineList;
        private List<AutocompleteItem> labelList;

        public SyncTextBox SyncTB
        {
            get { return syncTextBox; }
            set
            {
                syncTextBox = value;
                instructionList = new List<AutocompleteItem>();
                AutocompleteItem newItem;


                // One item per command, with its full name as the tooltip text.
                foreach (Command c in syncTextBox.syntax.commandList)
                {
                    newItem = new AutocompleteItem(c.commandName, 0, c.commandName, c.commandName, c.commandFullName);
                    instructionList.Add(newItem);
                }


                // Builds two alternations wrapped in word boundaries: one of command names, and
                // one of the distinct values of visible string and enum arguments. Each name is
                // followed by a pipe and the closing nop term ends the list, so commands ld and
                // jmp give \b(ld|jmp|nop)\b.
                StringBuilder regEx = new StringBuilder();
                StringBuilder strRegEx = new StringBuilder();
                regEx.Append(@"\b(");
                strRegEx.Append(@"\b(");
                foreach (Command c in syncTextBox.syntax.commandList)
                {
                    regEx.Append(c.commandName);
                    regEx.Append("|");
                    foreach (Argument arg in c.arguments)
                    {
                        if (!arg.IsVisible())
                            continue;
                        if (arg.argumentType == ArgumentType.st ||
                            arg.argumentType == ArgumentType.enum_1bit ||
                            arg.argumentType == ArgumentType.enum_2bit ||
                            arg.argumentType == ArgumentType.enum_3bit ||
                            arg.argumentType == ArgumentType.enum_4bit ||
                            arg.argumentType == ArgumentType.enum_5bit ||
                            arg.argumentType == ArgumentType.enum_6bit)
                        {
                            StringArgument strArg = (StringArgument)arg;
                            for (int index = 0; index < strArg.stringNumber; index++)
                            {
                                string tempStrRegEx = strRegEx.ToString();
                                // A value is added only when the pattern so far does not already
                                // contain it between pipes.
                                if (strArg.stringEntry[index] != null && !tempStrRegEx.Contains(@"|"+ strArg.stringEntry[index] +@"|"))
                                {
                                    strRegEx.Append(strArg.stringEntry[index]);
                                    strRegEx.Append("|");
                                }
                            }
                        }
                    }
                }
                regEx.Append("nop)\\b");
                syncTextBox.InstructionsNameRegEx = regEx.ToString();
                strRegEx.Append("nop)\\b");
                syncTextBox.ArgumentNamesRegEx = strRegEx.ToString();
            }
        }

        /// <summary>
        /// Write-only. Each assignment replaces the list, and null or empty names are dropped.
        /// </summary>
        public string[] DataRamList
        {
            set
            {
                dataRamList = new List<AutocompleteItem>();
                foreach (String str in value)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        dataRamList.Add(new AutocompleteItem(str));
                    }
                }
            }
        }


        public AsicAutoCompleteMenu(FastColoredTextBox tb)
            :base(tb)
        {
            // Instruction completion needs one typed character; the other modes set this to 0 so
            // the menu can open with nothing typed.
            MinFragmentLength = 1;
            emptyList = new List<AutocompleteItem>();
            parametersList = new List<AutocompleteItem>();
            defineList = new List<AutocompleteItem>();
            reducedDefineList = new List<AutocompleteItem>();
            labelList = new List<AutocompleteItem>();
        }
        
        /// <summary>
        /// Chooses the list for the token under the caret. needSeparator is true when the character
        /// before the caret is ';', whitespace or '*', meaning the caret starts a new token rather
        /// than finishing the last one.
        /// </summary>
        public void UpdateMenu(string line, int caretPosition)
        {
            bool needSeparator;
            // Characters after the caret are ignored, and the clamp keeps Substring within the
            // line.
            int lineLenght = Math.Min(caretPosition, line.Length);
            if (lineLenght == 0)
            {
                needSeparator = false;
            }
            else if (line[lineLenght - 1] == ';')
            {
                needSeparator = true;
            }
            else if (Char.IsWhiteSpace(line[lineLenght - 1]))
            {
                needSeparator = true;
            }
            else if (line[lineLenght - 1] == '*')
            {
                needSeparator = true;
            }
            else
	        {
                needSeparator = false;
            }
            // Comments are stripped and the text is trimmed, so an empty or comment-only prefix
            // means an instruction is expected.
            string Uncommented = SyncTextBox.UnComment(line.Substring(0, lineLenght)).Trim();
            if (Uncommented == string.Empty)
            {
                SetInstructionAutoComplete();
                return;
            }
            Regex regEX=new Regex(@"\s+");
            string[] tok = regEX.Split(Uncommented);
            string commandName = null;
            // parameterIndex is the visible argument number being typed. For 'jmp lo', tok is
            // [jmp, lo] with no separator, giving 1. For 'jmp ', the trim leaves [jmp] but the
            // separator keeps 1. A bare 'jm' gives 0, which means an instruction.
            int parameterIndex = tok.Length;
            if (!needSeparator)
            {
                parameterIndex = Math.Max(parameterIndex - 1, 0);
            }
            if (parameterIndex == 0)
            {
                SetInstructionAutoComplete();
                return;
            }
            if (tok[0] == "#define")
            {
                SetNoAutoComplete();
                return;
            }
            // A leading label token shifts everything by one: 'loop: jmp ' gives 2, which is
            // reduced to 1, and the command is taken from the second token.
            if (tok[0].EndsWith(":"))
            {
                parameterIndex--;
                if (parameterIndex == 0)
                {
                    SetInstructionAutoComplete();
                    return;
                }
                commandName = tok[1];
            }
            else
            {
                commandName = tok[0];
            }
            bool foundParName = false;

            // Starts from an empty list, so an unknown command or an index past the last argument
            // offers nothing.
            SetNoAutoComplete();
            // The search does not stop at the first name match: every command with this name is
            // visited, and a later string argument is merged into the list built by the first.
            foreach (Command com in syncTextBox.syntax.commandList)
            {
                if (com.commandName.Equals(commandName))
                {
                    foreach (Argument arg in com.arguments)
                    {
                        if (arg.visibleArgumentNumber == parameterIndex)
                        {
                            // This is an exact type test, so only StringArgument itself gets value
                            // completion. Address arguments get labels or data RAM names, and any
                            // other argument gets numeric defines.
                            if (arg.GetType() == typeof(StringArgument))
                            {
                                SetParametersAutoComplete((StringArgument)arg, !foundParName);
                                foundParName = true;
                                break;
                            }
                            else if (arg.AddressType == AddressClass.CodeRamRelative || arg.AddressType == AddressClass.CodeRamAbsolute)
                            {
                                SetLabelAutoComplete();
                                return;
                            }
                            else if (arg.AddressType == AddressClass.DataRamAbsolute)
                            {
                                SetDataRamAutoComplete();
                                return;
                            }
                            else
                            {
                                SetNumbersAutoComplete();
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void SetNoAutoComplete()
        {
            MinFragmentLength = 0;
            Items.SetAutocompleteItems(emptyList);
        }

        /// <summary>
        /// With clear, the list becomes the argument's values, then a separator item whose menu
        /// text is dashes and whose inserted text is a space, then the defines whose value equals
        /// one of those values. Without clear, new values go just before the separator, or at the
        /// end if it is missing, and matching defines are appended.
        /// </summary>
        private void SetParametersAutoComplete(StringArgument arg, bool clear)
        {
            MinFragmentLength = 0;
            if (clear)
                parametersList.Clear();
            int firstDefine;
            if (clear)
            {
                firstDefine = 0;
            }
            else
            {
                firstDefine = parametersList.FindIndex(aci => aci.MenuText=="--------");
                if (firstDefine == -1)
                {
                    firstDefine = parametersList.Count;
                }
            }
            foreach (String str in arg.stringEntry)
            {
                if (! string.IsNullOrEmpty(str))
                {
                    parametersList.Insert(firstDefine, new AutocompleteItem(str, 0, str, str, arg.argumentSyntax));
                    firstDefine++;
                }
            }
            if (clear)
            {
                parametersList.Add(new AutocompleteItem(" ",0,"--------"));
            }

            foreach (AutocompleteItemValued i in defineList)
            {
                foreach (String str in arg.stringEntry)
                {
                    if (i.DefineValue == str)
                    {
                        parametersList.Add(i);
                        break;
                    }
                }
            }

            Items.SetAutocompleteItems(parametersList);
        }

        private void SetInstructionAutoComplete()
        {
            MinFragmentLength = 1;
            Items.SetAutocompleteItems(instructionList);
        }

        /// <summary>
        /// Offers only the defines whose value NumXBit accepts as a number.
        /// </summary>
        private void SetNumbersAutoComplete()
        {
            MinFragmentLength = 0;
            reducedDefineList.Clear();
            foreach (AutocompleteItemValued i in defineList)
            {
                if (i.IsNumber)
                    reducedDefineList.Add(i);
            }

            Items.SetAutocompleteItems(reducedDefineList);
        }

        private void SetLabelAutoComplete()
        {
            MinFragmentLength = 0;
            Items.SetAutocompleteItems(labelList);
        }

        private void SetDataRamAutoComplete()
        {
            MinFragmentLength = 0;
            Items.SetAutocompleteItems(dataRamList);
        }

        /// <summary>
        /// Rebuilds the define and label lists from the whole text, so completion sees only names
        /// present at the last call.
        /// </summary>
        public void UpdateParsedLists(FastColoredTextBox tb)
        {
            defineList.Clear();
            string uncomment;
            string[] tok;
            foreach (int i in tb.FindLines(@"\#define\s", RegexOptions.Multiline))
            {
                uncomment = SyncTextBox.UnComment(tb.Lines[i]).Trim();
                if (uncomment == string.Empty)
                    continue;
                Regex regEX = new Regex(@"\s+");
                tok = regEX.Split(uncomment);
                // Only the three-token form is kept: '#define LIMIT 0x10;' gives the name LIMIT
                // and the value 0x10, with the trailing ';' removed.
                if (tok.Length != 3)
                    continue;
                AutocompleteItem newLabel = new AutocompleteItemValued(tok[1], 0, tok[1], tok[1],"value is " + tok[2].TrimEnd(';'), tok[2].TrimEnd(';'));
                defineList.Add(newLabel);
            }

            labelList.Clear();
            // The search requires whitespace after the colon; a line break counts, so a label
            // alone on its line is found too.
            foreach (int i in tb.FindLines(@"\w+:\s+", RegexOptions.Multiline))
            {
                uncomment = SyncTextBox.UnComment(tb.Lines[i]).Trim();
                if (uncomment == string.Empty)
                    continue;
                Regex regEX = new Regex(@"\s+");
                tok = regEX.Split(uncomment);
                if (tok.Length == 0)
                    continue;
                // The label is the first token without its colon, so 'loop: jmp loop;' adds loop.
                if (tok[0].EndsWith(":"))
                {
                    AutocompleteItem newLabel = new AutocompleteItem(tok[0].TrimEnd(':'));
                    labelList.Add(newLabel);
                }
            }
        }
    }

    /// <summary>
    /// Completion item for a #define that also keeps the define's value, used to match enum values
    /// and to pick out numeric defines.
    /// </summary>
    public class AutocompleteItemValued : AutocompleteItem
    {
        private string defineValue;
        public string DefineValue
        {
            get { return defineValue; }
            set
            {
                defineValue = value;
                try
                {
                    // Only whether NumXBit throws matters: the result is discarded, and any
                    // exception marks the value as not a number.
                    SyncTextBox.NumXBit(value, int.MaxValue, 16);
                }
                catch 
                {
                    IsNumber = false;
                    return;
                }
                IsNumber = true;
            }
        }

        public bool IsNumber { get; private set; }

        public AutocompleteItemValued(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText, string value)
            :base(text, imageIndex, menuText, toolTipTitle, toolTipText)
        {
            DefineValue = value;
        }
    }

}
