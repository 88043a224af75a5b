/*
 * Builds an in-memory catalogue of CAD command-script templates, each a list of lines mixing
 * command-line answers and AutoLISP expressions, keyed by an integer. The constructor fills the
 * dictionary through GetDictionary, and callers then read a whole list through GetTemplate or
 * Templates. Lines carry [%NAME%] placeholder tokens that stay here as literal text. Every
 * template opens [%PROJECTFILE%] first and ends with _.QSAVE and _.CLOSE, so one script run covers
 * one drawing.
 */
namespace TemplateLibrary;
/*
 * Template ID :
 * 1 : Insertion de blocs — Tous les fichiers
 * 2 : Insertion de blocs — Par fichier
 * 3 : Insertion de XRefs — Tous les fichiers
 * 4 : Insertion de XRefs — Par fichier
 * 5 : Insertion d'images — Tous les fichiers
 * 6 : Insertion d'images — Par fichier
 * 7 : Création de calques
 * 8 : Réinitialisation la couleur des calques
 * 9 : Déplacement du continu entre calques
 * 10 : Modification des propriétés des calques
 * 11 : Activer les calques
 * 12 : Désactiver les calques par nom
 * 13 : Mettre a jour les blocs existants
 * 14 : Purge et contrôle automatique
 * 15 : Etransmit
 * 16 : Imprimer en pdf
 * 17 : Insérer texte Mtext — Tous les fichiers
 * 18 : Insérer texte Mtext — Par fichier
 */


public class ScriptTemplateList
{
    /// <summary>
    /// Exposes the live dictionary rather than a copy, so adding, removing or editing a list
    /// through it changes what GetTemplate later returns.
    /// </summary>
    public Dictionary<int, List<string>> Templates => _templates;

    /// <summary>
    /// Keys are the multiples of ten from 10 to 180, plus 161, 164, 165 and 166.
    /// </summary>
    private readonly Dictionary<int, List<string>> _templates = new();
    public ScriptTemplateList()
    {
        // Fills the dictionary up front so GetTemplate works right after construction; the
        // returned reference is ignored because it is this same field.
        GetDictionary();
    }
    /// <summary>
    /// Assigns every entry through the indexer, so a second call replaces each list with a fresh
    /// one instead of throwing on existing keys, discarding edits made through Templates.
    /// </summary>
    public Dictionary<int, List<string>> GetDictionary()
    {
        // Block insertion, with a [%REPEAT%] line after switching to the world UCS. The layer
        // block makes [%INSERT_LAYER%] current, creating it first when tblsearch returns nil, so
        // the insert always lands on that layer; the UCS is restored with _PREVIOUS before zooming
        // and saving.
        _templates[10] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "[%REPEAT%]",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-INSERT\" [%BLOCFILE%] '([%POINTLSP%]) [%SCALE_X%] [%SCALE_Y%] [%INSERT_ANGLE%])",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Same lines as key 10 except that there is no [%REPEAT%] line.
        _templates[20] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-INSERT\" [%BLOCFILE%] '([%POINTLSP%]) [%SCALE_X%] [%SCALE_Y%] [%INSERT_ANGLE%])",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // XRef attachment: the attach runs only when tblsearch finds no block named
        // [%XREFWIHOUTEXT%], so a drawing already holding a block of that name is left unchanged.
        _templates[30] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "[%REPEAT%]",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(if (not (tblsearch \"BLOCK\" [%XREFWIHOUTEXT%]))",
            "(progn",
            "(if (not ( and ",
            "           (setq blk (tblsearch \"BLOCK\" [%XREFWIHOUTEXT%]))",
            "           (= 4 (logand 4 (cdr (assoc 70 blk))))",
            "         )",
            "    )",
            "    (command \"_.-XREF\" \"_ATTACH\" [%XREFFILE%] '([%POINTLSP%]) [%SCALE_X%] [%SCALE_Y%] [%INSERT_ANGLE%])",
            ")))",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Identical to key 30 except that there is no [%REPEAT%] line.
        _templates[40] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(if (not (tblsearch \"BLOCK\" [%XREFWIHOUTEXT%]))",
            "(progn",
            "(if (not ( and ",
            "           (setq blk (tblsearch \"BLOCK\" [%XREFWIHOUTEXT%]))",
            "           (= 4 (logand 4 (cdr (assoc 70 blk))))",
            "         )",
            "    )",
            "    (command \"_.-XREF\" \"_ATTACH\" [%XREFFILE%] '([%POINTLSP%]) [%SCALE_X%] [%SCALE_Y%] [%INSERT_ANGLE%])",
            ")))",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Image attachment using one [%GLOBAL_SCALE%] value instead of separate X and Y scales,
        // preceded by [%REPEAT%].
        _templates[50] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "[%REPEAT%]",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-IMAGE\" \"_ATTACH\" [%IMAGEFILE%] '([%POINTLSP%]) [%GLOBAL_SCALE%] [%INSERT_ANGLE%])",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // After attaching, a drawing whose path ends in ".dxf" is also saved in 2018 format to
        // [%NEWFILE%]; AutoLISP = compares strings exactly, so any other extension, ".DXF"
        // included, skips that step.
        _templates[60] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.UCS",
            "_WORLD",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-IMAGE\" \"_ATTACH\" [%IMAGEFILE%] '([%POINTLSP%]) [%GLOBAL_SCALE%] [%INSERT_ANGLE%])",
            "(if (= \".dxf\" (vl-filename-extension [%PROJECTFILE%]))",
            "   (command \"_.SAVEAS\" \"2018\" [%NEWFILE%])",
            ")",
            "_.UCS",
            "_PREVIOUS",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Loads [%LINETYPE%] from acadiso.lin when the LTYPE table lacks it, so the later _ltype
        // option can find it, then makes [%LAYER1%] with colour, linetype and lineweight when the
        // tblsearch on [%INSERT_LAYER%] returns nil.
        _templates[70] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(if ( not (tblsearch \"LTYPE\" [%LINETYPE%]))",
            "   (command \"_.-Linetype\" \"_Load\" [%LINETYPE%] \"acadiso.lin\" \"\")",
            ")",
            "(if ( not (tblsearch \"LAYER\" [%INSERT_LAYER%])) ",
            "   (command \"_.-Layer\" \"_make\" [%LAYER1%] \"_color\" [%COLOR%] [%LAYER1%]  \"_ltype\" [%LINETYPE%] [%LAYER1%] \"_Lweight\" [%LINEWEIGHT%] [%LAYER1%] \"\")",
            ")",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Sets the colour of everything selected by _ALL to BYLAYER; the empty strings close the
        // selection and then the property prompt.
        _templates[80] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "(command \"_Chprop\" \"_ALL\" \"\" \"_Color\" \"_bylayer\"  \"\")",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Moves objects from [%LAYER1%] to [%LAYER2%], selected by ssget "X" filtered on group 8,
        // the layer name. Nothing happens when [%LAYER1%] is missing or has bit 4 set in its group
        // 70 flags, the bit key 100 tests before unlocking. CHPROP runs only when the selection is
        // non-nil, which happens when the layer holds no objects.
        _templates[90] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(if (and",
            "   (setq lay(tblsearch \"LAYER\" [%LAYER1%]))",
            "   (not(= 4(logand 4(cdr(assoc 70 lay))))))",
            "   (progn",
            "       (if (tblsearch \"LAYER\" [%LAYER2%]) ",
            "           (setvar \"clayer\" [%LAYER2%])",
            "           (command \"._-Layer\" \"_make\" [%LAYER2%] \"\")",
            "       )",
            "       (setq jeu (ssget \"X\" (list (cons 8 [%LAYER1%]))))",
            "       (if jeu ",
            "           (command \"_CHPROP\" jeu \"\" \"_layer\" [%LAYER2%] \"\")",
            "       )",
            "   )",
            ")",
            "_.QSAVE",
            "_.CLOSE"
        };

        // The rename runs only when [%LAYER2%] is non-empty and not already a layer, unlocking
        // first when bit 4 of group 70 is set; lay then takes the new name so later commands
        // target the renamed layer. An empty colour, linetype or lineweight skips that property,
        // and the linetype is applied only if a second tblsearch finds it after the load attempt.
        _templates[100] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(setq lay [%LAYER1%])",
            "(setq nlay [%LAYER2%])",
            "(setq lcolor [%COLOR2%])",
            "(setq linetype [%LINETYPE%])",
            "(setq lineweight [%LINEWEIGHT%])",
            "(setq checklayer (tblsearch \"LAYER\" lay))",
            "(if checklayer",
            "  (progn",
            "    (if (and(not(tblsearch \"LAYER\" nlay))(/= nlay \"\"))",
            "      (progn",
            "        (if (= 4(logand 4(cdr(assoc 70 checklayer)))) ",
            "          (command \"_.-LAYER\" \"_Unlock\" lay \"\")",
            "        )",
            "        (command \"_.-RENAME\" \"_Layer\" lay nlay)",
            "        (setq lay nlay)",
            "      )",
            "    )",
            "    (if (/= lcolor \"\") ",
            "      (command \"_.-LAYER\" \"_Color\" lcolor lay \"\")",
            "    )",
            "    (if (/= linetype \"\") ",
            "      (progn",
            "        (if (not(tblsearch \"LTYPE\" linetype)) ",
            "          (command \"_.-LINETYPE\" \"_Load\" linetype \"acadiso.lin\" \"\")",
            "        )",
            "        (if (tblsearch \"LTYPE\" linetype)",
            "          (command \"_.-LAYER\" \"_Ltype\" linetype lay \"\")",
            "        )",
            "      )",
            "    )",
            "    (if (/= lineweight \"\") ",
            "      (command \"_.-LAYER\" \"_Lweight\" lineweight lay \"\")",
            "    )",
            "  )",
            ")",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Thaws, turns on and unlocks all layers through the "*" wildcard, so no per-layer input
        // is needed.
        _templates[110] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "(command \"_.-Layer\" \"_Thaw\" \"*\" \"\")",
            "(command \"_.-Layer\" \"_On\" \"*\" \"\")",
            "(command \"_.Layer\" \"_Unlock\" \"*\" \"\")",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Each flag chooses one of two states, so every property is set explicitly: [%TOGGLE%]
        // true turns the layer on, false off; [%FREEZE%] freezes or thaws; [%LOCKED%] locks or
        // unlocks. A layer not found by tblsearch is skipped.
        _templates[120] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(if (tblsearch \"LAYER\" [%LAYER1%])",
            "   (progn",
            "       (if [%TOGGLE%]",
            "           (command \"_.-Layer\" \"_On\" [%LAYER1%] \"\")",
            "           (command \"_.-Layer\" \"_Off\" [%LAYER1%] \"\")",
            "       )",
            "       (if [%FREEZE%]",
            "           (command \"_.-Layer\" \"_Freeze\" [%LAYER1%] \"\")",
            "           (command \"_.-Layer\" \"_Thaw\" [%LAYER1%] \"\")",
            "       )",
            "       (if [%LOCKED%]",
            "           (command \"_.-Layer\" \"_Lock\" [%LAYER1%] \"\")",
            "           (command \"_.-Layer\" \"_Unlock\" [%LAYER1%] \"\")",
            "       )",
            "   )",
            ")",
            "_.QSAVE",
            "_.CLOSE"
        };
        // Runs only when a block named [%BLOCWIHOUTEXT%] exists: it inserts [%WBLOCKEQUALFILE%] at
        // the origin with scales 1 and angle 0, then erases the entity entlast returns, the
        // reference just inserted, so no new object stays in the drawing.
        _templates[130] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(if (tblsearch \"BLOCK\" [%BLOCWIHOUTEXT%]) ",
            "   (progn",
            "       (command \"_.-INSERT\" [%WBLOCKEQUALFILE%] '(0 0 ) 1 1 0)",
            "       (setq en (entlast))",
            "       (command \"_.Erase\" en \"\")",
            "   )",
            ")",
            "_.QSAVE",
            "_.CLOSE"
        };
        // Layer 0 is made current first because the current layer cannot be purged. The blank line
        // answers the purge names prompt with Enter, _N declines per-item confirmation, and AUDIT
        // then runs with _Y to fix errors.
        _templates[140] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "(command \"_-Layer\" \"_Set\" \"0\" \"\")",
            "(command \"_-Layer\" \"_Thaw\" \"*\" \"\")",
            "(command \"_-Layer\" \"_On\" \"*\" \"\")",
            "(command \"_-Layer\" \"_Unlock\" \"*\" \"\")",
            "_.Purge",
            "_ALL",
            "",
            "_N",
            "_.AUDIT",
            "_Y",
            "_.QSAVE",
            "_.CLOSE"
        };
        // The drawing is saved before -ETRANSMIT so the package is built from its saved state;
        // _CREATE writes it to [%ZIPFILE%].
        _templates[150] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.QSAVE",
            "-ETRANSMIT",
            "_CREATE",
            "[%ZIPFILE%]",
            "_.QSAVE",
            "_.CLOSE"
        };
        // Answers the -PLOT prompts strictly by position, one line per prompt, so adding or
        // removing a line shifts every later answer onto the wrong prompt. The "\"\"" line sends
        // two quote characters, not the blank line used in key 140.
        _templates[160] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.-PLOT",
            "_Y",
            "[%WORKSPACE%]",
            "[%PRINTER%]",
            "[%PAPER_FORMAT%]",
            "M",
            "[%PLOT_ORIENTATION%]",
            "_N",
            "[%PLOT_AREA%]",
            "[%PLOT_SCALE%]",
            "[%PLOTOFFSET%]",
            "_Y",
            "[%PLOTTING_STYLE%]",
            "[%PLOT_WEIGHT%]",
            "_N",
            "_N",
            "_N",
            "\"\"",
            "_N",
            "_Y",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE" };
    
        // Same answers as key 160 plus [%POINT1%] and [%POINT2%] right after [%PLOT_AREA%].
        _templates[161] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.-PLOT",
            "_Y",
            "[%WORKSPACE%]",
            "[%PRINTER%]",
            "[%PAPER_FORMAT%]",
            "M",
            "[%PLOT_ORIENTATION%]",
            "_N",
            "[%PLOT_AREA%]",
            "[%POINT1%]",
            "[%POINT2%]",
            "[%PLOT_SCALE%]",
            "[%PLOTOFFSET%]",
            "_Y",
            "[%PLOTTING_STYLE%]",
            "[%PLOT_WEIGHT%]",
            "_N",
            "_N",
            "_N",
            "\"\"",
            "_N",
            "_Y",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };
        
        // Line-for-line identical to key 161.
        _templates[164] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.-PLOT",
            "_Y",
            "[%WORKSPACE%]",
            "[%PRINTER%]",
            "[%PAPER_FORMAT%]",
            "M",
            "[%PLOT_ORIENTATION%]",
            "_N",
            "[%PLOT_AREA%]",
            "[%POINT1%]",
            "[%POINT2%]",
            "[%PLOT_SCALE%]",
            "[%PLOTOFFSET%]",
            "_Y",
            "[%PLOTTING_STYLE%]",
            "[%PLOT_WEIGHT%]",
            "_N",
            "_N",
            "_N",
            "\"\"",
            "_N",
            "_Y",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };
        
        // Like key 160 but without the quote-pair answer and one _N, so after [%PLOT_WEIGHT%] the
        // answers are _N, _N, _N, _Y.
        _templates[165] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.-PLOT",
            "_Y",
            "[%WORKSPACE%]",
            "[%PRINTER%]",
            "[%PAPER_FORMAT%]",
            "M",
            "[%PLOT_ORIENTATION%]",
            "_N",
            "[%PLOT_AREA%]",
            "[%PLOT_SCALE%]",
            "[%PLOTOFFSET%]",
            "_Y",
            "[%PLOTTING_STYLE%]",
            "[%PLOT_WEIGHT%]",
            "_N",
            "_N",
            "_N",
            "_Y",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE" 
        
        };
        
        // Line-for-line identical to key 165.
        _templates[166] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "_.-PLOT",
            "_Y",
            "[%WORKSPACE%]",
            "[%PRINTER%]",
            "[%PAPER_FORMAT%]",
            "M",
            "[%PLOT_ORIENTATION%]",
            "_N",
            "[%PLOT_AREA%]",
            "[%PLOT_SCALE%]",
            "[%PLOTOFFSET%]",
            "_Y",
            "[%PLOTTING_STYLE%]",
            "[%PLOT_WEIGHT%]",
            "_N",
            "_N",
            "_N",
            "_Y",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // [%TEXT_STYLE%] falls back to "Standard" when the STYLE table lacks it, the layer is made
        // current as in the insertion templates, and -Mtext places [%ACADTEXT%] at [%POINTLSP%]
        // with the given height and width.
        _templates[170] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "[%REPEAT%]",
            "(setq text_style [%TEXT_STYLE%])",
            "(if (not (tblsearch \"STYLE\" text_style))",
            "   (setq text_style \"Standard\")",
            ")",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-Mtext\" '([%POINTLSP%]) \"_Height\" [%TEXTHEIGHT%] \"_Width\" [%TEXT_WIDTH%] [%ACADTEXT%] \"\")",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };

        // Like key 170 without [%REPEAT%], and with the width fixed at 6.00 instead of
        // [%TEXT_WIDTH%].
        _templates[180] = new List<string>
        {
            "_.OPEN [%PROJECTFILE%]",
            "(setq text_style [%TEXT_STYLE%])",
            "(if (not (tblsearch \"STYLE\" text_style))",
            "   (setq text_style \"Standard\")",
            ")",
            "(if (tblsearch \"LAYER\" [%INSERT_LAYER%]) ",
            "   (setvar \"clayer\" [%INSERT_LAYER%])",
            "   (progn",
            "       (command \"_.-Layer\" \"_make\" [%INSERT_LAYER%] \"\")",
            "       (setvar \"clayer\" [%INSERT_LAYER%])",
            "   )",
            ")",
            "(command \"_.-Mtext\" '([%POINTLSP%]) \"_Height\" [%TEXTHEIGHT%] \"_Width\" 6.00 [%ACADTEXT%] \"\")",
            "_.ZOOM",
            "_EXTENTS",
            "_.QSAVE",
            "_.CLOSE"
        };
        return _templates;
    }

    /// <summary>
    /// Never returns null: a key with no entry, such as 15 where the table uses 150, yields a new
    /// empty list that is not stored. A found list is the stored instance, so changes made to it
    /// persist.
    /// </summary>
    public List<string> GetTemplate(int indice)
    {
        return Templates.GetValueOrDefault(indice) ?? new List<string>();
    }
}
