/*
 * Holds a fixed table of Lisp snippets, one row per drawing system variable, each row giving four
 * strings used to print, read, override and restore that variable. VariablesList hands out the
 * live list itself, so edits by callers change the table for every later user; Length is its row
 * count.
 */
using System.Collections.Generic;

namespace Template
{
    internal class SystemVariables
    {
       /// <summary>
       /// Per row, index 0 is an unclosed write-line/strcat prefix that prints a setvar call, 1
       /// reads the current value, 2 forces a value, and 3 restores from an old_ symbol. Only the
       /// TILEMODE rows bind their old_ symbol in index 1. TILEMODE appears twice, forcing 1 in one
       /// row and 0 in the other, and CLAYER is forced to the layer named "0".
       /// </summary>
       private List<List<string>> _variablesList = new List<List<string>>
       {
            new List<string> { "(write-line (strcat \"(setvar \\\"ACADLSPASDOC\\\" \" " , "(getvar \"ACADLSPASDOC\")" ,"(setvar \"ACADLSPASDOC\" 0)" , "(setvar \"ACADLSPASDOC\" old_acadlspasdoc)" }, 
            new List<string> { "(write-line (strcat \"(setvar \\\"ATTDIA\\\" \" " , "(getvar \"ATTDIA\")" , "(setvar \"ATTDIA\" 0)"       , "(setvar \"ATTDIA\" old_attdia)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"OSMODE\\\" \" " , "(getvar \"OSMODE\")" , "(setvar \"OSMODE\" 0)"        , "(setvar \"OSMODE\" old_osmode)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"CMDECHO\\\" \" " , "(getvar \"CMDECHO\")" , "(setvar \"CMDECHO\" 0)"        , "(setvar \"CMDECHO\" old_cmdecho)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"CMDDIA\\\" \" "  , "(getvar \"CMDDIA\")"  , "(setvar \"CMDDIA\" 0)"         , "(setvar \"CMDDIA\" old_cmddia)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"FILEDIA\\\" \" " , "(getvar \"FILEDIA\")" , "(setvar \"FILEDIA\" 0)"       , "(setvar \"FILEDIA\" old_filedia)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"ORTHOMODE\\\" \" ", "(getvar \"ORTHOMODE\")", "(setvar \"ORTHOMODE\" 0)"      , "(setvar \"ORTHOMODE\" old_orthomode)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"TILEMODE\\\" \" " , "(setq old_tilemode (getvar \"TILEMODE\"))", "(setvar \"TILEMODE\" 1)", "(setvar \"TILEMODE\" old_tilemode)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"TILEMODE\\\" \" ", "(setq old_tilemode (getvar \"TILEMODE\"))", "(setvar \"TILEMODE\" 0)", "(setvar \"TILEMODE\" old_tilemode)" },
            new List<string> { "(write-line (strcat \"(setvar \\\"CLAYER\\\" \" "   , "(getvar \"CLAYER\")"  , "(setvar  \"CLAYER\" \"0\")"  , "(setvar \"CLAYER\" old_cLAYER)" }
        };
        /// <summary>
        /// Returns the same list instance, not a copy.
        /// </summary>
        public List<List<string>> VariablesList => _variablesList;

        public int Length() => _variablesList.Count;
    }
}
