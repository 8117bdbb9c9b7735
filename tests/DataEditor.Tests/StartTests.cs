/*
 * Starts the program through Program.Main with both argument styles it accepts, and with a data
 * file that does not exist. Each run returns whether the editor showed. The title, group, height
 * and messages are read from the shown editor and from Ui.Shown.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DataEditor.Tests
{
    public class StartTests
    {
        static readonly string[] items = { "* items", "[WEAPON]", "!ID\tNAME", "1\tSword", "[ARMOR]", "!ID\tNAME\tDEF", "10\tHelm\t5" };

        [Fact]
        public void KeyValueArgumentsOpenTheEditorWithTitleAndFile()
        {
            string path = Ui.Data("items.txt", items);
            string title = null, group = null;
            // Key=value style: the -title value becomes the window caption, and the first group,
            // WEAPON, is selected.
            Assert.True(Ui.Run(new[] { "-db=" + path, "-title=Item table", "-sort=enable", "-lang=E" }, editor =>
            {
                title = editor.Text;
                group = editor.Find<ComboBox>("GroupSelectCombo").Text;
            }));
            Assert.Equal("Item table", title);
            Assert.Equal("WEAPON", group);
        }

        [Fact]
        public void SevenArgumentsOpenTheEditorWithTitleAndSize()
        {
            string path = Ui.Data("items.txt", items);
            string title = null;
            int height = 0;
            // Positional style with seven arguments: the first is the title, the second the data
            // file and the fourth the window height.
            Assert.True(Ui.Run(new[] { "Seven", path, "false", "700", "640", "unused", "E" }, editor =>
            {
                title = editor.Text;
                height = editor.Height;
            }));
            Assert.Equal("Seven", title);
            Assert.Equal(700, height);
        }

        [Fact]
        public void MissingDataFileShowsNofileInTheChosenLanguageAndNoEditor()
        {
            string path = Path.Combine(Path.GetTempPath(), "no-such-file.txt");
            // With -lang=K, the missing-file message appears in Korean and no editor opens.
            Assert.False(Ui.Run(new[] { "-db=" + path, "-title=T", "-sort=no", "-lang=K" }, editor => { }));
            Assert.Equal(new[] { "데이터 파일이 없습니다." }, Ui.Shown);
        }
    }
}
