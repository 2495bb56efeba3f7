namespace BelneLia.ATUEditors
{
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using Microsoft.Win32;

	/// <summary>
	/// Edits the tables of the .xml databases in the data folder.
	/// </summary>
	public class CombinedControl : UserControl
	{
		private ComboBox tableList = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
		private DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
		private Dictionary<string, DataSet> databases = new Dictionary<string, DataSet>();

		public CombinedControl()
		{
			this.Controls.Add(this.grid);
			this.Controls.Add(this.tableList);
			this.tableList.SelectedIndexChanged += (sender, e) =>
			{
				if (this.EnableUpdate)
				{
					this.grid.DataSource = this.tableList.SelectedItem;
				}
			};
		}

		/// <summary>
		/// While false, a change of the selected table leaves the grid as it is.
		/// </summary>
		public bool EnableUpdate { get; set; }

		/// <summary>
		/// Attaches the .xml databases of the data folder and lists their tables.
		/// </summary>
		public void Initialise_Display()
		{
			string folder = Registry.GetValue("HKEY_CURRENT_USER\\" + ProductAttributes.sRegistrySettingLocation
				+ ProductAttributes.sProductVersion, "DataFolder", null) as string;
			foreach (string file in Directory.GetFiles(folder ?? Directory.GetCurrentDirectory(), "*.xml"))
			{
				DataSet database = new DataSet();
				database.ReadXml(file);
				database.AcceptChanges();
				this.databases[file] = database;
				foreach (DataTable table in database.Tables)
				{
					this.tableList.Items.Add(table);
				}
			}
			this.EnableUpdate = true;
			if (this.tableList.Items.Count > 0)
			{
				this.tableList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Writes each changed database back to its file.
		/// </summary>
		public void SaveData()
		{
			this.grid.EndEdit();
			(this.grid.CurrentRow?.DataBoundItem as DataRowView)?.EndEdit();
			foreach (KeyValuePair<string, DataSet> database in this.databases)
			{
				if (database.Value.HasChanges())
				{
					database.Value.WriteXml(database.Key);
					database.Value.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Empties the grid and the list, and forgets every database.
		/// </summary>
		public void DetachAllDatabases()
		{
			this.EnableUpdate = false;
			this.grid.DataSource = null;
			this.tableList.Items.Clear();
			foreach (DataSet database in this.databases.Values)
			{
				database.Dispose();
			}
			this.databases.Clear();
		}
	}
}
