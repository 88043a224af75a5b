/*
 * Drives the main window through AppSession.Run, which runs each test body on the one UI thread
 * and answers message boxes and file dialogs. Each test makes its files on disk, picks a template
 * by its one-based mark, feeds drawings and items through the file dialog, may edit grid cells,
 * then either asserts on the written script lines or on the message texts gathered in Messages.
 * The assembly turns off test parallelization, so sessions never overlap.
 */
namespace ScriptCreator.Tests
{
    /// <summary>
    /// Templates 1 to 6 and 13, script saving, and the grid actions and guards they rest on.
    /// </summary>
    public class InsertionTests
    {
        /// <summary>
        /// Marks 1, 3 and 5 share one shape: two drawings and two items, with only row 0 edited, so
        /// every insert line must appear once per drawing. The image line (mark 5) carries one
        /// scale value ("2 0") where the others carry "2 1 0".
        /// </summary>
        [Theory]
        [InlineData(1, "porte.dwg", "(command \"_.-INSERT\" \"{0}\" '(10.5 20) 2 1 0)")]
        [InlineData(3, "fond.dwg", "    (command \"_.-XREF\" \"_ATTACH\" \"{0}\" '(10.5 20) 2 1 0)")]
        [InlineData(5, "logo.png", "(command \"_.-IMAGE\" \"_ATTACH\" \"{0}\" '(10.5 20) 2 0)")]
        public void AllFilesTemplateRepeatsEveryItemInEveryDrawing(int mark, string itemName, string insertLine)
        {
            AppSession.Run(app =>
            {
                // Files are created before picking because the dialog and the program both look
                // for them on disk.
                string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
                // The "2" prefix gives the second item its own path, for example "2porte.dwg", so
                // its line can be counted apart from the first.
                string first = app.NewFile(itemName), second = app.NewFile("2" + itemName);
                app.ChooseTemplate(mark);
                app.PickFiles("btnDwgFile", a, b);
                app.PickFiles("btnInserting", first, second);
                app.Edit(0, "Coordinate", "10.5,20");
                // The image template names its scale column "Scale"; the block and xref templates
                // use "XScale".
                app.Edit(0, mark == 5 ? "Scale" : "XScale", "2");
                app.Edit(0, "InsertingLayer", "Portes");

                var lines = app.CreateScript();

                Assert.Equal(new[] { "_.OPEN \"" + a + "\"", "_.OPEN \"" + b + "\"" }, lines.Where(l => l.StartsWith("_.OPEN")));
                // {0} is replaced by the first item's full path, so a count of 2 means the edited
                // values reached the line for both drawings.
                Assert.Equal(2, lines.Count(l => l == string.Format(insertLine, first)));
                // The unedited second row keeps the default insertion point (0 0) and scale 1.
                Assert.Equal(2, lines.Count(l => l.Contains("\"" + second + "\" '(0 0) 1")));
                Assert.Equal(2, lines.Count(l => l == "       (command \"_.-Layer\" \"_make\" \"0\" \"\")"));
                Assert.Equal(2, lines.Count(l => l == "       (command \"_.-Layer\" \"_make\" \"Portes\" \"\")"));
                // No line may still hold "[%".
                Assert.DoesNotContain(lines, l => l.Contains("[%"));
            });
        }

        /// <summary>
        /// Template 4 pairs items with drawings row by row, so the grid is only complete when every
        /// drawing has its item.
        /// </summary>
        [Fact]
        public void PerFileTemplatePairsOneItemWithEachDrawing()
        {
            AppSession.Run(app =>
            {
                string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
                string fondA = app.NewFile("fondA.dwg"), fondB = app.NewFile("fondB.dwg");
                app.ChooseTemplate(4);
                app.PickFiles("btnDwgFile", a, b);
                app.PickFiles("btnInserting", fondA);
                Assert.True(app.Get<Button>("btnInserting").Enabled);
                // With one item for two drawings the insert button stays on and removing is
                // refused.
                Assert.False(app.Get<Button>("btnRemoveSelection").Enabled);

                // The incomplete grid must stop creation with a message and leave the script label
                // empty.
                app.Click("btnCreateScript");
                Assert.Equal("Finaliser les entrées dans la grille", app.Messages.Last());
                Assert.Equal(string.Empty, app.Get<Label>("lblScrName").Text);

                app.PickFiles("btnInserting", fondB);
                // The second item fills the last row, which turns the insert button off.
                Assert.False(app.Get<Button>("btnInserting").Enabled);
                var script = string.Join("\n", app.CreateScript());

                Assert.Contains("_.OPEN \"" + a + "\"\n", script);
                Assert.Contains("\"_ATTACH\" \"" + fondA + "\" '(0 0) 1 1 0)", script);
                Assert.Contains("\"_ATTACH\" \"" + fondB + "\" '(0 0) 1 1 0)", script);
                // fondA must come before the second OPEN and fondB after it, proving each item
                // lands in its own drawing.
                Assert.True(script.IndexOf(fondA) < script.IndexOf("_.OPEN \"" + b + "\"") && script.IndexOf(fondB) > script.IndexOf("_.OPEN \"" + b + "\""));
            });
        }

        /// <summary>
        /// Template 6 is the one that also takes .dxf drawings; each image is picked in its own
        /// dialog, one answer queued per click.
        /// </summary>
        [Fact]
        public void ImagePerFileAcceptsDxfAndSavesItAsDwg()
        {
            AppSession.Run(app =>
            {
                string plan = app.NewFile("plan.dxf"), other = app.NewFile("autre.dwg");
                string logo = app.NewFile("logo.png"), photo = app.NewFile("photo.jpg");
                app.ChooseTemplate(6);
                app.PickFiles("btnDwgFile", plan, other);
                app.PickFiles("btnInserting", logo);
                app.PickFiles("btnInserting", photo);

                var lines = app.CreateScript().ToList();

                int open = lines.IndexOf("_.OPEN \"" + plan + "\"");
                Assert.True(open >= 0);
                // The line right after the .dxf test saves under the same path with the extension
                // swapped, for example plan.dxf becomes plan.dwg.
                Assert.Equal("   (command \"_.SAVEAS\" \"2018\" \"" + Path.ChangeExtension(plan, ".dwg") + "\")", lines[lines.IndexOf("(if (= \".dxf\" (vl-filename-extension \"" + plan + "\"))") + 1]);
                Assert.Contains("(command \"_.-IMAGE\" \"_ATTACH\" \"" + photo + "\" '(0 0) 1 0)", lines);
            });
        }

        /// <summary>
        /// Template 13 looks a block up by the file name without its extension and redefines it
        /// through an insert of the form "name = path".
        /// </summary>
        [Fact]
        public void UpdateBlocksRedefinesEachBlockByName()
        {
            AppSession.Run(app =>
            {
                string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
                string porte = app.NewFile("porte.dwg"), fenetre = app.NewFile("fenetre.dwg");
                app.ChooseTemplate(13);
                app.PickFiles("btnDwgFile", a, b);
                app.PickFiles("btnInserting", porte, fenetre);

                var lines = app.CreateScript();

                // The trailing space is part of the expected line.
                Assert.Equal(2, lines.Count(l => l == "(if (tblsearch \"BLOCK\" \"fenetre\") "));
                Assert.Equal(2, lines.Count(l => l == "       (command \"_.-INSERT\" \"porte = " + porte + "\" '(0 0 ) 1 1 0)"));
                Assert.Equal(2, lines.Count(l => l.StartsWith("_.OPEN")));
            });
        }

        [Fact]
        public void SavedScriptHoldsTitlePrologueWorkspaceAndRestoreAndTakesNextFreeNumber()
        {
            AppSession.Run(app =>
            {
                // Script_998.scr is placed in the scripts folder so the next free number has to be
                // 999.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Bocarlab", "Scripts");
                string previous = Path.Combine(folder, "Script_998.scr");
                File.WriteAllText(previous, "");
                string a = app.NewFile("a.dwg");
                app.ChooseTemplate(1);
                app.PickFiles("btnDwgFile", a);
                app.PickFiles("btnInserting", app.NewFile("porte.dwg"));
                app.Click("rdbPaper");
                app.Click("btnCreateScript");

                string path = app.Get<Label>("lblScrName").Text;
                var lines = File.ReadAllLines(path);
                // Both files are deleted before any assertion, so a failing assertion still leaves
                // nothing behind.
                File.Delete(path);
                File.Delete(previous);
                Assert.Equal("Script_999", Path.GetFileNameWithoutExtension(path));
                // The script list box must show exactly the lines that were written.
                Assert.Equal(lines, app.Get<ListBox>("lbxScript").Items.Cast<string>());
                Assert.Equal(";                   Insérer des blocs — Tous les fichiers                    ", lines[2]);
                Assert.StartsWith("(setq file (open \"", lines[5]);
                Assert.EndsWith("SysVar.scr\" \"w\"))", lines[5]);
                Assert.Equal(new[] { "(setvar \"CMDECHO\" 0)", "(setvar \"ACADLSPASDOC\" 0)", "(setvar \"OSMODE\" 0)", "(setvar \"FILEDIA\" 0)" }, lines.Skip(13).Take(4));
                // Choosing rdbPaper makes each drawing save TILEMODE and switch to paper space
                // right after it opens; the last lines restore it.
                Assert.Equal(new[] { "_.OPEN \"" + a + "\"", "(setq old_tilemode (getvar \"TILEMODE\"))", "(setvar \"TILEMODE\" 0)" }, lines.Skip(17).Take(3));
                Assert.Equal(new[] { "(setvar \"TILEMODE\" old_tilemode)", "_.SCRIPT", "SYSVAR.SCR", "_.QSAVE", "_.CLOSE" }, lines.Skip(lines.Length - 5));
            });
        }

        /// <summary>
        /// Deleting a drawing shifts the drawing column up without touching items, while removing a
        /// selection drops the whole row.
        /// </summary>
        [Fact]
        public void DeletingDrawingOrItemRepairsRowsAndLeavesThemOutOfTheScript()
        {
            AppSession.Run(app =>
            {
                string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
                string porte = app.NewFile("porte.dwg"), fenetre = app.NewFile("fenetre.dwg");
                app.ChooseTemplate(1);
                app.PickFiles("btnDwgFile", a, b);
                app.PickFiles("btnInserting", porte, fenetre);

                app.Grid.CurrentCell = app.Grid.Rows[0].Cells["ProjectFile"];
                app.Click("btnDelete");
                // a is gone, so b moves up to row 0 and row 1 is left with no drawing while both
                // items stay in place.
                Assert.Equal(new object[] { b, null }, new[] { app.Cell(0, "ProjectFile"), app.Cell(1, "ProjectFile") });
                Assert.Equal(new object[] { porte, fenetre }, new[] { app.Cell(0, "BlockFiles"), app.Cell(1, "BlockFiles") });

                app.Grid.CurrentCell = app.Grid.Rows[0].Cells["BlockFiles"];
                app.Click("btnRemoveSelection");
                // Removing row 0's item drops the row, leaving fenetre alone.
                Assert.Equal(1, app.Grid.Rows.Count);
                Assert.Equal(fenetre, app.Cell(0, "BlockFiles"));

                var script = string.Join("\n", app.CreateScript());
                Assert.DoesNotContain(a, script);
                Assert.DoesNotContain(porte, script);
                Assert.Contains("\"_.-INSERT\" \"" + fenetre + "\"", script);
            });
        }

        /// <summary>
        /// On per-file template 2 a delete drops drawing and item together.
        /// </summary>
        [Fact]
        public void DeleteOnPerFileTemplateRemovesTheWholeRow()
        {
            AppSession.Run(app =>
            {
                string a = app.NewFile("a.dwg"), b = app.NewFile("b.dwg");
                app.ChooseTemplate(2);
                app.PickFiles("btnDwgFile", a, b);
                app.PickFiles("btnInserting", app.NewFile("porte.dwg"));


                app.Grid.CurrentCell = app.Grid.Rows[0].Cells["BlockFiles"];
                app.Click("btnDelete");
                Assert.Equal(1, app.Grid.Rows.Count);
                Assert.Equal(b, app.Cell(0, "ProjectFile"));
                Assert.Null(app.Cell(0, "BlockFiles"));
                // b again lacks an item, so the insert button turns back on.
                Assert.True(app.Get<Button>("btnInserting").Enabled);
            });
        }

        /// <summary>
        /// Each guard is checked both by its message text and, where a script could be written, by
        /// an empty script label.
        /// </summary>
        [Fact]
        public void GuardsShowTheirMessageAndWriteNothing()
        {
            AppSession.Run(app =>
            {
                app.ChooseTemplate(8);
                app.Click("btnCreateScript");
                Assert.Equal("Sélectionnez les fichiers \nà traiter par le script.", app.Messages.Last());

                app.ChooseTemplate(1);
                app.PickFiles("btnDwgFile", app.NewFile("a.dwg"));
                app.Click("btnCreateScript");
                Assert.Equal("Ajouter les données", app.Messages.Last());
                Assert.Equal(string.Empty, app.Get<Label>("lblScrName").Text);

                // The answer is queued before the selection change because the question box opens
                // while that change is handled.
                app.AnswerNext("No");
                app.ChooseTemplate(7);
                Assert.Equal("Voulez-vous changer de modèle ?", app.Messages.Last());
                // Index 0 is mark 1, so answering No keeps the first template, its title and its
                // one grid row.
                Assert.Equal(0, app.Get<ListBox>("lbxTemplate").SelectedIndex);
                Assert.Equal("Insérer des blocs — Tous les fichiers", app.Get<Label>("lblTitle").Text);
                Assert.Equal(1, app.Grid.Rows.Count);
            });
        }
    }
}
