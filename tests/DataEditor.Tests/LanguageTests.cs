/*
 * Checks the shipped message file at MainForm.LanguageFilePath, and how Language.ReadMsgFile
 * handles language codes, a missing file and bad lines. Read loads one language from the shipped
 * file and requires success. After a read, several tests open the file with FileShare.None to show
 * that no handle was left open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataEditor.Tests
{
    public class LanguageTests
    {
        // Every id that MainForm, CellDataEditBox, InputBox, DataManager and Program look up.
        static readonly int[] usedIds = Enumerable.Range(1, 50).Except(new[] { 26, 34, 35, 39, 40 }).ToArray();

        static Language Read(string lang)
        {
            var language = new Language();
            Assert.True(language.ReadMsgFile(MainForm.LanguageFilePath, lang));
            return language;
        }

        [Theory]
        [InlineData("K", "닫기")]
        [InlineData("E", "Close")]
        [InlineData("J", "閉じる")]
        [InlineData("C", "關閉")]
        public void ShippedFileHasEveryUsedIdInEachLanguage(string lang, string closeLabel)
        {
            Language language = Read(lang);
            File.Open(MainForm.LanguageFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            Assert.Empty(usedIds.Where(id => language.GetLanguageString(id).Length == 0));
            // The close caption of each language also shows that the right language's column was
            // read.
            Assert.Equal(closeLabel, language.GetLanguageString((int)BTN_LANG.CLOSE_BTN));
        }

        [Fact]
        public void UnknownCodeGivesTheEnglishTexts()
        {
            // ENG is not a known code, so every used id must give the same text as E.
            Language english = Read("E"), other = Read("ENG");
            Assert.Equal(usedIds.Select(english.GetLanguageString), usedIds.Select(other.GetLanguageString));
        }

        [Fact]
        public void EditorShowsTheChosenLanguageOnItsButtons()
        {
            string path = Ui.Data("items.txt", "[A]", "!ID\tNAME", "1\ta");
            string save = null, close = null;
            Ui.Open(path, editor =>
            {
                save = editor.Find<Button>("SaveBTn").Text;
                close = editor.Find<Button>("CloseBTN").Text;
            }, lang: "J");
            Assert.Equal("保存", save);
            Assert.Equal("閉じる", close);
        }

        [Fact]
        public void EditorWithoutMessageFileSaysSoWithThePath()
        {
            string path = Ui.Data("items.txt", "[A]", "!ID\tNAME", "1\ta");
            string moved = MainForm.LanguageFilePath + ".away";
            // The file is moved away for this run; finally moves it back even if Open throws,
            // because other tests read it.
            File.Move(MainForm.LanguageFilePath, moved);
            try
            {
                Assert.True(Ui.Open(path, editor => { }));
            }
            finally
            {
                File.Move(moved, MainForm.LanguageFilePath);
            }
            // The editor still shows, and the only message names the missing path.
            Assert.Equal(new[] { "Not exist File: " + MainForm.LanguageFilePath }, Ui.Shown);
        }

        /// <summary>
        /// The first case names the header's second column LANG instead of LANGUAGE. In the second,
        /// the MSG line lacks its name field; in the third, the E line lacks its text.
        /// </summary>
        [Theory]
        [InlineData("DBE_ID\tLANG", "MSG\t1\tFILE_LABEL", "E\tFile")]
        [InlineData("DBE_ID\tLANGUAGE", "MSG\t1", "E\tFile")]
        [InlineData("DBE_ID\tLANGUAGE", "MSG\t1\tFILE_LABEL", "E")]
        public void BadHeaderOrShortLineFailsTheReadAndClosesTheFile(params string[] lines)
        {
            string path = Ui.Data("Lang.msg", lines);
            Assert.False(new Language().ReadMsgFile(path, "E"));
            // The reader must close the file even when it returns false.
            File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
