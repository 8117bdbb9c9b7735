/*
 * Checks how DataManager parses data files, both directly and through the full program where a bad
 * file is reported. Read sets the shared language code and requires ReadFile to succeed. The tests
 * then compare header names and rows per group, or save the file and compare its lines. The two
 * failure tests run the program through Ui.Open and check the exact message text and the editor's
 * state.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataEditor.Tests
{
    /// <summary>DataManager's own rules that opening and saving rest on.</summary>
    public class DataRulesTests
    {
        static DataManager Read(string path)
        {
            // Lang_Type is global state, so each read resets it to E and no test inherits another
            // test's language.
            @global.Lang_Type = "E";
            var data = new DataManager();
            Assert.True(data.ReadFile(path));
            return data;
        }

        /// <summary>
        /// A tab, two spaces and a comma each work as the separator in the '!' header line and its
        /// rows, with or without a [group] line before them.
        /// </summary>
        [Theory]
        [InlineData("!ID\tNAME", "1\tSword")]
        [InlineData("!ID  NAME", "1  Sword")]
        [InlineData("!ID,NAME", "1,Sword")]
        public void HeaderSeparatorSplitsHeaderAndRows(string header, string row)
        {
            DataManager data = Read(Ui.Data("plain.txt", header, row));
            Assert.Equal(new[] { "ID", "NAME" }, data.GetGroupHeaderNames(0));
            Assert.Equal(new[] { "1", "Sword" }, data.GetGroupRow(0, 0));
            Assert.Equal(new[] { "1", "Sword" }, Read(Ui.Data("items.txt", "[A]", header, row)).GetGroupRow(0, 0));
        }

        [Fact]
        public void GroupAfterALongGroupKeepsItsOwnRows()
        {
            // Group A gets 10001 numbered rows and group B gets its own header and one row. B's
            // first row must be 7/b and not a row carried over from A.
            string[] lines = new[] { "[A]", "!ID\tN" }.Concat(Enumerable.Range(0, 10001).Select(i => i + "\ta"))
                .Concat(new[] { "[B]", "!ID\tN", "7\tb" }).ToArray();
            DataManager data = Read(Ui.Data("items.txt", lines));
            Assert.Equal(10001, data.GetGroupRowCount(0));
            Assert.Equal(new[] { "7", "b" }, data.GetGroupRow(1, 0));
        }

        [Fact]
        public void CommentLinesStayInPlaceOnSave()
        {
            // Comment lines start with * or --, and one sits between groups. Saving without edits
            // must write every line back in its place.
            string[] lines = { "* top", "-- second", "[A]", "!ID\tN", "1\ta", "* end of A", "[B]", "!ID\tN", "2\tb" };
            string path = Ui.Data("items.txt", lines);
            Assert.True(Read(path).Save());
            Assert.Equal(lines, Ui.Lines(path));
        }

        [Fact]
        public void GroupWithoutHeaderTakesTheOneBefore()
        {
            // Group B has no '!' line, so it reuses A's header names for its row.
            DataManager data = Read(Ui.Data("items.txt", "[A]", "!ID\tN", "1\ta", "[B]", "2\tb"));
            Assert.Equal(new[] { "ID", "N" }, data.GetGroupHeaderNames(1));
            Assert.Equal(new[] { "2", "b" }, data.GetGroupRow(1, 0));
        }

        [Fact]
        public void FirstGroupWithoutHeaderFailsTheReadWithMessage45()
        {
            // The first group holds only a comment. The read fails, and the editor still shows but
            // with the group combo disabled.
            string path = Ui.Data("items.txt", "[A]", "* note", "[B]", "!ID\tN", "1\ta");
            bool combo = true;
            Ui.Open(path, editor =>
            {
                combo = editor.Find<ComboBox>("GroupSelectCombo").Enabled;
            });
            Assert.Equal(new[] { "The first group has no column header." }, Ui.Shown);
            Assert.False(combo);
        }

        [Theory]
        [InlineData("[A]", "1\ta", "!ID\tN")]
        [InlineData("1\ta", "!ID\tN", "2\tb")]
        public void DataBeforeAnyHeaderFailsTheReadWithMessage44(params string[] lines)
        {
            // Both cases put a data row before any '!' header. The editor shows an empty grid, the
            // message names the file path, and widening the window must not throw with no columns.
            string path = Ui.Data("items.txt", lines);
            int columns = -1;
            Assert.True(Ui.Open(path, editor =>
            {
                columns = editor.Grid().Columns.Count;
                editor.Width += 100;
            }));
            Assert.Equal(new[] { path + ": no column header before the data rows." }, Ui.Shown);
            Assert.Equal(0, columns);
        }
    }
}
