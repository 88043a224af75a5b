/*
 * Checks the answers the PDF template writes after each _.-PLOT. These follow the space radio
 * buttons, the plot area combo, and the paper, scale and option controls. Start chooses template
 * 16, picks a.dwg and b.dwg, and may click a space button and choose an area. PlotAnswers then
 * picks the printer and plot style that the guards require, creates the script, and returns 16
 * answer lines. Other tests cover the window-corner arithmetic, unit conversion, the plotters
 * listed per AutoCAD version, and the messages shown when data is missing.
 */
namespace ScriptCreator.Tests
{
    /// <summary>
    /// "Imprimer en PDF" (template 16): the -PLOT answers follow what the window shows.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// A null space or area leaves the window's default, which for the area is Présentation.
        /// </summary>
        private static void Start(AppSession app, string space = null, string area = null)
        {
            app.ChooseTemplate(16);
            app.PickFiles("btnDwgFile", app.NewFile("a.dwg"), app.NewFile("b.dwg"));
            if (space != null)
            {
                app.Click(space);
            }
            if (area != null)
            {
                app.Choose("cmbPlotArea", area);
            }
        }

        /// <summary>
        /// The answers of the first drawing's -PLOT, from the workspace to the line weights.
        /// </summary>
        private static string[] PlotAnswers(AppSession app)
        {
            // Both choices must be made before a script is accepted, as the guards test further
            // down shows.
            app.Choose("cmbPrinter", "DWG To PDF (PC3)");
            app.Choose("cmbPlotStyle", "monochrome (CTB)");
            var lines = app.CreateScript();
            Assert.DoesNotContain(lines, l => l.Contains("[%"));
            // Skip(2) passes the _.-PLOT line and the _Y after it, so index 0 is the layout or
            // space name.
            return lines.SkipWhile(l => l != "_.-PLOT").Skip(2).Take(16).ToArray();
        }

        [Fact]
        public void PaperLayoutPlotAnswersEveryPromptWithTheWindowSettings()
        {
            AppSession.Run(app =>
            {
                Start(app);
                Assert.Equal("Présentation", app.Combo("cmbPlotArea").Text);
                app.Click("btnInserting");
                app.Click("btnInserting");
                app.Edit(1, "LayoutName", "Plan RDC");
                app.Choose("cmbPrinter", "DWG To PDF (PC3)");
                app.Choose("cmbFormat", "ISO A3 (420.00 x 297.00 mm)");
                app.Choose("cmbPlotStyle", "monochrome (CTB)");
                app.Choose("cmbScale", "1:50");
                app.Click("rdbPortrait");

                var lines = app.CreateScript().ToList();

                // Here Skip(1) keeps the answer just after _.-PLOT, so the expected list starts
                // with _Y.
                var first = lines.SkipWhile(l => l != "_.-PLOT").Skip(1).Take(14);
                // The shown labels are rewritten: DWG To PDF (PC3) becomes DWG To PDF.PC3, 1:50
                // becomes 1=50, and monochrome (CTB) becomes monochrome.
                Assert.Equal(new[] { "_Y", "Présentation1", "DWG To PDF.PC3", "ISO A3 (420.00 x 297.00 mm)", "M", "_Portrait", "_N", "_LAYOUT", "1=50", "0,0", "_Y", "monochrome", "_Y", "_N" }, first);
                // LastIndexOf finds the second drawing's plot, and two lines further on is row 1's
                // layout name.
                Assert.Equal("Plan RDC", lines[lines.LastIndexOf("_.-PLOT") + 2]);
                // Paper space sets TILEMODE to 0, once for each drawing.
                Assert.Equal(2, lines.Count(l => l == "(setvar \"TILEMODE\" 0)"));
            });
        }

        [Fact]
        public void ObjectWindowPlotGivesFormatCornersInTheDrawingUnit()
        {
            AppSession.Run(app =>
            {
                // A French machine: its decimal comma must not reach the script's numbers.
                var culture = Thread.CurrentThread.CurrentCulture;
                // fr-FR writes decimals with a comma. The finally block restores the thread
                // culture even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
                try
                {
                    PlotWindowInObjectSpace(app);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });
        }

        private static void PlotWindowInObjectSpace(AppSession app)
        {
            Start(app, "rdbObject", "Fenêtre");
            // Plotting a window in object space enables the paper format group.
            Assert.True(app.Get<GroupBox>("gpbPaperFormat").Enabled);
            app.Click("rdbA3");
            // A pasted decimal comma is refused, not read as a thousands separator.
            app.Type("txbXOffsetFormat", "2,5");
            // The refused value turns the box LightCoral.
            Assert.Equal(Color.LightCoral, app.Get<TextBox>("txbXOffsetFormat").BackColor);
            app.Type("txbXOffsetFormat", "10");
            app.Type("txbYOffsetFormat", "5");
            app.Click("btnInserting");
            app.Click("btnInserting");
            // Corner 2 is corner 1 plus the A3 sheet: 10 + 420 = 430 and 5 + 297 = 302.
            Assert.Equal(new object[] { "10,5", "430,302" }, new[] { app.Cell(1, "Point1"), app.Cell(1, "Point2") });
            app.Click("chbPosition");
            app.Type("txbXaxis", "2.5");
            app.Type("txbNumber2", "2");

            app.Choose("cmbPrinter", "DWG To PDF (PC3)");
            app.Choose("cmbPlotStyle", "monochrome (CTB)");
            var lines = app.CreateScript();
            Assert.DoesNotContain(lines, l => l.Contains("[%"));
            var answers = lines.SkipWhile(l => l != "_.-PLOT").Skip(2).Take(14).ToArray();
            Assert.Equal(new[] { "Objet", "DWG To PDF.PC3" }, answers.Take(2));
            // With chbPosition checked and 2 in txbNumber2, the far corner becomes 850,599 (10 + 2
            // x 420 and 5 + 2 x 297). The scale answer is then 1=2, and the typed 2.5 keeps its
            // point.
            Assert.Equal(new[] { "_Landscape", "_N", "_WINDOW", "10,5", "850,599", "1=2", "2.5,0" }, answers.Skip(4).Take(7));
            // Object space sets TILEMODE to 1.
            Assert.Equal(2, lines.Count(l => l == "(setvar \"TILEMODE\" 1)"));

            // Switching to metres divides the millimetre values by 1000: 10 becomes 0.01, 5
            // becomes 0.005, and 850,599 becomes 0.85,0.599.
            app.Choose("cmbUnit", "1 unité = 1 m");
            Assert.Equal("0.01", app.Get<TextBox>("txbXOffsetFormat").Text);
            Assert.Equal(new object[] { "0.01,0.005", "0.85,0.599" }, new[] { app.Cell(0, "Point1"), app.Cell(0, "Point2") });
        }

        [Fact]
        public void ObjectExtentsPlotFitsToPaperCentredWithoutLineWeights()
        {
            AppSession.Run(app =>
            {
                Start(app, "rdbObject", "Étendu");
                // An extents plot needs no corners or layout name, so only ProjectFile stays
                // visible.
                Assert.Equal(new[] { "ProjectFile" }, app.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
                app.Click("chbFit");
                app.Click("chbLineWeight");
                app.Click("btnInserting");
                app.Click("btnInserting");

                var answers = PlotAnswers(app);
                // Answers 6 to 15 run from the area keyword through fit, centring and plot style
                // to the closing yes/no options.
                Assert.Equal(new[] { "_EXTENT", "_FIT", "_Center", "_Y", "monochrome", "_N", "_N", "_N", "_N", "_Y" }, answers.Skip(6).Take(10));
            });
        }

        [Theory]
        [InlineData("rdbPaper", "Affichage", "_DISPLAY", false)]
        [InlineData("rdbPaper", "Fenêtre", "_WINDOW", true)]
        [InlineData("rdbObject", "Affichage", "_DISPLAY", false)]
        public void PlotAreaAndSpaceChooseTheScript(string space, string area, string answer, bool corners)
        {
            AppSession.Run(app =>
            {
                Start(app, space, area);
                app.Click("btnInserting");
                app.Click("btnInserting");

                var answers = PlotAnswers(app);
                // answers[6] is the area keyword, and answers[7] holds a comma only when a
                // window's corners follow it.
                Assert.Equal(answer, answers[6]);
                Assert.Equal(corners, answers[7].Contains(","));
                // Object space answers Objet, while paper space answers the layout name
                // Présentation1.
                Assert.Equal(space == "rdbObject" ? "Objet" : "Présentation1", answers[0]);
            });
        }

        [Fact]
        public void ChoosingAnotherVersionReloadsItsPlotters()
        {
            AppSession.Run(app =>
            {
                app.Choose("cmbVersion", "AutoCAD 2025");
                // The list is sorted because the order of the 2025 plotters is not part of the
                // check.
                Assert.Equal(new[] { "DWG To DWF6 (PC3)", "DWG To PDF (PC3)" }, app.Combo("cmbPrinter").Items.Cast<string>().OrderBy(p => p));
                app.Choose("cmbVersion", "AutoCAD 2024");
                Assert.Equal(new[] { "DWG To PDF (PC3)" }, app.Combo("cmbPrinter").Items.Cast<string>());
                Assert.Equal(new[] { "monochrome (CTB)", "acad (STB)" }, app.Combo("cmbPlotStyle").Items.Cast<string>());

                // The system variables are saved for the version chosen.
                app.ChooseTemplate(14);
                app.PickFiles("btnDwgFile", app.NewFile("a.dwg"));
                // The sixth script line names SysVar.scr under the folder of the version chosen
                // last, 2024 rather than 2025.
                Assert.Contains("/AutoCAD 2024/R24.3/fra/support/SysVar.scr", app.CreateScript()[5]);
            });
        }

        [Fact]
        public void GuardsAskForPrinterPlotStyleAndWindowRows()
        {
            AppSession.Run(app =>
            {
                Start(app, "rdbPaper", "Fenêtre");
                // Each click reports the first missing item: rows first, then the printer, then
                // the plot style.
                app.Click("btnCreateScript");
                Assert.Equal("Ajouter les données", app.Messages.Last());

                app.Click("btnInserting");
                app.Click("btnInserting");
                app.Click("btnCreateScript");
                Assert.Equal("Choisissez une imprimante", app.Messages.Last());

                app.Choose("cmbPrinter", "DWG To PDF (PC3)");
                app.Click("btnCreateScript");
                Assert.Equal("Choisissez un style de tracé", app.Messages.Last());
                // No script name is shown after a refused creation.
                Assert.Equal(string.Empty, app.Get<Label>("lblScrName").Text);
            });
        }
    }
}
