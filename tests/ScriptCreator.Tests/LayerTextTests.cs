/*
 * Drives the script window through AppSession for the layer, text and drawing-only templates, and
 * checks the lines each template writes. The Script helper chooses a template, picks two new
 * drawings a.dwg and b.dwg, inserts the requested number of rows, and runs an optional edit on the
 * grid. Only after that edit does it create the script, so the edit can check default cells and
 * change them first. Because every script opens both drawings, most tests expect each generated
 * line twice. The last test checks the grid's own row rules without creating a script.
 */
namespace ScriptCreator.Tests
{
    /// <summary>
    /// Layer templates (7, 9, 10, 12), text templates (17, 18) and drawing-only templates (8, 11,
    /// 14, 15).
    /// </summary>
    public class LayerTextTests
    {
        /// <summary>
        /// Returns the created script lines. mark is the template number, rows is the number of
        /// btnInserting clicks, and edit may be null when the defaults are enough.
        /// </summary>
        private static string[] Script(AppSession app, int mark, int rows, Action<AppSession> edit = null)
        {
            string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
            app.ChooseTemplate(mark);
            app.PickFiles("btnDwgFile", a, b);
            for (int i = 0; i < rows; i++)
            {
                app.Click("btnInserting");
            }
            // The edit runs after the rows exist and before CreateScript, so whatever it changes
            // must show up in the script.
            edit?.Invoke(app);
            var lines = app.CreateScript();
            // Exactly two OPEN lines are allowed, a then b in pick order, each holding the full
            // path in double quotes.
            Assert.Equal(new[] { "_.OPEN \"" + a + "\"", "_.OPEN \"" + b + "\"" }, lines.Where(l => l.StartsWith("_.OPEN")));
            // No line of a finished script may still contain a [% marker.
            Assert.DoesNotContain(lines, l => l.Contains("[%"));
            return lines;
        }

        [Fact]
        public void CreateLayersMakesEachLayerWithItsColourLineTypeAndWeight()
        {
            AppSession.Run(app =>
            {
                var lines = Script(app, 7, 2, app =>
                {
                    // New rows are named Calque plus their 1-based row number, and row 1 starts
                    // with colour 7.
                    Assert.Equal(new object[] { "Calque1", "Calque2" }, new[] { app.Cell(0, "LayerName"), app.Cell(1, "LayerName") });
                    Assert.Equal(7, app.Cell(1, "AutocadColor"));
                    app.Edit(0, "LayerName", "Murs");
                    app.Edit(0, "AutocadColor", "3");
                    app.Edit(0, "LineType", "AXES");
                    // The weight is chosen with its unit, but the script keeps only the number,
                    // 0.25.
                    app.Edit(0, "LineWeight", "0.25 mm");
                });

                // A count of 2 means one line for each drawing, a and b.
                Assert.Equal(2, lines.Count(l => l == "   (command \"_.-Linetype\" \"_Load\" \"AXES\" \"acadiso.lin\" \"\")"));
                Assert.Equal(2, lines.Count(l => l == "   (command \"_.-Layer\" \"_make\" \"Murs\" \"_color\" \"3\" \"Murs\"  \"_ltype\" \"AXES\" \"Murs\" \"_Lweight\" \"0.25\" \"Murs\" \"\")"));
                // The untouched second row keeps its defaults: Continuous line type and _Default
                // weight.
                Assert.Equal(2, lines.Count(l => l == "   (command \"_.-Layer\" \"_make\" \"Calque2\" \"_color\" \"7\" \"Calque2\"  \"_ltype\" \"Continuous\" \"Calque2\" \"_Lweight\" \"_Default\" \"Calque2\" \"\")"));
            });
        }

        [Fact]
        public void MoveContentMovesFirstLayerToSecond()
        {
            AppSession.Run(app =>
            {
                var lines = Script(app, 9, 2, app =>
                {
                    // On this template row 1 starts as Calque2_1 and Calque2_2.
                    Assert.Equal(new object[] { "Calque2_1", "Calque2_2" }, new[] { app.Cell(1, "LayerName"), app.Cell(1, "LayerName2") });
                    app.Edit(0, "LayerName2", "Archives");
                });

                // The first layer's objects are selected with ssget on group code 8, which is the
                // layer name, and are then moved by CHPROP to the second layer.
                Assert.Equal(2, lines.Count(l => l == "       (setq jeu (ssget \"X\" (list (cons 8 \"Calque1_1\"))))"));
                Assert.Equal(2, lines.Count(l => l == "           (command \"_CHPROP\" jeu \"\" \"_layer\" \"Archives\" \"\")"));
                Assert.Equal(2, lines.Count(l => l == "           (command \"_CHPROP\" jeu \"\" \"_layer\" \"Calque2_2\" \"\")"));
            });
        }

        [Fact]
        public void ModifyLayersRenamesAndChangesProperties()
        {
            AppSession.Run(app =>
            {
                var lines = Script(app, 10, 2, app =>
                {
                    // The first choice in the LineType list is an empty string.
                    Assert.Equal(string.Empty, ((List<string>)((DataGridViewComboBoxColumn)app.Grid.Columns["LineType"]).DataSource)[0]);
                    app.Edit(0, "LayerName2", "Cloisons");
                    app.Edit(0, "AutocadColor2", "1");
                    app.Edit(0, "LineType", "CACHE");
                    app.Edit(0, "LineWeight", "0.50 mm");
                    // Making row 1 current before btnRemoveSelection removes that row, so Calque2
                    // must not reach the script.
                    app.Grid.CurrentCell = app.Grid.Rows[1].Cells["LayerName"];
                    app.Click("btnRemoveSelection");
                });

                Assert.Equal(2, lines.Count(l => l == "(setq lay \"Calque1\")"));
                Assert.DoesNotContain("(setq lay \"Calque2\")", lines);
                // The five setq lines for the renamed layer come in this fixed order, with 0.50 mm
                // written as 0.50.
                Assert.Equal(new[] { "(setq lay \"Calque1\")", "(setq nlay \"Cloisons\")", "(setq lcolor \"1\")", "(setq linetype \"CACHE\")", "(setq lineweight \"0.50\")" },
                    lines.SkipWhile(l => l != "(setq lay \"Calque1\")").Take(5));
            });
        }

        [Fact]
        public void SwitchLayersTurnsFreezesAndLocksEachLayer()
        {
            AppSession.Run(app =>
            {
                var lines = Script(app, 12, 2, app =>
                {
                    // Off starts checked on a new row.
                    Assert.Equal(true, app.Cell(0, "Off"));
                    app.Edit(1, "Off", false);
                    app.Edit(1, "Locked", true);
                });

                // Joins the 16 lines that follow the second layer's tblsearch into one string, so
                // that the multi-line if blocks can be matched.
                var second = string.Join("\n", lines.SkipWhile(l => l != "(if (tblsearch \"LAYER\" \"Calque2\")").Take(16));
                // A cleared box writes nil as the if test, and a checked box writes T.
                Assert.Contains("       (if nil\n           (command \"_.-Layer\" \"_On\" \"Calque2\" \"\")", second);
                Assert.Contains("       (if nil\n           (command \"_.-Layer\" \"_Freeze\"", second);
                Assert.Contains("       (if T\n           (command \"_.-Layer\" \"_Lock\" \"Calque2\" \"\")", second);
                // Row 0's Off and row 1's Locked are the two checked boxes, each written once per
                // drawing, so 2 x 2 = 4.
                Assert.Equal(4, lines.Count(l => l == "       (if T"));
            });
        }

        [Fact]
        public void TextsAllFilesWritesEveryTextWithItsStyleSizesAndPoint()
        {
            AppSession.Run(app =>
            {
                var lines = Script(app, 17, 3, app =>
                {
                    // New text rows start with this placeholder text.
                    Assert.Equal("Saisir un texte ...", app.Cell(1, "AcadText"));
                    app.Edit(0, "AcadText", "Niveau 0");
                    app.Edit(0, "Coordinate", "5,6");
                    app.Edit(0, "TextHeight", "2.5");
                    // Removing row 2 leaves two rows, so two texts are written per drawing.
                    app.Grid.CurrentCell = app.Grid.Rows[2].Cells["AcadText"];
                    app.Click("btnRemoveSelection");
                    Assert.Equal(2, app.Grid.Rows.Count);
                });

                // Two rows times two drawings gives four style lines.
                Assert.Equal(4, lines.Count(l => l == "(setq text_style \"Standard\")"));
                // The typed 5,6 becomes the list '(5 6). The untouched row keeps '(0 0), height 20
                // and width 100.
                Assert.Equal(2, lines.Count(l => l == "(command \"_.-Mtext\" '(5 6) \"_Height\" 2.5 \"_Width\" 100 \"Niveau 0\" \"\")"));
                Assert.Equal(2, lines.Count(l => l == "(command \"_.-Mtext\" '(0 0) \"_Height\" 20 \"_Width\" 100 \"Saisir un texte ...\" \"\")"));
            });
        }

        [Fact]
        public void TextPerFilePairsOneTextWithEachDrawing()
        {
            AppSession.Run(app =>
            {
                // Template 18 writes one Mtext per drawing, so two rows give two Mtext lines in
                // all, not four.
                var lines = Script(app, 18, 2, app => app.Edit(1, "AcadText", "Plan B"));

                Assert.Equal(2, lines.Count(l => l.StartsWith("(command \"_.-Mtext\"")));
                // The last Mtext belongs to the second drawing and carries row 1's text; its width
                // here is 6.00, where template 17 wrote 100.
                Assert.Equal("(command \"_.-Mtext\" '(0 0) \"_Height\" 20 \"_Width\" 6.00 \"Plan B\" \"\")", lines.Last(l => l.StartsWith("(command \"_.-Mtext\"")));
            });
        }

        [Theory]
        [InlineData(8, "(command \"_Chprop\" \"_ALL\" \"\" \"_Color\" \"_bylayer\"  \"\")")]
        [InlineData(11, "(command \"_.-Layer\" \"_Thaw\" \"*\" \"\")")]
        [InlineData(14, "_.AUDIT")]
        [InlineData(15, "-ETRANSMIT", "\"b\"")]
        public void DrawingOnlyTemplateWritesItsCommandsForEachDrawing(int mark, string command, string zipName = null)
        {
            AppSession.Run(app =>
            {
                // Zero rows are inserted: these templates need only the drawings.
                var lines = Script(app, mark, 0);
                // The grid has a single column for these templates.
                Assert.Single(app.Grid.Columns.Cast<DataGridViewColumn>());
                Assert.Equal(2, lines.Count(l => l == command));
                if (zipName != null)
                {
                    // For template 15, the line after the last _CREATE is the second drawing's
                    // name without .dwg, in quotes.
                    Assert.Equal(zipName, lines[Array.LastIndexOf(lines, "_CREATE") + 1]);
                }
            });
        }

        [Fact]
        public void RowRulesNumberLayersCopyTextSizesAndStopTextsPerFile()
        {
            AppSession.Run(app =>
            {
                app.ChooseTemplate(18);
                app.PickFiles("btnDwgFile", app.NewFile("a.dwg"), app.NewFile("b.dwg"));
                app.Click("btnInserting");
                app.Edit(0, "WidthText", "50");
                app.Edit(0, "TextHeight", "5");
                app.Click("btnInserting");
                // The new row copies the width and height set on the row above, as the doubles
                // 50.0 and 5.0.
                Assert.Equal(new object[] { 50.0, 5.0 }, new[] { app.Cell(1, "WidthText"), app.Cell(1, "TextHeight") });
                // With two drawings picked, the insert button is disabled once two rows exist.
                Assert.False(app.Get<Button>("btnInserting").Enabled);

                app.ChooseTemplate(9);
                app.PickFiles("btnDwgFile", app.NewFile("c.dwg"));
                app.Click("btnInserting");
                app.Click("btnInserting");
                // Under template 9 the new rows are numbered from Calque1_1, whatever rows the
                // earlier template left.
                Assert.Equal(new object[] { "Calque1_1", "Calque2_1" }, new[] { app.Cell(0, "LayerName"), app.Cell(1, "LayerName") });
            });
        }
    }
}
