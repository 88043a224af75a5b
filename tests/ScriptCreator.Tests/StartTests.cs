/*
 * Checks the window's state on start-up, what choosing a template changes, and the exit
 * confirmation, each inside AppSession.Run.
 */
namespace ScriptCreator.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShownWindowListsTemplatesVersionPrintersAndPlotStyles()
        {
            AppSession.Run(app =>
            {
                Assert.Equal(18, app.Get<ListBox>("lbxTemplate").Items.Count);
                Assert.Contains("Imprimer en PDF", app.Get<ListBox>("lbxTemplate").Items.Cast<string>());
                Assert.Contains("AutoCAD 2024", app.Combo("cmbVersion").Items.Cast<string>());
                // The date box starts on today's date, in the current culture's short form.
                Assert.Equal(DateTime.Today.ToShortDateString(), app.Get<TextBox>("tbxDate").Text);
                Assert.Contains("DWG To PDF (PC3)", app.Combo("cmbPrinter").Items.Cast<string>());
                Assert.Equal(new[] { "monochrome (CTB)", "acad (STB)" }, app.Combo("cmbPlotStyle").Items.Cast<string>());
            });
        }

        [Fact]
        public void ChoosingTemplateShowsTitleColumnsAndButtons()
        {
            AppSession.Run(app =>
            {
                // Template 1 shows its title, its seven grid columns in this order, an enabled
                // drawing button and object space selected.
                app.ChooseTemplate(1);
                Assert.True(app.Get<Label>("lblTitle").Visible);
                Assert.Equal("Insérer des blocs — Tous les fichiers", app.Get<Label>("lblTitle").Text);
                Assert.Equal(new[] { "ProjectFile", "BlockFiles", "Coordinate", "XScale", "YScale", "Angle", "InsertingLayer" },
                    app.Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.True(app.Get<Button>("btnDwgFile").Enabled);
                Assert.True(app.Get<RadioButton>("rdbObject").Checked);
            });
        }

        [Fact]
        public void ExitAsksForConfirmationAndClosesOnYes()
        {
            AppSession.Run(app =>
            {
                // AnswerNext sets the reply to the next confirmation: No keeps the window visible
                // and Yes hides it.
                app.AnswerNext("No");
                app.Click("btnExit");
                // Single means the first click showed exactly one message.
                Assert.Equal("Quitter l'application ?", app.Messages.Single());
                Assert.True(app.Window.Visible);
                app.AnswerNext("Yes");
                app.Click("btnExit");
                Assert.False(app.Window.Visible);
            });
        }
    }
}
