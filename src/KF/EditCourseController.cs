using System;
using System.Windows.Forms;
using log4net;
using KF.Model;
using KF.View;

namespace KF
{
    /// <summary>
    /// Dieser Controller ist für das Bearbeiten der Gangdaten verantwortlich
    /// </summary>
    public class EditCourseController
    {
        private EditCourseForm editCourseForm = null;
        private Course course = null;

        public EditCourseController()
        {
            this.editCourseForm = new EditCourseForm(this);
        }

        public Course Course
        {
            get { return this.course; }
            set { this.course = value; }
        }

        /// <summary>
        /// Bearbeiten eines Gangs
        /// </summary>
        public void OpenDialog()
        {
            this.editCourseForm.ShowDialog();
        }

        /// <summary>
        /// Bearbeiten eines Gangs
        /// </summary>
        /// <param name="course">Der zu bearbeitende Gang</param>
        public Course OpenDialog(Course course)
        {
            this.Course = course;

            this.FillForm();

            this.editCourseForm.ShowDialog();

            if (this.editCourseForm.DialogResult == DialogResult.OK)
            {
                return this.Course;
            }

            return null;
        }

        /// <summary>
        /// Überträgt die Daten des Gangs in die Maske
        /// </summary>
        public void FillForm()
        {
            this.editCourseForm.Description = this.Course.Description;
            this.editCourseForm.Quote = this.Course.Quote;
        }

        /// <summary>
        /// Bearbeiten des Ganges abschliessen
        /// </summary>
        public void CloseDialog()
        {
            this.SaveFormToObject();

            this.editCourseForm.Close();
        }

        /// <summary>
        /// Speichert die Benutzereingaben aus der Maske auf dem Gang
        /// </summary>
        private void SaveFormToObject()
        {
            // Values are assigned only when they differ, so unchanged fields are not touched.
            if (this.editCourseForm.Description.Equals(this.Course.Description) == false)
            {
                this.Course.Description = this.editCourseForm.Description;
            }

            if (this.editCourseForm.Quote != this.Course.Quote)
            {
                this.Course.Quote = this.editCourseForm.Quote;
            }
        }
    }
}
