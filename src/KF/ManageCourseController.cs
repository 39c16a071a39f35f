using System.Collections.Generic;

using log4net;

using KF.View;
using KF.Model;

namespace KF {
    public class ManageCourseController {
        private CourseBackend courseBackend = null;

        private ManageCourseForm manageCourseForm = null;

        private List<Course> courseList = null;

        private bool isDirty = false;
        
        #region Konstruktoren und Destruktoren
        /// <summary>
        /// The form is created once here and gets this controller, so every OpenDialog call reuses
        /// the same form instance.
        /// </summary>
        public ManageCourseController() {
            courseBackend = new CourseBackend();

            manageCourseForm = new ManageCourseForm(this);
        }
        #endregion
        
        #region Externe methoden (API)

        /// <summary>
        /// öffnet das OK-ABBRECHEN-Fenster und legt fest
        /// was bei dem Drücken der jeweiligen Buttons geschehen soll.
        /// </summary>
        public void OpenDialog() {
            courseList = courseBackend.GetAll();
            FillForm();

            // Any result other than OK clears the dirty flag, so a later CloseDialog does not save
            // changes the user cancelled.
            if (manageCourseForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                isDirty = false;
        }

        /// <summary>
        /// Übergibt die geladenen Gänge an das OK-ABBRECHEN-Fenster.
        /// </summary>
        public void FillForm() {
            manageCourseForm.CourseList = courseList;
        }

        /// <summary>
        /// schließt Control und Form.
        /// Wenn Datensatz verändert wurde (IsDirty) eben speichern verlassen, ansonsten nur Form schließen.
        /// </summary>
        public void CloseDialog() {
            // Saves the list the form currently holds, not the one loaded in OpenDialog, so edits
            // made through the form are what get written.
            if (IsDirty)
                this.Save();

            // The form is closed even when nothing changed; saving happens first so the form's
            // list is still available.
            manageCourseForm.Close();
        }
        #endregion

        #region Interne methoden (SPI)
        private void Save() {
            courseBackend.Save(manageCourseForm.CourseList);
        }
        #endregion

        #region Accessors and Mutators

        /// <summary>
        /// Gibt zurück ob der Datensatz verändert wurde.
        /// </summary>
        /// <value>
        /// <c>true</c> wenn verändert, ansonsten <c>false</c>.
        /// </value>
        public bool IsDirty {
            get {
                return isDirty;
            }

            set {
                isDirty = value;
            }
        }

        /// <summary>
        /// Setzt den Datensatz auf "verändert"
        /// </summary>
        public void SetDirty() {
            isDirty = true;
        }
        #endregion
    }
}
