/*
 * Hosts one CombinedControl anchored to fill the window, prepared at construction with updates
 * switched off, and on closing saves its data and then detaches its databases; Main runs this
 * window as the application.
 */
namespace BelneLia.ATUEditors
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class Form1 : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
        private CombinedControl combinedControl1;

        public Form1()
        {
            this.InitializeComponent();
            // Updates stay disabled while Initialise_Display fills the control.
            this.combinedControl1.EnableUpdate = false;
            this.combinedControl1.Initialise_Display();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saving runs before detaching, while the databases are still attached.
            this.combinedControl1.SaveData();
            this.combinedControl1.DetachAllDatabases();
            base.OnFormClosed(e);
        }

	    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.combinedControl1 = new CombinedControl();
            this.SuspendLayout();
            // 
            // combinedControl1
            // 
            this.combinedControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.combinedControl1.EnableUpdate = false;
            this.combinedControl1.Location = new Point(0, 0);
            this.combinedControl1.Name = "combinedControl1";
            this.combinedControl1.Size = new Size(823, 552);
            this.combinedControl1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(823, 566);
            this.Controls.Add(this.combinedControl1);
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.Name = "Form1";
            this.Text = "Aspen Utilities Planner Data Editors";
            this.ResumeLayout(false);
		}     
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Blocks on a single-threaded apartment thread until the window closes.
			Application.Run(new Form1());
		}
	}

}
