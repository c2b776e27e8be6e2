using System;
using System.Windows.Forms;

namespace IpdDataObject
{
    /// <summary>
    /// Cette structure contient le Form manager ainsi que la Form ClipManager (m_IPClipManagerForm)
    /// Cette Form sera chargée automatiquement à la création de l'instance de ClipManager pour la Forme associée
    /// </summary>
    [Serializable()]
    public class ChildFormInfo
    {
        /// <summary>
        /// Equality and the hash code depend only on this reference, so two infos wrapping the same
        /// child form count as the same entry.
        /// </summary>
        private IpdInterfaces.IChildForm m_Form;
        private Form m_IPClipManagerForm;

        /// <summary>
        /// Interface IChildForm
        /// </summary>
        public IpdInterfaces.IChildForm Form
        {
            get { return m_Form; }
            set { m_Form = value; }
        }

        /// <summary>
        /// ClipManager associé à la Form
        /// </summary>
        public Form IPClipManagerForm
        {
            get { return m_IPClipManagerForm; }
            set { m_IPClipManagerForm = value; }
        }

        public ChildFormInfo(IpdInterfaces.IChildForm _Form)
        {
            m_Form=_Form;
            // The clip manager form starts null and is set later through IPClipManagerForm.
            m_IPClipManagerForm = null;
        }

        #region Redéfinition de Equals
        /// <summary>
        /// Equals redéfini pour comparer deux ChildFormInfo via la Form
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj is ChildFormInfo) 
            {
                // Compares the interfaces by reference; the attached clip manager form plays no
                // part.
                return ((ChildFormInfo)obj).Form == this.Form;
            }
            else
                return base.Equals(obj);
        }
        /// <summary>
        /// Redéfinition de l'opérateur GetHashCode
        /// Hash sur le formulaire manager
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Throws when Form is null, so a null-form info cannot go into a hashed collection.
            return this.Form.GetHashCode();
        }
        #endregion
    }
}
