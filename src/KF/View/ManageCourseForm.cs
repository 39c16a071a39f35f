using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KF.Model;

namespace KF.View
{
	public partial class ManageCourseForm : Form
	{
		private ManageCourseController manageCourseController = null;
		private CourseBackend courseBackend = new CourseBackend();
		private List<Course> courseList = null;
		
		public ManageCourseForm(ManageCourseController controller)
		{
			manageCourseController = controller;
			InitializeComponent();
		}
		
		/// <summary>
		/// the list of courses; deleted ones stay in it flagged, so saving writes the flag
		/// </summary>
		public List<Course> CourseList
		{
			get { return courseList; }
			set
			{
				courseList = value;
				BindDataGridViewCourses();
			}
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void ManageCourseFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.MANAGE_COURSE_FORM_DIALOG_TEXT;
			
			ToolTip t = new ToolTip();
			t.SetToolTip(this.btnAddCourse, "Eine neue Gruppe erstellen");
			t.SetToolTip(this.btnEditCourse, "Ausgewählte Gruppe bearbeiten");
			t.SetToolTip(this.btnDeleteCourse, "Ausgewählte Gruppe löschen");
			t.SetToolTip(this.btnCancel, "Änderungen verwerfen und Fenster schließen");
			t.SetToolTip(this.btnOK, "Änderungen speichern und Fenster schließen");
		}
		
		/// <summary>
		/// event method when the ok button is clicked
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			manageCourseController.CloseDialog();
		}
		
		/// <summary>
		/// event method when the Add button is clicked
		/// </summary>
		void BtnAddCourseClick(object sender, EventArgs e)
		{
			// A new course goes to the end of the order.
			int weight = 0;
			foreach (Course item in courseList)
				weight = Math.Max(weight, item.Weight);
			
			Course course = new Course();
			course.Weight = weight + 1;
			
			if (new EditCourseController().OpenDialog(course) != null)
			{
				courseList.Add(course);
				manageCourseController.SetDirty();
				BindDataGridViewCourses();
			}
		}
		
		/// <summary>
		/// event method when the Edit button is clicked
		/// </summary>
		void BtnEditCourseClick(object sender, EventArgs e)
		{
			if (dgvCourses.CurrentRow != null)
			{
				Course course = (Course) dgvCourses.CurrentRow.DataBoundItem;
				if (new EditCourseController().OpenDialog(course) != null && course.HasChanged)
				{
					manageCourseController.SetDirty();
					BindDataGridViewCourses();
				}
			}
			else
			{
				MessageBox.Show(this, "Kein Datensatz zum Bearbeiten vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// event method when the Delete button is clicked
		/// </summary>
		void BtnDeleteCourseClick(object sender, EventArgs e)
		{
			if (dgvCourses.CurrentRow != null)
			{
				Course course = (Course) dgvCourses.CurrentRow.DataBoundItem;
				
				// A course still used by a dish must stay.
				if (course.IsPersistent && courseBackend.IsCourseInUse(course))
				{
					MessageBox.Show(this, String.Format("Die Gruppe \"{0}\" wird noch von Speisen verwendet und kann nicht gelöscht werden!", course.Description), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// An unsaved course is just dropped; a stored one is flagged as deleted.
					if (course.IsPersistent)
						course.IsDeleted = true;
					else
						courseList.Remove(course);
					
					manageCourseController.SetDirty();
					BindDataGridViewCourses();
				}
			}
			else
			{
				MessageBox.Show(this, "Kein Datensatz zum Löschen vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// binds the courses not flagged as deleted, in the order of their weight
		/// </summary>
		private void BindDataGridViewCourses()
		{
			List<Course> filteredCourseList = new List<Course>();
			if (courseList != null)
			{
				courseList.Sort();
				filteredCourseList = courseList.FindAll(course => course.IsDeleted == false);
			}
			
			dgvCourses.DataSource = null;
			dgvCourses.DataSource = filteredCourseList;
		}
		
		/// <summary>
		/// event method when the user double clicks to edit a course
		/// </summary>
		void DgvCoursesDoubleClick(object sender, EventArgs e)
		{
			BtnEditCourseClick(null, EventArgs.Empty);
		}
	}
}
