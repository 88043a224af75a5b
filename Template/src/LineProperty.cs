/*
 * Holds a fixed list of line type names and looks them up both ways: the integer indexer returns
 * the name at a position, and the string indexer returns the position of a name.
 */
using System;
using System.Collections.Generic;

namespace Template
{
    public class LineProperty
    {
        List<string> _lineType = new List<string> {"AXES","AXES2","AXESX2","BORDURE","BORDURE2","BORDUREX2",
                    "CACHE","CACHE2","CACHEX2","Continuous","DIVISE","DIVISE2","DIVISEX2","EAU_CHAUDE","FANTOME",
                    "FANTOME2","FANTOMEX2","GAZ","INTERROMPU","INTERROMPU2","INTERROMPUX2","ISOLATION","LIMITE1",
                    "LIMITE2","POINTILLE","POINTILLE2","POINTILLEX2","TIRETPT","TIRETPT2","TIRETPTX2","ZIGZAG"};

        enum LineTypes { AXES,AXES2,AXESX2,BORDURE,BORDURE2,BORDUREX2,CACHE,CACHE2,CACHEX2,Continuous,
                    DIVISE,DIVISE2,DIVISEX2,EAU_CHAUDE,FANTOME,FANTOME2,FANTOMEX2,GAZ,INTERROMPU,
                    INTERROMPU2,INTERROMPUX2,ISOLATION,LIMITE1,LIMITE2,POINTILLE,POINTILLE2,POINTILLEX2,TIRETPT,
                    TIRETPT2,TIRETPTX2,ZIGZAG};
        public List<string> LineType => _lineType;
        public int Length() => LineType.Count;
        public int this[string templ]
            => FindLineTypeIndex(templ);
        public string this[int index]
            => LineType[index];
        /// <summary>
        /// Uses case-sensitive ordinal string equality, so "continuous" does not match
        /// "Continuous". An unknown or null name throws ArgumentOutOfRangeException rather than
        /// returning -1.
        /// </summary>
        private int FindLineTypeIndex(string temp)
        {
            for (int i = 0; i < LineType.Count; i++)
                if (temp == LineType[i]) return i;
            throw new ArgumentOutOfRangeException();
        }

    }

}
