using System.Windows.Forms;
using SyscnfAccessor;
using Xunit;

namespace Suite.Tests
{
    // 021's SyscnfAccessor tool: a folder chosen, Execute, the files switched, then closed.
    public class SyscnfAccessorToolTests
    {
        [Fact]
        public void ExecuteListsEachFileAndShowsItsModules()
        {
            string dir = SysconfigSample.Write(TestDir.Make());
            using (SyscnfAccessorForm form = new SyscnfAccessorForm())
            {
                form.Show();
                FormDriver.Get<TextBox>(form, "SyscnfFilePathTextBox").Text = dir;
                FormDriver.Click(form, "ExecuteButton");
                ComboBox files = FormDriver.Get<ComboBox>(form, "dspSyscnfComboBox");
                Assert.Equal(5, files.Items.Count);
                Assert.Equal("SYSCNFIG.DEF", files.Items[0]);
                DataGridView grid = FormDriver.Get<DataGridView>(form, "SyscnfDataGridView");

                files.SelectedIndex = 0;
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(8, grid.Columns.Count);
                files.SelectedIndex = 4;
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(14, grid.Columns.Count);
                Assert.StartsWith("AMP1B", (string)grid.Rows[0].Cells["ModuleName"].Value);

                FormDriver.Click(form, "QuitButton");
                Assert.True(form.IsDisposed);
            }
        }
    }
}
