/*
 * Holds the values that identify one node: ID, node type, tree mode, serial number, page and bank,
 * plus an untyped reference to its parent container. Equals compares the identifying values and
 * ignores the parent container.
 */
namespace RenlaNix
{
    using System;

    [Serializable]
    public class ClientDBNode
    {
        private int m_ID;
        private enumNodeType m_NodeType;
        private enumTreeMode m_TreeMode;
        private int m_LsmSerialNumber;
        private int m_Page;
        private int m_Bank;
        private object m_ParentContainer;

        /// <summary>
        /// ParentContainer is not set here and stays null until it is assigned.
        /// </summary>
        public ClientDBNode(enumNodeType _NodeType, int _ID, enumTreeMode _Mode, int _LsmSerialNumber, int _PageNbr, int _BankNbr)
        {
            this.NodeType = _NodeType;
            this.ID = _ID;
            this.TreeMode = _Mode;
            this.LsmSerialNumber = _LsmSerialNumber;
            this.PageNbr = _PageNbr;
            this.BankNbr = _BankNbr;
        }

        public int BankNbr
        {
            get
            {
                return this.m_Bank;
            }
            set
            {
                this.m_Bank = value;
            }
        }

        /// <summary>
        /// This overloads Object.Equals rather than overriding it, and GetHashCode is unchanged, so
        /// collections and calls made through object compare by reference. Pages match on their
        /// last decimal digit: 3 and 13 match, 3 and 14 do not, and because the C# remainder keeps
        /// the sign, -3 and 7 do not match either. A null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(ClientDBNode _node)
        {
            if ((((((_node.ID == this.ID) && (_node.NodeType == this.NodeType)) && ((_node.TreeMode == this.TreeMode) && (_node.LsmSerialNumber == this.LsmSerialNumber))) && ((_node.PageNbr % 10) == (this.PageNbr % 10))) && (_node.BankNbr == this.BankNbr)))
            {
                return true;
            }
            return false;
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        public int LsmSerialNumber
        {
            get
            {
                return this.m_LsmSerialNumber;
            }
            set
            {
                this.m_LsmSerialNumber = value;
            }
        }

        public enumNodeType NodeType
        {
            get
            {
                return this.m_NodeType;
            }
            set
            {
                this.m_NodeType = value;
            }
        }

        public object ParentContainer
        {
            get
            {
                return this.m_ParentContainer;
            }
            set
            {
                this.m_ParentContainer = value;
            }
        }

        public int PageNbr
        {
            get
            {
                return this.m_Page;
            }
            set
            {
                this.m_Page = value;
            }
        }

        public enumTreeMode TreeMode
        {
            get
            {
                return this.m_TreeMode;
            }
            set
            {
                this.m_TreeMode = value;
            }
        }

        /// <summary>
        /// Lists every identifying value except the parent container.
        /// </summary>
        public override string ToString()
        {
            string str = "ClientDBNode - ID:" + this.ID.ToString() + ", NodeType:" + this.NodeType.ToString() + ", Mode:" + this.TreeMode.ToString() + ", ";
            return (str + "LsmSerialNumber:" + this.LsmSerialNumber.ToString() + ", PageNbr: " + this.PageNbr.ToString() + ", BankNbr:" + this.BankNbr.ToString());
        }
    }
}
