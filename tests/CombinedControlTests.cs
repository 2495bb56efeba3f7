/*
 * Exercises the table editor through a shown form whose first control is the editor, inside a
 * fresh working folder holding two small databases. Tests cover the startup listing, saving on
 * close and the EnableUpdate switch.
 */
namespace BelneLia.ATUEditors
{
	using System.IO;
	using System.Windows.Forms;
	using Xunit;

	public class CombinedControlTests
	{
		private Form1 form;
		private ComboBox list;
		private DataGridView grid;

		public CombinedControlTests()
		{
			// GetTempFileName creates a file, so the added "d" gives a distinct folder name;
			// without a stored DataFolder setting the editor reads this folder.
			Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.GetTempFileName() + "d").FullName);
			File.WriteAllText("a.xml", "<P><U><N>x</N></U><F><N>y</N></F></P>");
			File.WriteAllText("b.xml", "<Q> <R>1</R> </Q>");
			this.form = new Form1();
			this.form.Show();
			// The editor adds the grid before the list, so the list is its second child.
			this.list = (ComboBox)this.form.Controls[0].Controls[1];
			this.grid = (DataGridView)this.form.Controls[0].Controls[0];
		}

		[Fact]
		public void Start_ListsTablesAndShowsFirst()
		{
			Assert.Equal(3, this.list.Items.Count);
			Assert.Same(this.list.Items[0], this.grid.DataSource);
		}

		[Fact]
		public void Close_SavesOnlyEditedDatabase()
		{
			this.list.SelectedIndex = this.list.FindStringExact("U");
			this.grid.Rows[0].Cells[0].Value = "z";
			this.form.Close();
			Assert.Contains("<N>z</N>", File.ReadAllText("a.xml"));
			// Matching the exact text, spaces included, shows b.xml was not rewritten.
			Assert.Equal("<Q> <R>1</R> </Q>", File.ReadAllText("b.xml"));
			Assert.Empty(this.list.Items);
		}

		[Fact]
		public void EnableUpdateOff_KeepsGrid()
		{
			((CombinedControl)this.form.Controls[0]).EnableUpdate = false;
			this.list.SelectedIndex = 1;
			Assert.Same(this.list.Items[0], this.grid.DataSource);
		}
	}
}
