/*
 * Wraps an IUserField and shows its field name as text. There is no constructor argument, so UF
 * must be assigned before ToString returns a name.
 */
using IpdDataObject;
using IpdDataObject.Interfaces;

namespace MetadataManager {
    public class CBUF {
        private IUserField m_UF;
        public IUserField UF {
            get { return m_UF; }
            set { m_UF = value; }
        }

        public override string ToString() {
            if (m_UF != null && m_UF.FieldName.Value != null) return m_UF.FieldName.Value;
            return "";
        }
    }
}
