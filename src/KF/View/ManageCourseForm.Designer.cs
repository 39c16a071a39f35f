namespace KF.View
{
	partial class ManageCourseForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgvCourses = new System.Windows.Forms.DataGridView();
			this.dgvColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnQuote = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnAddCourse = new System.Windows.Forms.Button();
			this.btnEditCourse = new System.Windows.Forms.Button();
			this.btnDeleteCourse = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCourses)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(334, 292);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(228, 292);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgvCourses);
			this.groupBox1.Controls.Add(this.btnAddCourse);
			this.groupBox1.Controls.Add(this.btnEditCourse);
			this.groupBox1.Controls.Add(this.btnDeleteCourse);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(422, 274);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Gruppen";
			// 
			// dgvCourses
			// 
			this.dgvCourses.AllowUserToAddRows = false;
			this.dgvCourses.AllowUserToDeleteRows = false;
			this.dgvCourses.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvCourses.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvCourses.AutoGenerateColumns = false;
			this.dgvCourses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCourses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgvColumnDescription,
									this.dgvColumnQuote});
			this.dgvCourses.Location = new System.Drawing.Point(8, 23);
			this.dgvCourses.MultiSelect = false;
			this.dgvCourses.Name = "dgvCourses";
			this.dgvCourses.ReadOnly = true;
			this.dgvCourses.RowHeadersVisible = false;
			this.dgvCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCourses.Size = new System.Drawing.Size(406, 206);
			this.dgvCourses.TabIndex = 1;
			this.dgvCourses.DoubleClick += new System.EventHandler(this.DgvCoursesDoubleClick);
			// 
			// dgvColumnDescription
			// 
			this.dgvColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvColumnDescription.DataPropertyName = "Description";
			this.dgvColumnDescription.HeaderText = "Gruppe";
			this.dgvColumnDescription.Name = "dgvColumnDescription";
			this.dgvColumnDescription.ReadOnly = true;
			// 
			// dgvColumnQuote
			// 
			this.dgvColumnQuote.DataPropertyName = "Quote";
			dataGridViewCellStyle2.Format = "p2";
			this.dgvColumnQuote.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvColumnQuote.HeaderText = "Soll-WE-Quote";
			this.dgvColumnQuote.Name = "dgvColumnQuote";
			this.dgvColumnQuote.ReadOnly = true;
			this.dgvColumnQuote.Width = 110;
			// 
			// btnAddCourse
			// 
			this.btnAddCourse.Location = new System.Drawing.Point(8, 238);
			this.btnAddCourse.Name = "btnAddCourse";
			this.btnAddCourse.Size = new System.Drawing.Size(100, 25);
			this.btnAddCourse.TabIndex = 2;
			this.btnAddCourse.Text = "&Neu";
			this.btnAddCourse.UseVisualStyleBackColor = true;
			this.btnAddCourse.Click += new System.EventHandler(this.BtnAddCourseClick);
			// 
			// btnEditCourse
			// 
			this.btnEditCourse.Location = new System.Drawing.Point(114, 238);
			this.btnEditCourse.Name = "btnEditCourse";
			this.btnEditCourse.Size = new System.Drawing.Size(100, 25);
			this.btnEditCourse.TabIndex = 3;
			this.btnEditCourse.Text = "&Bearbeiten";
			this.btnEditCourse.UseVisualStyleBackColor = true;
			this.btnEditCourse.Click += new System.EventHandler(this.BtnEditCourseClick);
			// 
			// btnDeleteCourse
			// 
			this.btnDeleteCourse.Location = new System.Drawing.Point(220, 238);
			this.btnDeleteCourse.Name = "btnDeleteCourse";
			this.btnDeleteCourse.Size = new System.Drawing.Size(100, 25);
			this.btnDeleteCourse.TabIndex = 4;
			this.btnDeleteCourse.Text = "&Löschen";
			this.btnDeleteCourse.UseVisualStyleBackColor = true;
			this.btnDeleteCourse.Click += new System.EventHandler(this.BtnDeleteCourseClick);
			// 
			// ManageCourseForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(446, 329);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ManageCourseForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[MANAGE_COURSE_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.ManageCourseFormLoad);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCourses)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnQuote;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnDescription;
		private System.Windows.Forms.DataGridView dgvCourses;
		private System.Windows.Forms.Button btnAddCourse;
		private System.Windows.Forms.Button btnEditCourse;
		private System.Windows.Forms.Button btnDeleteCourse;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
